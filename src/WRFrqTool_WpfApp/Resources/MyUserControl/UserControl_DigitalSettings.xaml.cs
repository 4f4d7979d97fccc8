using System.Windows;
using System.Windows.Controls;
using WRFrqTool_WpfApp.Resources.MyUserControl.MyTextBoxControl;
using WRFrqTool_WpfApp.Models;

using WRFrqTool_WpfApp.Models.RadioInfo;
using WRFrqTool_WpfApp.ViewModels;

namespace WRFrqTool_WpfApp.Resources.MyUserControl
{
    /// <summary>
    /// UserControl_DigitalSettings.xaml 的交互逻辑
    /// </summary>
    public partial class UserControl_DigitalSettings : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// 构造
        /// </summary>
        public UserControl_DigitalSettings()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// The main window argument is accepted but not used. This overload builds the same control
        /// as the parameterless constructor.
        /// </summary>
        public UserControl_DigitalSettings(Windows.MainWindow main_Window)
        {
            this.InitializeComponent();
        }
    }
}
