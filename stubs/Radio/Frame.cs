// Stand-in for the radio firmware's side of the frame that the program's COMM_PROTOCOL builds and
// parses (src/WRFrqTool_WpfApp/Models/Serial_Models/COMM_PROTOCOL.cs documents the bytes). The radio
// cannot use the program's assembly, so it has its own copy, as a device has its own firmware.
using System;

namespace RadioStandIn
{
    public static class Frame
    {
        public const byte Head0 = 0xAA, Head1 = 0x55, Tail = 0xED;
        public const byte OptRead = 0x01, OptWrite = 0x02, OptCommand = 0x03;
        public const byte AckOK = 0x00, AckFail = 0x01;
        /// <summary>Frame bytes beside the payload.</summary>
        public const int FixLen = 10;

        public static byte[] Build(byte type, byte opt, byte funcIndex, byte[] data)
        {
            byte[] frame = new byte[FixLen + data.Length];
            frame[0] = Head0;
            frame[1] = Head1;
            frame[2] = type;
            frame[3] = (byte)(data.Length >> 8);
            frame[4] = (byte)data.Length;
            frame[7] = opt;
            frame[8] = funcIndex;
            Array.Copy(data, 0, frame, 9, data.Length);
            frame[frame.Length - 1] = Tail;
            int sum = Sum(frame, data.Length);
            frame[5] = (byte)(sum >> 8);
            frame[6] = (byte)sum;
            return frame;
        }

        /// <summary>16-bit sum of Type, DataLen, Opt, FuncIndex and the payload of the frame that starts at frame[0].</summary>
        public static int Sum(byte[] frame, int dataLen)
        {
            int sum = frame[2] + frame[3] + frame[4];
            for (int i = 7; i < 9 + dataLen; i++)
                sum += frame[i];
            return sum & 0xFFFF;
        }
    }
}
