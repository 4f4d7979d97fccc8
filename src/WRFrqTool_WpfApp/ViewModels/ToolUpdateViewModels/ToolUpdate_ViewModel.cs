/*
 * Holds the state of a serial firmware update and runs it. SerialUpdate cuts the file into packs
 * and calls Exchange for a handshake, each pack and a closing frame. It sets DataRW_State before
 * each phase, because that state becomes the frame's function index. Exchange sends one frame
 * through the caller's delegate, then polls the write-ACK queue until a reply arrives or
 * ACKTimeout passes, so replies must reach it through WriteEnqueue.
 */
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Threading;
using WRFrqTool_WpfApp.Models.Serial_Models;
using WRFrqTool_WpfApp.Resources.Windows;

namespace WRFrqTool_WpfApp.ViewModels.ToolUpdateViewModels
{
    public class ToolUpdate_ViewModel : NotificationObject
    {
        /// <summary>
        /// 升级数据文件
        /// </summary>
        public FileStream openfs = null;
        /// <summary>
        /// 升级数据
        /// </summary>
        public BinaryReader binReader = null;
        public BinaryReader binReaderStream = null;
        public int AddrOffset = 0;

        /// <summary>
        /// Synchronised: the receive thread fills them and the update worker empties them.
        /// </summary>
        private Queue _ToolUpdate_ReadACKQueue = Queue.Synchronized(new Queue());
        private Queue _ToolUpdate_WriteACKQueue = Queue.Synchronized(new Queue());
        /// <summary>
        /// 升级线程
        /// </summary>
        BackgroundWorker _UpdateBackgroundWorker;
        /// <summary>
        /// 升级计数器
        /// </summary>
        int _DataRW_State;
        /// <summary>
        /// 数据类型
        /// </summary>
        e_RadioInfoRW _DataRW_Mode;
        /// <summary>
        /// 升级命令
        /// </summary>
        byte _PC_CMDType;

        /// <summary>
        /// Unlike the models, these accessors raise no PropertyChanged.
        /// </summary>
        public BackgroundWorker UpdateBackgroundWorker
        {
            get
            {
                return _UpdateBackgroundWorker;
            }

            set
            {
                _UpdateBackgroundWorker = value;
            }
        }
        public Queue ToolUpdate_ReadACKQueue
        {
            get
            {
                return _ToolUpdate_ReadACKQueue;
            }

            set
            {
                _ToolUpdate_ReadACKQueue = value;
            }
        }
        public Queue ToolUpdate_WriteACKQueue
        {
            get
            {
                return _ToolUpdate_WriteACKQueue;
            }

            set
            {
                _ToolUpdate_WriteACKQueue = value;
            }
        }

        /// <summary>
        /// 升级帧的模式字节 (COMM_PROTOCOL.Type)
        /// </summary>
        public const byte UpdateMode = 0x92;
        /// <summary>
        /// 升级文件每包的字节数
        /// </summary>
        public const int PackLen = 1024;
        /// <summary>
        /// 等待电台应答的毫秒数
        /// </summary>
        public int ACKTimeout = 3000;

        public ToolUpdate_ViewModel()
        {

        }

        /// <summary>
        /// 文件按 PackLen 分成的包数
        /// </summary>
        public static int PackNums(byte[] file)
        {
            // Rounds up: 2500 bytes give (2500 + 1023) / 1024 = 3 packs; an empty file gives 0.
            return (file.Length + PackLen - 1) / PackLen;
        }

        /// <summary>
        /// 文件的第 index 包
        /// </summary>
        public static byte[] Pack(byte[] file, int index)
        {
            // The last pack is shorter: for 2500 bytes, pack 2 holds 2500 - 2048 = 452 bytes. The
            // index must be below PackNums(file).
            byte[] pack = new byte[Math.Min(PackLen, file.Length - index * PackLen)];
            Array.Copy(file, index * PackLen, pack, 0, pack.Length);
            return pack;
        }

