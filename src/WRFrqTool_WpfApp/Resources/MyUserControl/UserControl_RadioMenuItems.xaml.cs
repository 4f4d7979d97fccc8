/*
 * Code-behind for a WPF user control whose bindings read the radio-settings menu model held by the
 * main window's view model.
 */
using System.Windows;
using System.Windows.Controls;
using System.Security;
using System.Security.Permissions;
using System.IO.Ports;

using System.Resources;

using WRFrqTool_WpfApp.Resources.MyUserControl;
using WRFrqTool_WpfApp.Models.RadioInfo;
using WRFrqTool_WpfApp.Models;

namespace WRFrqTool_WpfApp.Resources.MyUserControl
{
    /// <summary>
    /// UserControl_RadioMenuItems.xaml 的交互逻辑
    /// </summary>
    public partial class UserControl_RadioMenuItems : UserControl
    {
        /// <summary>
        /// Sets no DataContext, so bindings use one inherited from the parent element.
        /// </summary>
        public UserControl_RadioMenuItems()
        {
            InitializeComponent();
        }
        #region constructor function
        /// <summary>
        /// use this constructor to create a new object
        /// </summary>
        /// <param name="main_Window">main_Window</param>
        public UserControl_RadioMenuItems(MainWindow main_Window)
        {
            InitializeComponent();
            // Runs after InitializeComponent so the loaded elements exist; throws if main_Window
            // or its MainViewModel is null.
            DataContext = main_Window.MainViewModel.RadioSettings_MenuItemModel;
        }
        #endregion
    }
}
