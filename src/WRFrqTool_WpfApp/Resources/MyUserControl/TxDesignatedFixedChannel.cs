using System;
using System.Windows.Data;
using WRFrqTool_WpfApp.ViewModels;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Prism.Commands;

namespace WRFrqTool_WpfApp.Resources.MyUserControl
{
    /// <summary>
    /// Converts for a binding. Both directions return null, so a bound target receives null and a
    /// two-way source is set to null.
    /// </summary>
    public class TxDesignatedFixedChannel: IValueConverter//继承自IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        /// <summary>
        /// Returning null here pushes null back to the source on every edit of a two-way binding.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
