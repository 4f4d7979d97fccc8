using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WRFrqTool_WpfApp.ViewModels;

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
        }

        public CH_NameAuto(MainWindow main_Window)
        {
            InitializeComponent();
        }

        private void TextBox_ChannelName_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {

        }

        /// <summary>
        /// 设置从文本设置频点前缀名称，
        /// 从 A 到  Z 
        /// 从 a 到 z 
        /// 根据编辑框输入的起止信道号设置，
        /// </summary>
        private void Button_CHListChSet_Click(object sender, RoutedEventArgs e)
        {
           
        }

        private void Window_Closed(object sender, EventArgs e)
        {
           
        }
    }
}
