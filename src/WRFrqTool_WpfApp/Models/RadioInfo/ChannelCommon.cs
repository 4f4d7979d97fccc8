namespace WRFrqTool_WpfApp.Models.RadioInfo
{
    /// <summary>
    /// 信道与列表的公共定义：默认名称前缀等
    /// </summary>
    public static partial class ChannelCommon
    {
    }
}
