using System;
using System.Globalization;
using WRFrqTool_WpfApp.Models.RadioInfo; /*func-建立换算关系的值*/
using WRFrqTool_WpfApp.Models;
using System.Windows.Data;

namespace WRFrqTool_WpfApp
{
  /// <summary>
  /// 根据绑定依赖项显示标题样式
  /// </summary>
  public class PresetCHIsEnFixedChannel : IValueConverter
  {
    /// <summary>
    /// Returns null for every input, so a binding that uses this converter receives no value.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      return null;
    }

    /// <summary>
    /// Also returns null, so binding back to the source passes no value.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      return null;
    }
  }

}
