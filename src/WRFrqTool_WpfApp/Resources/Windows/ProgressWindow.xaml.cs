using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using WRFrqTool_WpfApp.Models.USBPortModel.STDFU_Model;
using WRFrqTool_WpfApp.Services;
using WRFrqTool_WpfApp.ViewModels;
using System.Windows.Interop;

namespace WRFrqTool_WpfApp.Resources.Windows
{
    /// <summary>
    /// ProgressWoindow.xaml 的交互逻辑
    /// </summary>
    public partial class ProgressWoindow : Window
    {
        /// <summary>
        /// Packet counters for the transfer, starting at zero.
        /// </summary>
        private int CurentPackCnt = 0;
        private int CurentPackNums = 0;
        /// <summary>
        /// Stays null until assigned, so readers must handle null.
        /// </summary>
        private byte[] AllPackDatabuff;
        private int Step = 0;
        public ProgressWoindow()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Keeps the main window, which runs the transfer and whose pages are refreshed after a
        /// read.
        /// </summary>
        public ProgressWoindow(MainWindow main_Window)
        {
            InitializeComponent();
            MainWindow = main_Window;
        }

        private MainWindow MainWindow;

        private BackgroundWorker Worker;

        private e_RadioInfoRW Mode;

        /// <summary>
        /// 在后台开始读频或写频，进度显示在进度条上
        /// </summary>
        public void Start(e_RadioInfoRW mode)
        {
            Title = mode == e_RadioInfoRW.UART_Read_Mode ? "读频" : "写频";
            Worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            Worker.DoWork += backgroundWorker_DoWork;
            Worker.ProgressChanged += backgroundWorker_ProgressChanged;
            Worker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
            MainWindow.MainViewModel.RadioInfoRWViewModel.RadioInfoRW_ProgressBackgroundWorker = Worker;
            MainWindow.MainViewModel.RadioInfoRWViewModel.IsProgressWindowOpen = true;
            Mode = mode;
            Worker.RunWorkerAsync(mode);
        }
        /// <summary>
        /// 返回模拟器的界面图片信息
        /// </summary>
        /// <returns></returns>
        private IntPtr GetWriteDataImage(MainWindowViewModel input)
        {
            // Returns a zero pointer, which callers cannot tell apart from a failed lookup.
            return new IntPtr ();
        }

        /// <summary>
        /// 获取每块内存的写数据
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private byte[] GetWriteAreaByteDataBuf (MainWindowViewModel input,int index)
        {
            // Every builder here returns a one-byte array holding zero, never null, whatever index
            // or length is passed.
            return new byte[] { 0 };
        }
        /// <summary>
        /// 获取所有数据
        /// </summary>
        /// <param name="input"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        private byte [] GetWriteAllByteData (MainWindowViewModel input,int len)
        {
            return new byte[] { 0 };
        }
       
        private bool SetReadAllByteDate (MainWindowViewModel input ,byte [] ReadData)
        {
            // Always reports success and never reads the data, so a false result cannot occur.
            return true;
        }
        /// <summary>
        /// 继续获取下一包数据
        /// </summary>
        /// <param name="type"></param>
        /// <param name="nums"></param>
        /// <param name="cnt"></param>
        /// <param name="input"></param>
        /// <param name="AllPackDatabuff"></param>
        /// <returns></returns>
        public byte [] GetContinueWriteData(byte type, int nums, int cnt,MainWindowViewModel input,byte [] AllPackDatabuff)
        {
            return new byte[] { 0 };
        }
        /// <summary>
        /// 获取当前数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public byte [] GetReadPackHandleData(byte[] data)
        {
            return new byte[] { 0 };
        }
        /// <summary>
        /// 获取当前包数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetNextPackData (byte type, int nums, int cnt)
        {
            return new byte[] { 0 };
        }
        /// <summary>
        /// The USB worker handlers are empty and attached to no worker; the read/write worker uses
        /// the handlers that Start attaches.
        /// </summary>
        private void backgroundWorker_USBDoWork(object sender, DoWorkEventArgs e)
        {
           
        }
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = MainWindow.RadioInfoRW_Transfer((e_RadioInfoRW)e.Argument, (BackgroundWorker)sender);
        }
        private void backgroundWorker_USBRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        { 
           
        }
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string error = e.Error != null ? e.Error.Message : (string)e.Result;
            MainWindow.MainViewModel.RadioInfoRWViewModel.IsProgressWindowOpen = false;
            MainWindow.MainViewModel.ResetBtnStatus();
            if (error == null && Mode == e_RadioInfoRW.UART_Read_Mode)
            {
                MainWindow.RefreshOpenPages();
            }
            Close();
            MessageBox.Show(MainWindow, error ?? Title + "成功", Title);
        }
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            RadioInfoRW_ProgressBar.Value = e.ProgressPercentage;
        }
        /// <summary>
        /// Closing the window cancels the transfer between two areas.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            Worker?.CancelAsync();
        }
    }
}
