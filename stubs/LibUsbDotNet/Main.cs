// Stand-in for LibUsbDotNet.Main: the device finder, registry entry and endpoint IDs the program uses.
namespace LibUsbDotNet.Main
{
    public class UsbDeviceFinder
    {
        public UsbDeviceFinder(int vid, int pid)
        {
            Vid = vid;
            Pid = pid;
        }

        public int Vid { get; private set; }

        public int Pid { get; private set; }
    }

    public class UsbRegistry
    {
        internal UsbRegistry(int vid, int pid)
        {
            FullName = string.Format("USB\\VID_{0:X4}&PID_{1:X4}", vid, pid);
        }

        public string FullName { get; private set; }
    }

    public enum WriteEndpointID : byte
    {
        Ep01 = 0x01,
    }

    public enum ReadEndpointID : byte
    {
        Ep01 = 0x81,
    }
}
