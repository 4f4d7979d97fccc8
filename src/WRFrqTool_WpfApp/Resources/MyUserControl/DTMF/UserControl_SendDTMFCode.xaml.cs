using WRFrqTool_WpfApp.Models;
using WRFrqTool_WpfApp.Models.Tuner_Models;
using System.Windows;
using System.Windows.Controls;

namespace WRFrqTool_WpfApp.Resources.MyUserControl.DTMF
{
    /// <summary>
    /// UserControl_SendDTMFCode.xaml 的交互逻辑
    /// </summary>
    public partial class UserControl_DTMFCodeList : System.Windows.Controls.UserControl
    {
        public UserControl_DTMFCodeList()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Shows the DTMF codes of the main window's DTMF view model.
        /// </summary>
        public UserControl_DTMFCodeList(MainWindow main_Window)
        {
            this.InitializeComponent();
            this.DataContext = main_Window.MainViewModel.DTMFViewModel;
        }
    }
}
