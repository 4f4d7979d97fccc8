/*
 * Sends factory-information messages to the radio as COMM_PROTOCOL frames over the data cable and
 * reads the single answer. SendData must come before WaittingNVWriteFinish. SendData sends the
 * frame and clears RecvData. WaittingNVWriteFinish reads once, then either stores a read answer in
 * RecvData or checks a write acknowledgement, and finally clears every working flag.
 */
using System.Linq;
using LibUsbDotNet.Main;
using WRFrqTool_WpfApp.Models.Serial_Models;

namespace WRFrqTool_WpfApp.Models.USBPortModel
{
    /// <summary>
    /// 出厂信息的USB收发 (Globals.UHS)：报文装进 COMM_PROTOCOL 帧，经 USBPort_Model 送到电台。
    /// 出厂信息区是模式 Mode 的 0 区，只有一包：写时整条报文就是这一包，读时电台回这一包。
    /// </summary>
    public class UsbHid
    {
        /// <summary>
        /// 出厂信息的帧模式字节 (COMM_PROTOCOL.Type)
        /// </summary>
        public const byte Mode = 0x93;

        /// <summary>
        /// 最近发送的报文第5字节
        /// </summary>
        public static int UsbHid_ButtonState;

        public bool IsWorkingFlag;
        public bool IsSetNvWriteFlag;
        public bool IsWaitingACKForWrite;
        public bool IsWaitingACKForRead;
        /// <summary>
        /// 最近一次读到的报文，未读到时为 null
        /// </summary>
        public byte[] RecvData;

        private readonly USBPort_Model Port;

        public UsbHid(USBPort_Model port)
        {
            Port = port;
        }

        /// <summary>
        /// 发送报文；第0字节是事件 (Globals.EventFlagFactoryInfo_READ 1 / _WRITE 2)，即帧的 Opt。
        /// 数据线未打开时先打开它。
        /// </summary>
        public void SendData(byte[] data)
        {
            Port.OpenDataCable();
            // A write carries row 0 and row count 1 as two big-endian 2-byte numbers, followed by
            // the whole message. A read carries only row 0.
            byte[] packet = data[0] == COMM_PROTOCOL.OptWrite ? new byte[] { 0, 0, 0, 1 }.Concat(data).ToArray() : new byte[] { 0, 0 };
            byte[] frame = COMM_PROTOCOL.Build(Mode, data[0], 0, packet);
            IsWorkingFlag = true;
            // Cleared so that a failed read cannot leave the previous message behind.
            RecvData = null;
            Port.DataSend_Limit(Port.CurrentOpenUsbDevice, WriteEndpointID.Ep01, frame, frame.Length, ProductInfoConfig._WriteTimeout);
        }

        /// <summary>
        /// 等电台应答，最多 timeout ms。读的应答把报文存入 RecvData；写的应答为 AckOK 时返回 true。
        /// 之后链路空闲。
        /// </summary>
        public bool WaittingNVWriteFinish(int timeout)
        {
            byte[] buf = new byte[ProductInfoConfig._RECIEVE_DATA_LENGHT];
            int n;
            Port.PortRead(Port.CurrentOpenUsbDevice, ReadEndpointID.Ep01, buf, timeout, out n);
            COMM_PROTOCOL answer = COMM_PROTOCOL.Parse(buf, 0, n);
            // A write answer is the row (2 bytes) followed by the acknowledgement byte.
            bool done = answer != null && answer.Opt == COMM_PROTOCOL.OptWrite && answer.Data[2] == COMM_PROTOCOL.AckOK;
            if (answer != null && answer.Opt == COMM_PROTOCOL.OptRead && answer.Data.Length > 4)
            {
                // A read answer is the row (2 bytes), the row count (2 bytes) and then the
                // message, so the first 4 bytes are dropped.
                RecvData = answer.Data.Skip(4).ToArray();
                done = true;
            }
            // Cleared whatever the outcome, so a timeout also leaves the link idle.
            IsWorkingFlag = IsSetNvWriteFlag = IsWaitingACKForWrite = IsWaitingACKForRead = false;
            return done;
        }
    }
}
