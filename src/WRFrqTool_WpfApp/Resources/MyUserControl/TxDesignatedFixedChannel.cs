/*
 * WPF value converter that negates a bool in both directions, so one bound flag can drive a
 * property with the opposite meaning.
 */
using System;
using System.Windows.Data;
using WRFrqTool_WpfApp.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace WRFrqTool_WpfApp.Resources.MyUserControl
{
    /// <summary>
    /// 信道是否可发射：仅接收（IsRxOnly）的信道不可设发射频点
    /// </summary>
    public class TxDesignatedFixedChannel: IValueConverter//继承自IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must be a bool, or the cast throws; ConvertBack applies the same negation,
            // so a two-way binding round-trips.
            return !(bool)value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return !(bool)value;
        }
    }
}
