/*
 * Help window code-behind; its content comes only from its XAML, which either constructor loads.
 */
using System.Windows;
using System.Windows.Controls;

namespace WRFrqTool_WpfApp.Resources.Windows
{
    /// <summary>
    /// Window_HelpPage.xaml 的交互逻辑
    /// </summary>
    public partial class Window_HelpPage : Window
    {
        public Window_HelpPage()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Builds the same window as the parameterless constructor.
        /// </summary>
        public Window_HelpPage(MainWindow main_Window)
        {
            InitializeComponent();
        }
    }
}
