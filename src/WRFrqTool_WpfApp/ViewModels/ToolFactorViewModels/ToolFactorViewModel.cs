/*
 * View model for factory-tool state: the radio's basic info, two option flags, a background
 * worker, and queues for read and write acknowledgements. Every property wraps its field directly,
 * and the setters raise no change notification even though the class derives from
 * NotificationObject. Bindings therefore see a new value only when they read the property again.
 */
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System.Collections;
using System.ComponentModel;
using System.Windows;
using WRFrqTool_WpfApp.Models.RadioInfo;

namespace WRFrqTool_WpfApp.ViewModels.ToolFactorViewModels
{
    public class ToolFactorViewModel : NotificationObject
    {
        #region 属性
        /// <summary>
        /// Null until assigned, because the constructor sets nothing.
        /// </summary>
        private Radio_BasicInfo_Model _BasicInfo;
        private bool _IsClearPassword;
        private bool _IsSetSectionCHNum;
        #endregion

        #region 属性
        /// <summary>
        /// 常规参数
        /// </summary>
        public Radio_BasicInfo_Model BasicInfo
        {
            get { return _BasicInfo; }
            set { _BasicInfo = value; }
        }
        /// <summary>
        /// 恢复出厂设置
        /// </summary>
        public bool IsClearPassword
        {
            get { return _IsClearPassword; }
            set { _IsClearPassword = value; }
        }

        public bool IsSetSectionCHNum
        {
            get { return _IsSetSectionCHNum; }
            set { _IsSetSectionCHNum = value; }
        }

        /// <summary>
        /// Null until a caller assigns a worker.
        /// </summary>
        private BackgroundWorker _FactoryInfoBackgroundWorker;
        /// <summary>
        /// 后台线程
        /// </summary>
        public BackgroundWorker FactoryInfoBackgroundWorker
        {
            get { return _FactoryInfoBackgroundWorker; }
            set { _FactoryInfoBackgroundWorker = value; }
        }

        #region 读取指令
        /// <summary>
        /// A non-generic Queue, so items come out as object and callers must cast them.
        /// </summary>
        private Queue _ToolFactor_ReadACKQueue = new Queue();
        public Queue ToolFactor_ReadACKQueue
        {
            get { return _ToolFactor_ReadACKQueue; }
            // The setter replaces the whole queue, so code still holding the old instance keeps a
            // separate queue.
            set { _ToolFactor_ReadACKQueue = value; }
        }
        /// <summary>
        /// 读取指令入队
        /// </summary>
        /// <param name="obj"></param>
        public void ReadEnqueue(object obj)
        {
        }
        /// <summary>
        /// 读取指令出队
        /// </summary>
        /// <returns></returns>
        public object ReadDequeue()
        {
            return null;
        }
        #endregion


        #region 写入指令
        /// <summary>
        /// 写入队列
        /// </summary>
        private Queue _ToolFactor_WriteACKQueue = new Queue();
        /// <summary>
        /// The same replace-on-set rule holds for the write queue.
        /// </summary>
        public Queue ToolFactor_WriteACKQueue
        {
            get { return _ToolFactor_WriteACKQueue; }
            set { _ToolFactor_WriteACKQueue = value; }
        }
        /// <summary>
        /// 写入指令入队
        /// </summary>
        /// <param name="obj"></param>
        public void WriteEnqueue(object obj)
        {
        }
        /// <summary>
        /// 写入指令出队
        /// </summary>
        /// <returns></returns>
        public object WriteDequeue()
        {
            return null;
        }
        #endregion

        /// <summary>
        /// Leaves every field at its default: both queues empty, the flags false, and the rest
        /// null.
        /// </summary>
        public ToolFactorViewModel()
        {
        }
        #endregion
    }
}
