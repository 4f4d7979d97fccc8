using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows.Controls;
using System.Globalization;

using WRFrqTool_WpfApp.Models;
using Microsoft.Win32;
using System.Security.Cryptography;


namespace WRFrqTool_WpfApp.Resources.MyUserControl
{
    public partial class UserControl_ChannelInfo : UserControl
    {
        /// <summary>
        /// Shared by the Rx and Tx frequency boxes; the first focus loss in either sets it to 0,
        /// and it is never reset here, so later focus losses do nothing.
        /// </summary>
        private int FreqtexboxLostKeyboardFocus_flag = 1;
        /// <summary>
        /// Separate from the frequency flag, so the channel name box is guarded independently of
        /// the frequency boxes.
        /// </summary>
        private int ChannemNameLostKeyboardFocus_flag = 1;
        /// <summary>
        /// Private and not bound in the XAML shown; only code-behind reads it.
        /// </summary>
        private ObservableCollection<ComoboxItem> ColorCodeComboxItem_List
        {
            get { return _ColorCodeComboxItem_List; }
            set
            {
                _ColorCodeComboxItem_List = value;
            }
        }
        /// <summary>
        /// Plain property with no change notification, so replacing the list after binding does not
        /// refresh bound controls.
        /// </summary>
        public ObservableCollection<ComoboxItem> Tx_AdmitCriteria_List
        {
            get { return _Tx_AdmitCriteria_List; }
            set
            {
                _Tx_AdmitCriteria_List = value;
            }
        }
        #region 构造
        public UserControl_ChannelInfo()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The window argument is accepted but not kept.
        /// </summary>
        public UserControl_ChannelInfo(MainWindow main_Window)
        {
            InitializeComponent();
        }
        #endregion
        #region 声明变量
        private ObservableCollection<ComoboxItem> _ColorCodeComboxItem_List;
        private ObservableCollection<ComoboxItem> _Tx_AdmitCriteria_List;
        #endregion
        /// <summary>
        /// Returns null for every chtype, so callers must handle a null list.
        /// </summary>
        private ObservableCollection<ComoboxItem> CreateAdmitCriteria_ComoboxItemList(int chtype)
        {
            return default;
        }

        #region 下拉列表事件 接收 CTCSS/CDCSS 发送 CTCSS/CDCSS
        /// <summary>
        /// Both CTCSS/CDCSS boxes are editable, so typed text may never raise SelectionChanged.
        /// </summary>
        private void ComboBox_AnalogChannel_TxCTCSS_CDCSS_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void ComboBox_AnalogChannel_RxCTCSS_CDCSS_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }
        #endregion

        #region 接收 和 发送 文本框事件
        private void Rx_FreqPointTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Same one-shot guard as the Tx box; both share the flag, so whichever loses focus
            // first disables the other too.
            if (FreqtexboxLostKeyboardFocus_flag == 0)
                return;
            FreqtexboxLostKeyboardFocus_flag = 0;
        }


        private void PreviewTextInputLimit(object sender, TextCompositionEventArgs e)
        {
        }

      
        private void Tx_FreqPointTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (FreqtexboxLostKeyboardFocus_flag == 0)
                return;
            FreqtexboxLostKeyboardFocus_flag = 0;
        }
        #endregion

        #region CheckBox事件





        /// <summary>
        /// Channel mode selection drives whether the Digital and Analog groups should be enabled.
        /// </summary>
        private void ComboBox_ChannelMode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }
        #endregion

        #region 跳转事件
        //跳转首个通道数据
        private void Button_Jumphome_Click(object sender, RoutedEventArgs e)
        {
        }

        //上一通道数据
        private void Button_PageUp_Click(object sender, RoutedEventArgs e)
        {
        }

        //下一通道数据
        private void Button_Pageown_Click(object sender, RoutedEventArgs e)
        {
        }

        //跳转最后一个通道数据
        private void Button_Jumpback_Click(object sender, RoutedEventArgs e)
        {
        }

        //添加通道
        private void Button_ChannelListADD_Click(object sender, RoutedEventArgs e)
        {
        }
        //删除通道
        private void Button_ChannelListDelete_Click(object sender, RoutedEventArgs e)
        {
        }
        #endregion


        #region 通道名称文本框修改控制事件
        private void TextBox_ChannelName_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // One-shot guard: the first focus loss sets the flag to 0 and every later one returns
            // here.
            if (ChannemNameLostKeyboardFocus_flag == 0)
                return;
            ChannemNameLostKeyboardFocus_flag = 0;


        }
        #endregion

        
    }



    //通道数据类型选择判断，做Digital通道信息框的使能判断
    public class ChannelDigitalSettingIsEnable : IValueConverter
    {
        /// <summary>
        /// Returns null for any input, so a binding to IsEnabled receives null, not a bool.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return default;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return default;
        }
    }

    //通道数据类型选择判断，做Analog通道信息框的使能判断
    public class ChannelAnalogSettingIsEnable : IValueConverter
    {
        /// <summary>
        /// Like the digital converter, returns null for every value.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return default;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return default;
        }
    }


    /// <summary>
    /// Convert and ConvertBack both return null, so a two-way binding writes null back to its
    /// source.
    /// </summary>
    public class ChannelRxTxCTCSS_CDCSS : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return default;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return default;
        }
    }

    #region 转换器
    /// <summary>
    /// Returns null in both directions whatever the value.
    /// </summary>
    public class ChannelDualCapacityDirect : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return default;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return default;
        }
    }

    #endregion


}