        /// <summary>
        /// 串口升级：握手报出文件类型，逐包写入（包号、包数、包），结束。帧的 FuncIndex 是升级状态
        /// (Window_UpdateTool.e_DataRW_State)；每帧由 send 发出，等电台在 WriteACKQueue 中的应答。
        /// progress 收到已写入的百分比，返回 false 时升级停止
        /// </summary>
        public bool SerialUpdate(Action<byte[]> send, byte fileType, byte[] file, Func<int, bool> progress)
        {
            // An empty file gives zero packs, so only the handshake and closing frames go out.
            int packCount = PackNums(file);
            // Leftover replies from an earlier run are dropped so the handshake does not consume
            // them.
            _ToolUpdate_WriteACKQueue.Clear();
            DataRW_State = (int)Window_UpdateTool.e_DataRW_State.DATATYPE_Handshake;
            // The handshake result gates the loop. If it fails, no pack is sent and the method
            // returns false without a closing frame, though DataRW_State still moves on.
            bool ok = Exchange(send, new byte[] { fileType });
            DataRW_State = (int)Window_UpdateTool.e_DataRW_State.DATATYPE_WriteBin;
            for (int i = 0; ok && i < packCount; i++)
            {
                byte[] pack = Pack(file, i);
                byte[] data = new byte[4 + pack.Length];
                // The header is the pack number, then the pack count, each as two bytes, high byte
                // first. Pack 300 of 700 gives 01 2C 02 BC; values above 65535 lose their high
                // bits.
                data[0] = (byte)(i >> 8);
                data[1] = (byte)i;
                data[2] = (byte)(packCount >> 8);
                data[3] = (byte)packCount;
                pack.CopyTo(data, 4);
                // Progress runs only after an acknowledged pack, because && short-circuits. It
                // reports a whole percent: pack 1 of 3 gives 33, the last gives 100. A false from
                // progress stops before the next pack and skips the closing frame.
                ok = Exchange(send, data) && progress(100 * (i + 1) / packCount);
            }
            DataRW_State = (int)Window_UpdateTool.e_DataRW_State.DATATYPE_RW_OVER;
            // The closing frame repeats the file type under the RW_OVER state. True comes back
            // only when every step was acknowledged.
            return ok && Exchange(send, new byte[] { fileType });
        }

        /// <summary>
        /// 发出 FuncIndex 为当前升级状态的帧，等电台应答：同一状态，最后一字节为 AckOK
        /// </summary>
        private bool Exchange(Action<byte[]> send, byte[] data)
        {
            // The function-index byte is DataRW_State, so the caller must set the state before
            // each exchange.
            send(COMM_PROTOCOL.Build(UpdateMode, COMM_PROTOCOL.OptWrite, (byte)DataRW_State, data));
            // Polls every 10 ms and counts only the sleeps; with ACKTimeout 3000 that is 300
            // sleeps before giving up with false.
            for (int waited = 0; _ToolUpdate_WriteACKQueue.Count == 0; waited += 10)
            {
                if (waited >= ACKTimeout)
                {
                    return false;
                }
                Thread.Sleep(10);
            }
            // Takes one reply; the cast expects the receive side to enqueue COMM_PROTOCOL objects.
            COMM_PROTOCOL ack = (COMM_PROTOCOL)WriteDequeue();
            // The reply is accepted only if it echoes the state just sent and its last data byte
            // equals AckOK.
            return ack.FuncIndex == DataRW_State && ack.Data[ack.Data.Length - 1] == COMM_PROTOCOL.AckOK;
        }

        /// <summary>
        /// 升级状态
        /// </summary>
        public int DataRW_State
        {
            get
            {
                return _DataRW_State;
            }

            set
            {
                _DataRW_State = value;
            }
        }
        /// <summary>
        /// 消息类型
        /// </summary>
        public e_RadioInfoRW DataRW_Mode
        {
            get
            {
                return _DataRW_Mode;
            }

            set
            {
                _DataRW_Mode = value;
            }
        }

        public byte PC_CMDType { get => _PC_CMDType; set => _PC_CMDType = value; }

        public void ReadEnqueue(object obj)
        {
            _ToolUpdate_ReadACKQueue.Enqueue(obj);
        }

        public object ReadDequeue()
        {
            return _ToolUpdate_ReadACKQueue.Dequeue();
        }

        public void WriteEnqueue(object obj)
        {
            _ToolUpdate_WriteACKQueue.Enqueue(obj);
        }

        /// <summary>
        /// Dequeue on an empty Queue throws InvalidOperationException, so callers check Count
        /// first, as Exchange does.
        /// </summary>
        public object WriteDequeue()
        {
            return _ToolUpdate_WriteACKQueue.Dequeue();
        }
    }
}
