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
            byte[] f = new byte[FixLen + data.Length];
            f[0] = Head0;
            f[1] = Head1;
            f[2] = type;
            f[3] = (byte)(data.Length >> 8);
            f[4] = (byte)data.Length;
            f[7] = opt;
            f[8] = funcIndex;
            Array.Copy(data, 0, f, 9, data.Length);
            f[f.Length - 1] = Tail;
            int sum = Sum(f, data.Length);
            f[5] = (byte)(sum >> 8);
            f[6] = (byte)sum;
            return f;
        }

        /// <summary>16-bit sum of Type, DataLen, Opt, FuncIndex and the payload of a frame at f[0].</summary>
        public static int Sum(byte[] f, int dataLen)
        {
            int sum = f[2] + f[3] + f[4];
            for (int i = 7; i < 9 + dataLen; i++)
                sum += f[i];
            return sum & 0xFFFF;
        }
    }
}
