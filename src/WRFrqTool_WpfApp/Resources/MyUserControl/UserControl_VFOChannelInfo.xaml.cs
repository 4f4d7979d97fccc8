using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using WRFrqTool_WpfApp.Resources.MyUserControl.MyTextBoxControl;
using WRFrqTool_WpfApp.Models.RadioInfo;
using WRFrqTool_WpfApp.Models;
using System.Windows.Input;
using WRFrqTool_WpfApp.ViewModels;


namespace WRFrqTool_WpfApp.Resources.MyUserControl
{
  public partial class UserControl_VFOChannelInfo : UserControl
  {
    /// <summary>
    /// Not read by Tx_FreqPointTextBox_LostKeyboardFocus or Rx_FreqPointTextBox_LostKeyboardFocus,
    /// which the XAML wires to the receive and transmit frequency boxes; those boxes accept 136 to
    /// 5999.99 MHz.
    /// </summary>
    private int FreqtexboxLostKeyboardFocus_flag = 0;
    /// <summary>
    /// Not read by TextBox_ChannelName_LostKeyboardFocus; the name box is a GB2312TextBox capped at 12
    /// bytes.
    /// </summary>
    private int ChannemNameLostKeyboardFocus_flag = 0;
    private ObservableCollection<ComoboxItem> ColorCodeComboxItem_List { get; set; }
    /// <summary>
    /// Public so the transmit admit combo can bind to it; it is rebuilt per channel type because
    /// the number of choices changes with the type.
    /// </summary>
    public ObservableCollection<ComoboxItem> Tx_AdmitCriteria_List { get; set; }/*用于处理chtype发生变化时，该列表的绑定导致di折射数目发生变化；需要再刷新TXC就产生异常；所以需要进行处理*/
    /// <summary>
    /// VFO页VM：主窗体VM持有的那一个；其 A、B 两段是 VFO_SectionList 的头两项
    /// </summary>
    private VFO_ViewModel VFOInfo;
    private MainWindow VFO_main_Window;
    public UserControl_VFOChannelInfo() : this(MainWindow.MainMainWindow)
    {
    }
    /// <summary>
    /// 创建发射准入下拉菜单
    /// </summary>
    /// <param name="chtype"></param>
    /// <returns></returns>
    private ObservableCollection<ComoboxItem> CreateAdmitCriteria_ComoboxItemList(int chtype)
    {
      // chtype is the channel type, 0 analog and 1 digital, as the Tags of ComboBox_ChannelMode's
      // items, whose index the callers pass.
      return new ObservableCollection<ComoboxItem>(VFO_main_Window.CreateAdmitCriteria_ComoboxItemList(chtype));
    }

    /// <summary>
    /// Edits the main view model's VFO sections, starting with section A (index 0).
    /// </summary>
    public UserControl_VFOChannelInfo(MainWindow main_Window)
    {
      InitializeComponent();
      VFO_main_Window = main_Window;
      VFOInfo = main_Window.MainViewModel.VFOViewModel;
      if (VFOInfo.VFO_SectionList == null)
      {
        if (VFOInfo.VFO_B_Section == null)
        {
          VFOInfo.VFO_B_Section = new Radio_VFO_DataModel();
        }
        VFOInfo.VFO_SectionList = new ObservableCollection<Radio_VFO_DataModel> { VFOInfo.VFO_A_Section, VFOInfo.VFO_B_Section };
      }
      // 色码 0-15
      ColorCodeComboxItem_List = new ObservableCollection<ComoboxItem>(Enumerable.Range(0, 16).Select(i => new ComoboxItem(i, i.ToString())));
      ComboBox_DigitalChannel_RxColorCode.ItemsSource = ComboBox_DigitalChannel_TxColorCode.ItemsSource = ComboBox_DigitalChannel_ColorCode.ItemsSource = ColorCodeComboxItem_List;
      ShowVFO(0);
    }

