using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WRFrqTool_WpfApp.Models;
using WRFrqTool_WpfApp.Resources.MyUserControl;
using WRFrqTool_WpfApp.ViewModels.AUTOSET;

namespace WRFrqTool_WpfApp.Resources.Windows
{
    /// <summary>
    /// FrequencyAuto_Window.xaml 的交互逻辑
    /// </summary>
    public partial class FrequencyAuto_Window : Window
    {
        #region 频率自动设置代码
        /// <summary>
        /// Integer flag per window instance; starts at 0 each time the window is created.
        /// </summary>
        private int FreqtexboxLostKeyboardFocus_flag = 0;


        public FrequencyAuto_Window()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The passed main window is not kept: MainWindow.ShowChannelAutoSet gives the window its
        /// owner and its ToolChannelAuto_ViewModel.
        /// </summary>
        public FrequencyAuto_Window(MainWindow main_Window)
        {
            InitializeComponent();

        }

        private void StartFrequencyTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            StringCheck.FrqTextBoxCheck(sender);
        }
        private void PreviewTextInputLimit(object sender, TextCompositionEventArgs e)
        {
            StringCheck.TextInput(sender, e);
        }
        private void FrequencyInterval_FreqPointTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            StringCheck.FrqTextBoxCheck(sender);
        }

        #endregion
        //窗体关闭
        private void Window_Closed(object sender, EventArgs e)
        {
            ((MainWindow)Owner).EnableWindow();
            ((MainWindow)Owner).Radio_CheckChannelListDataErroStatus();
        }

        /// <summary>
        /// Handler for the confirm button; both tick-box pairs on the form are independent
        /// controls, so increase and reduce can be checked at once (reduce then wins).
        /// </summary>
        private void Button_ZoneListChSet_Click(object sender, RoutedEventArgs e)
        {
            ToolChannelAuto_ViewModel.SetChannelFrequencies(((ToolChannelAuto_ViewModel)DataContext).Channel_FrequencyAutoSet);
        }

    }
}
