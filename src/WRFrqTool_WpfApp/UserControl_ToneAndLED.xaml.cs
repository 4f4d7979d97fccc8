using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using WRFrqTool_WpfApp.DataService;
using System.Windows.Threading;
using WRFrqTool_WpfApp.Models;

using WRFrqTool_WpfApp.Resources.Windows;
using WRFrqTool_WpfApp.Resources.Windows.CHAutoConfig;

namespace WRFrqTool_WpfApp
{
    /// <summary>
    /// UserControl_ToneAndLED.xaml 的交互逻辑
    /// </summary>
    public partial class UserControl_ToneAndLED : UserControl
    {
        #region 初始化相关性
        /// <summary>
        /// Only this constructor calls InitializeComponent, so the named controls exist only on an
        /// instance built this way.
        /// </summary>
        public UserControl_ToneAndLED()
        {
            InitializeComponent();
        }

        public UserControl_ToneAndLED(MainWindow main_Window)
        {
        }
        #endregion
    }

    public class TONE_VoiceAnnouncementsIsEnable : IValueConverter
    {
        /// <summary>
        /// Returns null for every input in both directions.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
