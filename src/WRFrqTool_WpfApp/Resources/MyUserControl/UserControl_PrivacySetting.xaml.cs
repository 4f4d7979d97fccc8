/*
 * Shows the digital services' privacy key list and tidies each key when its text box loses focus.
 * The constructor that takes the main window replaces a missing or empty list with default keys
 * before binding it, so the view has rows. The focus handler writes accepted text back to the
 * row's bound item. IndexConverter numbers the rows from 1.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using WRFrqTool_WpfApp.Resources.MyUserControl.MyTextBoxControl;
using static WRFrqTool_WpfApp.Resources.MyUserControl.MyTextBoxControl.CalibrationSettingTextBox;
using WRFrqTool_WpfApp.Models.RadioInfo;
using WRFrqTool_WpfApp.Models;
using System.Collections.ObjectModel;

namespace WRFrqTool_WpfApp.Resources.MyUserControl
{
    /// <summary>
    /// UserControl_PrivacySetting.xaml 的交互逻辑
    /// </summary>
    public partial class UserControl_PrivacySetting : UserControl
    {
        /// <summary>
        /// 隐私密钥个数，每个 4 位十六进制（2 字节）
        /// </summary>
        public const int PrivacyKeyCount = 16;

        public UserControl_PrivacySetting()
        {
            // This constructor sets no DataContext, so the list stays unbound unless something
            // else assigns it.
            InitializeComponent();
        }

        /// <summary>
        /// Lists the digital services' privacy keys (ID = key number, info = 4 hex digits); an
        /// empty list gets PrivacyKeyCount keys of "0000".
        /// </summary>
        public UserControl_PrivacySetting(MainWindow main_Window)
        {
            InitializeComponent();
            DMR_Services_Model digital = main_Window.MainViewModel.RadioSettings_DigitalModel;
            if (digital.Digital_PrivacySetting_List == null || digital.Digital_PrivacySetting_List.Count == 0)
            {
                // The new collection is stored on the model, so the view edits the same object the
                // model holds.
                digital.Digital_PrivacySetting_List = new ObservableCollection<ComoboxItem>();
                for (int i = 0; i < PrivacyKeyCount; i++)
                {
                    digital.Digital_PrivacySetting_List.Add(new ComoboxItem(i, "0000"));
                }
            }
            // DataContext is the collection itself, so each row's DataContext is one ComoboxItem,
            // which the focus handler casts to.
            DataContext = digital.Digital_PrivacySetting_List;
        }

        /// <summary>
        /// 当文本框失去光标时，补足 4 位并转为大写；不是十六进制密钥时恢复原值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HexStringTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            HexStringTextBox box = (HexStringTextBox)sender;
            ComoboxItem key = (ComoboxItem)box.DataContext;
            // Short input is left-padded with zeros up to KeyLength and upper-cased; for example,
            // with a KeyLength of 4, "a1" becomes "00A1". Longer text is not cut.
            string text = box.Text.PadLeft(KeyLength, '0').ToUpper();
            if (IsHexKey(text))
            {
                key.info = text;
            }
            // Writing the stored info back shows the accepted text, or restores the previous key
            // when IsHexKey rejected the input.
            box.Text = key.info;
        }
    }

    public class IndexConverter : IValueConverter
    {
        /// <summary>
        /// The cell text is the row's 1-based number.
        /// </summary>
        public object Convert(object value, Type TargetType, object parameter, System.Globalization.CultureInfo culture)
        {
            ListViewItem item = (ListViewItem)value;
            ListView listView = (ListView)ItemsControl.ItemsControlFromItemContainer(item);
            // IndexFromContainer is 0-based, hence the +1. The value must be a ListViewItem inside
            // a ListView, or the casts throw.
            return (listView.ItemContainerGenerator.IndexFromContainer(item) + 1).ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The row number is never written back to a source.
            return null;
        }
    }
}
