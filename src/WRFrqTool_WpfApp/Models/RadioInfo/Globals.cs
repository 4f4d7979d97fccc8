namespace WRFrqTool_WpfApp.Models.RadioInfo
{
    /// <summary>
    /// 全局数据：对讲机配置模型与 USB 链路
    /// </summary>
    public static partial class Globals
    {
    }
}
