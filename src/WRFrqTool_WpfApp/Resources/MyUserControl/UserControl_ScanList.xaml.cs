/*
 * Lets the user page through the main view model's scan lists, add and delete lists, move channels
 * into or out of the current list, and rename it. ShowScanList is the central step: it clamps the
 * requested index, writes the current index, count and list into the shared ScanList_ViewModel,
 * rebinds the DataContext, and rebuilds the left box's filter and labels. Every paging, add and
 * delete handler ends by calling it, and the other handlers read ScanListInfo.CurrentScanList.
 * After a list is added, deleted or renamed, the ScanListHashtable of names and the default-name
 * flags are updated so later name checks see the change.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using WRFrqTool_WpfApp.Resources.MyUserControl.MyTextBoxControl;
using WRFrqTool_WpfApp.Models.RadioInfo;
using WRFrqTool_WpfApp.ViewModels;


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
    /// Rebuilt by every ShowScanList call. It holds its own List copy of the current list's
    /// channels, filled by AddRange when it is built.
    /// </summary>
    private ScanListChannelFilter filter;
    /// <summary>
    /// Not read by TextBox_ScanListName_LostKeyboardFocus, the only handler wired to the scan list
    /// name box, nor anywhere else.
    /// </summary>
    private int LostKeyboardFocus_flag = 0;
    /// <summary>
    /// 扫描列表VM：主窗体VM持有的那一个
    /// </summary>
    private ScanList_ViewModel ScanListInfo;
    /// <summary>
    /// Passes MainWindow.MainMainWindow on, so that window must exist before this control is
    /// created or the main constructor fails on its MainViewModel.
    /// </summary>
    public UserControl_ScanList() : this(MainWindow.MainMainWindow)
    {
    }
    public UserControl_ScanList(MainWindow main_Window)
    {
      InitializeComponent();
      ScanListInfo = main_Window.MainViewModel.ScanListViewModel;
      // Run before the first ShowScanList, as the delete and rename handlers run it after their
      // changes; the add and rename name checks read ScanListHashtable.
      ScanList_ViewModel.ScanListHashtableUpdate(ScanListInfo);
      // A view of its own, so the zone page's filter on the channel list's default view stays apart.
      MyScanListChannel_Listview = new ListCollectionView(main_Window.MainViewModel.RadioChannelList);
      // The box is given the view, not the collection, so the filter set in ShowScanList decides
      // which channels it shows.
      LeftListBox_ScanListAvailableChannelList.ItemsSource = MyScanListChannel_Listview;
      ShowScanList(0);
    }

    /// <summary>
    /// 显示第 index 个扫描列表 (没有扫描列表时清空)
    /// </summary>
    private void ShowScanList(int index)
    {
      int count = ScanListInfo.ScanList_List.Count;
      // Clamps the index: with 3 lists, 5 becomes 2 and -1 becomes 0; with none, Min gives -1 and
      // Max gives 0, and scanList stays null.
      index = Math.Max(0, Math.Min(index, count - 1));
      RadioScanList_Model scanList = count > 0 ? ScanListInfo.ScanList_List[index] : null;
      // Gives the list an empty channel collection so the add and remove handlers never reach a
      // null Channel_List.
      if (scanList != null && scanList.Channel_List == null)
      {
        scanList.Channel_List = new ObservableCollection<RadioChannel_Model>();
      }
      ScanListInfo.CurrentScanList_Index = index;
      ScanListInfo.CurrentScanList_Count = count;
      ScanListInfo.CurrentScanList = scanList;
      DataContext = scanList;

      // 左侧：全部信道
      filter = new ScanListChannelFilter(scanList == null ? new ObservableCollection<RadioChannel_Model>() : scanList.Channel_List) { Type = 1 };
      // Type 1 makes FilterItem return true for every item, so the left box lists all channels;
      // setting Filter reapplies the view.
      MyScanListChannel_Listview.Filter = filter.FilterItem;

      TextBox_ScanListName.Text = scanList == null ? "" : scanList.ScanListName;
      // Shown one-based: index 0 reads as 1, and 0 means there are no lists.
      TextBlock_CurrentScanListIndex.Text = TextManage.FindValue("ScanList_CurrentIndex") + (scanList == null ? 0 : index + 1);
      TextBlock_ScanListNumber.Text = TextManage.FindValue("ScanList_Number") + count;
    }

    private void RightListBox_CurrentScanListChannelList_SourceUpdated(object sender, EventArgs e)
    {
      // Reapplies the filter to the left box when the right box reports a source update.
      MyScanListChannel_Listview.Refresh();
    }
    /// <summary>
    /// 将左侧消息导入右侧
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Button_ADD_Click(object sender, RoutedEventArgs e)
    {
      if (ScanListInfo.CurrentScanList == null)
        return;
      foreach (RadioChannel_Model channel in LeftListBox_ScanListAvailableChannelList.SelectedItems)
      {
        // Skips channels already in the list, so each channel appears in a list at most once.
        if (!ScanListInfo.CurrentScanList.Channel_List.Contains(channel))
        {
          ScanListInfo.CurrentScanList.Channel_List.Add(channel);
        }
      }
    }
    /// <summary>
    /// 将左右侧删除
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Button_Remove_Click(object sender, RoutedEventArgs e)
    {
      if (ScanListInfo.CurrentScanList == null)
        return;
      // ToList copies the selection first, so the loop does not enumerate SelectedItems while
      // removals may change it.
      foreach (RadioChannel_Model channel in RightListBox_CurrentScanListChannelList.SelectedItems.Cast<RadioChannel_Model>().ToList())
      {
        ScanListInfo.CurrentScanList.Channel_List.Remove(channel);
      }
    }
    /// <summary>
    /// 添加扫描列表
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Button_ScanListADD_Click(object sender, RoutedEventArgs e)
    {
      // 第一个未用的默认名称
      int number = 1;
      // Finds the lowest unused suffix: if DefaultName1 and DefaultName2 exist, number ends at 3.
      while (ScanListInfo.ScanListHashtable.ContainsKey(ScanList_ViewModel.ScanListDefaultName + number))
      {
        number++;
      }
      // indexid is one-based, while the hashtable below gets the zero-based position Count - 1.
      RadioScanList_Model scanList = new RadioScanList_Model
      {
        ScanListName = ScanList_ViewModel.ScanListDefaultName + number,
        Channel_List = new ObservableCollection<RadioChannel_Model>(),
        indexid = ScanListInfo.ScanList_List.Count + 1,
      };
      ScanListInfo.ScanList_List.Add(scanList);
      ScanList_ViewModel.ScanListHashtableADD(scanList, ScanListInfo.ScanList_List.Count - 1, ScanListInfo.ScanListHashtable);
      ScanList_ViewModel.ScanListDefaultNameFlagADD(scanList.ScanListName, ScanListInfo.ScanListHashtable);
      ShowScanList(ScanListInfo.ScanList_List.Count - 1);
    }
    /// <summary>
    /// 删除扫描列表
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Button_ScanListDelete_Click(object sender, RoutedEventArgs e)
    {
      RadioScanList_Model scanList = ScanListInfo.CurrentScanList;
      if (scanList == null)
        return;
      if (ScanList_ViewModel.JudgeIsScanListDefaultName(scanList.ScanListName) == 1)
      {
        ScanList_ViewModel.ScanListDefaultNameFlagDelete(scanList.ScanListName, ScanListInfo.ScanListHashtable);
      }
      ScanListInfo.ScanList_List.Remove(scanList);
      ScanList_ViewModel.ScanListHashtableUpdate(ScanListInfo);
      // The old index is clamped again: deleting the last of 3 lists (index 2) shows index 1, and
      // deleting the only list leaves none shown.
      ShowScanList(ScanListInfo.CurrentScanList_Index);
    }
    /// <summary>
    /// 首个扫描列表
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Button_Jumphome_Click(object sender, RoutedEventArgs e)
    {
      ShowScanList(0);
    }
    /// <summary>
    /// 上个扫描列表
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Button_PageUp_Click(object sender, RoutedEventArgs e)
    {
      // Clamping in ShowScanList keeps paging before the first list or past the last one on that
      // list.
      ShowScanList(ScanListInfo.CurrentScanList_Index - 1);
    }
    /// <summary>
    /// 下个扫描列表
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Button_Pageown_Click(object sender, RoutedEventArgs e)
    {
      ShowScanList(ScanListInfo.CurrentScanList_Index + 1);
    }
    /// <summary>
    /// 尾个扫描列表
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Button_Jumpback_Click(object sender, RoutedEventArgs e)
    {
      ShowScanList(ScanListInfo.ScanList_List.Count - 1);
    }

    /// <summary>
    /// Fired when focus leaves the scan list name, a GB2312TextBox. A name that is empty or used by
    /// another list (ignoring case) is refused and the box shows the list's name again.
    /// </summary>
    private void TextBox_ScanListName_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
    {
      RadioScanList_Model scanList = ScanListInfo.CurrentScanList;
      string name = TextBox_ScanListName.Text.Trim();
      // Nothing changes when no list is shown or the trimmed text equals the current name exactly.
      if (scanList == null || name == scanList.ScanListName)
        return;
      // && binds before ||, so the text is refused if it is empty, or if it is in the table and
      // differs from the current name other than by case; a case-only change such as List1 to
      // list1 passes.
      if (name == "" || ScanListInfo.ScanListHashtable.ContainsKey(name) && !name.Equals(scanList.ScanListName, StringComparison.OrdinalIgnoreCase))
      {
        MessageBox.Show(TextManage.FindValue("ScanList_NameRefused"));
        TextBox_ScanListName.Text = scanList.ScanListName;
        return;
      }
      // The flag is cleared under the old name before the name is overwritten; the table is then
      // refreshed and the flag is set again if the new name is a default one.
      if (ScanList_ViewModel.JudgeIsScanListDefaultName(scanList.ScanListName) == 1)
      {
        ScanList_ViewModel.ScanListDefaultNameFlagDelete(scanList.ScanListName, ScanListInfo.ScanListHashtable);
      }
      scanList.ScanListName = name;
      ScanList_ViewModel.ScanListHashtableUpdate(ScanListInfo);
      if (ScanList_ViewModel.JudgeIsScanListDefaultName(name) == 1)
      {
        ScanList_ViewModel.ScanListDefaultNameFlagADD(name, ScanListInfo.ScanListHashtable);
      }
    }
  }
}
