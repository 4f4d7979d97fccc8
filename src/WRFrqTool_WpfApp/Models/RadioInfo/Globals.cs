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
    }
}
