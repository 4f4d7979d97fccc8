using System;

namespace WRFrqTool_WpfApp.Models.Serial_Models
{
    /// <summary>
    /// Plain holder for one frame's fields; its arrays stay null until assigned.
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

        public COMM_PROTOCOL()
        {
        }
    }
}
