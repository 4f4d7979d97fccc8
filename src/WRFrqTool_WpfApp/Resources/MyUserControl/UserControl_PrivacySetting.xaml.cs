using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using WRFrqTool_WpfApp.Resources.MyUserControl.MyTextBoxControl;
using static WRFrqTool_WpfApp.Resources.MyUserControl.MyTextBoxControl.CalibrationSettingTextBox;
using WRFrqTool_WpfApp.Models.RadioInfo;

namespace WRFrqTool_WpfApp.Resources.MyUserControl
{
    /// <summary>
    /// UserControl_PrivacySetting.xaml 的交互逻辑
    /// </summary>
    public partial class UserControl_PrivacySetting : UserControl
    {
        public UserControl_PrivacySetting()
        {
        }

        /// <summary>
        /// Takes the main window but keeps no reference to it, and does not call
        /// InitializeComponent, so no XAML content is loaded.
        /// </summary>
        public UserControl_PrivacySetting(MainWindow main_Window)
        {
        }

        /// <summary>
        /// 当文本框失去光标时，转换十进制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HexStringTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
        }
    }

    /// <summary>
    /// Used by the serial-number column, which binds to the enclosing ListViewItem rather than to
    /// the row data.
    /// </summary>
    public class IndexConverter : IValueConverter
    {
        /// <summary>
        /// The cell text is whatever this returns; null leaves the serial-number column blank for
        /// every row.
        /// </summary>
        public object Convert(object value, Type TargetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
