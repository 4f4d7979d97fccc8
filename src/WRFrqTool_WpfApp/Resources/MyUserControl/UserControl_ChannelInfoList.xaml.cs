/*
 * Drives the channel list grid: the grid is bound to the channel view model's Channel_List, rows
 * are numbered, and the toolbar and context-menu actions (add, delete, open detail, auto-fill
 * dialogs) are handed to MainWindow and its view models. Every auto-fill dialog goes through
 * ShowChannelAutoSet, which turns the grid selection into a 1-based first and last row. Export
 * writes every channel to a GB2312 comma-separated file through the Get…Str helpers. Import reads
 * such a file back through the matching Get…Index helpers, replacing the list and then calling
 * ChannelListHashtableUpdate. IsVisibleConverter picks a cell's visibility from a channel mode and
 * a bit-flag value.
 */
using Microsoft.Practices.Prism;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using WRFrqTool_WpfApp.Models;
using WRFrqTool_WpfApp.Models.RadioInfo;
using Transform = WRFrqTool_WpfApp.Models.RadioInfo.Transform;
using WRFrqTool_WpfApp.Resources.Windows;
using WRFrqTool_WpfApp.Resources.Windows.CHAutoConfig;
using WRFrqTool_WpfApp.ViewModels;

namespace WRFrqTool_WpfApp.Resources.MyUserControl
{
    /// <summary>
    /// UserControl_ChannelInfoList.xaml 的交互逻辑
    /// </summary>
    public partial class UserControl_ChannelInfoList : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Each auto-fill handler stores the dialog it creates here, replacing any earlier one, and
        /// passes that instance on to ShowChannelAutoSet.
        /// </summary>
        Window FrequencyAuto;
        Window ColorAuto;
        Window ChannelNameAuto;
        Window ChannelSubvioceAuto;
        /// <summary>
        /// Every action in this control goes through this window's MainViewModel; the two
        /// constructors differ only in where the window comes from.
        /// </summary>
        MainWindow ChList_main_Window;                                                                  // 主界面对象
        int FreqtexboxLostKeyboardFocus_flag;
        int NamePreSelectItemNum;
        int IDPreSelectItemNum;

        #region 一、构造
        public UserControl_ChannelInfoList()
        {
            // Taken from MainWindow.Instance, so the main window and its view models must already
            // exist when this parameterless form is created.
            ChList_main_Window = MainWindow.Instance;
            InitializeComponent();
            // Bindings inside the control resolve against the channel collection itself, not
            // against a view model.
            DataContext = MainWindow.Instance.MainViewModel.ChannelViewModel.Channel_List;
        }
        #endregion

        #region 二、构造重载
        public UserControl_ChannelInfoList(MainWindow main_Window)
        {
            ChList_main_Window = main_Window;
            InitializeComponent();

            DataContext = main_Window.MainViewModel.ChannelViewModel.Channel_List;
        }
        #endregion

