using System;
using TorreTia.Resources.Pages;
using System.Globalization;
using TorreTia.Models.RadioInfo; /*func-建立换算关系的值*/
using TorreTia.Models;
using System.Windows.Data;

namespace TorreTia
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
