/*
 * Adds the tuner client, opcode and value-type constants to FinalValue. Its Response part joins
 * the one in FinalValue.cs, next to VALUE_TYPE_ZONE.
 */
using WRFrqTool_WpfApp.Models.Tuner_Models;

namespace WRFrqTool_WpfApp.WRChipModel
{
    /// <summary>
    /// 校准工具的消息常量：调试客户端即电台中亚音调制寄存器的区域 (调试帧的 FuncIndex)
    /// </summary>
    public static partial class FinalValue
    {
        public enum Client : byte
        {
            /// <summary>
            /// The value comes from that enum member, so changing e_Tuner_Val_Type also changes the
            /// FuncIndex sent in tuner frames.
            /// </summary>
            Client_TUNER = (byte)e_Tuner_Val_Type.TxSubVoiceMod
        }

        public enum CommandCode_TUNER : byte
        {
            TUNER_REQ_SET = 0x01
        }

        public enum Tuner_ValueType : byte
        {
            TUNER_COMMON = 0x00
        }

        public static partial class Response
        {
            public const byte VALUE_TYPE_COMMON = 0x00;
        }
    }
}