    /// <summary>
    /// 显示第 index 段 VFO (0 为 A 段)
    /// </summary>
    private void ShowVFO(int index)
    {
      int count = VFOInfo.VFO_SectionList.Count;
      index = System.Math.Max(0, System.Math.Min(index, count - 1));
      VFOInfo.VFO_Current_Section_Index = index;
      VFOInfo.VFO_Current_Section_Count = count;
      VFOInfo.VFO_Current_Section = count > 0 ? VFOInfo.VFO_SectionList[index] : null;
      DataContext = VFOInfo.VFO_Current_Section;
      if (VFOInfo.VFO_Current_Section != null)
      {
        // 亚音码表 (无、CTCSS、CDCSS)：表中位置即亚音类型与亚音码
        ComboBox_AnalogChannel_RxCTCSS_CDCSS.ItemsSource = ComboBox_AnalogChannel_TxCTCSS_CDCSS.ItemsSource = Transform.CTCSS_CDCSS_CodeList;
        ComboBox_AnalogChannel_RxCTCSS_CDCSS.SelectedIndex = Transform.CodeListIndex(VFOInfo.VFO_Current_Section.RxCTCSS_CDCSS_Type, VFOInfo.VFO_Current_Section.RxCTCSS_CDCSS_Dec);
        ComboBox_AnalogChannel_TxCTCSS_CDCSS.SelectedIndex = Transform.CodeListIndex(VFOInfo.VFO_Current_Section.TxCTCSS_CDCSS_Type, VFOInfo.VFO_Current_Section.TxCTCSS_CDCSS_Enc);
        // A new list clears the admit box's selection, which its binding writes back, so the
        // section's value is put back afterwards.
        int admit = VFOInfo.VFO_Current_Section.AdmitCriteria;
        Tx_AdmitCriteria_List = CreateAdmitCriteria_ComoboxItemList(VFOInfo.VFO_Current_Section.ChannelType);
        ComboBox_AdmitCriteria.ItemsSource = Tx_AdmitCriteria_List;
        ComboBox_AdmitCriteria.SelectedIndex = admit;
      }
      TextBlock_VFO_Current_SectionListIndex.Text = TextManage.FindValue("VFO_CurrentIndex") + (index + 1);
      TextBlock_ChannelListNumber.Text = TextManage.FindValue("VFO_Number") + count;
    }
    /// <summary>
    /// 锁定当前模拟信道接收亚音
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ComboBox_AnalogChannel_TxCTCSS_CDCSS_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      int index = ComboBox_AnalogChannel_TxCTCSS_CDCSS.SelectedIndex;
      if (VFOInfo.VFO_Current_Section != null && index >= 0)
      {
        VFOInfo.VFO_Current_Section.TxCTCSS_CDCSS_Type = Transform.CodeListType(index);
        VFOInfo.VFO_Current_Section.TxCTCSS_CDCSS_Enc = Transform.CodeListCode(index);
      }
    }
    /// <summary>
    /// 锁定当前模拟信道发射亚音
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ComboBox_AnalogChannel_RxCTCSS_CDCSS_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      int index = ComboBox_AnalogChannel_RxCTCSS_CDCSS.SelectedIndex;
      if (VFOInfo.VFO_Current_Section != null && index >= 0)
      {
        VFOInfo.VFO_Current_Section.RxCTCSS_CDCSS_Type = Transform.CodeListType(index);
        VFOInfo.VFO_Current_Section.RxCTCSS_CDCSS_Dec = Transform.CodeListCode(index);
      }
    }
    /// <summary>
    /// 检查RxFreq 输入是否在范围内
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Rx_FreqPointTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
    {
      TextBox_Rx_FreqPoint.NumbericTextBoxLostFocus(sender, e);
      if (VFOInfo.VFO_Current_Section != null)
        VFOInfo.VFO_Current_Section.Rx_FreqPoint = TextBox_Rx_FreqPoint.Text;
    }

    /// <summary>
    /// Empty, and wired to no box in the XAML. Handlers for Button_Jumphome, Button_PageUp,
    /// Button_Pageown and Button_Jumpback follow; the XAML gives those buttons Tags 0 to 3 in that order.
    /// </summary>
    private void PreviewTextInputLimit(object sender, TextCompositionEventArgs e)
    {
    }
    /// <summary>
    /// 检查TxFreq 输入是否在范围内
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Tx_FreqPointTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
    {
      TextBox_Tx_FreqPoint.NumbericTextBoxLostFocus(sender, e);
      if (VFOInfo.VFO_Current_Section != null)
        VFOInfo.VFO_Current_Section.Tx_FreqPoint = TextBox_Tx_FreqPoint.Text;
    }
    /// <summary>
    /// 改变ChannelMode选项
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ComboBox_ChannelMode_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      if (VFOInfo == null || VFOInfo.VFO_Current_Section == null || ComboBox_ChannelMode.SelectedIndex < 0)
        return;
      int admit = VFOInfo.VFO_Current_Section.AdmitCriteria;
      Tx_AdmitCriteria_List = CreateAdmitCriteria_ComoboxItemList(ComboBox_ChannelMode.SelectedIndex);
      ComboBox_AdmitCriteria.ItemsSource = Tx_AdmitCriteria_List;
      ComboBox_AdmitCriteria.SelectedIndex = admit;
    }
    /// <summary>
    /// 查找第一个VFO信道信息
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Button_Jumphome_Click(object sender, RoutedEventArgs e)
    {
      ShowVFO(0);
    }
    /// <summary>
    /// 查找上一个VFO信道信息
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Button_PageUp_Click(object sender, RoutedEventArgs e)
    {
      ShowVFO(VFOInfo.VFO_Current_Section_Index - 1);
    }
    /// <summary>
    /// 查找下一个VFO信道信息
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Button_Pageown_Click(object sender, RoutedEventArgs e)
    {
      ShowVFO(VFOInfo.VFO_Current_Section_Index + 1);
    }
    /// <summary>
    /// 查找最后一个VFO信道信息
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Button_Jumpback_Click(object sender, RoutedEventArgs e)
    {
      ShowVFO(VFOInfo.VFO_SectionList.Count - 1);
    }

    /// <summary>
    /// Add and Delete sit side by side in XAML row 42; the VFO index and channel total are shown in
    /// rows 36 and 37.
    /// </summary>
    private void Button_ChannelListADD_Click(object sender, RoutedEventArgs e)
    {
      VFOInfo.VFO_SectionList.Add(new Radio_VFO_DataModel());
      ShowVFO(VFOInfo.VFO_SectionList.Count - 1);
    }

    private void Button_ChannelListDelete_Click(object sender, RoutedEventArgs e)
    {
      VFOInfo.VFO_SectionList.Remove(VFOInfo.VFO_Current_Section);
      ShowVFO(VFOInfo.VFO_Current_Section_Index);
    }

    private void TextBox_ChannelName_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
    {
      // With every section deleted there is none to rename.
      if (VFOInfo.VFO_Current_Section != null)
        VFOInfo.VFO_Current_Section.ChannelName = TextBox_ChannelName.Text.Trim();
    }
  }
}
