using System;
using Microsoft.Practices.Prism.ViewModel;

namespace WRFrqTool_WpfApp.Models.USBPortModel.STDFU_Model
{
    /// <summary>
    /// 设备通知类型（WM_DEVICECHANGE 的 wParam）
    /// </summary>
    public enum DBT_Event
    {
        DBT_DEVICEARRIVAL = 0x8000,
        DBT_DEVICEREMOVECOMPLETE = 0x8004,
    }

    /// <summary>
    /// 设备插拔通知参数
    /// </summary>
    public class DeviceNotificationEventArgs : EventArgs
    {
        public DBT_Event DFU_EventType { get; set; }
    }

    /// <summary>
    /// 用户保存的通讯配置：串口名与波特率
    /// </summary>
    public class UsrConfigInfo
    {
        public string Com_Selected { get; set; }

        public int Com_Boardrate { get; set; }
    }

    /// <summary>
    /// USB 设备的厂商号与产品号
    /// </summary>
    public class UsbDeviceID
    {
        public ushort VID { get; set; }

        public ushort PID { get; set; }
    }

    /// <summary>
    /// ST USB 端口模型：默认的通讯配置，以及 DFU/HID 设备
    /// </summary>
    public class STUSBPortModel : NotificationObject
    {
        public UsrConfigInfo DefaultUsrConfigInfo { get; set; } = new UsrConfigInfo();

        public MyST_HidDevice ratehdev { get; set; } = new MyST_HidDevice();

        public MyST_HidIO hdev { get; set; }

        /// <summary>
        /// ST DFU 设备（0483:DF11）
        /// </summary>
        public UsbDeviceID DfuUsbDevice { get; set; } = new UsbDeviceID { VID = 0x0483, PID = 0xDF11 };
    }
}
