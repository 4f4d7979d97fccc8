// Stand-in for ST's DfuSe driver API (STDFU.dll) as the program calls it (namespace STDFUAPI): the
// one device it opens is the radio stand-in (Radio.Shared) in its DFU boot loader, named by a device
// path holding its VID/PID (0483:DF11). Downloaded blocks go into the radio's firmware image.
using System;
using RadioStandIn;

namespace WRFrqTool_WpfApp.Models.USBPortModel.STDFU_Model.STDFUAPI
{
    /// <summary>
    /// DFU_GETSTATUS 的应答
    /// </summary>
    public struct DFU_Status
    {
        public byte bStatus;
    }

    public static class STDFU
    {
        public const uint STDFU_NOERROR = 0x12340000;
        public const uint STDFU_OPENDRIVERERROR = 0x12340005;
        public const uint STDFU_DRIVERISCLOSED = 0x1234000B;
        public const byte STATUS_OK = 0x00;

        private static byte alternate;

        public static uint STDFU_Open(string szDevicePath, out IntPtr hDevice)
        {
            string radio = string.Format("vid_{0:x4}&pid_{1:x4}", Radio.DfuVid, Radio.DfuPid);
            hDevice = szDevicePath != null && szDevicePath.ToLowerInvariant().Contains(radio) ? new IntPtr(1) : IntPtr.Zero;
            return hDevice != IntPtr.Zero ? STDFU_NOERROR : STDFU_OPENDRIVERERROR;
        }

        public static uint STDFU_SelectCurrentConfiguration(ref IntPtr hDevice, uint ConfigIndex, uint InterfaceIndex, uint AlternateSetIndex)
        {
            alternate = (byte)AlternateSetIndex;
            return Opened(hDevice);
        }

        public static uint STDFU_Dnload(ref IntPtr hDevice, byte[] pBuffer, uint nBytes, ushort nBlock)
        {
            if (hDevice == IntPtr.Zero)
                return STDFU_DRIVERISCLOSED;
            byte[] block = new byte[nBytes];
            Array.Copy(pBuffer, block, nBytes);
            Radio.Shared.DfuDownload(alternate, nBlock, block);
            return STDFU_NOERROR;
        }

        public static uint STDFU_Getstatus(ref IntPtr hDevice, ref DFU_Status DfuStatus)
        {
            DfuStatus.bStatus = STATUS_OK;
            return Opened(hDevice);
        }

        public static uint STDFU_Close(ref IntPtr hDevice)
        {
            hDevice = IntPtr.Zero;
            return STDFU_NOERROR;
        }

        private static uint Opened(IntPtr hDevice)
        {
            return hDevice != IntPtr.Zero ? STDFU_NOERROR : STDFU_DRIVERISCLOSED;
        }
    }
}
