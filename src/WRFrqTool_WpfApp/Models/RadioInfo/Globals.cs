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
        public static int LenOfRegexDefaultEmergencyNameList = RegexDefaultEmergencyNameList.Length;

        /// <summary>
        /// 对讲机的工厂区数据（工厂工具读写）
        /// </summary>
        public static RadioInformation_Model VP_RadioInformation_Model { get; set; } = new RadioInformation_Model();
    }

    /// <summary>
    /// 对讲机信息：工厂区
    /// </summary>
    public class RadioInformation_Model
    {
        public Factory_Model Factory { get; set; } = new Factory_Model();
    }

    /// <summary>
    /// 工厂区：A、B 两段的信道设置
    /// </summary>
    public class Factory_Model
    {
        public FactoryChannelSet_Model[] ChannelSet { get; set; } = { new FactoryChannelSet_Model(), new FactoryChannelSet_Model() };
    }

    /// <summary>
    /// 一段的信道设置：显示模式（CHDisplayModeEnum）
    /// </summary>
    public class FactoryChannelSet_Model
    {
        public int CHDisplayMode { get; set; }
    }

    /// <summary>
    /// 信道显示模式，与工厂工具 A/B 显示模式下拉框的序号相同
    /// </summary>
    public enum CHDisplayModeEnum
    {
        NORMAL,
        DIGITAL_CH,
        ANALOG_CH,
    }
}
