/*
 * Builds one radio command frame with a fluent chain. ClearMsg starts an empty message, and the
 * Set methods fill the header fields or append to Values. ToFrame puts OpCode and ValueType ahead
 * of the values and wraps them with COMM_PROTOCOL.Build. Values are appended in call order, so the
 * order of the Set calls is the byte order on the wire.
 */
using System.Collections.Generic;
using System.Text;
using WRFrqTool_WpfApp.Models.Serial_Models;

namespace WRFrqTool_WpfApp.WRChipModel
{
    /// <summary>
    /// 电台命令：MsgBase.ClearMsg().SetClient(..).SetOpCode(..).SetValueType(..).Set...(..)
    /// 组成一帧 COMM_PROTOCOL 命令帧 (Opt = OptCommand, FuncIndex = Client,
    /// Data = OpCode, ValueType, 数值)，经 USB 链路发送 (LockMac.Command.Send_Command)
    /// </summary>
    public class MsgBase
    {
        public byte Client;
        public byte OpCode;
        public byte ValueType;
        /// <summary>
        /// Each Set method and the MsgBaseData extensions append here. Nothing clears the list, so
        /// a fresh message should come from ClearMsg.
        /// </summary>
        public List<byte> Values = new List<byte>();

        public static MsgBase ClearMsg()
        {
            return new MsgBase();
        }

        public MsgBase SetClient(byte client)
        {
            Client = client;
            return this;
        }

        public MsgBase SetOpCode(byte opCode)
        {
            OpCode = opCode;
            return this;
        }

        public MsgBase SetValueType(byte valueType)
        {
            ValueType = valueType;
            return this;
        }

        /// <summary>
        /// 信道号或区域号：2 字节，高字节在前
        /// </summary>
        public MsgBase SetChannelNumber(int number)
        {
            // Only the low 16 bits are kept: 300 becomes 0x01 0x2C, and -1 becomes 0xFF 0xFF.
            Values.Add((byte)(number >> 8));
            Values.Add((byte)number);
            return this;
        }

        /// <summary>
        /// 名称：GB2312 编码
        /// </summary>
        public MsgBase SetGB2312(string text)
        {
            // Appends the raw bytes with no length or terminator, so the end of the frame marks
            // where the name ends.
            Values.AddRange(Encoding.GetEncoding("GB2312").GetBytes(text));
            return this;
        }

        /// <summary>
        /// 命令帧的字节
        /// </summary>
        public byte[] ToFrame()
        {
            // Data layout: OpCode, ValueType, then Values in append order.
            List<byte> data = new List<byte> { OpCode, ValueType };
            data.AddRange(Values);
            return COMM_PROTOCOL.Build(FinalValue.Mode_RWFreq, COMM_PROTOCOL.OptCommand, Client, data.ToArray());
        }
    }
}
