/*
 * Static program-wide state. It holds the main view model with the radio configuration, the
 * default emergency-name patterns, and the shared factory information with its send buffer. It
 * also holds a UsbHid for exchanging factory information, created on first use.
 */
using WRFrqTool_WpfApp.Models.USBPortModel;
using WRFrqTool_WpfApp.ViewModels;

namespace WRFrqTool_WpfApp.Models.RadioInfo
{
    /// <summary>
    /// 全局数据：对讲机配置模型与 USB 链路
    /// </summary>
    public static partial class Globals
    {
        /// <summary>
        /// 对讲机的配置数据：主窗体VM持有的各页面模型与列表
        /// </summary>
        public static MainWindowViewModel NVConfigModel { get; set; }

        /// <summary>
        /// 默认应急系统名称的正则表达式，及其个数
        /// </summary>
        public static string[] RegexDefaultEmergencyNameList = { "^Emergency[0-9]+$" };
        /// <summary>
        /// Computed once when the class initializes; replacing the array later does not change it.
        /// </summary>
        public static int LenOfRegexDefaultEmergencyNameList = RegexDefaultEmergencyNameList.Length;


        #region 出厂信息 (FactoryTool_Window)
        /// <summary>
        /// 出厂信息的事件：读 1 / 写 2，即报文第0字节，与帧的 Opt 相同
        /// </summary>
        public const int EventFlagFactoryInfo_READ = 1;
        public const int EventFlagFactoryInfo_WRITE = 2;

        /// <summary>
        /// 出厂信息中字符串的字节数
        /// </summary>
        public const int LenOfFactorySN = UsbHidRecvDataIndex.TextLen;
        /// <summary>
        /// All five text fields share the block's TextLen.
        /// </summary>
        public const int LenOfFactoryName = UsbHidRecvDataIndex.TextLen;
        public const int LenOfFactoryApplicationSoftware = UsbHidRecvDataIndex.TextLen;
        public const int LenOfFactorySRUdata = UsbHidRecvDataIndex.TextLen;
        public const int LenOfFactoryDate = UsbHidRecvDataIndex.TextLen;

        /// <summary>
        /// 电台信息：出厂信息块
        /// </summary>
        public static class VP_RadioInformation_Model
        {
            /// <summary>
            /// One instance for the whole program, created when the class initializes.
            /// </summary>
            public static FactoryInfo_Model Factory = new FactoryInfo_Model();
        }

        public static class Constkey
        {
            public const string GB2312Encode = "GB2312";
        }

        public static class NV_Data_Zones_Channels_Config
        {
            /// <summary>
            /// 预置信道列表的信道数
            /// </summary>
            public const int Normal_Channels_Num_Default = 16;
        }

        /// <summary>
        /// 出厂信息的发送报文：报文头 + 出厂信息块 (UsbHidRecvDataIndex)
        /// </summary>
        public static byte[] UsbHidSendData = new byte[UsbHidRecvDataIndex.Length];

        private static UsbHid _UHS;
        /// <summary>
        /// 出厂信息的收发，走主窗体VM的USB链路
        /// </summary>
        public static UsbHid UHS
        {
            // Created on first access from NVConfigModel.USBPortmodel as it is at that moment, so
            // NVConfigModel must be set first. Later changes to NVConfigModel do not replace it.
            get { return _UHS ?? (_UHS = new UsbHid(NVConfigModel.USBPortmodel)); }
        }
        #endregion
    }

    /// <summary>
    /// 信道显示模式，与工厂工具 A/B 显示模式下拉框的序号相同
    /// </summary>
    public enum CHDisplayModeEnum
    {
        /// <summary>
        /// Implicit values 0, 1 and 2 follow the combo box order.
        /// </summary>
        NORMAL,
        DIGITAL_CH,
        ANALOG_CH,
    }
}
