/*
 * Zone-page members that send commands to the radio over the USB link. They also expose the
 * channels that zones can choose from and lock pages while no data-cable device is found.
 */
using System.Collections.ObjectModel;
using System.Windows;
using LibUsbDotNet;
using LibUsbDotNet.Main;
using WRFrqTool_WpfApp.Models.RadioInfo;
using WRFrqTool_WpfApp.Models.USBPortModel;
using WRFrqTool_WpfApp.WRChipModel;

namespace WRFrqTool_WpfApp
{
    /// <summary>
    /// 主窗体 - 区域页直接修改电台：命令发送、可选信道、电台当前信道
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// 区域页A段可选的信道：主窗体VM的信道列表
        /// </summary>
        public static ObservableCollection<RadioChannel_Model> AllRadioModelChannel_List
        {
            // Read through the static Instance, so the main window must already exist; the A and B
            // properties return the same collection.
            get { return Instance.MainViewModel.RadioChannelList; }
        }

        /// <summary>
        /// 区域页B段可选的信道：同一信道列表 (命令不带段号)
        /// </summary>
        public static ObservableCollection<RadioChannel_Model> AllBSectionRadioModelChannel_List
        {
            get { return Instance.MainViewModel.RadioChannelList; }
        }

        /// <summary>
        /// 电台当前信道 (VFO A段)：区域只加入与它同类型的信道
        /// </summary>
        public RadioChannel_Model CurrentChlModel
        {
            get { return MainViewModel.RadioSettings_VFOSettingModel; }
        }

        /// <summary>
        /// 经 USB 链路把命令发给电台；电台的应答由 LockMac.Command 交给区域页
        /// </summary>
        public void Send_Command(MsgBase msg)
        {
            // Uses the main view model's USB port; a zone reply raises
            // Command.Zone_RadioModelUpdate.
            LockMac.Command.Inst.Send_Command(MainViewModel.USBPortmodel, msg);
        }

        /// <summary>
        /// 直接修改电台的页面：数据线上没有电台时锁定
        /// </summary>
        public void ChangeSetLock(UIElement page)
        {
            // Each call searches for the data cable by VID and PID; the page is enabled only when
            // a device opens.
            page.IsEnabled = UsbDevice.OpenUsbDevice(new UsbDeviceFinder(ProductInfoConfig.VID_DataCable, ProductInfoConfig.PID_DataCable)) != null;
        }

        public void Macro_ERROR(string text)
        {
            MessageBox.Show(text);
        }
    }
}
