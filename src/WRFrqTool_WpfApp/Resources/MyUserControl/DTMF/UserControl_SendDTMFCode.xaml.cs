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
        /// Takes the window but does not use it and sets no DataContext, so the DTMFCodeList
        /// binding depends on an inherited context.
        /// </summary>
        public UserControl_DTMFCodeList(MainWindow main_Window)
        {
            this.InitializeComponent();
        }
    }
}
