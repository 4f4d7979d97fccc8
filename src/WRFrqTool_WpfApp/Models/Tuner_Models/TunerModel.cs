using System;
using System.Collections.Generic;
using System.Linq;
using LibUsbDotNet;
using LibUsbDotNet.Main;
using Microsoft.Practices.Prism.ViewModel;
using WRFrqTool_WpfApp.Models.Serial_Models;
using WRFrqTool_WpfApp.Models.Tuner_Models.Enum_Tuner;
using WRFrqTool_WpfApp.Models.USBPortModel;
using WRFrqTool_WpfApp.WRChipModel;

namespace WRFrqTool_WpfApp.Models.Tuner_Models
{
    /// <summary>
    /// 校准工具与电台的USB链路 (MainWindow.TunerModel)：每个请求是一帧 COMM_PROTOCOL，Type 为调试模式 0x91，
    /// FuncIndex 为值所在的区域 (e_Tuner_Val_Type)，经 USBPort_Model 发出后等电台应答。区域按行存放：
    ///   写第 i 行：Data = i (2), 区域行数 (2), 值      应答 i (2), AckOK / AckFail
    ///   读第 i 行：Data = i (2)                        应答 i (2), 区域行数 (2), 值（未写过时为空）
    /// 调试页发送的单个值在有 RamRows 行的区域中，一个数值为 2 字节小端；整份校准数据按 PacketLen 字节分包。
    /// 同一时刻只有一个请求：读的应答交给 Delegate_ResponeCmd，无应答或无值时调用 Delegate_OverTimeCmd。
    /// </summary>
    public class TunerModel
    {
        public const byte Mode = 0x91;
        public const int RamRows = 256;
        public const int PacketLen = 497;
        /// <summary>
        /// 等应答的时间 (ms)
        /// </summary>
        public const int AnswerTimeout = 1000;

        /// <summary>
        /// 链路方式：经USB数据线
        /// </summary>
        public string MyMode = "USB";

        public USBPort_Model USBPort;

        public Action<byte[]> Delegate_ResponeCmd;

        public Action<string> Delegate_OverTimeCmd;

        /// <summary>
        /// 最近一次请求与应答（日志行）
        /// </summary>
        public LogRecord_Model mLogRecord_Model = new LogRecord_Model();

        /// <summary>
        /// 连接数据线；此后的请求都经 port 收发
        /// </summary>
        public void Connect(USBPort_Model port)
        {
            USBPort = port;
            port.OpenDataCable();
        }

        /// <summary>
        /// 发一帧并返回应答的 Data；电台未应答时返回 null
        /// </summary>
        public byte[] Exchange(byte opt, byte area, byte[] data)
        {
            byte[] frame = COMM_PROTOCOL.Build(Mode, opt, area, data);
            bool sent = USBPort.DataSend_Limit(USBPort.CurrentOpenUsbDevice, WriteEndpointID.Ep01, frame, frame.Length, ProductInfoConfig._WriteTimeout) == ErrorCode.None;
            List<byte> received = new List<byte>();
            byte[] buf = new byte[ProductInfoConfig._RECIEVE_DATA_LENGHT];
            int n;
            COMM_PROTOCOL answer = null;
            while (sent && answer == null && USBPort.PortRead(USBPort.CurrentOpenUsbDevice, ReadEndpointID.Ep01, buf, AnswerTimeout, out n) == ErrorCode.None && n > 0)
            {
                received.AddRange(buf.Take(n));
                answer = COMM_PROTOCOL.Parse(received.ToArray(), 0, received.Count);
            }
            mLogRecord_Model.Name = BitConverter.ToString(frame, 0, 9) + " > "
                + (answer == null ? "?" : BitConverter.ToString(answer.Data, 0, Math.Min(answer.Data.Length, 8)));
            return answer == null ? null : answer.Data;
        }

        /// <summary>
        /// 把 value 写入 area 区域（共 count 行）的第 index 行；电台存下时返回 true
        /// </summary>
        public bool Write(byte area, int index, int count, byte[] value)
        {
            byte[] answer = Exchange(COMM_PROTOCOL.OptWrite, area, Numbers(index, count).Concat(value).ToArray());
            return answer != null && answer.Length > 2 && answer[2] == COMM_PROTOCOL.AckOK;
        }

