/*
 * Builds an HID device path from a vendor ID and product ID, and keeps a path for later HID use.
 */
namespace WRFrqTool_WpfApp.Models.USBPortModel.STDFU_Model
{
    /// <summary>
    /// 按厂商号/产品号查找 HID 设备，得到其设备路径
    /// </summary>
    public class MyST_HidDevice
    {
        public string pDevPath { get; private set; }

        public void Open(ushort vid, ushort pid)
        {
            // The IDs are written as four lowercase hex digits, so 0483:DF11 gives
            // vid_0483&pid_df11.
            pDevPath = string.Format(@"\\?\hid#vid_{0:x4}&pid_{1:x4}", vid, pid);
        }
    }

    /// <summary>
    /// 按设备路径打开的 HID 读写对象
    /// </summary>
    public class MyST_HidIO
    {
        public MyST_HidIO(string devPath)
        {
            DevicePath = devPath;
        }

        public string DevicePath { get; private set; }
    }
}
