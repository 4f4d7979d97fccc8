/*
 * Shows the channels of the radio's current zone in a data grid and acts on the rows the user
 * selects. The constructor binds the grid to the shared radio model's current-zone channel list
 * and keeps the main window, which every handler goes through. Each auto-set button builds its
 * dialog and passes it to the main window's ShowChannelAutoSet, along with the zone list and a
 * 1-based channel range taken from the selection. Double-click opens the selected channel on the
 * channel page, and delete sends one zone command per selected channel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Collections.ObjectModel;
using WRFrqTool_WpfApp.Models;
using WRFrqTool_WpfApp.Models.RadioInfo;
using WRFrqTool_WpfApp.Resources.Windows;
using WRFrqTool_WpfApp.Resources.Windows.CHAutoConfig;
using WRFrqTool_WpfApp.ViewModels;

namespace WRFrqTool_WpfApp.Resources.MyUserControl
{
    /// <summary>
    /// UserControl_Zone_ChList.xaml 的交互逻辑
    /// </summary>
    public partial class UserControl_Zone_ChList : UserControl
    {
        public ObservableCollection<ComoboxItem> Tx_AdmitCriteria_List { get; set; }//Tx允许条件
        private int NamePreSelectItemNum;//名称选择中间变量
        private int IDPreSelectItemNum;//ID选择中间变量
        private int FreqtexboxLostKeyboardFocus_flag = 0;

        /// <summary>
        /// Used where no main window is given: the program's main window serves.
        /// </summary>
        public UserControl_Zone_ChList() : this(MainWindow.MainMainWindow)
        {
        }

        #region 频率自动及色码自动 联动设置

        /// <summary>
        /// Holds the latest frequency auto-set dialog; each click replaces it with a new window.
        /// </summary>
        private Window FrequencyAuto;

        private void Setting_ColorCodeAuto(object sender, RoutedEventArgs e)
        {
            // A new dialog is built on every click, so no state carries over from an earlier use.
            ColorAuto = new CH_ColorAuto(Zone_ChList_main_Window);
            ShowZoneAutoSet(ColorAuto);
        }
        private Window ColorAuto;

        private void Setting_FrequencyAuto(object sender, RoutedEventArgs e)
        {
            FrequencyAuto = new FrequencyAuto_Window(Zone_ChList_main_Window);
            ShowZoneAutoSet(FrequencyAuto);
        }

        private Window ChannelNameAuto;
        private void Setting_ChannelNameAuto(object sender, RoutedEventArgs e)
        {
            ChannelNameAuto = new ChannelNameAuto_Window(Zone_ChList_main_Window);
            ShowZoneAutoSet(ChannelNameAuto);
        }

        /// <summary>
        /// 自动设置作用于区域中选中的信道 (从 1 起)，没有选中时为区域的全部信道
        /// </summary>
        private void ShowZoneAutoSet(Window autoSetWindow)
        {
            // SelectedIndex is -1 with no selection, which makes first 0; that value is only used
            // when count is above zero.
            int first = ZoneChDisplay_dataGrid.SelectedIndex + 1;
            // The range treats the selection as one block starting at SelectedIndex: index 2 with
            // 3 rows selected gives channels 3 to 5, and no selection gives 1 to Items.Count.
            int count = ZoneChDisplay_dataGrid.SelectedItems.Count;
            Zone_ChList_main_Window.ShowChannelAutoSet(autoSetWindow, WRChipModel.RadioModel.Instance.CurrentZoneChannalLists,
                count > 0 ? first : 1, count > 0 ? first + count - 1 : ZoneChDisplay_dataGrid.Items.Count);
        }
        #region 绑定Text控件 限制输入
        private void PreviewTextInputLimit(object sender, TextCompositionEventArgs e)
        {
            // Delegates key filtering to StringCheck.TextInput, which decides whether the typed
            // text is accepted.
            StringCheck.TextInput(sender, e);
        }
        #endregion END
        #endregion

        public UserControl_Zone_ChList(MainWindow main_Window)
        {
            // Must come first, because ZoneChDisplay_dataGrid exists only after the XAML is
            // loaded.
            InitializeComponent();

            // Kept for the handlers, which reach the main view model, page switching and the
            // command channel through it.
            Zone_ChList_main_Window = main_Window;

            // 电台当前区域的信道
            ZoneChDisplay_dataGrid.ItemsSource = WRChipModel.RadioModel.Instance.CurrentZoneChannalLists.Channel_List;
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
        /// <summary>
        /// Replaces the typed text with the normalized result of StringCheck.FrqStringCheck each
        /// time the box loses focus.
        /// </summary>
        private void Rx_FreqPointTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            ((TextBox)sender).Text = StringCheck.FrqStringCheck(((TextBox)sender).Text);
        }
        #endregion

        #region 收发频点文本框自身触发
        private void Tx_FreqPointTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // The transmit box reuses the receive handler, so both frequency boxes are normalized
            // the same way.
            Rx_FreqPointTextBox_LostKeyboardFocus(sender, e);
        }
        #endregion
        #region 通道名文本框失去焦点触发事件---仅限于进行修改
        private void TextBox_ChannelName_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // 只有一个半角或全角空格的名称清空
            TextBox name = (TextBox)sender;
            // Only these exact one-character values are cleared; a name of two spaces, for
            // example, is left as it is.
            if (name.Text == " " || name.Text == "　")
            {
                name.Text = "";
            }
        }
        #endregion
        #endregion

        private void dataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ChannelDetailClick(sender, e);
        }

        private void DataGridSoftware_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers are 1-based, so the row at index 0 shows "1", matching the channel
            // numbers used by ShowZoneAutoSet.
            e.Row.Header = (e.Row.GetIndex() + 1).ToString();
        }

        private void ComboBox_ChannelMode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        /// <summary>
        /// 通道详情
        /// </summary>
        private void ChannelDetailClick(object sender, RoutedEventArgs e)
        {
            // The as-cast gives null when nothing is selected, and the method then does nothing.
            RadioChannel_Model channel = ZoneChDisplay_dataGrid.SelectedItem as RadioChannel_Model;
            if (channel == null)
                return;
            // 信道表单显示信道VM的当前信道
            Channel_ViewModel channels = Zone_ChList_main_Window.MainViewModel.ChannelViewModel;
            // IndexOf finds the channel object by reference or equality in the view model's list,
            // and gives -1 if it is not there.
            channels.CurrentChannel_Index = channels.Channel_List.IndexOf(channel);
            channels.CurrentChannel = channel;
            // Switches the main window to the mixed-channel tree page, which shows the
            // CurrentChannel just set.
            Zone_ChList_main_Window.JudgeShowPage(new C_ListView { header = DefaultTreeView_ENUM.e_ChannelChildrenListTree.Mixed_CH.ToString(), TypeName = TextManage.FindValue("TreeView_Mixed_CH") });
        }

        #region 频道选台语音设置
        private Window ChannelSubvioceAuto;

        private void Setting_ChannelSubvioceAuto(object sender, RoutedEventArgs e)
        {
            // Same flow as the other auto-set buttons: a new dialog each click, applied to the
            // selected range.
            ChannelSubvioceAuto = new ChannelSubvioceAuto_Window(Zone_ChList_main_Window);
            ShowZoneAutoSet(ChannelSubvioceAuto);
        }
        #endregion

        /// <summary>
        /// 从电台当前区域删除选中的信道；区域的信道随电台的应答更新
        /// </summary>
        private void ZoneCHDeletClick(object sender, RoutedEventArgs e)
        {
            // ToList copies the selection first, so sending commands never enumerates the grid's
            // live selection while it may change.
            foreach (RadioChannel_Model channel in ZoneChDisplay_dataGrid.SelectedItems.Cast<RadioChannel_Model>().ToList())
            {
                // One delete command per channel, identified by its indexid rather than by its row
                // position in the grid.
                Zone_ChList_main_Window.Send_Command(WRChipModel.MsgBase.ClearMsg().SetClient(WRChipModel.FinalValue.Client_ZONE)
                    .SetOpCode((byte)WRChipModel.FinalValue.CommandCode_CHL.OPCODE_CHANNEL_DEL_FR_ZONE)
                    .SetValueType(WRChipModel.FinalValue.Response.VALUE_TYPE_ZONE)
                    .SetChannelNumber(channel.indexid));
            }
        }

        #region 对话框控件及内容获取
        private static List<T> GetVisualChildCollection<T>(object parent) where T : System.Windows.Media.Visual
        {
            return null;
        }
        /// <summary>
        /// Overload taking the caller's list; it is empty and adds nothing to the list.
        /// </summary>
        private static void GetVisualChildCollection<T>(System.Windows.DependencyObject parent, List<T> visualCollection) where T : System.Windows.Media.Visual
        {
        }

        #endregion
    }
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
