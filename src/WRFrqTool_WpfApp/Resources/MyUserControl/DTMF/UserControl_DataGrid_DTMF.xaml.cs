using System.Windows;
using System.Windows.Controls;
using WRFrqTool_WpfApp.Windows;

namespace WRFrqTool_WpfApp.Resources.MyUserControl.DTMF
{
    /// <summary>
    /// Interaction logic for UserControl_DataGrid_DTMF.xaml
    /// </summary>
    public partial class UserControl_DTMFSystem : UserControl
    {

        /// <summary>
        /// 构造函数
        /// </summary>
        public UserControl_DTMFSystem()
        {
            // Tabs are added to TabControl_DTMF_System by other code.
            InitializeComponent();
        }




        /// <summary>
        /// 构造函数
        /// </summary>
        public UserControl_DTMFSystem(MainWindow main_Window)
        {
            // Same as the default constructor; main_Window is not used.
            InitializeComponent();
        }


    }
}
