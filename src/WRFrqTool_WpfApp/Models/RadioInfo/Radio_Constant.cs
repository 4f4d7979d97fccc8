namespace WRFrqTool_WpfApp.Models.RadioInfo
{
    /// <summary>
    /// 对讲机的常量：名称长度、ID 范围、条目数目等
    /// </summary>
    public static partial class Radio_Constant
    {
        /// <summary>
        /// 联系人名称的最大字节数（GB2312）
        /// </summary>
        public const int CAllName_LEN_MaxValue = 16;

        /// <summary>
        /// 联系人呼叫 ID 范围
        /// </summary>
        public const int CAllID_MinValue = 1;
        public const int CAllID_MaxValue = 16776415;

        /// <summary>
        /// 联系人数目上限，也是默认名称的个数
        /// </summary>
        public const int CAllMaxCount = 1000;

        /// <summary>
        /// 默认联系人名称的前缀，第 i 个默认名称为 StrCall_AddDefault + (i + 1)
        /// </summary>
        public const string StrCall_AddDefault = "Call";

        /// <summary>
        /// 新加入呼叫的标题：含此文字的名称不匹配默认名称，直接取第一个空闲位置
        /// </summary>
        public const string StrCall_AddCaption = "<New Call>";

        /// <summary>
        /// 信道数目上限，也是信道默认名称编号的上限
        /// </summary>
        public const int CHMaxCount = 1024;

        /// <summary>
        /// 按键页一键呼叫（即时呼叫）的条目数
        /// </summary>
        public const int OneTouchCallMaxCount = 6;

        /// <summary>
        /// DTMF 码表的条目数
        /// </summary>
        public const int DTMFCodeMaxCount = 16;
    }
}
