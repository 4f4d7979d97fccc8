/*
 * Sets up the baud-rate choices and refreshes the port list. Log lines go to Trace and to the
 * static Record event. Setting data is sent either once on a worker thread or repeatedly from a
 * dispatcher timer. SendSetting and AutoSetting share SendSetBytes, and the timer starts only
 * while it holds data and both enable flags are set.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Threading;
using System.Windows.Threading;
using WRFrqTool_WpfApp.Models.Serial_Models;

namespace WRFrqTool_WpfApp.Models
{
    /// <summary>
    /// 串口Model：构造、端口刷新、日志与自动发送
    /// </summary>
    public partial class SerialPortModel
    {
        /// <summary>
        /// 可选的波特率
        /// </summary>
        public static readonly int[] BaudRates = { 9600, 19200, 38400, 57600, 115200 };

        /// <summary>
        /// 收发日志：每条记录都交给订阅者（主窗体的日志行）
        /// </summary>
        public static event Action<string> Record;

        public SerialPortModel()
        {
            PortNamesList = new ObservableCollection<PortNamesMenuItem>();
            PortBaudrateList = new ObservableCollection<PortNamesMenuItem>();
            foreach (int baudRate in BaudRates)
            {
                PortBaudrateList.Add(new PortNamesMenuItem { PortNames = baudRate.ToString() });
            }
            // Firstbaudrate starts at the first rate in BaudRates, which is 9600.
            Firstbaudrate = BaudRates[0];
        }

        /// <summary>
        /// 刷新可用串口列表
        /// </summary>
        public void RefreshDetails()
        {
            GetPorts();
        }

        /// <summary>
        /// 记录一条收发日志
        /// </summary>
        public void DataRecord(string text)
        {
            Trace.WriteLine(text);
            // Record is static, so every model instance reaches the same subscribers; when there
            // are none, the call is skipped.
            Record?.Invoke(text);
        }

        /// <summary>
        /// 在发送线程中发送设置数据（发送后等待设置应答）
        /// </summary>
        public void SendSetting(byte[] data)
        {
            SendSetBytes = data;
            _ComSend = new Thread(SendBytes);
            _ComSend.Start();
            // Join blocks the caller until SendBytes has finished on the worker thread.
            _ComSend.Join();
        }

        /// <summary>
        /// 按 AutoSendEnable / AutoSetTimeEnable 启停自动发送定时器，每 AutoSetTime 毫秒重发设置数据
        /// </summary>
        private void AutoSetting()
        {
            if (AutoSendDataTimer == null)
            {
                AutoSendDataTimer = new DispatcherTimer();
                // The timer and its handler are created only once, so repeated calls never attach
                // a second Tick handler.
                AutoSendDataTimer.Tick += (s, e) => SendBytes(null);
            }
            // The interval is refreshed on every call, even when the timer ends up stopped.
            AutoSendDataTimer.Interval = TimeSpan.FromMilliseconds(AutoSetTime);
            if (AutoSendEnable && AutoSetTimeEnable && SendSetBytes != null)
            {
                AutoSendDataTimer.Start();
            }
            else
            {
                AutoSendDataTimer.Stop();
            }
        }
    }
}
