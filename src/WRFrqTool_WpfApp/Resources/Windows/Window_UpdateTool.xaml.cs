/*
 * Window that writes firmware and resource files to the radio: application, boot, font, image,
 * power-on audio and LCD app. Each kind has an open button that reads the file's first 0x100
 * bytes. For application and boot files, the update button is enabled only when the file starts
 * with a fixed ASCII head. The update button reads the whole file and runs a BackgroundWorker.
 * With the APP-running box checked, the bytes go over the shared serial port, reopened at this
 * window's baud rate; otherwise they go through DFU to the USB device handle. One callback carries
 * progress and cancellation, and closing the window cancels the worker.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WRFrqTool_WpfApp.Models;
using WRFrqTool_WpfApp.Models.Serial_Models;
using WRFrqTool_WpfApp.Models.USBPortModel.STDFU_Model;
using WRFrqTool_WpfApp.Models.USBPortModel.STDFU_Model.STDFUAPI;
using WRFrqTool_WpfApp.Resources.MyUserControl.MyTextBoxControl;
using WRFrqTool_WpfApp.ViewModels;
using WRFrqTool_WpfApp.ViewModels.ToolUpdateViewModels;

namespace WRFrqTool_WpfApp.Resources.Windows
{
    /// <summary>
    /// Window_UpdateTool.xaml 的交互逻辑
    /// </summary>
    public partial class Window_UpdateTool : Window
    {
        //只读取文件固件信息时使用
        private int CurentPackCnt = 0;//记录当前接收包数
        /// <summary>
        /// Number of packets the file is split into, and CurentPackCnt the packets received. Nothing
        /// in this window sets either.
        /// </summary>
        private int CurentPackNums = 0;//计算数据包数量
        private byte[] AllPackDatabuff;//整包存储数据
        private string AppFileFixHead;//App文件头
        private string BootFileFixHead;//Boot文件头
        /// <summary>
        /// Set by Button_OpenFile_Click to what OpenFile returns: the head bytes, or null when the
        /// dialog is cancelled.
        /// </summary>
        private byte[] AppFileFixHeadDatabuf;//取0-0x100地方数据
        /// <summary>
        /// Set the same way by Button_OpenBootFile_Click.
        /// </summary>
        private byte[] BootFileFixHeadDatabuf;//取0-0x100地方数据

        /// <summary>
        /// Set by UpdateFile just before RunWorkerAsync and passed on by the DoWork handlers. The
        /// window is disabled while a worker runs, so no second update replaces it mid-transfer.
        /// </summary>
        public byte[] WR_files_buff;//恩智浦芯片升级所用包
        /// <summary>
        /// Set by UpdateFile from the caller's constant; the LCD app button passes 0.
        /// </summary>
        byte UsrPragram_FileType = 0;//升级文件类型 0：未选中 1，操作系统程序 2，引导程序 3，字库 4，图片资源 5，开机音频 

        /// <summary>
        /// Used only for the serial update. It starts at 115200, changes from the baud menu, and is
        /// applied only while UpdateFile reopens the port.
        /// </summary>
        int UpdateDataBaudrate = 115200;

        /// <summary>
        /// Read when the window is created, so MainWindow.Instance must already exist.
        /// </summary>
        private readonly MainWindowViewModel MainViewModel = MainWindow.Instance.MainViewModel;

        /// <summary>
        /// Chains to the main constructor with a null owner.
        /// </summary>
        public Window_UpdateTool():this(null)
        {
        }

        public Window_UpdateTool(MainWindow main_Window)
        {
            InitializeComponent();
            Owner = main_Window;
            AppFileFixHead = "NB176_92x_App";
            BootFileFixHead = "NB176_92x_Boot";
            // Each window gets fresh update and DFU models in the shared view model, so
            // Window_Closed cancels only the worker this window stored.
            MainViewModel.ToolUpdateModel = new ToolUpdate_ViewModel();
            MainViewModel.ST_DFU = new MYST_DFU();
            FillMenu(COMPortMenu, MainViewModel.SerialPortModel.PortNamesList, MainViewModel.SerialPortModel.SelectedPort);
            // The baud menu checks the entry equal to this window's default rate, not the port's
            // current rate.
            FillMenu(COM_Baudrate, MainViewModel.SerialPortModel.PortBaudrateList, UpdateDataBaudrate.ToString());
        }

        /// <summary>
        /// 选择升级文件（默认文件名为路径框中的名字）：有固定文件头时，文件开头与之相符才可升级
        /// </summary>
        /// <returns>文件开头0x100字节；未选文件时为null</returns>
        private byte[] OpenFile(TextBox pathBox, Button updateButton, string fixHead)
        {
            // The path box text seeds the dialog's file name, and only .bin files are listed.
            OpenFileDialog dialog = new OpenFileDialog { FileName = pathBox.Text, Filter = "*.bin|*.bin" };
            if (dialog.ShowDialog() != true)
            {
                return null;
            }
            // A single Read may return fewer bytes, e.g. for a short file; the rest of the buffer
            // stays zero.
            byte[] head = new byte[0x100];
            using (FileStream fs = File.OpenRead(dialog.FileName))
            {
                fs.Read(head, 0, head.Length);
            }
            // Only fixHead.Length bytes are compared, e.g. a 13-character head checks head[0] to
            // head[12]. With no fixHead, any file enables the button. A failed check disables the
            // button and leaves the old path in the box.
            updateButton.IsEnabled = fixHead == null || CompareArray(head, Encoding.ASCII.GetBytes(fixHead), fixHead.Length) == 0;
            if (updateButton.IsEnabled)
            {
                pathBox.Text = dialog.FileName;
            }
            else
            {
                MessageBox.Show(TextManage.FindValue("UpdateTool_WrongHead"));
            }
            // The head is returned even when the check fails; null only means the dialog was
            // cancelled.
            return head;
        }

        /// <summary>
        /// 升级路径框中的文件：勾选“APP运行”时经串口交给运行中的应用程序，否则经 ST DFU 交给引导程序
        /// </summary>
        private void UpdateFile(TextBox pathBox, byte fileType)
        {
            // Reads whatever path is in the box at click time. A missing file throws here, before
            // any worker starts.
            WR_files_buff = File.ReadAllBytes(pathBox.Text);
            UsrPragram_FileType = fileType;
            // ProgressChanged is raised on the UI thread because RunWorkerAsync is called from it;
            // cancellation is polled through Progress.
            BackgroundWorker worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            worker.ProgressChanged += backgroundWorker_ProgressChanged;
            if (CheckBox_APPRunning.IsChecked == true)
            {
                // 以升级的波特率重新打开串口，主窗体的波特率留给它下次打开
                SerialPortModel port = MainViewModel.SerialPortModel;
                int baudRate = port.PortBaudRate;
                // Closing first lets OpenPort use the new rate. The saved rate is restored right
                // after, whether or not opening succeeded.
                port.ClosePort();
                port.PortBaudRate = UpdateDataBaudrate;
                bool opened = port.OpenPort();
                port.PortBaudRate = baudRate;
                if (!opened)
                {
                    TextBlock_Update.Text = port.ErrorMsg;
                    return;
                }
                worker.DoWork += backgroundWorker_DoWork;
                worker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
            }
            else
            {
                // Without a DFU device handle nothing is started, and the prepared worker is
                // dropped.
                if (MainViewModel.STUSBPortModel.hdev == null)
                {
                    TextBlock_Update.Text = TextManage.FindValue("UpdateTool_NoDfuDevice");
                    return;
                }
                worker.DoWork += ST_DFU_backgroundWorker_DoWork;
                worker.RunWorkerCompleted += ST_DFU_backgroundWorker_RunWorkerCompleted;
            }
            // Stored so Window_Closed can cancel it.
            MainViewModel.ToolUpdateModel.UpdateBackgroundWorker = worker;
            // The whole window stays disabled until a completed handler re-enables it, which
            // blocks a second update or menu change during the transfer.
            IsEnabled = false;
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// 升级的进度报给 worker；worker 被取消（窗口关闭）时返回 false，升级停止
        /// </summary>
        private static Func<int, bool> Progress(BackgroundWorker worker)
        {
            return percent =>
            {
                // This needs WorkerReportsProgress, which UpdateFile turns on.
                worker.ReportProgress(percent);
                // A false result tells the download to stop; after the window closes, the next
                // report returns false.
                return !worker.CancellationPending;
            };
        }

        /// <summary>
        /// 用列表填充菜单，勾选与 selected 相同的一项
        /// </summary>
        private static void FillMenu(MenuItem menu, IEnumerable<PortNamesMenuItem> list, string selected)
        {
            // Clearing first makes a refresh replace the items rather than append to them.
            menu.Items.Clear();
            foreach (PortNamesMenuItem item in list)
            {
                // The check depends on an exact header match, so a selected port that is no longer
                // listed leaves nothing checked.
                menu.Items.Add(new MenuItem { Header = item.PortNames, IsCheckable = true, IsChecked = item.PortNames == selected });
            }
        }

        /// <summary>
        /// 菜单中只留 checkedItem 勾选
        /// </summary>
        private static void CheckOnly(MenuItem menu, MenuItem checkedItem)
        {
            foreach (MenuItem item in menu.Items)
            {
                // The clicked item keeps its check. Every item is cast to MenuItem, as FillMenu
                // builds them.
                if (item != checkedItem)
                {
                    item.IsChecked = false;
                }
            }
        }

        /// <summary>
        /// 应用固件通过扩展函数打开固件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_OpenFile_Click(object sender, RoutedEventArgs e)
        {
            AppFileFixHeadDatabuf = OpenFile(TextBox_FilePath, Button_UpdateFile, AppFileFixHead);
        }

        /// <summary>
        /// 应用固件升级
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_UpdateFile_Click(object sender, RoutedEventArgs e)
        {
            UpdateFile(TextBox_FilePath, 1);
        }

        /// <summary>
        /// 字库文件通过扩展函数打开固件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_OpenFontFile_Click(object sender, RoutedEventArgs e)
        {
            // Font files have no fixed head, so any chosen file enables the update button; the
            // image, audio and LCD buttons work the same way.
            OpenFile(TextBox_FontFilePath, Button_UpdateFontFile, null);
        }

        /// <summary>
        /// 字库文件升级
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_UpdateFontFile_Click(object sender, RoutedEventArgs e)
        {
            UpdateFile(TextBox_FontFilePath, 3);
        }

        /// <summary>
        /// 图片资源文件通过扩展函数打开固件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_OpenImageFile_Click(object sender, RoutedEventArgs e)
        {
            OpenFile(TextBox_ImageFilePath, Button_WriteImageFile, null);
        }

        private void Button_WriteImageFile_Click(object sender, RoutedEventArgs e)
        {
            UpdateFile(TextBox_ImageFilePath, 4);
        }

        private void Button_OpenPowerOnVoice_Click(object sender, RoutedEventArgs e)
        {
            OpenFile(TextBox_PowerOnVoiceFilePath, Button_WritePowerOnVoiceFile, null);
        }

        private void Button_WritePowerOnVoiceFile_Click(object sender, RoutedEventArgs e)
        {
            UpdateFile(TextBox_PowerOnVoiceFilePath, 5);
        }


        #region STM32升级方式
        /// <summary>
        /// 升级
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">后台处理程序</param>
        private void ST_DFU_backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and reads hdev again, so the handle must still be set. The
            // bool result goes to the completed handler.
            e.Result = MainViewModel.ST_DFU.Download(MainViewModel.STUSBPortModel.hdev.DevicePath, UsrPragram_FileType, WR_files_buff, Progress((BackgroundWorker)sender));
        }

        /// <summary>
        /// 下载完成后处理程序
        /// 抓取进度，日志和类型，执行完成BGW,执行过程BGW_ProgressChanged
        /// </summary>
        private void ST_DFU_backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            IsEnabled = true;
            // An exception from DoWork shows its message. Reading e.Result while Error is set
            // would rethrow, which this order avoids; otherwise e.Result must be a bool.
            TextBlock_Update.Text = e.Error != null ? e.Error.Message : TextManage.FindValue((bool)e.Result ? "UpdateTool_Done" : "UpdateTool_Failed");
        }
        #endregion

        #region 恩智浦芯片升级方式
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Sends over the port that UpdateFile reopened at the update baud rate.
            e.Result = MainViewModel.ToolUpdateModel.SerialUpdate(MainViewModel.SerialPortModel.PortSend, UsrPragram_FileType, WR_files_buff, Progress((BackgroundWorker)sender));
        }
        /// <summary>
        /// 下载完成后处理程序
        /// 抓取进度，日志和类型，执行完成BGW,执行过程BGW_ProgressChanged
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closes the port opened for the update, then reuses the DFU completion handling for
            // the message and for re-enabling the window.
            MainViewModel.SerialPortModel.ClosePort();
            ST_DFU_backgroundWorker_RunWorkerCompleted(sender, e);
        }

        /// <summary>
        /// 变更后主信息 中进度条显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The bar and text show the percent exactly as the download code reports it.
            Down_ProgressBar.Value = e.ProgressPercentage;
            TextBlock_Update.Text = e.ProgressPercentage + "%";
        }

        #endregion

        /// <summary>
        /// Runs when the window closes: a running update stops, and its end closes the port.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            // Null when no update was started. CancelAsync only sets CancellationPending, which
            // Progress sees at the next report, so the worker may finish later and the serial
            // completion then closes the port.
            MainViewModel.ToolUpdateModel.UpdateBackgroundWorker?.CancelAsync();
        }

        private void Button_OpenBootFile_Click(object sender, RoutedEventArgs e)
        {
            BootFileFixHeadDatabuf = OpenFile(TextBox_BootFilePath, Button_UpdateBootFile, BootFileFixHead);
        }

        /// <summary>
        /// Compares the first len bytes of two arrays; both must hold at least len bytes. 0 when
        /// they are equal, else the difference of the first pair that differs.
        /// </summary>
        public int CompareArray(byte[] bt1, byte[] bt2, int len)
        {
            for (int i = 0; i < len; i++)
            {
                if (bt1[i] != bt2[i])
                {
                    // For example, 0x41 against 0x42 gives -1; OpenFile only tests the result for
                    // zero.
                    return bt1[i] - bt2[i];
                }
            }
            return 0;
        }

        /// <summary>
        /// 升级
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_UpdateBootFile_Click(object sender, RoutedEventArgs e)//升级
        {
            UpdateFile(TextBox_BootFilePath, 2);
        }

        /// <summary>
        /// 选择端口
        /// </summary>
        private void COMPort_Checked(object sender, RoutedEventArgs e)
        {
            CheckOnly(COMPortMenu, (MenuItem)sender);
            // The chosen port name goes into the shared serial model, which UpdateFile opens.
            MainViewModel.SerialPortModel.SelectedPort = ((MenuItem)sender).Header.ToString();
        }

        /// <summary>
        /// 波特率
        /// </summary>
        private void Baudrate_Checked(object sender, RoutedEventArgs e)
        {
            CheckOnly(COM_Baudrate, (MenuItem)sender);
            // Parses the header, e.g. "115200", as the rate for the next serial update; the port's
            // own rate is left unchanged.
            UpdateDataBaudrate = int.Parse(((MenuItem)sender).Header.ToString());
        }

        /// <summary>
        /// 刷新端口：点菜单或展开它时（MenuItem 自己处理了 MouseLeftButtonDown，故不挂在那上面）；端口项的 Click 也冒泡到此，不刷新
        /// </summary>
        private void MenuCOMPort_Click(object sender, RoutedEventArgs e)
        {
            if (e.OriginalSource != COMPortMenu)
                return;
            // Refreshes the shared port list first, so the menu is rebuilt from current names.
            MainViewModel.UpdataComportStatueCommand.Execute(null);
            FillMenu(COMPortMenu, MainViewModel.SerialPortModel.PortNamesList, MainViewModel.SerialPortModel.SelectedPort);
        }

        private void Button_LCDAPPUpdateFile_Click(object sender, RoutedEventArgs e)
        {
            // File type 0 is passed for the LCD app.
            UpdateFile(TextBox_LCDAppFilePath, 0);
        }

        private void Button_LCDOpenFile_Click(object sender, RoutedEventArgs e)
        {
            OpenFile(TextBox_LCDAppFilePath, Button_LCDAppUpdateFile, null);
        }

        public enum e_DataRW_State : int
        {
            DATATYPE_ReadBin = 0,
            DATATYPE_WriteBin = 1,
            DATATYPE_RW_OVER = 254,
            DATATYPE_Handshake = 255,
        }
    }
}
