using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using WRFrqTool_WpfApp.Models.RadioInfo;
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
            // Tabs are added to TabControl_DTMF_System by the (MainWindow) constructor.
            InitializeComponent();
        }




        /// <summary>
        /// 构造函数
        /// </summary>
        public UserControl_DTMFSystem(MainWindow main_Window)
        {
            InitializeComponent();
            // 每个 DTMF 系统一页，最后一页为 DTMF 码列表
            ObservableCollection<Radio_DTMF_Model> systems = main_Window.MainViewModel.DTMFViewModel.DTMFSystem_List;
            for (int i = 0; i < systems.Count; i++)
            {
                TabControl_DTMF_System.Items.Add(new TabItem { Header = TextManage.FindValue("DTMF_System") + " " + (i + 1), Content = new UserControl_DTMFSystemItem { DataContext = systems[i] } });
            }
            TabControl_DTMF_System.Items.Add(new TabItem { Header = TextManage.FindValue("DTMF_CodeList"), Content = new UserControl_DTMFCodeList(main_Window) });
        }


    }
}