        /// <summary>
        /// 自动插入行号
        /// </summary>
        private void DataGridSoftware_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // GetIndex is 0-based, so the first row shows 1 and row index 9 shows 10.
            e.Row.Header = (e.Row.GetIndex() + 1).ToString();
        }
        #region 三、添加频率自动加1
        /// <summary>
        /// 通道名称自动加1
        /// </summary>
        private void Setting_ChannelNameAuto(object sender, RoutedEventArgs e)
        {
            ChannelNameAuto = new CH_NameAuto(ChList_main_Window);
            ShowChannelAutoSet(ChannelNameAuto);
        }

        /// <summary>
        /// 码字自动加1
        /// </summary>
        private void Setting_ColorCodeAuto(object sender, RoutedEventArgs e)
        {
            ColorAuto = new CH_ColorAuto(ChList_main_Window);
            ShowChannelAutoSet(ColorAuto);
        }

        /// <summary>
        /// 频率自动加1
        /// </summary>
        private void Setting_FrequencyAuto(object sender, RoutedEventArgs e)
        {
            FrequencyAuto = new Ch_FrequencyAuto(ChList_main_Window);
            ShowChannelAutoSet(FrequencyAuto);
        }

        /// <summary>
        /// 打开自动设置窗口，作用于选中的行（没有选中时为全部行）
        /// </summary>
        private void ShowChannelAutoSet(Window autoSetWindow)
        {
            // Maps each selected item to its 1-based position in the grid; for example, selecting
            // the 3rd and 6th rows gives [3, 6].
            List<int> rows = ChListDisplay_dataGrid.SelectedItems.Cast<object>().Select(item => ChListDisplay_dataGrid.Items.IndexOf(item) + 1).ToList();
            // The dialog gets the smallest and largest position, so [3, 6] passes rows 3 to 6,
            // unselected rows in between included; with nothing selected the range is 1 to
            // Items.Count.
            ChList_main_Window.ShowChannelAutoSet(autoSetWindow, null, rows.DefaultIfEmpty(1).Min(), rows.DefaultIfEmpty(ChListDisplay_dataGrid.Items.Count).Max());
        }
        #endregion

        #region 四、通道菜单
        /// <summary>
        /// 通道详情菜单
        /// </summary>
        private void ChannelDetailClick(object sender, RoutedEventArgs e)
        {
            Channel_ViewModel channels = ChList_main_Window.MainViewModel.ChannelViewModel;
            // With no selected row there is no channel to open, so nothing changes.
            if (ChListDisplay_dataGrid.SelectedIndex < 0)
                return;
            // Index and item are stored on the view model before the detail page is requested
            // through JudgeShowPage.
            channels.CurrentChannel_Index = ChListDisplay_dataGrid.SelectedIndex;
            channels.CurrentChannel = (RadioChannel_Model)ChListDisplay_dataGrid.SelectedItem;
            ChList_main_Window.JudgeShowPage(new C_ListView { header = DefaultTreeView_ENUM.e_ChannelChildrenListTree.Mixed_CH.ToString(), TypeName = TextManage.FindValue("TreeView_Mixed_CH") });
        }
        /// <summary>
        /// 通道删除菜单
        /// </summary>
        private void CHDeletClick(object sender, RoutedEventArgs e) //通道菜单删除某一行
        {
            // Reuses the toolbar delete, so the menu removes every row in the grid selection.
            Button_ChListDelete_Click(sender, e);
        }
        #endregion

        #region 五、获取子元素方法
        //获取指定类型的子元素 
        private static List<T> GetVisualChildCollection<T>(object parent) where T : Visual
        {
            List<T> visualCollection = new List<T>();

            // Fills one shared list through the recursive overload below.
            GetVisualChildCollection(parent as DependencyObject, visualCollection);

            return visualCollection;
        }

        private static void GetVisualChildCollection<T>(
       DependencyObject parent, List<T> visualCollection) where T : Visual
        {
            // Depth-first walk: a child of type T is collected and its own children are not
            // searched, while any other child is searched in turn; a Border holding a TextBox
            // yields that TextBox when T is TextBox.
            int count = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                if (child is T)
                {
                    visualCollection.Add(child as T);
                }
                else if (child != null)
                {
                    GetVisualChildCollection(child, visualCollection);
                }
            }
        }
        #endregion

        #region 六、频率输入框失去焦点事件
        /// <summary>
        /// Tx频率点输入框失去焦点。
        /// </summary>
        private void Tx_FreqPointTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            TextBox textbox = (TextBox)sender;

            //检查数值的合法性
            // The text is replaced with whatever FrqStringCheck returns, so normalising or
            // rejecting the typed frequency is left entirely to that check.
            textbox.Text = StringCheck.FrqStringCheck(textbox.Text);
        }

        /// <summary>
        /// Rx频率点输入框失去焦点。
        /// </summary>
        private void Rx_FreqPointTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Same check as the Tx box, so both frequencies end up in the form FrqStringCheck
            // returns.
            TextBox textbox = (TextBox)sender;

            //检查数值的合法性
            textbox.Text = StringCheck.FrqStringCheck(textbox.Text);
        }

        /// <summary>
        /// 预览输入，限制只能输入的内容
        /// </summary>
        private void PreviewTextInputLimit(object sender, TextCompositionEventArgs e)
        {
            // Whether the typed text is accepted is decided by StringCheck.TextInput, which
            // receives the event itself.
            StringCheck.TextInput(sender, e);
        }
        #endregion

        /// <summary>
        /// 通过双击修改栅格信息
        /// </summary>
        private void dataGrid_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Opens the same detail page as the context menu and does nothing when no row is
            // selected.
            ChannelDetailClick(sender, e);
        }

        private void ComboBox_ChannelMode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void ComboBox_AnalogChannel_TxCTCSS_CDCSS_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void ComboBox_AnalogChannel_RxCTCSS_CDCSS_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void TextBox_ChannelName_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Without a current grid item there is no row being edited, so the typed name is left
            // as it is.
            if (this.ChListDisplay_dataGrid.CurrentItem == null)
                return;
            // The handler is on each name cell's TextBox, so the sender is the box that lost focus.
            TextBox textbox = (TextBox)sender;
            // Only a name that is exactly one half-width space or exactly one full-width space is
            // cleared; longer or mixed whitespace passes unchanged.
            if ((textbox.Text == " ") || (textbox.Text == "　"))
            {
                this.ChList_main_Window.ProgramLogOutput_textBlock.Text = TextManage.FindValue("local_Channel_List_Field2_Log_HalfPoint");
                // Emptying the box leaves the name blank instead of holding a lone space.
                textbox.Text = "";
                return;
            }
        }
        #region 按钮事件

        /// <summary>
        ///  通道行增行
        /// </summary>
        private void Button_ChListADD_Click(object sender, RoutedEventArgs e)
        {
            ChList_main_Window.MainViewModel.ChannelViewModel.AddDefaultNameChannel(1, ChList_main_Window.MainViewModel);
        }

        /// <summary>
        /// 通道行删除
        /// </summary>
        private void Button_ChListDelete_Click(object sender, RoutedEventArgs e)
        {
            // The selection is copied with ToList first, because each delete can change
            // SelectedItems, and enumerating it while it changes would throw.
            foreach (RadioChannel_Model channel in ChListDisplay_dataGrid.SelectedItems.Cast<RadioChannel_Model>().ToList())
            {
                ChList_main_Window.MainViewModel.ChannelViewModel.DeleteChannel(channel);
            }
        }
        #endregion

        /// <summary>
        /// Maps a bandwidth index to export text: 0 gives "25" and 1 gives "12.5". Any other value
        /// gives an empty field, which GetBandWidthIndex reads back as 0.
        /// </summary>
        private string GetBandWidthStr(int index)
        {
            switch (index)
            {
                case 0:
                    return "25";
                case 1:
                    return "12.5";
                default:
                    break;
            }
            return "";
        }

        /// <summary>
        /// Types 2 and 3 both export as "CDCSS", and unknown values export as "OFF".
        /// </summary>
        private string GetSubvoiceTypeStr(int index)
        {
            switch (index)
            {
                case 0:
                    return "OFF";
                case 1:
                    return "CTCSS";
                case 2:
                case 3:
                    return "CDCSS";
                default:
                    return "OFF";
            }
        }

        /// <summary>
        /// Maps a power index to export text: 0 is low (低) and 1 is high (高). Anything else gives
        /// an empty field, which GetTxPowerIndex reads back as 0.
        /// </summary>
        private string GetTxPowerStr(int index)
        {
            switch (index)
            {
                case 0:
                    return "低";
                case 1:
                    return "高";
                default: break;
            }
            return "";
        }

        /// <summary>
        /// Mode text comes from TextManage, so the exported word follows the active language, and
        /// an import matches it only under that same language.
        /// </summary>
        private string GetChModeStr(int index)
        {
            switch (index)
            {
                case 0:
                    return TextManage.FindValue("local_Channel_List_Field2_ChannelMode_Analog");
                case 1:
                    return TextManage.FindValue("local_Channel_List_Field2_ChannelMode_Digital");
                default:
                    break;
            }
            return "";
        }

        private int GetChModeIndex(string str)
        {
            // Compared with the localized text GetChModeStr writes; anything else reads as 0 (analog).
            return str == GetChModeStr(1) ? 1 : 0;
        }

        /// <summary>
        /// Inverse of GetBandWidthStr; any unrecognised text, an empty field included, becomes 0
        /// ("25").
        /// </summary>
        private int GetBandWidthIndex(string str)
        {
            switch (str)
            {
                case "25":
                    return 0;
                case "12.5":
                    return 1;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// On import only whether this returns 0 matters: GetSubvoiceCodeIndex tests the type for 0
        /// alone, and the stored type is then taken from the code list position.
        /// </summary>
        private int GetSubvoiceTypeIndex(string str)
        {
            switch (str)
            {
                case "OFF":
                    return 0;
                case "CTCSS":
                    return 1;
                case "CDCSS":
                    return 2;
                default:
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Inverse of GetTxPowerStr; unknown text falls back to 0 (low).
        /// </summary>
        private int GetTxPowerIndex(string str)
        {
            switch (str)
            {
                case "低":
                    return 0;
                case "高":
                    return 1;
                default:
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Position of the code text in Transform's code list; 0 (none) for type OFF or an unknown text.
        /// </summary>
        private int GetSubvoiceCodeIndex(int type,string str)
        {
            // FindIndex gives -1 when no entry shows this text, and Math.Max lifts that to 0.
            return type == 0 ? 0 : Math.Max(0, Transform.CTCSS_CDCSS_CodeList.FindIndex(c => c.DisplayInfo == str));
        }

        #region 导入导出功能
        /// <summary>
        /// 导出
        /// </summary>
        private void ChList_Export_Click(object sender, RoutedEventArgs e)
        {
            //先确保选择框都失去焦点
            this.ChListDisplay_dataGrid.Focus();

            //取消遗留的编辑状态
            ChListDisplay_dataGrid.CommitEdit();

            //选择保存的路径
            SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                Filter = ChListFileFilter,
                FileName = "信道导出文件" + DateTime.Now.ToString(@"yyyyMMdd") + ".CsvChannel",
                AddExtension = true
            };
            // Cancelling the dialog skips both the write and the completion message.
            if (saveFileDialog.ShowDialog() == true)
            {
                //导出为CSV文件格式：首行为信道数，其后每行一个信道
                using (StreamWriter writer = new StreamWriter(saveFileDialog.FileName, false, Encoding.GetEncoding("GB2312")))
                {
                    // The header line holds the label, the channel count and a trailing comma (for
                    // 16 channels the count field is 16); import skips this line.
                    writer.WriteLine("最大信道数," + ChList_main_Window.MainViewModel.RadioChannelList.Count + ",");
                    foreach (RadioChannel_Model item in ChList_main_Window.MainViewModel.RadioChannelList)
                    {
                        // Ten fields per channel in a fixed order: name, mode, Rx frequency, Tx
                        // frequency, bandwidth, Rx tone type, Rx code, Tx tone type, Tx code,
                        // power. Import reads them back at positions 0 to 9.
                        writer.WriteLine(string.Join(",", item.ChannelName, GetChModeStr(item.ChannelType), item.Rx_FreqPoint, item.Tx_FreqPoint,
                            GetBandWidthStr(item.BandWidth), GetSubvoiceTypeStr(item.RxCTCSS_CDCSS_Type), GetSubvoiceCodeStr(item.RxCTCSS_CDCSS_Type, item.RxCTCSS_CDCSS_Dec),
                            GetSubvoiceTypeStr(item.TxCTCSS_CDCSS_Type), GetSubvoiceCodeStr(item.TxCTCSS_CDCSS_Type, item.TxCTCSS_CDCSS_Enc), GetTxPowerStr(item.Tx_Power)));
                    }
                }

                //完成告知用户
                System.Windows.MessageBox.Show(TextManage.FindValue("ChList_ExportDone"));
            }
        }

        private const string ChListFileFilter = "信道列表Csv文件 (*.CsvChannel)|*.CsvChannel";

        private string GetSubvoiceCodeStr(int type, int code)
        {
            // The type and code pair is turned into a position in Transform's code list, and that
            // entry's display text is written.
            return Transform.CTCSS_CDCSS_CodeList[Transform.CodeListIndex(type, code)].DisplayInfo;
        }

        /// <summary>
        /// 导入
        /// </summary>
        private void ChList_Import_Click(object sender, RoutedEventArgs e)
        {
            //先确保选择框都失去焦点
            this.ChListDisplay_dataGrid.Focus();

            //取消遗留的编辑状态
            ChListDisplay_dataGrid.CommitEdit();

            //选择导入的文件
            OpenFileDialog dialog = new OpenFileDialog
            {
                FilterIndex = 1,
                Filter = ChListFileFilter
            };
            // Because of the existence check, a dialog result that points at a missing file
            // changes nothing.
            if (dialog.ShowDialog() == true && File.Exists(dialog.FileName))
            {
                //以文件中的信道替换信道列表，再重建名称Hashtable
                Channel_ViewModel channels = ChList_main_Window.MainViewModel.ChannelViewModel;
                // The list is emptied before any line is parsed, so the file's channels replace
                // the current ones rather than being added to them.
                channels.Channel_List.Clear();
                // Read with the same GB2312 encoding the export writes; Skip(1) drops the count
                // header, and the count it states is not used.
                foreach (string line in File.ReadAllLines(dialog.FileName, Encoding.GetEncoding("GB2312")).Skip(1))
                {
                    // Each line must yield at least ten fields, and the field numbers below follow
                    // the export order.
                    string[] fields = line.Split(',');
                    // Tone type text and code text become one code list position, which
                    // CodeListType and CodeListCode split back into the stored type and code.
                    int rxIndex = GetSubvoiceCodeIndex(GetSubvoiceTypeIndex(fields[5]), fields[6]);
                    int txIndex = GetSubvoiceCodeIndex(GetSubvoiceTypeIndex(fields[7]), fields[8]);
                    // indexid is taken from the count before the add, so channels are numbered 1,
                    // 2, 3 in file order.
                    channels.Channel_List.Add(new RadioChannel_Model()
                    {
                        indexid = channels.Channel_List.Count + 1,
                        ChannelName = fields[0],
                        ChannelType = GetChModeIndex(fields[1]),
                        Rx_FreqPoint = fields[2],
                        Tx_FreqPoint = fields[3],
                        BandWidth = GetBandWidthIndex(fields[4]),
                        RxCTCSS_CDCSS_Type = Transform.CodeListType(rxIndex),
                        RxCTCSS_CDCSS_Dec = Transform.CodeListCode(rxIndex),
                        TxCTCSS_CDCSS_Type = Transform.CodeListType(txIndex),
                        TxCTCSS_CDCSS_Enc = Transform.CodeListCode(txIndex),
                        Tx_Power = GetTxPowerIndex(fields[9]),
                    });
                }
                // Called once after every channel has been added, so it sees the complete imported
                // list.
                Channel_ViewModel.ChannelListHashtableUpdate(channels);
            }
        }
        #endregion

        /// <summary>
        /// 自动编号
        /// </summary>
        private void Setting_ChannelSubvioceAuto(object sender, RoutedEventArgs e)
        {
            ChannelSubvioceAuto = new ChannelSubvioceAuto_Window(ChList_main_Window);
            ShowChannelAutoSet(ChannelSubvioceAuto);
        }
    }

    #region 在简易通道配置中，绑定字段与是否可见之间的关系
    /// <summary>
    /// Multi-binding converter: value[0] is a channel mode and value[1] a set of bit flags, of
    /// which bits 10, 11 and 12 decide visibility.
    /// </summary>
    public class IsVisibleConverter : IMultiValueConverter
    {
        public object Convert(object[] value, Type typeTarge, object param, System.Globalization.CultureInfo culture)
        {
            // System.Convert is written in full because this class's own Convert method hides the
            // short name.
            int mode = System.Convert.ToInt32(value[0]);
            int visibilityStyle = System.Convert.ToInt32(value[1]);

            // Bit 11 shows the cell for mode 0; with visibilityStyle 2048 (only bit 11) and mode 0
            // the result is Visible.
            if ((mode == 0) && (((visibilityStyle >> 11) & 1) == 1))
            {
                return Visibility.Visible;
            }
            else if ((mode == 1) && (((visibilityStyle >> 12) & 1) == 1))
            {
                // Bit 12 does the same for mode 1; mode 1 with only bit 11 set falls through to
                // the next test and ends Hidden.
                return Visibility.Visible;
            }
            else if((((visibilityStyle >> 10) & 1) == 1))
            {
                // Bit 10 shows the cell whatever the mode, so visibilityStyle 1024 gives Visible
                // for mode 0 or 1.
                return Visibility.Visible;
            }
            // Hidden keeps the cell's layout space, unlike Collapsed.
            return Visibility.Hidden;
        }

        public object[] ConvertBack(object value, Type[] typeTarge, object param, System.Globalization.CultureInfo culture)
        {
            // Any value converts back to a single-element array holding Hidden.
            return new object[]
            {
                Visibility.Hidden
            };
        }
    }
    #endregion
}
