using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using WRFrqTool_WpfApp.Models.RadioInfo;
using WRFrqTool_WpfApp.Resources.MyUserControl.MyTextBoxControl; //ValidationType引用

namespace WRFrqTool_WpfApp.Resources.MyUserControl
{
  /// <summary>
  /// UserControl_ScanList.xaml 的交互逻辑
  /// </summary>
  public partial class UserControl_ScanList : UserControl
  {
  }
  /// <summary>
  /// Holds the channels of the current scan list and the mode that FilterItem checks.
  /// </summary>
  public class ScanListChannelFilter
  {
    public List<RadioChannel_Model> CurrentSacnListChannelListFiler = new List<RadioChannel_Model>();
    /// <summary>
    /// Selects whether a query covers one scan list or all channels.
    /// </summary>
    private uint _type;/*用来区分是对一个信道列表进行查询还是所有的信道查询：这个是标志当前模式下单个信道列表查询还是全部的信道查询*/
    public ScanListChannelFilter(ObservableCollection<RadioChannel_Model> list)
    {
      CurrentSacnListChannelListFiler.AddRange(list);
    }
    /// <summary>
    /// 过滤器:判断是否为扫描列表
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    public bool FilterItem(Object item)
    {
      // Type 0: the channels of the scan list; otherwise all channels.
      return _type != 0 || CurrentSacnListChannelListFiler.Contains(item as RadioChannel_Model);
    }
    /// <summary>
    /// 类型
    /// </summary>
    public uint Type
    {
      get
      {
        return _type;
      }
      set
      {
        _type = value;
      }
    }

  }
}
