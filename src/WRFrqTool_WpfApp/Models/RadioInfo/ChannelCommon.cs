namespace WRFrqTool_WpfApp.Models.RadioInfo
{
    /// <summary>
    /// 信道与列表的公共定义：默认名称前缀等
    /// </summary>
    public static partial class ChannelCommon
    {
        /// <summary>
        /// 默认接收组呼列表名称的前缀，后接 GROUPCALLType 的值
        /// </summary>
        public const string _RxGroupCallListDefaultName = "RxGroupList";

        /// <summary>
        /// 信道默认名称前缀：默认名称为前缀加编号，如 CH1
        /// </summary>
        public const string _ChannelDefaultName = "CH";
    }
}
