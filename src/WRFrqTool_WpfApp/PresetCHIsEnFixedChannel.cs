using System;
using System.Globalization;
using WRFrqTool_WpfApp.Models.RadioInfo; /*func-建立换算关系的值*/
using WRFrqTool_WpfApp.Models;
using System.Windows.Data;

namespace WRFrqTool_WpfApp
{
  /// <summary>
  /// 根据绑定依赖项显示标题样式：信道模式（ChannelType 0 模拟，1 数字）显示为当前语言的模式名
  /// </summary>
  public class PresetCHIsEnFixedChannel : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      return TextManage.FindValue((int)value == 1 ? "local_Channel_List_Field2_ChannelMode_Digital" : "local_Channel_List_Field2_ChannelMode_Analog");
    }

    /// <summary>
    /// The title is shown only; nothing is written back.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      return Binding.DoNothing;
    }
  }

}
