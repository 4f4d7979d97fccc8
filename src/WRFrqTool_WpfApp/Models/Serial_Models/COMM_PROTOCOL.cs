using System;

/*
 * 与电台通信的数据帧 (serial port and USB link alike; the radio stand-in in stubs/Radio answers it)
 *
 *   offset  size  field        value
 *   0       2     HeadFixCode  AA 55
 *   2       1     Type         mode: 0x90 read/write radio, 0x91 tuner, 0x92 update, 0xF0 file, 0xF2 LCD image
 *   3       2     DataLen      N, the payload length, big-endian
 *   5       2     VerifyCode   16-bit sum of Type, both DataLen bytes, Opt, FuncIndex and the payload, big-endian
 *   7       1     Opt          0x01 read, 0x02 write, 0x03 command
 *   8       1     FuncIndex    the area (or function) of the mode
 *   9       N     Data         the payload (a 497-byte packet or a 496-byte page, ...)
 *   9+N     1     TailFixCode  Protocol.END_SET (0xED); SerialPortModel.ComReceive takes a chunk ending in it as the answer
 *   a frame is N + 10 bytes; the radio answers with the Type, Opt and FuncIndex of the request.
 *
 * Areas are moved in packets, numbered from 0; numbers are 2 bytes, big-endian:
 *   read packet i   PC:    Opt 0x01, Data = i
 *                   radio: Opt 0x01, Data = i, the area's packet count, packet i (empty when i >= count)
 *   write packet i  PC:    Opt 0x02, Data = i, the area's packet count, packet i
 *                   radio: Opt 0x02, Data = i, AckOK (0x00) stored / AckFail (0x01) not stored (i >= count)
 * Commands (WRChipModel.MsgBase, sent by LockMac.Command over USB), mode 0x90, FuncIndex = client:
 *   PC:    Opt 0x03, Data = OpCode, ValueType, values (numbers 2 bytes, names GB2312)
 *   radio, zone client (0x41, and the channel client 0x40 for adding a channel to the zone):
 *          Opt 0x03, Data = OpCode, ValueType, current zone number (1 on; 0 when there is none),
 *          zone count, the zone's name (16 bytes), its channel numbers
 *   The zone client's OpCodes are WRChipModel.FinalValue.CommandCode_CHL.
 * A frame with a wrong head, tail or check is not answered.
 *
 * Update (mode 0x92, ToolUpdate_ViewModel.SerialUpdate): FuncIndex is the update state
 * (Window_UpdateTool.e_DataRW_State), Opt 0x02:
 *   255 handshake   PC: Data = the file type          radio: Data = the file type, AckOK
 *   1   packet i    as "write packet i" above, into the area of the file type the handshake named
 *   254 end         PC: Data = the file type          radio: Data = the file type, AckOK
 */
namespace WRFrqTool_WpfApp.Models.Serial_Models
{
    /// <summary>
    /// One frame's fields; Build makes its bytes and Parse reads them back.
    /// </summary>
    public class COMM_PROTOCOL
    {
        public byte[] HeadFixCode;
        public byte Type;
        public byte[] DataLen;
        public byte[] VerifyCode;
        public byte Opt;
        public byte FuncIndex;
        public byte TailFixCode;
        public byte[] Data;

        public const byte OptRead = 0x01, OptWrite = 0x02, OptCommand = 0x03;
        public const byte AckOK = 0x00, AckFail = 0x01;
        /// <summary>帧中数据以外的字节数</summary>
        public const int FixLen = 10;
        private static readonly byte[] Head = { 0xAA, 0x55 };

        public COMM_PROTOCOL()
        {
        }

        /// <summary>
        /// 组帧
        /// </summary>
        public static byte[] Build(byte type, byte opt, byte funcIndex, byte[] data)
        {
            byte[] frame = new byte[FixLen + data.Length];
            Array.Copy(Head, frame, 2);
            frame[2] = type;
            frame[3] = (byte)(data.Length >> 8);
            frame[4] = (byte)data.Length;
            frame[7] = opt;
            frame[8] = funcIndex;
            Array.Copy(data, 0, frame, 9, data.Length);
            frame[frame.Length - 1] = Protocol.END_SET;
            int sum = Sum(frame, 0, data.Length);
            frame[5] = (byte)(sum >> 8);
            frame[6] = (byte)sum;
            return frame;
        }

        /// <summary>
        /// 解析从offset开始的一帧；头、尾、校验不对或数据不足时返回null
        /// </summary>
        public static COMM_PROTOCOL Parse(byte[] buf, int offset, int count)
        {
            if (count < FixLen || buf[offset] != Head[0] || buf[offset + 1] != Head[1])
                return null;
            int n = buf[offset + 3] << 8 | buf[offset + 4];
            if (count < FixLen + n || buf[offset + 9 + n] != Protocol.END_SET
                || Sum(buf, offset, n) != (buf[offset + 5] << 8 | buf[offset + 6]))
                return null;
            COMM_PROTOCOL p = new COMM_PROTOCOL();
            p.HeadFixCode = new byte[] { buf[offset], buf[offset + 1] };
            p.Type = buf[offset + 2];
            p.DataLen = new byte[] { buf[offset + 3], buf[offset + 4] };
            p.VerifyCode = new byte[] { buf[offset + 5], buf[offset + 6] };
            p.Opt = buf[offset + 7];
            p.FuncIndex = buf[offset + 8];
            p.Data = new byte[n];
            Array.Copy(buf, offset + 9, p.Data, 0, n);
            p.TailFixCode = buf[offset + 9 + n];
            return p;
        }

        private static int Sum(byte[] buf, int offset, int n)
        {
            int sum = buf[offset + 2] + buf[offset + 3] + buf[offset + 4];
            for (int i = offset + 7; i < offset + 9 + n; i++)
                sum += buf[i];
            return sum & 0xFFFF;
        }
    }
}
