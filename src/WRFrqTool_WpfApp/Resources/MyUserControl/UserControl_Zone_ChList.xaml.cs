using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Collections.ObjectModel;
using WRFrqTool_WpfApp.Models;
using WRFrqTool_WpfApp.Resources.Windows;

namespace WRFrqTool_WpfApp.Resources.MyUserControl
{
    /// <summary>
    /// UserControl_Zone_ChList.xaml 的交互逻辑
    /// </summary>
    public partial class UserControl_Zone_ChList : UserControl
    {
        /// <summary>
        /// Items for the transmit-allow condition; the setter is public, so replacing the
        /// collection after binding needs a fresh binding to be seen.
        /// </summary>
        public ObservableCollection<ComoboxItem> Tx_AdmitCriteria_List { get; set; }//Tx允许条件
        /// <summary>
        /// Holds the selection index between events for the name chooser.
        /// </summary>
        private int NamePreSelectItemNum;//名称选择中间变量
        private int IDPreSelectItemNum;//ID选择中间变量
        private int FreqtexboxLostKeyboardFocus_flag = 0;

        /// <summary>
        /// Used where no main window is given; Zone_ChList_main_Window stays null, so members using
        /// it must check for null.
        /// </summary>
        public UserControl_Zone_ChList()
        {
            InitializeComponent();
        }

        #region 频率自动及色码自动 联动设置

        /// <summary>
        /// One reference per auto-fill dialog, kept so each can be found again while open.
        /// </summary>
        private Window FrequencyAuto;

        private void Setting_ColorCodeAuto(object sender, RoutedEventArgs e)
        {
 
        }
        private Window ColorAuto;

        private void Setting_FrequencyAuto(object sender, RoutedEventArgs e)
        {
     
        }

        private Window ChannelNameAuto;
        private void Setting_ChannelNameAuto(object sender, RoutedEventArgs e)
        {

        }
        #region 绑定Text控件 限制输入
        private void PreviewTextInputLimit(object sender, TextCompositionEventArgs e)
        {

        }
        #endregion END
        #endregion

        public UserControl_Zone_ChList(MainWindow main_Window)
        {
            InitializeComponent();

            // Stored for later handlers; the only place this field is set.
            Zone_ChList_main_Window = main_Window;
        }

        private MainWindow Zone_ChList_main_Window;

        #region 通道相关函数
        #region ComboBox_AnalogChannel_SelectionChanged
        private void ComboBox_AnalogChannel_RxCTCSS_CDCSS_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        private void ComboBox_AnalogChannel_TxCTCSS_CDCSS_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }
        #endregion

        #region 收发频点文本框自身触发
        private void Rx_FreqPointTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {

        }
        #endregion

        #region 收发频点文本框自身触发
        private void Tx_FreqPointTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {

        }
        #endregion
        #region 通道名文本框失去焦点触发事件---仅限于进行修改
        private void TextBox_ChannelName_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {

        }
        #endregion
        #endregion

        private void dataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {

        }

        private void DataGridSoftware_LoadingRow(object sender, DataGridRowEventArgs e)
        {

        }

        private void ComboBox_ChannelMode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        /// <summary>
        /// 通道详情
        /// </summary>
        private void ChannelDetailClick(object sender, RoutedEventArgs e)
        {

        }

        #region 频道选台语音设置
        private Window ChannelSubvioceAuto;

        private void Setting_ChannelSubvioceAuto(object sender, RoutedEventArgs e)
        {
           
        }
        #endregion

        private void ZoneCHDeletClick(object sender, RoutedEventArgs e)
        {
  
        }

        #region 对话框控件及内容获取
        /// <summary>
        /// Gathers visual descendants of type T; returns null here, so callers must test for null
        /// before iterating.
        /// </summary>
        private static List<T> GetVisualChildCollection<T>(object parent) where T : System.Windows.Media.Visual
        {
            return null;
        }
        /// <summary>
        /// Recursive overload that appends matches into the caller's list.
        /// </summary>
        private static void GetVisualChildCollection<T>(System.Windows.DependencyObject parent, List<T> visualCollection) where T : System.Windows.Media.Visual
        {
        }

        #endregion
    }
    /// <summary>
    /// Bool to Visibility converter for bindings; both directions return null, which a binding
    /// treats as an unset value.
    /// </summary>
    public class VisibleConverterBool : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
