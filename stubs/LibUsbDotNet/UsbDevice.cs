// Stand-in for LibUsbDotNet's UsbDevice, endpoint reader and writer and ErrorCode: only the members
// the program calls. The one device it finds is the radio stand-in (RadioStandIn.Radio.Shared),
// behind the data cable's VID/PID.
using LibUsbDotNet.Main;
using RadioStandIn;

namespace LibUsbDotNet
{
    public enum ErrorCode
    {
        None = 0,
        IoTimedOut = -5,
    }

    public class UsbDevice
    {
        private readonly Radio radio;

        private UsbDevice(Radio radio, UsbRegistry registry)
        {
            this.radio = radio;
            UsbRegistryInfo = registry;
        }

        public UsbRegistry UsbRegistryInfo { get; private set; }

        /// <summary>The device that the finder's VID/PID names, or null when none is attached.</summary>
        public static UsbDevice OpenUsbDevice(UsbDeviceFinder finder)
        {
            if (finder.Vid != Radio.UsbVid || finder.Pid != Radio.UsbPid)
                return null;
            return new UsbDevice(Radio.Shared, new UsbRegistry(finder.Vid, finder.Pid));
        }

        /// <summary>Releases the device handle; the stand-in holds none.</summary>
        public bool Close()
        {
            return true;
        }

        public UsbEndpointWriter OpenEndpointWriter(WriteEndpointID writeEndpointID)
        {
            return new UsbEndpointWriter(radio);
        }

        public UsbEndpointReader OpenEndpointReader(ReadEndpointID readEndpointID)
        {
            return new UsbEndpointReader(radio);
        }
    }

    public class UsbEndpointWriter
    {
        private readonly Radio radio;

        internal UsbEndpointWriter(Radio radio)
        {
            this.radio = radio;
        }

        /// <summary>One transfer to the device.</summary>
        public ErrorCode Write(byte[] buffer, int offset, int count, int timeout, out int transferLength)
        {
            radio.ReceiveUsb(buffer, offset, count);
            transferLength = count;
            return ErrorCode.None;
        }

        /// <summary>Write hands each transfer over at once, so nothing is left to flush.</summary>
        public bool Flush(int timeout)
        {
            return true;
        }

        public void Dispose()
        {
        }
    }

    public class UsbEndpointReader
    {
        private readonly Radio radio;

        internal UsbEndpointReader(Radio radio)
        {
            this.radio = radio;
        }

        /// <summary>Up to count bytes that the device has answered; IoTimedOut when none came within timeout ms.</summary>
        public ErrorCode Read(byte[] buffer, int offset, int count, int timeout, out int transferLength)
        {
            transferLength = radio.ReadReply(buffer, offset, count, timeout);
            return transferLength > 0 ? ErrorCode.None : ErrorCode.IoTimedOut;
        }
    }
}
