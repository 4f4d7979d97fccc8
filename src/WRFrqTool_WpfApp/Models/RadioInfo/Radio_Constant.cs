namespace WRFrqTool_WpfApp.Models.RadioInfo
{
    /// <summary>
    /// 对讲机的常量：名称长度、ID 范围、条目数目等
    /// </summary>
    public static partial class Radio_Constant
    {
        /// <summary>
        /// 信道数目上限，也是信道默认名称编号的上限
        /// </summary>
        public const int CHMaxCount = 1024;
    }
}
