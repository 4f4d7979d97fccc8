using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using WRFrqTool_WpfApp.Models.Serial_Models;
using Microsoft.Practices.Prism.ViewModel;
using LibUsbDotNet;
using LibUsbDotNet.Main;
using System.Windows;
using System.Collections.ObjectModel;
using WRFrqTool_WpfApp.Models.USBPortModel;

namespace WRFrqTool_WpfApp.Models.USBPortModel
{
    /// <summary>
    /// Holds the open USB device and the send and receive helpers for the radio cable.
    /// </summary>
    public class USBPort_Model : NotificationObject
    {
        /// <summary>
        /// Get current USB receive queue.
        /// </summary>
        private Queue _recqueue;

        public Queue ReceiveQueue
        {
            get
            {
                return _recqueue;
            }
            set
            {
                this._recqueue = value;
            }
        }

        public UsbDevice CurrentOpenUsbDevice;

        public UsbRegistry CurrentOpenUsbRegistry;

        public ObservableCollection<UsbRegistry> LibUSBRegistryList = new ObservableCollection<UsbRegistry>();

        public int USB_ComMaxLen;

        /// <summary>
        /// 得到可用端口号列表
        /// </summary>
        /// <returns></returns>
        public ObservableCollection<PortNamesMenuItem> GetPorts()
        {
            PortNamesMenuItem _pMenuItem;
            ObservableCollection<PortNamesMenuItem> _pList = new ObservableCollection<PortNamesMenuItem>();

            #region 获取当前系统连接的USB设备以调试-------------------------

            // Both the data cable and the debug cable are probed; each one found adds its own menu
            // entry, so the list can hold zero, one or two items. Each is opened only for its name
            // and closed again.
            UsbDeviceFinder finder = new UsbDeviceFinder(ProductInfoConfig.VID_DataCable, ProductInfoConfig.PID_DataCable);
            UsbDevice currentDevice = UsbDevice.OpenUsbDevice(finder);
            UsbDeviceFinder finderDebugCable = new UsbDeviceFinder(ProductInfoConfig.VID_FriendlyCable, ProductInfoConfig.PID_FriendlyCable);
            UsbDevice currentDeviceDebugCable = UsbDevice.OpenUsbDevice(finderDebugCable);

            if (currentDevice != null)
            {
                _pMenuItem = new PortNamesMenuItem();
                _pMenuItem.PortNames = currentDevice.UsbRegistryInfo.FullName;
                _pMenuItem.DeviceDesc = "USBCABLE";
                _pList.Add(_pMenuItem);
                currentDevice.Close();
            }

            if (currentDeviceDebugCable != null)
            {
                _pMenuItem = new PortNamesMenuItem();
                _pMenuItem.PortNames = currentDeviceDebugCable.UsbRegistryInfo.FullName;
                _pMenuItem.DeviceDesc = "DebugCable";
                _pList.Add(_pMenuItem);
                currentDeviceDebugCable.Close();
            }
            #endregion

            return _pList;
        }

        /// <summary>
        /// 连接数据线：未打开时打开它，一次传输最多 64 字节 (USB_ComMaxLen)
        /// </summary>
        public void OpenDataCable()
        {
            if (CurrentOpenUsbDevice == null)
            {
                CurrentOpenUsbDevice = UsbDevice.OpenUsbDevice(new UsbDeviceFinder(ProductInfoConfig.VID_DataCable, ProductInfoConfig.PID_DataCable));
                USB_ComMaxLen = 64;
            }
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="OpenUsbDevice"></param>
        /// <param name="databuf">待发送数据</param>
        /// <param name="offset">偏移量</param>
        /// <param name="size">有效数据长度</param>
        /// <param name="timeout">发送超时</param>
        public ErrorCode PortSend(UsbDevice OpenUsbDevice, WriteEndpointID ep, byte[] databuf, int offset, int size, int timeout)
        {
            int bytesWritten;
            ErrorCode ec = ErrorCode.None;

            // A null device makes the send a no-op that returns ErrorCode.None; the written byte
            // count is not reported.
            if (OpenUsbDevice != null)
            {
                UsbEndpointWriter writer = OpenUsbDevice.OpenEndpointWriter(ep);
                ec = writer.Write(databuf, offset, size, timeout, out bytesWritten);
                writer.Flush(timeout);
                // The writer is opened and disposed on every call, so each send is independent of
                // the previous one.
                writer.Dispose();
            }

            return ec;
        }

        public ErrorCode DataSend_Limit(UsbDevice OpenUsbDevice, WriteEndpointID ep, byte[] databuf, int size, int timeout, int maxlen)
        {
            // The buffer is one byte longer than maxlen and the final byte stays zero; size and
            // timeout are not used, and the fixed write timeout applies.
            byte[] bytes = new byte[maxlen + 1];

            Array.Copy(databuf, 0, bytes, 0, maxlen);

            return PortSend(OpenUsbDevice, ep, bytes, 0, bytes.Length, ProductInfoConfig._WriteTimeout);
        }

        /// <summary>
        /// Splits data into USB_ComMaxLen chunks, each sent with one trailing zero byte. For
        /// example, size 130 with USB_ComMaxLen 64 gives two 65-byte packets and then a 3-byte
        /// packet. USB_ComMaxLen must be set to a non-zero value before calling, or the division
        /// throws. Stops at the first packet that fails and returns its error code.
        /// </summary>
        public ErrorCode DataSend_Limit(UsbDevice OpenUsbDevice, WriteEndpointID ep, byte[] databuf, int size, int timeout)
        {
            int packetNumber = size / USB_ComMaxLen;
            int remain = size % USB_ComMaxLen;
            int index;
            ErrorCode ec = ErrorCode.None;

            for (int i = 0; i < packetNumber && ec == ErrorCode.None; i++)
            {
                index = i * USB_ComMaxLen;
                byte[] bytes = new byte[USB_ComMaxLen + 1];
                Array.Copy(databuf, index, bytes, 0, USB_ComMaxLen);
                ec = PortSend(OpenUsbDevice, ep, bytes, 0, bytes.Length, ProductInfoConfig._WriteTimeout);
            }

            if (remain != 0 && ec == ErrorCode.None)
            {
                index = packetNumber * USB_ComMaxLen;
                byte[] bytes = new byte[remain + 1];
                Array.Copy(databuf, index, bytes, 0, remain);
                ec = PortSend(OpenUsbDevice, ep, bytes, 0, bytes.Length, ProductInfoConfig._WriteTimeout);
            }

            return ec;
        }

        /// <summary>
        /// Returns ErrorCode.None with bytesRead 0 when no device is open. The read length is
        /// always the configured receive length, so readBuffer must be at least that large.
        /// </summary>
        public ErrorCode PortRead(UsbDevice OpenUsbDevice, ReadEndpointID ep, byte[] readBuffer, int timeout, out int bytesRead)
        {
            ErrorCode ec = ErrorCode.None;
            bytesRead = 0;

            if (OpenUsbDevice != null)
            {
                UsbEndpointReader reader = OpenUsbDevice.OpenEndpointReader(ep);
                ec = reader.Read(readBuffer, 0, ProductInfoConfig._RECIEVE_DATA_LENGHT, timeout, out bytesRead);
            }

            return ec;
        }
    }
}
