using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows.Controls;
using System.Globalization;

using WRFrqTool_WpfApp.Models;
using WRFrqTool_WpfApp.Models.RadioInfo;
using WRFrqTool_WpfApp.ViewModels;
using Microsoft.Win32;
using System.Security.Cryptography;


namespace WRFrqTool_WpfApp.Resources.MyUserControl
{
    public partial class UserControl_ChannelInfo : UserControl
    {
        /// <summary>
        /// Shared by the Rx and Tx frequency boxes: 0 while a box's text is being checked, 1 again
        /// after the check.
        /// </summary>
        private int FreqtexboxLostKeyboardFocus_flag = 1;
        /// <summary>
        /// Separate from the frequency flag, so the channel name box is guarded independently of
        /// the frequency boxes.
        /// </summary>
        private int ChannemNameLostKeyboardFocus_flag = 1;
        /// <summary>
        /// Colour codes 0..15; the constructor gives it to the three colour code boxes.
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
        /// Plain property with no change notification: the channel mode handler hands a new list
        /// to the admit criteria box itself.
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
        /// Edits the channels of the main window's channel view model, starting at its current
        /// channel.
        /// </summary>
        public UserControl_ChannelInfo(MainWindow main_Window)
        {
            InitializeComponent();
            CH_main_Window = main_Window;
            // The boxes get their items before the bindings read the channel, so no index is
            // dropped for lack of items.
            ColorCodeComboxItem_List = new ObservableCollection<ComoboxItem>(Enumerable.Range(0, 16).Select(i => new ComoboxItem(i, i.ToString())));
            ComboBox_DigitalChannel_RxColorCode.ItemsSource = ColorCodeComboxItem_List;
            ComboBox_DigitalChannel_TxColorCode.ItemsSource = ColorCodeComboxItem_List;
            ComboBox_DigitalChannel_ColorCode.ItemsSource = ColorCodeComboxItem_List;
            ComboBox_AnalogChannel_RxCTCSS_CDCSS.ItemsSource = Transform.CTCSS_CDCSS_CodeList;
            ComboBox_AnalogChannel_TxCTCSS_CDCSS.ItemsSource = Transform.CTCSS_CDCSS_CodeList;
            Channel_ViewModel channels = main_Window.MainViewModel.ChannelViewModel;
            Tx_AdmitCriteria_List = CreateAdmitCriteria_ComoboxItemList(channels.CurrentChannel?.ChannelType ?? 1);
            ComboBox_AdmitCriteria.ItemsSource = Tx_AdmitCriteria_List;
            DataContext = channels;
            CollectionChangedEventManager.AddHandler(channels.Channel_List, Channel_List_CollectionChanged);
            Channel_List_CollectionChanged(channels.Channel_List, null);
        }
        #endregion

        /// <summary>
        /// The form follows the list: it keeps its channel where it now stands, and shows the
        /// first one when its channel is gone (deleted on the list page, or the list replaced by
        /// Import, Open or Read).
        /// </summary>
        private void Channel_List_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Channel_ViewModel channels = (Channel_ViewModel)DataContext;
            int index = channels.Channel_List.IndexOf(channels.CurrentChannel);
            if (index < 0)
                channels.CurrentChannel = null;
            ShowChannel(Math.Max(index, 0));
        }

        /// <summary>
        /// Makes the channel at index the current one, if there is one there.
        /// </summary>
        private void ShowChannel(int index)
        {
            Channel_ViewModel channels = (Channel_ViewModel)DataContext;
            channels.CurrentChannel_Count = channels.Channel_List.Count;
            TextBlock_ChannelListNumber.Text = channels.CurrentChannel_Count.ToString();
            if (index < 0 || index >= channels.Channel_List.Count)
                return;
            channels.CurrentChannel_Index = index;
            channels.CurrentChannel = channels.Channel_List[index];
            TextBlock_CurrentChannelListIndex.Text = (index + 1).ToString();
        }
        #region 声明变量
        private MainWindow CH_main_Window;
        private ObservableCollection<ComoboxItem> _ColorCodeComboxItem_List;
        private ObservableCollection<ComoboxItem> _Tx_AdmitCriteria_List;
        #endregion
        /// <summary>
        /// The admit criteria of channel type chtype, as the main window builds them.
        /// </summary>
        private ObservableCollection<ComoboxItem> CreateAdmitCriteria_ComoboxItemList(int chtype)
        {
            return new ObservableCollection<ComoboxItem>(CH_main_Window.CreateAdmitCriteria_ComoboxItemList(chtype));
        }

