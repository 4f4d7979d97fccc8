namespace WRFrqTool_WpfApp.Models
{
    /// <summary>
    /// 串口通信协议常量 (SerialPortModel.ComReceive)
    /// </summary>
    public static class Protocol
    {
        /// 未识别的数据
        public const int NUll = 0;
        /// 收到设置应答
        public const int isacked = 1;
        /// 收到心跳应答
        public const int SEND_SYSTEM = 2;
        /// 帧尾 (COMM_PROTOCOL.TailFixCode)
        public const byte END_SET = 0xED;
    }
}
