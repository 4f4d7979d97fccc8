using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WRFrqTool_WpfApp.Resources;
using WRFrqTool_WpfApp.Resources.MyUserControl;
using WRFrqTool_WpfApp.ViewModels.AUTOSET;

namespace WRFrqTool_WpfApp.Resources.Windows.CHAutoConfig
{
    public partial class Ch_FrequencyAuto :Window
    {
        /// <summary>
        /// One flag is shared by both frequency boxes: 0 while a box's text is being checked, 1
        /// again after the check.
        /// </summary>
        private int FreqtexboxLostKeyboardFocus_flag = 1;
        public Ch_FrequencyAuto()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The window argument is accepted but not kept: MainWindow.ShowChannelAutoSet gives the
        /// window its owner and its ToolChannelAuto_ViewModel.
        /// </summary>
        public Ch_FrequencyAuto(MainWindow main_Window)
        {
            InitializeComponent();
        }

        #region TextBox事件Start
        private void StartFrequencyTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (FreqtexboxLostKeyboardFocus_flag == 0)
                return;
            FreqtexboxLostKeyboardFocus_flag = 0;
            StringCheck.FrqTextBoxCheck(sender);
            FreqtexboxLostKeyboardFocus_flag = 1;
        }
        private void FrequencyInterval_FreqPointTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (FreqtexboxLostKeyboardFocus_flag == 0)
                return;
            FreqtexboxLostKeyboardFocus_flag = 0;
            StringCheck.FrqTextBoxCheck(sender);
            FreqtexboxLostKeyboardFocus_flag = 1;
        }

        /// <summary>
        /// Wired to the OK button in the XAML.
        /// </summary>
        private void Button_ChListChSet_Click(object sender, RoutedEventArgs e)
        {
            ToolChannelAuto_ViewModel.SetChannelFrequencies(((ToolChannelAuto_ViewModel)DataContext).Channel_FrequencyAutoSet);
        }

        /// <summary>
        /// 输入框过滤
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PreviewTextInputLimit(object sender, TextCompositionEventArgs e)
        {
            StringCheck.TextInput(sender, e);
        }
        #endregion

        /// <summary>
        /// Raised after the window has closed, so its controls are no longer shown.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            ((MainWindow)Owner).EnableWindow();
            ((MainWindow)Owner).Radio_CheckChannelListDataErroStatus();
        }

    }
}
