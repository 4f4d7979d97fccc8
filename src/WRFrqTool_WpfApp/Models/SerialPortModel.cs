/*
 * Wraps a System.IO.Ports.SerialPort for a WPF view. It lists the machine's ports into
 * PortNamesList and opens or closes the port when IsStartReceive changes. It writes bytes with
 * PortSend or SendBytes and handles incoming bytes in ComReceive on the port's event thread.
 * Sending and receiving share the WaitMCUACK flag: SendBytes arms it with SetACK after a
 * successful write, and ComReceive or WaitPortACKTimeout set it back to None. Received chunks go
 * into a synchronized queue through ComEnqueue, and raising the ReceiveQueue change tells readers
 * there is data. SelectedPort and PortBaudRate must be set before opening, since each open copies
 * them into a new SerialPort.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO.Ports;
using System.Threading;
using System.Windows;
using WRFrqTool_WpfApp.Models.Serial_Models;
using System.Windows.Threading;
using Microsoft.Practices.Prism.ViewModel;
using WRFrqTool_WpfApp.ViewModels;

namespace WRFrqTool_WpfApp.Models
{
    /// <summary>
    /// 串口Model
    /// </summary>
    public partial class SerialPortModel : NotificationObject
    {
        //串口对象
        private SerialPort Port;
        

        /// <summary>
        /// Holds the selection GetPorts had before it rebuilt the list, so that port can be
        /// selected again if the new scan still finds it.
        /// </summary>
        private string PortCache;
        //检测串口连接状态的定时器
        private DispatcherTimer CheckPortTimer;

        private bool WaitClose;

        /// <summary>
        /// Set true once Port.Open succeeds in either open method, and false after ClosePort closes
        /// the port.
        /// </summary>
        private bool Listening;
        
        //收发验证标志
        public Serial_Models.WaitCommonACK WaitMCUACK = Serial_Models.WaitCommonACK.None;

        //串口发送计时器
        public DispatcherTimer AutoSendDataTimer;

        //WaitMCUACK等待响应时间(单位ms)
        private int _WaitTimeDefinems = 50;

        //自动发送数据的时间间隔(单位ms)
        private int _autosettime = 1000;

        //自动发送数据使能
        private bool _autosendenable = false;

        //自动发送数据的时间间隔使能
        private bool _autosettimeenable = false;

        //串口错误消息
        private string _errormsg = ">无错误";

        //搜索到的可用串口名称表
        private string[] _portnames;

        //搜索到的可用串口名称表(List形式)
        private ObservableCollection<Serial_Models.PortNamesMenuItem> _portNamesList;

        //可用波特率列表(List形式) 
        private ObservableCollection<Serial_Models.PortNamesMenuItem> _PortBaudrateList;

        //当前选中的串口名称
        private string _selectedport;

        //当前选中的串口索引
        private int _selectedportindex = -1;

        //当前串口的波特率
        private int _portbaudrate;

        //当前选中的波特率
        private int _Selectbaudrate;

        //第一个波特率
        private int _Firstbaudrate;
        
        //串口发送字节数
        private int _sendbytescounter;

        //串口接收字节数
        private int _receivebytescounter;

        //字符串形式的接收数据
        private string _receivedata = " ";

        //队列形式的接收数据缓冲
        private Queue _recqueue = Queue.Synchronized(new Queue());

        //是否允许将接收数据写入队列
        private bool _isrecqueueinput = true;

        //串口是否连接(当前状态)
        private bool _comportisopen = false;

        //是否开始启动串口(状态改变时通知并处理串口状态)
        private bool _isstartreceive;
        //是否允许设置
        private bool _setenable;

        //串口发送线程
        private static Thread _ComSend = null;

        //是否正在发送
        private static bool Sending = false;

        //串口发送的数据
        private byte[] SendSetBytes;


        #region 声明属性

        /// <summary>
        /// 等待MCU响应时间
        /// </summary>
        public int WaitTimeDefinems
        {
            get
            {
                return this._WaitTimeDefinems;
            }
            set
            {
                this._WaitTimeDefinems = value;
            }
        }

        /// <summary>
        /// 自动发送数据周期
        /// </summary>
        public int AutoSetTime
        {
            get
            {
                return this._autosettime;
            }
            // Stores the period with no change notification and no call to AutoSetting, so this
            // setter alone does not apply a new period.
            set
            {
                this._autosettime = value;
            }
        }

        /// <summary>
        /// 自动发送数据使能
        /// </summary>
        public bool AutoSendEnable
        {
            get
            {
                return this._autosendenable;
            }
            set
            {
                this._autosendenable = value;
                // There is no equality check, so AutoSetting runs on every assignment, including
                // one that keeps the current value.
                AutoSetting();
            }
        }
        /// <summary>
        /// 自动发送时间改变使能
        /// </summary>
        public bool AutoSetTimeEnable
        {
            get
            {
                return this._autosettimeenable;
            }
            set
            {
                this._autosettimeenable = value;
                // Like AutoSendEnable, every assignment calls AutoSetting, whether or not the
                // value changes.
                AutoSetting();
            }
        }

        /// <summary>
        /// 获得错误消息
        /// </summary>
        public string ErrorMsg
        {
            get { return _errormsg; }
            set
            {
                _errormsg = value;
                this.RaisePropertyChanged("ErrorMsg");
            }
        }

        /// <summary>
        /// 获得串口名称表
        /// </summary>
        public string[] PortNames
        {
            get { return _portnames; }
            set 
            { 
                // Set without raising PropertyChanged; GetPorts overwrites it on each scan.
                _portnames = value; 
            }
        }

        /// <summary>
        /// 可用串口列表
        /// </summary>
        public ObservableCollection<Serial_Models.PortNamesMenuItem> PortNamesList
        {
            get { return _portNamesList; }
            set 
            { 
                // Raises no PropertyChanged. GetPorts keeps the same collection and clears and
                // refills it, so the ObservableCollection's own change events report the new
                // items.
                _portNamesList = value;
            }
        }

        /// <summary>
        /// 可用波特率表
        /// </summary>
        public ObservableCollection<Serial_Models.PortNamesMenuItem> PortBaudrateList
        { 
            get { return _PortBaudrateList; }
            set
            { 
                _PortBaudrateList = value;
                this.RaisePropertyChanged("PortBaudrateList");
            }
        }

        /// <summary>
        /// 选中的串口名称
        /// </summary>
        public string SelectedPort
        {
            get { return _selectedport; }
            set
            {
                _selectedport = value;
                this.RaisePropertyChanged("SelectedPort");
            }
        }

        /// <summary>
        /// 获得当前串口索引
        /// </summary>
        public int SelectedPort_Index
        {
            get { return _selectedportindex; }
            set
            {
                // Stays -1 until GetPorts finds the cached port. It is a position in both
                // PortNames and PortNamesList, which are filled in the same order.
                _selectedportindex = value;
                this.RaisePropertyChanged("SelectedPort_Index");
            }
        }

        /// <summary>
        /// 获得当前波特率
        /// </summary>
        public int PortBaudRate
        {
            get { return _portbaudrate; }
            set
            {
                // OpenPort and OpenPort_NOMessage copy this into SerialPort.BaudRate, so it must
                // hold the wanted rate before opening.
                _portbaudrate = value;
                this.RaisePropertyChanged("PortBaudRate");
            }
        }

        /// <summary>
        /// 当前选中的波特率
        /// </summary>
        public int Selectbaudrate
        {
            get { return _Selectbaudrate; }
            set 
            { 
                _Selectbaudrate = value;
                this.RaisePropertyChanged("Selectbaudrate");
            }
        }

        /// <summary>
        /// 第一个波特率
        /// </summary>
        public int Firstbaudrate
        {
            get { return _Firstbaudrate; }
            set
            {
                _Firstbaudrate = value;
                this.RaisePropertyChanged("Firstbaudrate");
            }
        }

        /// <summary>
        /// 获得发送字节数
        /// </summary>
        public int SendBytesCounter
        {
            get { return _sendbytescounter; }
            set
            {
                _sendbytescounter = value;
                RaisePropertyChanged("SendBytesCounter");
            }
        }

        /// <summary>
        /// 获得接收字节数
        /// </summary>
        public int ReceiveBytesCounter
        {
            get { return _receivebytescounter; }
            set
            {
                _receivebytescounter = value;
                this.RaisePropertyChanged("ReceiveBytesCounter");
            }
        }

        /// <summary>
        /// 获得接收数据
        /// </summary>
        public string ReceiveData
        {
            get { return _receivedata; }
            set
            {
                this._receivedata = value;
                this.RaisePropertyChanged("ReceiveData");
            }
        }

        /// <summary>
        /// 接收队列
        /// </summary>
        public Queue ReceiveQueue
        {
            // Returns the synchronized queue that ComEnqueue fills from the port's event thread
            // and ComDequeue drains.
            get { return _recqueue; }
            set
            {
                _recqueue = value;
                this.RaisePropertyChanged("ReceiveQueue");
            }
        }

        /// <summary>
        /// 允许将接收数据写入队列
        /// </summary>
        public bool IsReceiveQueueInput
        {
            get { return _isrecqueueinput; }
            set
            {
                // ComReceive reads this to decide whether each chunk is queued. A heartbeat reply
                // sets it false and a setting acknowledgement sets it true.
                _isrecqueueinput = value;
                this.RaisePropertyChanged("IsReceiveQueueInput");
            }
        }

        /// <summary>
        /// 串口是否被打开
        /// </summary>
        public bool ComPortIsOpen
        {
            get { return _comportisopen; }
            set 
            { 
                // Set by SetAfterOpen and SetAfterClose; a failed open or close also leaves it
                // false.
                _comportisopen = value;
                this.RaisePropertyChanged("ComPortIsOpen");
            }
        }

        /// <summary>
        /// 是否允许接收数据
        /// </summary>
        public bool IsStartReceive
        {
            get
            {
                return this._isstartreceive;
            }
            set
            {
                // Acts only on a real change, so assigning the current value neither reopens nor
                // recloses the port.
                if(value != _isstartreceive)
                {
                    // The new value is stored before the open or close is tried, and it is kept
                    // even when that attempt fails.
                    _isstartreceive = value;
                    if(value)
                    {
                        // OpenPort returns true at once if the port is already open. On failure it
                        // has already filled ErrorMsg, which the message box and log lines then
                        // show.
                        if (!OpenPort())
                        {
                            MessageBox.Show(ErrorMsg);
                            DataRecord(ErrorMsg);
                            DataRecord("请确认是否选择正确的串口");
                            DataRecord("另外，若提示串口被占用，请到设备管理器中查阅");
                            ((MainWindowViewModel)App.Current.MainWindow.DataContext).ResetBtnStatus();
                        }
                        else
                        {
                            DataRecord("连接串口成功");
                            DataRecord("自动设置波特率中...");
                        }
                    }
                    else
                    {
                        // ClosePort also returns false when the port object exists but is already
                        // closed. That path does not touch ErrorMsg, so the box shows whatever
                        // message was last stored.
                        if (!ClosePort())
                        {
                            MessageBox.Show(ErrorMsg);
                            DataRecord(ErrorMsg);
                        }
                        else
                        {
                            DataRecord("串口已断开");
                        }
                    }
                }
            }
        }
    
        /// <summary>
        /// 设置使能
        /// </summary>
        public bool SetEnable
        {
            get { return _setenable; }
            set
            {
                // Stores only a change and raises no PropertyChanged, so ClosePort resetting it is
                // not announced to bindings.
                if(value != _setenable)
                {
                    _setenable = value;
                }
            }
        }

        #endregion
        #region 声明和实现方法

        
        /// <summary>
        /// 获得所有串口
        /// </summary>
        public void GetPorts()
        {
            //Cache the currently selected port before calling Init again, so we can
            //set the selection back to the original port if it's still there.
            PortCache = SelectedPort;
            
            // Empties the existing collection rather than replacing it, so a port that has gone
            // away drops out of the list.
            PortNamesList_Clear();

            // SelectedPort and SelectedPort_Index are reassigned below only when the cached name
            // is found; otherwise they keep their old values.
            PortNames = SerialPort.GetPortNames();
        
            // Add the available portnames to Combobox.
            if (PortNames.Length > 0)
            {
                for (int i = 0; i < PortNames.Length; i++)
                {
                    PortNamesMenuItem item = new PortNamesMenuItem(){ PortNames = PortNames[i] };
                    PortNamesList_ADD(item);
                    // Example: with PortCache "COM3" and names {"COM1","COM3"}, the match at i = 1
                    // sets SelectedPort back to COM3 and SelectedPort_Index to 1.
                    if (PortNames[i] == PortCache)
                    {
                        SelectedPort = PortCache;
                        SelectedPort_Index = i;
                    }
                }
            }
        }


        /// <summary>
        /// 成功关闭串口后
        /// </summary>
        private void SetAfterClose()
        {
            //Set the connection status.
            ComPortIsOpen = false;
        }
        /// <summary>
        /// 成功打开串口后
        /// </summary>
        private void SetAfterOpen()
        {
            // Set the connection status.
            ComPortIsOpen = true;
        }

        /// <summary>
        /// 检测定时器事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CheckPort(object sender, EventArgs e)
        {
            // Each call runs a full rescan through GetPorts, which keeps the selection when its
            // port is still present.
            GetPorts();
        }
        /// <summary>
        /// 开启串口
        /// </summary>
        public bool OpenPort()
        {
            // An existing open port is reused as it is, so a changed SelectedPort or PortBaudRate
            // takes effect only after ClosePort.
            if (Port != null)
            {
                if (Port.IsOpen)
                {
                    return true;
                }
            }
            // A new SerialPort object is made whenever no open port exists, and ComReceive is
            // attached to that new object below.
            Port = new SerialPort();
            try
            {
                //Set the new port.
                Port.PortName = SelectedPort;
                // Assigning PortName or BaudRate throws for an unusable value, such as a null name
                // or a rate of 0. The catch below turns that into ErrorMsg and a false return.
                Port.BaudRate = PortBaudRate;

                #region 其他串口设置
                //Set all the serialport trivial params
                Port.RtsEnable = false;
                // DTR is raised and RTS kept low for as long as the port is open.
                Port.DtrEnable = true;
                // From Open onward, ComReceive runs on the port's event thread for every
                // DataReceived event.
                Port.DataReceived += new SerialDataReceivedEventHandler(ComReceive);


                //很重要，当串口接收到byte不足时的等待时间，默认为Inifinite
                Port.ReadTimeout = 3000;
                #endregion
                //Open the new port.
                this.DataRecord("正在连接" + SelectedPort);
                // Open throws when the port is missing or already held by another process, and
                // that lands in the catch below.
                Port.Open();

                //Set the connection status.
                SetAfterOpen();
            
                Listening = true;//set flag

                DataRecord(SelectedPort + " 已连接");
                DataRecord("PortInfo:" + "波特率：" + PortBaudRate);
                return true;

            }
            catch (Exception ex)
            {
                DataRecord("发生错误：" + ex.ToString());
                //If the port is probably reserved by another process in the PC,
                //then show the message.
                ErrorMsg = "Port " + SelectedPort + " 不可使用，请确认是否正确设置对应串口";
                // Port.PortName shows the name the object actually kept. Example: if SelectedPort
                // is null, the PortName assignment throws, Port keeps its default COM1, and
                // ErrorMsg ends with "(COM1)".
                string portName = Port.PortName;
                ErrorMsg += SelectedPort == portName ? "" : "(" + portName + ")";
                // Marks the port closed even when it never opened, so ComPortIsOpen is false after
                // any failed open.
                SetAfterClose();
                return false;
            }
        }

        /// <summary>
        /// 关闭串口
        /// </summary>
        public bool ClosePort()
        {
            //没有串口？
            if (Port == null)
            {
                // No port object means there is nothing to close, and that counts as success.
                return true;
            }
            //串口连接了？
            if (Port.IsOpen)
            {
                try
                {
                    //Close the port and save the setting.
                    Port.DiscardInBuffer();
                    // Pending received bytes and unsent output are thrown away before the port is
                    // closed.
                    Port.DiscardOutBuffer();
                    Port.Close();

                    //Set the connection status
                    SetAfterClose();

                    //If neccessary flag the message box to be shown.
                    WaitClose = false;

                    // The flags are cleared only after Close has succeeded; a throw skips straight
                    // to the catch.
                    Listening = false;//set flag

                    //使能按钮原始状态设置为false
                    SetEnable = false;
                    
                    // Only the receive counter is reset; SendBytesCounter keeps counting across
                    // reconnects.
                    ReceiveBytesCounter = 0;

                    // ErrorMsg carries success text here too. For COM3 it reads "
                    // CloseCOM3Successful", because no spaces surround the port name.
                    ErrorMsg = " Close" + SelectedPort + "Successful";

                    return true;
                }
                catch (Exception ex)
                {
                    // On a throw, ComPortIsOpen is set false and false is returned, which
                    // IsStartReceive reports in a message box.
                    DataRecord("发生错误：" + ex.ToString());
                    ErrorMsg = SelectedPort + " cannot be left open";
                    SetAfterClose();
                    return false;
                }
            }
            else
            {
                // A port object that exists but is already closed returns false without changing
                // ErrorMsg.
                SetAfterClose();
                return false;
            }
        }
        /// <summary>
        /// 打开串口（无消息框）
        /// </summary>
        public bool OpenPort_NOMessage()
        {
            if (Port != null)
            {
                if (Port.IsOpen)
                    return true;
            }

            // Follows the same steps as OpenPort, but writes no log lines and leaves RtsEnable and
            // DtrEnable at the SerialPort defaults.
            Port = new SerialPort();
            try
            {
                //Set the new port.
                Port.PortName = SelectedPort;
                Port.BaudRate = PortBaudRate;

                //Add the eventhandler for receiving data.
                Port.DataReceived += new SerialDataReceivedEventHandler(ComReceive);
                
                //很重要，当串口接收到byte不足时的等待时间，默认为Inifinite
                Port.ReadTimeout = 3000;

                //Open the new port.
                Port.Open();

                //Set the connection status.
                SetAfterOpen();

                //Flag that we are listening on the port.
                Listening = true;

                return true;
            }
            catch (Exception ex)
            {
                //If the port is probably reserved by another process in the PC, show the message.
                string portName = Port.PortName;
                // Unlike OpenPort, the exception text is appended to ErrorMsg instead of being
                // logged.
                ErrorMsg = "Port " + SelectedPort + " is already in use or was not the correct choice from the list. Please set another port." + ex.ToString();
                ErrorMsg += SelectedPort == portName ? " " : "(" + portName + ")";
                SetAfterClose();
                return false;
            }
        }

        /// <summary>
        /// 向串口发送数据
        /// </summary>
        /// <param name="data">发送的数据</param>
        public void PortSend(byte[] data)
        {
            // With no port object at all, nothing is sent and nothing is reported.
            if(Port != null && Port.IsOpen)
            {
                // Nothing here catches an exception from Write, such as a timeout or I/O error. It
                // reaches the caller, and the counter and log below are skipped.
                Port.Write(data, 0, data.Length);
                SendBytesCounter += data.Length;

                // Example: bytes {0xAA, 0x55} are logged as "AA 55", because the hyphens from
                // BitConverter.ToString become spaces.
                DataRecord("向串口发送数据：" + BitConverter.ToString(data).Replace('-', ' '));
            }
            else if (Port != null && Port.IsOpen == false)
            {
                // When the port exists but is closed, the data is not sent. The method only tries
                // to reopen, so the caller has to send again.
                MessageBox.Show("串口未打开，正在尝试重新打开串口");
                if (!OpenPort()) MessageBox.Show("串口未打开，Failure" + "\n" + ErrorMsg);
            }
        }
        
        /// <summary>
        /// 线程发送设置数据
        /// </summary>
        /// <param name="obj"></param>
        public void SendBytes(object obj)
        {
            // Sending is static, so this guard is shared by every SerialPortModel instance; a call
            // made while another send runs returns without sending.
            if(Sending)
            {
                return;
            }
            Sending = true;
            this.DataRecord("发送数据");
            // When the port is missing or closed, nothing is written, though the "发送数据" log line
            // above has already been recorded.
            if (Port != null && Port.IsOpen)
            {
                try
                {
                    // Lowers the read timeout from the 3000 ms set at open to 2000 ms, and it
                    // stays that way for the rest of the connection.
                    Port.ReadTimeout = 2000;
                    //串口发送数据
                    Port.Write(SendSetBytes, 0, SendSetBytes.Length);
                    // If Write throws, this line and the flag changes below are skipped, so
                    // WaitMCUACK keeps its earlier state.
                    SendBytesCounter += SendSetBytes.Length;
                    DataRecord("向串口发送" + SendSetBytes.Length.ToString() + "bytes");
                    // Armed only once the write went out, so ComReceive then looks for a setting
                    // acknowledgement.
                    WaitMCUACK = WaitCommonACK.SetACK;
                    AutoSetTimeEnable = false;
                    // A sent setting ends automatic sending, and both setters call AutoSetting.
                    AutoSendEnable = false;//结束自动发送
                }
                catch (System.Exception e)
                {
                    // Errors are only logged; because the exception is swallowed here, Sending is
                    // still cleared below.
                    DataRecord(e.ToString());
                }
            }
            // Cleared on every path past the guard, including a closed port, so the next call can
            // send.
            Sending = false;
        }

        /// <summary>
        /// 设置数据是否写入队列
        /// </summary>
        /// <param name="enable">写入队列使能</param>
        public void SetIsReceiveQueueInput(bool enable)
        {
        }

        #region Receive

        /// <summary>
        /// 数据入列
        /// </summary>
        /// <param name="obj"></param>
        public void ComEnqueue(Object obj)
        {
            // Queue.Synchronized lets Enqueue run safely from the port thread, and the
            // ReceiveQueue change is raised on that same thread.
            _recqueue.Enqueue(obj);
            RaisePropertyChanged("ReceiveQueue");
        }
        /// <summary>
        /// 数据出列
        /// </summary>
        /// <returns>出列的数据</returns>
        public Object ComDequeue()
        {
            // Needs a non-empty queue, because Queue.Dequeue throws InvalidOperationException when
            // the queue is empty.
            Object obj = _recqueue.Dequeue();
            RaisePropertyChanged("ReceiveQueue");
            return obj;
        }

        /// <summary>
        /// 串口接收数据事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComReceive(object sender, SerialDataReceivedEventArgs e)
        {
            // Runs on the SerialPort event thread, not the UI thread. A frame's last byte may
            // arrive alone, so a single pending byte is read too.
            int n = Port.BytesToRead;
            if(n < 1)
                return;

            // Sized to the first count. It is replaced only when a later count is larger, so it
            // can be longer than the current n and hold bytes from an earlier pass past n.
            byte[] buf = new byte[n];
          
            //多次接受数据
            while (n > 0)
            {
                // The count is read again at the top of each pass, and the loop ends after a pass
                // that finds 0 bytes.
                n = Port.BytesToRead;
                if (n > buf.Length)
                    buf = new byte[n];
                
                Port.Read(buf, 0, n);
                
                //记录接收到的数据的个数
                ReceiveBytesCounter += n;
                //接收到的数据交给接收处理线程
                if (IsReceiveQueueInput && n > 0)
                {
                    // The chunk is copied out so the queued array is not overwritten when the next
                    // pass reuses buf.
                    byte[] chunk = new byte[n];
                    Array.Copy(buf, chunk, n);
                    ComEnqueue(chunk);
                }
                //记录串口通信协议的状态
                int NType = Protocol.NUll;
                // Scans this read's bytes for an acknowledgement of the armed WaitMCUACK kind and
                // stops at the first match.
                for (int i = 0; i < n;i++ )
                {
                    // With SetACK armed, only the last byte of the read counts. Example: n = 3
                    // with buf[2] equal to Protocol.END_SET is an acknowledgement, but END_SET at
                    // buf[1] is not.
                    if(WaitMCUACK == WaitCommonACK.SetACK)
                    {
                        //收到了数据设置成功的响应
                        if(i == n - 1 && buf[i] == Protocol.END_SET )
                        {
                            // Disarms at once, so later reads are not tested for SetACK again
                            // until SendBytes arms it.
                            WaitMCUACK = WaitCommonACK.None;
                            DataRecord("成功"+ buf[i].ToString("X2"));
                            NType = Protocol.isacked;
                            break;
                        }
                    }
                    else if(WaitMCUACK == WaitCommonACK.CheckACK)
                    {
                        //在数字管规则中，这是表示心跳回码的验证头
                        if(i == 3 && n <= 4 && BitConverter.ToString(buf).Substring(0, 5) == "A1-FF")
                        {                        
                            // Reached only when i is 3 and n is at most 4, so only 4-byte reads
                            // qualify. Their hex text must start with "A1-FF", meaning buf[0] is
                            // 0xA1 and buf[1] is 0xFF.
                            WaitMCUACK = WaitCommonACK.None;
                            DataRecord("成功" + buf[i].ToString("X2"));
                            NType = Protocol.SEND_SYSTEM;
                            break;
                        }
                    }
                }
                // After a setting acknowledgement, queuing is turned back on, and readers are told
                // the queue changed unless automatic sending is on.
                if (NType == Protocol.isacked)
                {
                    IsReceiveQueueInput = true;
                    _ComSend = null;
                    ErrorMsg = "";
                    if (!AutoSendEnable) RaisePropertyChanged("ReceiveQueue");

                    // Writes the field directly, so no ReceiveData change is raised.
                    _receivedata = " ";
                }
                // 数字管自动应答心跳包的响应
                else if (NType == Protocol.SEND_SYSTEM)
                {
                    // The heartbeat reply itself was already queued above if queuing was on. After
                    // this, later reads are counted but not queued until IsReceiveQueueInput is
                    // set true again, as the SetACK branch does.
                    IsReceiveQueueInput = false;
                    _ComSend = null;
                    ErrorMsg = "strong link";
                    
                    RaisePropertyChanged("ReceiveQueue");
                }
                else if (n > 0)
                {
                    // Logs only the n bytes of this read; the last pass of the loop reads none.
                    DataRecord("接收数据：" + BitConverter.ToString(buf, 0, n).Replace('-', ' ') + " " + n + " " + NType);
                }
            }
        }

        #endregion

        #region 收发和响应机制

        /// <summary>
        /// 清除所有串口
        /// </summary>
        private void PortNamesList_Clear()
        {
            // Skips the clear when no collection has been assigned yet.
            if (PortNamesList != null)
                PortNamesList.Clear();
        }
        /// <summary>
        /// 添加串口
        /// </summary>
        /// <param name="item"></param>
        private void PortNamesList_ADD(PortNamesMenuItem item)
        {
            // Adds to whatever collection PortNamesList holds, so one must be assigned before
            // GetPorts runs.
            PortNamesList.Add(item);
        }
        

        /// <summary>
        /// 响应命令超时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WaitPortACKTimeout(object sender, EventArgs e)
        {
            DataRecord("停止等待响应");


            // ErrorMsg is set only when a heartbeat check timed out on an open port; a timed-out
            // setting acknowledgement just disarms.
            if (Port != null && Port.IsOpen)
            {
                if(WaitMCUACK == WaitCommonACK.CheckACK)
                {
                    ErrorMsg = "无防盗验证";
                }
            }
            // Disarms in every case, so an acknowledgement that arrives late is no longer
            // recognised by ComReceive.
            WaitMCUACK = WaitCommonACK.None;
            ((MainWindowViewModel)App.Current.MainWindow.DataContext).ResetBtnStatus();
        }

        /// <summary>
        /// 设置等待响应超时的等待时间
        /// </summary>
        /// <param name="state"></param>
        public void SetterWaitOverTimeFlag(bool state)
        {
        }
        /// <summary>
        /// 等待超时定时器停止
        /// </summary>
        public void WaitACK_TimerStop()
        {
        }
        /// <summary>
        /// 检测数据
        /// </summary>
        public void CheckRecdata()
        {
            // Raises the ReceiveQueue change without adding data, so readers check the queue again
            // on demand.
            RaisePropertyChanged("ReceiveQueue");
        }
        #endregion
        #endregion
    }
}
