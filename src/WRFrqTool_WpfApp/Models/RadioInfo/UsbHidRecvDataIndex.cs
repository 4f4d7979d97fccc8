/*
 * Gives the byte offset of each field in the factory-information message. Each offset is the
 * previous offset plus the previous field's size, so changing one size shifts every later field.
 */
namespace WRFrqTool_WpfApp.Models.RadioInfo
{
    /// <summary>
    /// 出厂信息报文中各字段的下标：14字节报文头之后是出厂信息块，
    /// 频率为小端 UInt32，字符串为定长 GB2312，其余各占一字节
    /// </summary>
    public static class UsbHidRecvDataIndex
    {
        /// <summary>
        /// 字符串的固定字节数 (GB2312，不够补\0，超过截断)
        /// </summary>
        public const int TextLen = 20;

        /// <summary>
        /// Each frequency takes 4 bytes: range 1 sits at 14..21 and range 2 at 22..29.
        /// </summary>
        public const int FreqRange1_Min = 14;
        public const int FreqRange1_Max = FreqRange1_Min + 4;
        public const int FreqRange2_Min = FreqRange1_Max + 4;
        public const int FreqRange2_Max = FreqRange2_Min + 4;
        /// <summary>
        /// The five text fields take TextLen bytes each: SN starts at 30, Name at 50,
        /// ApplicationSoftware at 70, SRUdata at 90 and Date at 110.
        /// </summary>
        public const int SN = FreqRange2_Max + 4;
        public const int Name = SN + TextLen;
        public const int ApplicationSoftware = Name + TextLen;
        public const int SRUdata = ApplicationSoftware + TextLen;
        public const int Date = SRUdata + TextLen;
        public const int SwitchEnable_L = Date + TextLen;
        public const int SwitchEnable_H = SwitchEnable_L + 1;
        public const int FunSet_1 = SwitchEnable_H + 1;
        public const int A_ChannelCfg_1 = FunSet_1 + 1;
        public const int A_ChannelCfg_2 = A_ChannelCfg_1 + 1;
        public const int A_ChannelCfg_3 = A_ChannelCfg_2 + 1;
        public const int A_ChannelCfg_4 = A_ChannelCfg_3 + 1;
        public const int B_ChannelCfg_1 = A_ChannelCfg_4 + 1;
        public const int B_ChannelCfg_2 = B_ChannelCfg_1 + 1;
        public const int B_ChannelCfg_3 = B_ChannelCfg_2 + 1;
        /// <summary>
        /// The one-byte fields run from 130 to B_ChannelCfg_4 at 140, so Length comes to 141.
        /// </summary>
        public const int B_ChannelCfg_4 = B_ChannelCfg_3 + 1;
        /// <summary>
        /// 整条报文的长度
        /// </summary>
        public const int Length = B_ChannelCfg_4 + 1;
    }
}
