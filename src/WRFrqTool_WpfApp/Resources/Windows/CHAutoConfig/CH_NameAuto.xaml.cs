using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WRFrqTool_WpfApp.ViewModels;
using WRFrqTool_WpfApp.ViewModels.AUTOSET;

namespace WRFrqTool_WpfApp.Resources.Windows.CHAutoConfig
{
    /// <summary>
    /// CH_NameAuto.xaml 的交互逻辑
    /// </summary>
    public partial class CH_NameAuto : Window
    {
        /// <summary>
        /// The markup wires Closed and the name box's LostKeyboardFocus to handlers by name, so
        /// renaming a handler here must be matched in CH_NameAuto.xaml.
        /// </summary>
        public CH_NameAuto()
        {
            InitializeComponent();
            ComboBox_ChannelList_SetStep.ItemsSource = Enumerable.Range(1, 5).ToList();
        }

        /// <summary>
        /// The main window is not kept: MainWindow.ShowChannelAutoSet gives the window its owner
        /// and its ToolChannelAuto_ViewModel.
        /// </summary>
        public CH_NameAuto(MainWindow main_Window) : this()
        {
        }

        /// <summary>
        /// The name prefix is kept without surrounding blanks.
        /// </summary>
        private void TextBox_ChannelName_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            TextBox_ChannelName.Text = TextBox_ChannelName.Text.Trim();
        }

        /// <summary>
        /// 设置从文本设置频点前缀名称，
        /// 从 A 到  Z 
        /// 从 a 到 z 
        /// 根据编辑框输入的起止信道号设置，
        /// </summary>
        private void Button_CHListChSet_Click(object sender, RoutedEventArgs e)
        {
            ToolChannelAuto_ViewModel.SetChannelNames(((ToolChannelAuto_ViewModel)DataContext).Channel_NameAutoSet);
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            ((MainWindow)Owner).EnableWindow();
            ((MainWindow)Owner).Radio_CheckChannelListDataErroStatus();
        }
    }
}
