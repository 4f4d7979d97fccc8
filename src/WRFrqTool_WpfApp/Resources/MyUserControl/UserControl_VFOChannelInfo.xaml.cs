using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows;
using WRFrqTool_WpfApp.Resources.MyUserControl.MyTextBoxControl;
using WRFrqTool_WpfApp.Models.RadioInfo;
using WRFrqTool_WpfApp.Models;
using System.Windows.Input;


namespace WRFrqTool_WpfApp.Resources.MyUserControl
{
  public partial class UserControl_VFOChannelInfo : UserControl
  {
    /// <summary>
    /// Used by Tx_FreqPointTextBox_LostKeyboardFocus and Rx_FreqPointTextBox_LostKeyboardFocus,
    /// which the XAML wires to the receive and transmit frequency boxes; those boxes accept 136 to
    /// 5999.99 MHz.
    /// </summary>
    private int FreqtexboxLostKeyboardFocus_flag = 0;
    /// <summary>
    /// Used by TextBox_ChannelName_LostKeyboardFocus; the name box is a GB2312TextBox capped at 12
    /// bytes.
    /// </summary>
    private int ChannemNameLostKeyboardFocus_flag = 0;
    private ObservableCollection<ComoboxItem> ColorCodeComboxItem_List { get; set; }
    /// <summary>
    /// Public so the transmit admit combo can bind to it; it is rebuilt per channel type because
    /// the number of choices changes with the type.
    /// </summary>
    public ObservableCollection<ComoboxItem> Tx_AdmitCriteria_List { get; set; }/*用于处理chtype发生变化时，该列表的绑定导致di折射数目发生变化；需要再刷新TXC就产生异常；所以需要进行处理*/
    public UserControl_VFOChannelInfo()
    {
    }
    /// <summary>
    /// 创建发射准入下拉菜单
    /// </summary>
    /// <param name="chtype"></param>
    /// <returns></returns>
    private ObservableCollection<ComoboxItem> CreateAdmitCriteria_ComoboxItemList(int chtype)
    {
      // Takes the channel type from ComboBox_ChannelMode's Tag, where 0 is digital and 1 is
      // analog.
      return null;
    }

    /// <summary>
    /// Wired in XAML to ComboBox_ChannelMode, whose item Tags are 0 for digital and 1 for analog.
    /// </summary>
    public UserControl_VFOChannelInfo(MainWindow main_Window)
    {
    }
    /// <summary>
    /// 锁定当前模拟信道接收亚音
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ComboBox_AnalogChannel_TxCTCSS_CDCSS_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
    }
    /// <summary>
    /// 锁定当前模拟信道发射亚音
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ComboBox_AnalogChannel_RxCTCSS_CDCSS_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
    }
    /// <summary>
    /// 检查RxFreq 输入是否在范围内
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Rx_FreqPointTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
    {
    }

    /// <summary>
    /// Handlers for Button_Jumphome, Button_PageUp, Button_Pageown and Button_Jumpback follow; the
    /// XAML gives those buttons Tags 0 to 3 in that order.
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
    }
    /// <summary>
    /// 改变ChannelMode选项
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ComboBox_ChannelMode_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
    }
    /// <summary>
    /// 查找第一个VFO信道信息
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Button_Jumphome_Click(object sender, RoutedEventArgs e)
    {
    }
    /// <summary>
    /// 查找上一个VFO信道信息
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Button_PageUp_Click(object sender, RoutedEventArgs e)
    {
    }
    /// <summary>
    /// 查找下一个VFO信道信息
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Button_Pageown_Click(object sender, RoutedEventArgs e)
    {
    }
    /// <summary>
    /// 查找最后一个VFO信道信息
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Button_Jumpback_Click(object sender, RoutedEventArgs e)
    {
    }

    /// <summary>
    /// Add and Delete sit side by side in XAML row 42; the VFO index and channel total are shown in
    /// rows 36 and 37.
    /// </summary>
    private void Button_ChannelListADD_Click(object sender, RoutedEventArgs e)
    {
    }

    private void Button_ChannelListDelete_Click(object sender, RoutedEventArgs e)
    {
    }

    private void TextBox_ChannelName_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
    {
    }
  }
}
