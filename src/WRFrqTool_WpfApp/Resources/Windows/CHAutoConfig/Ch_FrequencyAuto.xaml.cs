using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WRFrqTool_WpfApp.Resources;

namespace WRFrqTool_WpfApp.Resources.Windows.CHAutoConfig
{
    public partial class Ch_FrequencyAuto :Window
    {
        /// <summary>
        /// One flag is shared by both frequency boxes: once either loses focus it drops to 0, and
        /// nothing here sets it back to 1.
        /// </summary>
        private int FreqtexboxLostKeyboardFocus_flag = 1;
        public Ch_FrequencyAuto()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The window argument is accepted but not kept.
        /// </summary>
        public Ch_FrequencyAuto(MainWindow main_Window)
        {
            InitializeComponent();
        }

        #region TextBox事件Start
        private void StartFrequencyTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // After the first focus loss of either box, later ones return here at once.
            if (FreqtexboxLostKeyboardFocus_flag == 0)
                return;
            FreqtexboxLostKeyboardFocus_flag = 0;
        }
        private void FrequencyInterval_FreqPointTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (FreqtexboxLostKeyboardFocus_flag == 0)
                return;
            FreqtexboxLostKeyboardFocus_flag = 0;

        }

        /// <summary>
        /// Wired to the OK button in the XAML.
        /// </summary>
        private void Button_ChListChSet_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 输入框过滤
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PreviewTextInputLimit(object sender, TextCompositionEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Raised after the window has closed, so its controls are no longer shown.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
           
        }

    }
}
