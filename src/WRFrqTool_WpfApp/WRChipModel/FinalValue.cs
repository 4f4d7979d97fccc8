/*
 * Defines the byte constants that MsgBase writes into command frames: frame mode, client, zone
 * opcodes and value types. It also holds the sentinel values that RadioModel's StaticValue starts
 * from.
 */
namespace WRFrqTool_WpfApp.WRChipModel
{
    /// <summary>
    /// 电台命令的常量：帧模式、客户端 (帧的 FuncIndex)、操作码、数值类型
    /// </summary>
    public static partial class FinalValue
    {
        /// <summary>读写电台的帧模式 (MainWindow.GetHandleFuncIndex)</summary>
        public const byte Mode_RWFreq = 0x90;

        /// <summary>信道客户端</summary>
        public const byte Client_CHL = 0x40;
        /// <summary>区域客户端</summary>
        public const byte Client_ZONE = 0x41;

        /// <summary>新建区域时的信道号：不带信道</summary>
        public const int DISPLAY_ALL_LIST = 0xFFFF;
        /// <summary>电台尚未应答时的数值</summary>
        public const int MsgEmptyValue = -1;
        /// <summary>电台给新区域的默认名称</summary>
        public const string DefaultName = "ZONE";

        /// <summary>
        /// 区域命令；区域号 1 起，ADJ_JUMP 的区域号 0 起
        /// </summary>
        public enum CommandCode_CHL : byte
        {
            /// <summary>
            /// Each opcode goes into the first data byte of the frame, ahead of the value type.
            /// </summary>
            OPCODE_CHANNEL_ADD_TO_ZONE = 0x01,
            OPCODE_CHANNEL_DEL_FR_ZONE = 0x02,
            OPCODE_ZONE_ADD = 0x03,
            OPCODE_ZONE_REMOVE = 0x04,
            OPCODE_ZONE_ADJ_JUMP = 0x05,
            OPCODE_ZONE_ADJ_PG_DN = 0x06,
            OPCODE_ZONE_ADJ_PG_UP = 0x07,
            OPCODE_ZONE_NAME = 0x08,
        }

        /// <summary>
        /// 数值类型
        /// </summary>
        public static partial class Response
        {
            public const byte VALUE_TYPE_ZONE = 0x01;
        }
    }
}