        #region 下拉列表事件 接收 CTCSS/CDCSS 发送 CTCSS/CDCSS
        /// <summary>
        /// Both CTCSS/CDCSS boxes are editable, so typed text may never raise SelectionChanged.
        /// </summary>
        private void ComboBox_AnalogChannel_TxCTCSS_CDCSS_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            RadioChannel_Model channel = ((Channel_ViewModel)DataContext).CurrentChannel;
            int index = ComboBox_AnalogChannel_TxCTCSS_CDCSS.SelectedIndex;
            if (channel == null || index < 0)
                return;
            channel.TxCTCSS_CDCSS_Type = Transform.CodeListType(index);
            channel.TxCTCSS_CDCSS_Enc = Transform.CodeListCode(index);
        }

        private void ComboBox_AnalogChannel_RxCTCSS_CDCSS_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            RadioChannel_Model channel = ((Channel_ViewModel)DataContext).CurrentChannel;
            int index = ComboBox_AnalogChannel_RxCTCSS_CDCSS.SelectedIndex;
            if (channel == null || index < 0)
                return;
            channel.RxCTCSS_CDCSS_Type = Transform.CodeListType(index);
            channel.RxCTCSS_CDCSS_Dec = Transform.CodeListCode(index);
        }
        #endregion

        #region 接收 和 发送 文本框事件
        private void Rx_FreqPointTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Same guard as the Tx box; both share the flag.
            if (FreqtexboxLostKeyboardFocus_flag == 0)
                return;
            FreqtexboxLostKeyboardFocus_flag = 0;
            StringCheck.FrqTextBoxCheck(sender);
            FreqtexboxLostKeyboardFocus_flag = 1;
        }


        private void PreviewTextInputLimit(object sender, TextCompositionEventArgs e)
        {
            StringCheck.TextInput(sender, e);
        }

      
        private void Tx_FreqPointTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (FreqtexboxLostKeyboardFocus_flag == 0)
                return;
            FreqtexboxLostKeyboardFocus_flag = 0;
            StringCheck.FrqTextBoxCheck(sender);
            FreqtexboxLostKeyboardFocus_flag = 1;
        }
        #endregion

        #region CheckBox事件





        /// <summary>
        /// The channel mode selection sets which admit criteria the admit box offers.
        /// </summary>
        private void ComboBox_ChannelMode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            RadioChannel_Model channel = ((Channel_ViewModel)DataContext).CurrentChannel;
            if (channel == null)
                return;
            // A new list clears the admit box's selection, which its binding writes back, so the
            // channel's value is put back afterwards.
            int admit = channel.AdmitCriteria;
            Tx_AdmitCriteria_List = CreateAdmitCriteria_ComoboxItemList(ComboBox_ChannelMode.SelectedIndex);
            ComboBox_AdmitCriteria.ItemsSource = Tx_AdmitCriteria_List;
            ComboBox_AdmitCriteria.SelectedIndex = admit;
        }
        #endregion

        #region 跳转事件
        //跳转首个通道数据
        private void Button_Jumphome_Click(object sender, RoutedEventArgs e)
        {
            ShowChannel(0);
        }

        //上一通道数据
        private void Button_PageUp_Click(object sender, RoutedEventArgs e)
        {
            ShowChannel(((Channel_ViewModel)DataContext).CurrentChannel_Index - 1);
        }

        //下一通道数据
        private void Button_Pageown_Click(object sender, RoutedEventArgs e)
        {
            ShowChannel(((Channel_ViewModel)DataContext).CurrentChannel_Index + 1);
        }

        //跳转最后一个通道数据
        private void Button_Jumpback_Click(object sender, RoutedEventArgs e)
        {
            ShowChannel(((Channel_ViewModel)DataContext).Channel_List.Count - 1);
        }

        //添加通道：与当前通道同类型（没有当前通道时为数字通道）的默认名称通道
        private void Button_ChannelListADD_Click(object sender, RoutedEventArgs e)
        {
            Channel_ViewModel channels = (Channel_ViewModel)DataContext;
            if (channels.AddDefaultNameChannel(channels.CurrentChannel?.ChannelType ?? 1, CH_main_Window.MainViewModel) != null)
                ShowChannel(channels.Channel_List.Count - 1);
        }
        //删除通道
        private void Button_ChannelListDelete_Click(object sender, RoutedEventArgs e)
        {
            Channel_ViewModel channels = (Channel_ViewModel)DataContext;
            if (channels.CurrentChannel == null)
                return;
            int index = channels.CurrentChannel_Index;
            channels.DeleteChannel(channels.CurrentChannel);
            channels.CurrentChannel = null;
            ShowChannel(Math.Min(index, channels.Channel_List.Count - 1));
        }
        #endregion


        #region 通道名称文本框修改控制事件
        private void TextBox_ChannelName_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Guard while the name table is rebuilt; set again afterwards.
            if (ChannemNameLostKeyboardFocus_flag == 0)
                return;
            ChannemNameLostKeyboardFocus_flag = 0;
            Channel_ViewModel.ChannelListHashtableUpdate((Channel_ViewModel)DataContext);
            ChannemNameLostKeyboardFocus_flag = 1;

        }
        #endregion

        
    }



    //通道数据类型选择判断，做Digital通道信息框的使能判断
    public class ChannelDigitalSettingIsEnable : IValueConverter
    {
        /// <summary>
        /// The channel mode index: 1 (digital) enables the digital settings.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return (int)value == 1;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }

    //通道数据类型选择判断，做Analog通道信息框的使能判断
    public class ChannelAnalogSettingIsEnable : IValueConverter
    {
        /// <summary>
        /// The channel mode index: 0 (analog) enables the analog settings.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return (int)value == 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }


    /// <summary>
    /// A channel's receive (parameter "Rx") or transmit sub-tone as its position in
    /// Transform.CTCSS_CDCSS_CodeList; shown only, the selection handlers write the channel.
    /// </summary>
    public class ChannelRxTxCTCSS_CDCSS : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            RadioChannel_Model channel = value as RadioChannel_Model;
            if (channel == null)
                return -1;
            return "Rx".Equals(parameter) ? Transform.CodeListIndex(channel.RxCTCSS_CDCSS_Type, channel.RxCTCSS_CDCSS_Dec)
                : Transform.CodeListIndex(channel.TxCTCSS_CDCSS_Type, channel.TxCTCSS_CDCSS_Enc);
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }

    #region 转换器
    /// <summary>
    /// Dual capacity direct mode uses both slots, so the repeater slot can be set only when it is off.
    /// </summary>
    public class ChannelDualCapacityDirect : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return (bool?)value != true;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return (bool?)value != true;
        }
    }

    #endregion


}
