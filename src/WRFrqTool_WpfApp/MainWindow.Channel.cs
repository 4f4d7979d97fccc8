/*
 * Main-window members for the channel page. They open the channel auto-set window over a channel
 * range and restore the main window afterwards. They also refresh the channel list and log the
 * first channel with an invalid frequency.
 */
using System.Linq;
using System.Windows;
using System.Windows.Data;
using WRFrqTool_WpfApp.Models.RadioInfo;
using WRFrqTool_WpfApp.Resources.MyUserControl;
using WRFrqTool_WpfApp.ViewModels.AUTOSET;

namespace WRFrqTool_WpfApp
{
    /// <summary>
    /// 信道页面与信道自动设置窗口所用的主窗体成员
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// 打开信道自动设置窗口，作用于 zone（为空时为信道列表）的第 start 到第 end 个信道（从 1 起）；
        /// 主窗体停用，直到窗口关闭时 EnableWindow
        /// </summary>
        public void ShowChannelAutoSet(Window autoSetWindow, RadioZone_Model zone, int start, int end)
        {
            // The auto-set view model is created once and reused, so each opening only resets its
            // range.
            if (MainViewModel.ChannelAutoSet == null)
            {
                MainViewModel.ChannelAutoSet = new ToolChannelAuto_ViewModel();
            }
            MainViewModel.ChannelAutoSet.SetRange(zone, start, end);
            autoSetWindow.DataContext = MainViewModel.ChannelAutoSet;
            autoSetWindow.Owner = this;
            // The main window stays disabled until EnableWindow is called; Show does not block.
            IsEnabled = false;
            autoSetWindow.Show();
        }

        /// <summary>
        /// 恢复主窗体（自动设置窗口关闭时）
        /// </summary>
        public void EnableWindow()
        {
            IsEnabled = true;
        }

        /// <summary>
        /// 信道被改动后：刷新信道列表的显示，频点不合规的第一个信道写入日志行
        /// </summary>
        public void Radio_CheckChannelListDataErroStatus()
        {
            CollectionViewSource.GetDefaultView(MainViewModel.RadioChannelList).Refresh();
            // A channel is invalid when FrqStringCheck does not return its Rx or Tx point
            // unchanged; null points compare as empty. Only the first such channel is logged, and
            // the log line is left as it was when all pass.
            RadioChannel_Model erro = MainViewModel.RadioChannelList.FirstOrDefault(ch =>
                StringCheck.FrqStringCheck(ch.Rx_FreqPoint) != (ch.Rx_FreqPoint ?? "") || StringCheck.FrqStringCheck(ch.Tx_FreqPoint) != (ch.Tx_FreqPoint ?? ""));
            if (erro != null)
            {
                ProgramLogOutput_textBlock.Text = TextManage.FindValue("ChList_Log_FreqErro") + erro.ChannelName;
            }
        }
    }
}
