/*
 * Adds SetData overloads for uint, ushort and byte. Each appends the value to the message with as
 * many bytes as its type, high byte first, and returns the same message for chaining.
 */
namespace WRFrqTool_WpfApp.WRChipModel
{
    /// <summary>
    /// 校准消息的数值：按其类型的字节数，高字节在前 (与 SetChannelNumber 相同)
    /// </summary>
    public static class MsgBaseData
    {
        public static MsgBase SetData(this MsgBase msg, uint value)
        {
            return SetBytes(msg, 4, value);
        }

        public static MsgBase SetData(this MsgBase msg, ushort value)
        {
            return SetBytes(msg, 2, value);
        }

        public static MsgBase SetData(this MsgBase msg, byte value)
        {
            return SetBytes(msg, 1, value);
        }

        /// <summary>
        /// Takes bytes from the top down. With count 4, 0x12345678 gives 12 34 56 78. With count 1
        /// only i = 0 runs.
        /// </summary>
        private static MsgBase SetBytes(MsgBase msg, int count, uint value)
        {
            for (int i = count - 1; i >= 0; i--)
                msg.Values.Add((byte)(value >> (8 * i)));
            return msg;
        }
    }
}
