using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WRFrqTool_WpfApp.Resources.MyUserControl.MyTextBoxControl;
using WRFrqTool_WpfApp.Models.RadioInfo;


namespace WRFrqTool_WpfApp.Resources.MyUserControl
{
  /// <summary>
  /// UserControl_ScanList.xaml 的交互逻辑
  /// </summary>
  public partial class UserControl_ScanList : UserControl
  {
    /// <summary>
    /// 绑定左右listbox集合
    /// </summary>
    private ICollectionView MyScanListChannel_Listview;
    /// <summary>
    /// Feeds the filter predicate on MyScanListChannel_Listview, which chooses which channels each
    /// list box shows.
    /// </summary>
    private ScanListChannelFilter filter;
    /// <summary>
    /// Used by TextBox_ScanListName_LostKeyboardFocus, the only handler wired to the scan list name
    /// box.
    /// </summary>
    private int LostKeyboardFocus_flag = 0;
    public UserControl_ScanList()
    {
    }
    public UserControl_ScanList(MainWindow main_Window)
    {
    }
    /// <summary>
    /// Runs on Binding.SourceUpdated from the right list box, which holds the channels of the
    /// current scan list.
    /// </summary>
    private void RightListBox_CurrentScanListChannelList_SourceUpdated(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// 将左侧消息导入右侧
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Button_ADD_Click(object sender, RoutedEventArgs e)
    {
    }
    /// <summary>
    /// 将左右侧删除
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Button_Remove_Click(object sender, RoutedEventArgs e)
    {
    }
    /// <summary>
    /// 添加扫描列表
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Button_ScanListADD_Click(object sender, RoutedEventArgs e)
    {
    }
    /// <summary>
    /// 删除扫描列表
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Button_ScanListDelete_Click(object sender, RoutedEventArgs e)
    {
    }
    /// <summary>
    /// 首个扫描列表
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Button_Jumphome_Click(object sender, RoutedEventArgs e)
    {
    }
    /// <summary>
    /// 上个扫描列表
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Button_PageUp_Click(object sender, RoutedEventArgs e)
    {
    }
    /// <summary>
    /// 下个扫描列表
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Button_Pageown_Click(object sender, RoutedEventArgs e)
    {
    }
    /// <summary>
    /// 尾个扫描列表
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Button_Jumpback_Click(object sender, RoutedEventArgs e)
    {
    }

    /// <summary>
    /// Fired when focus leaves the scan list name, a GB2312TextBox.
    /// </summary>
    private void TextBox_ScanListName_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
    {
    }
  }
}
