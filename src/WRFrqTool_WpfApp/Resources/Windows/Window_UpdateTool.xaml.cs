using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WRFrqTool_WpfApp.Commands.SendUSBCommands;
using WRFrqTool_WpfApp.Models.USBPortModel.STDFU_Model.STDFUAPI;
using WRFrqTool_WpfApp.Resources.MyUserControl.MyTextBoxControl;
using WRFrqTool_WpfApp.ViewModels;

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
        /// Number of packets the file is split into; CurentPackCnt counts up towards it as packets
        /// arrive.
        /// </summary>
        private int CurentPackNums = 0;//计算数据包数量
        private byte[] AllPackDatabuff;//整包存储数据
        private string AppFileFixHead;//App文件头
        private string BootFileFixHead;//Boot文件头
        /// <summary>
        /// Holds the first 0x100 bytes of the application file, compared against the file header
        /// before an update.
        /// </summary>
        private byte[] AppFileFixHeadDatabuf;//取0-0x100地方数据
        private byte[] BootFileFixHeadDatabuf;//取0-0x100地方数据

        public byte[] WR_files_buff;//恩智浦芯片升级所用包
        /// <summary>
        /// 0 means nothing selected; 1 system program, 2 boot program, 3 font library, 4 picture
        /// resources, 5 power-on audio. Other values are not defined.
        /// </summary>
        byte UsrPragram_FileType = 0;//升级文件类型 0：未选中 1，操作系统程序 2，引导程序 3，字库 4，图片资源 5，开机音频 

        /// <summary>
        /// Default serial rate until the user picks another from the baud-rate menu.
        /// </summary>
        int UpdateDataBaudrate = 115200;


        /// <summary>
        /// Chains to the main-window overload with null, so that constructor must tolerate a
        /// missing owner.
        /// </summary>
        public Window_UpdateTool():this(null)
        {
        }

        public Window_UpdateTool(MainWindow main_Window)
        {
        }

        /// <summary>
        /// 应用固件通过扩展函数打开固件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_OpenFile_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 应用固件升级
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_UpdateFile_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 字库文件通过扩展函数打开固件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_OpenFontFile_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 字库文件升级
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_UpdateFontFile_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 图片资源文件通过扩展函数打开固件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_OpenImageFile_Click(object sender, RoutedEventArgs e)
        {
        }

        private void Button_WriteImageFile_Click(object sender, RoutedEventArgs e)
        {
        }

        private void Button_OpenPowerOnVoice_Click(object sender, RoutedEventArgs e)
        {
        }

        private void Button_WritePowerOnVoiceFile_Click(object sender, RoutedEventArgs e)
        {
        }


        #region STM32升级方式
        /// <summary>
        /// 升级
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">后台处理程序</param>
        private void ST_DFU_backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        /// <summary>
        /// 下载完成后处理程序
        /// 抓取进度，日志和类型，执行完成BGW,执行过程BGW_ProgressChanged
        /// </summary>
        private void ST_DFU_backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }
        #endregion

        #region 恩智浦芯片升级方式
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
        }
        /// <summary>
        /// 下载完成后处理程序
        /// 抓取进度，日志和类型，执行完成BGW,执行过程BGW_ProgressChanged
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// 变更后主信息 中进度条显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Runs when the window closes; any open port or running worker would need to be released
        /// here.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
        }

        private void Button_OpenBootFile_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Compares the first len bytes of two arrays; both must hold at least len bytes. The
        /// result is currently always 0.
        /// </summary>
        public int CompareArray(byte[] bt1, byte[] bt2, int len)
        {
            return 0;
        }

        /// <summary>
        /// 升级
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_UpdateBootFile_Click(object sender, RoutedEventArgs e)//升级
        {
        }

        /// <summary>
        /// 选择端口
        /// </summary>
        private void COMPort_Checked(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 波特率
        /// </summary>
        private void Baudrate_Checked(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 刷新端口
        /// </summary>
        private void MenuCOMPort_Click(object sender, MouseButtonEventArgs e)
        {
        }

        private void Button_LCDAPPUpdateFile_Click(object sender, RoutedEventArgs e)
        {
        }

        private void Button_LCDOpenFile_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// States of a read/write exchange. The values are sent as integers, so they must not be
        /// renumbered; 254 ends a transfer and 255 is the handshake.
        /// </summary>
        public enum e_DataRW_State : int
        {
            DATATYPE_ReadBin = 0,
            DATATYPE_WriteBin = 1,
            DATATYPE_RW_OVER = 254,
            DATATYPE_Handshake = 255,
        }
    }
}
