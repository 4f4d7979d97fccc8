using Microsoft.Practices.Prism.ViewModel;
using System.Collections;
using System.ComponentModel;
using System.IO;

namespace WRFrqTool_WpfApp.ViewModels.ToolUpdateViewModels
{
    /// <summary>
    /// Holds the state of one firmware update: the open file and readers, a read and a write
    /// acknowledgement queue, the worker thread, the step counter, the message type and the command
    /// byte.
    /// </summary>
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
        /// <summary>
        /// Starts at 0 each time a new view model is built.
        /// </summary>
        public int AddrOffset = 0;

        /// <summary>
        /// Plain non-generic Queue with no locking; if the worker thread and the UI thread both use
        /// it, the caller must synchronise.
        /// </summary>
        private Queue _ToolUpdate_ReadACKQueue = new Queue();
        private Queue _ToolUpdate_WriteACKQueue = new Queue();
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
        /// Property setters here raise no change notice even though the class derives from
        /// NotificationObject, so bindings do not see updates.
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

        public ToolUpdate_ViewModel()
        {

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

        /// <summary>
        /// Items go in as object, so the reader must cast each one back to the type the writer
        /// used.
        /// </summary>
        public void ReadEnqueue(object obj)
        {
            _ToolUpdate_ReadACKQueue.Enqueue(obj);
        }

        public object ReadDequeue()
        {
            // Queue.Dequeue throws InvalidOperationException when the queue is empty, so check
            // Count first or catch the exception.
            return _ToolUpdate_ReadACKQueue.Dequeue();
        }

        public void WriteEnqueue(object obj)
        {
            _ToolUpdate_WriteACKQueue.Enqueue(obj);
        }

        public object WriteDequeue()
        {
            // Throws InvalidOperationException on an empty queue, the same as ReadDequeue.
            return _ToolUpdate_WriteACKQueue.Dequeue();
        }
    }
}
