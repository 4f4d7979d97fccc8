using WRFrqTool_WpfApp.Models.Serial_Models;

namespace WRFrqTool_WpfApp.Models.Tuner_Models
{
    /// <summary>
    /// 校准值在电台中的区域：调试帧 (COMM_PROTOCOL, 模式 0x91) 的 FuncIndex。
    /// 区域内第 i 包是第 i 行（或第 i 种）的值；TunerData 区是整份校准数据（全部读取/全部写入）。
    /// </summary>
    public enum e_Tuner_Val_Type : byte
    {
        RX_TVSET = 0,
        RX_SQ_25K,
        RX_SQ_12_5K,
        TxLowPower,
        TxHighPower,
        TxSubVioceVal,
        TxSubVioceVal_25K,
        TxFreqAdjust,
        TxDigitalMod,
        TxAnalogMod,
        TxSubVoiceMod,
        CommonConfig,
        BatteryADC,
        VoxCheckADC,
        TunerData,
        RestartMCU
    }

    /// <summary>
    /// 发送到电台的校准消息：即其值所在的区域
    /// </summary>
    public enum e_Send_Tuner_Mesg : byte
    {
        Send_Low_Power = e_Tuner_Val_Type.TxLowPower,
        Send_High_Power = e_Tuner_Val_Type.TxHighPower,
        Send_TxSubVoiceVal = e_Tuner_Val_Type.TxSubVioceVal
    }

    /// <summary>
    /// 亚音值的种类，也是 TunerSetItem.SubVioceValList 的下标
    /// </summary>
    public enum e_Tuner_SubVioceVal_Type : byte
    {
        CTC_Tx = 0,
        CTC_Rx,
        CDCSS_Tx,
        CDCSS_Rx,
        CDCSSInvert_Tx,
        CDCSSInvert_Rx
    }

    /// <summary>
    /// 25K 静噪命令缓冲的命令号：调试模式
    /// </summary>
    public enum AO25K_COMMAND_INDEX : byte
    {
        ComId_TUNER = TunerModel.Mode
    }

    /// <summary>
    /// 命令缓冲的操作：与帧的 Opt 相同
    /// </summary>
    public enum SerialCommands : byte
    {
        Write = COMM_PROTOCOL.OptWrite
    }

    public static class MarcoCommand
    {
        /// <summary>
        /// 一条命令缓冲的字节数
        /// </summary>
        public const int MaxCommBufLen = 16;
    }

    /// <summary>
    /// 25K 静噪页各行的名称
    /// </summary>
    public static class ToolContent
    {
        public const string Tuner_SQ_25K_RX_SQTitle = "RX SQ";
        public const string Tuner_SQ_25K_RX_SQ_OPENTitle = "RX SQ Open";
        public const string Tuner_SQ_25K_TX_SQTitle = "TX SQ";
        public const string Tuner_SQ_25K_TX_SQ_VOXTitle = "TX SQ VOX";
    }

    /// <summary>
    /// 调试页面共用的通信对象
    /// </summary>
    public static class UserControlList
    {
        public static readonly TunerModel Tuner_ToolCommObject = new TunerModel();
    }
}

namespace WRFrqTool_WpfApp.Models.Tuner_Models.Enum_Tuner
{
    /// <summary>
    /// 调试链路的命令：即帧的 Opt
    /// </summary>
    public enum Cmd : byte
    {
        READ_ONCE = COMM_PROTOCOL.OptRead,
        WRITE_RAM = COMM_PROTOCOL.OptWrite
    }

    /// <summary>
    /// 最近一次接收参数读取的标志
    /// </summary>
    public static class u_TestSend
    {
        public static byte FlagTemplate;
    }

    /// <summary>
    /// 最近一次电池ADC读取的应答
    /// </summary>
    public static class u_BatteryADCTestRes
    {
        public static byte[] Buffer;
    }

    /// <summary>
    /// 最近一次VOX检测ADC读取的应答
    /// </summary>
    public static class u_VoxADCCheckTestRes
    {
        public static byte[] Buffer;
    }
}
