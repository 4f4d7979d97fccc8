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
        /// The page shows the main view model's digital services (DMR_Services_Model).
        /// </summary>
        public UserControl_DigitalSettings(MainWindow main_Window)
        {
            this.InitializeComponent();
            this.DataContext = main_Window.MainViewModel.RadioSettings_DigitalModel;
        }
    }
}
