/*
 * Provides the tone and LED settings user control and a pass-through value converter. The
 * constructor that takes the main window binds the control's data to that window's
 * RadioSettings_OtherModel. The converter leaves values as they are.
 */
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
        /// With this constructor DataContext stays unset, so bindings resolve only through an
        /// inherited context.
        /// </summary>
        public UserControl_ToneAndLED()
        {
            InitializeComponent();
        }

        public UserControl_ToneAndLED(MainWindow main_Window)
        {
            InitializeComponent();
            // Bindings in the XAML resolve against this shared settings model, so edits go
            // straight into it.
            DataContext = main_Window.MainViewModel.RadioSettings_OtherModel;
        }
        #endregion
    }

    /// <summary>
    /// Bound values pass through with no type change, so the target property must accept the source
    /// type.
    /// </summary>
    public class TONE_VoiceAnnouncementsIsEnable : IValueConverter
    {
        /// <summary>
        /// Returns its value unchanged in both directions.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
