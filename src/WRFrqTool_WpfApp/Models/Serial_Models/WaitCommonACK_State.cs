/*
 * Holds the state of waiting for a serial acknowledgement: whether waiting is enabled and started,
 * which MCU report is awaited, whether the ACK arrived or the wait timed out, the resend state,
 * the wait timer, and the sent bytes kept for matching the reply. All members are plain public
 * fields, so setting one raises no property-change notification.
 */
using System.Windows.Controls;
using System.Windows.Markup;
using Microsoft.Practices.Prism.ViewModel;

using System.IO.Ports;

using System.Windows;
using System.Windows.Threading;
using WRFrqTool_WpfApp.ViewModels;
using WRFrqTool_WpfApp.Resources.MyUserControl.MyTextBoxControl;

namespace WRFrqTool_WpfApp.Models.Serial_Models
{
    /* 等待串口应答模型类 */
    public class WaitCommonACK_State:NotificationObject
    {
        /// <summary>
        /// 是否使能等待ACK功能
        /// </summary>
        public bool IsWaitACKEnable;
        /// <summary>
        /// 是否开始了等待ACK
        /// </summary>
        public bool IsWaitACKBegin;

        /// 记录是否在等待MCU的误码率报表
        public bool IsWaitMCUBERReport;

        /// 记录是否在等待MCU的Rssi和信道空闲状态报表
        public bool IsWaitMCURssiReport;

        /// 记录是否收到了对应的ACK
        public bool GetACKFlag;
        
        /// <summary>
        /// 是否延时关闭织物式到等待ACK超时后
        /// </summary>
        public bool DelayCloseFlag;
       
        /// 记录是否重发这一次的命令
        public byte Resend_Cnt;       
        
        public bool Resend_Flag;

        /// 记录是否超时
        public bool IsWaitOverTime;
        /// 用于等待ACK时的定时器
        public DispatcherTimer WaitACK_Timer;

        /// 记录用于判断ACK时的发送数据
        public byte[] SendBufForCompare; 

    }
}