        /// <summary>
        /// 把一个数值写入单值区域 area 的第 index 行
        /// </summary>
        public bool WriteValue(byte area, int index, int value)
        {
            return Write(area, index, RamRows, BitConverter.GetBytes((ushort)value));
        }

        /// <summary>
        /// 读 area 区域的第 index 行
        /// </summary>
        public void Read(byte area, int index)
        {
            byte[] answer = Exchange(COMM_PROTOCOL.OptRead, area, Numbers(index));
            if (answer != null && answer.Length > 4)
                Delegate_ResponeCmd(answer);
            else
                Delegate_OverTimeCmd(answer == null ? "(no answer)" : "(no value)");
        }

        /// <summary>
        /// 按地址写：地址高字节是区域，低字节是行
        /// </summary>
        public void Hid_SendData(Cmd cmd, ushort addr, byte[] data, bool flag)
        {
            Write((byte)(addr >> 8), addr & 0xFF, RamRows, data);
        }

        /// <summary>
        /// 从地址 addr 起读 count 行
        /// </summary>
        public void Hid_SendSimpleCommand(Cmd cmd, ushort addr, int count)
        {
            for (int i = 0; i < count; i++)
                Read((byte)(addr >> 8), (addr & 0xFF) + i);
        }

        /// <summary>
        /// 读地址 start 到 end 的各行
        /// </summary>
        public void Cmd_CircleDataRequest(int start, int end)
        {
            Hid_SendSimpleCommand(Cmd.READ_ONCE, (ushort)start, end - start + 1);
        }

        public void Cmd_ReadBatteryADC()
        {
            Read((byte)e_Tuner_Val_Type.BatteryADC, 0);
        }

        public void Cmd_ReadVoxCheckADC()
        {
            Read((byte)e_Tuner_Val_Type.VoxCheckADC, 0);
        }

        /// <summary>
        /// 校准消息 (MsgBase: 操作码、数值类型、寄存器描述)：写入客户端区域中其寄存器的行；
        /// 寄存器号是寄存器描述的第 5 个 4 字节数 (dwMin, dwMax, dwUiNumber, dwUiSection, dwRegID, ...)
        /// </summary>
        public bool Send_Command(MsgBase msg)
        {
            int register = msg.Values[18] << 8 | msg.Values[19];
            return Write(msg.Client, register, RamRows, new[] { msg.OpCode, msg.ValueType }.Concat(msg.Values).ToArray());
        }

        /// <summary>
        /// 把 data 分成 PacketLen 字节的包写满 area 区域；全部存下时返回 true
        /// </summary>
        public bool WriteArea(byte area, byte[] data)
        {
            int count = (data.Length + PacketLen - 1) / PacketLen;
            for (int i = 0; i < count; i++)
            {
                if (!Write(area, i, count, data.Skip(i * PacketLen).Take(PacketLen).ToArray()))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 读出 area 区域的全部包并连成一段；电台未应答时返回 null
        /// </summary>
        public byte[] ReadArea(byte area)
        {
            List<byte> data = new List<byte>();
            int count = 1;
            for (int i = 0; i < count; i++)
            {
                byte[] answer = Exchange(COMM_PROTOCOL.OptRead, area, Numbers(i));
                if (answer == null)
                    return null;
                count = answer[2] << 8 | answer[3];
                data.AddRange(answer.Skip(4));
            }
            return data.ToArray();
        }

        /// <summary>
        /// 各数按 2 字节大端排列
        /// </summary>
        private static byte[] Numbers(params int[] numbers)
        {
            return numbers.SelectMany(n => new[] { (byte)(n >> 8), (byte)n }).ToArray();
        }
    }

    /// <summary>
    /// 日志行
    /// </summary>
    public class LogRecord_Model : NotificationObject
    {
        private string _Name;
        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
                RaisePropertyChanged("Name");
            }
        }
    }
}
