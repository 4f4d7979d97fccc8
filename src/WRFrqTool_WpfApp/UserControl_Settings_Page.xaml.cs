using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WRFrqTool_WpfApp.Resources.MyUserControl.MyTextBoxControl;
using WRFrqTool_WpfApp.Models.RadioInfo;
namespace WRFrqTool_WpfApp
{
  /// <summary>
  /// UserControl_Settings_Page.xaml 的交互逻辑
  /// </summary>
  public partial class UserControl_Settings_Page : UserControl
  {
    public UserControl_Settings_Page()
    {
      InitializeComponent();
    }
    /// <summary>
    /// Uses the same layout as the parameterless constructor; its controls edit the main window's
    /// general settings.
    /// </summary>
    public UserControl_Settings_Page(MainWindow main_Window)
    {
      InitializeComponent();
      DataContext = main_Window.MainViewModel.RadioSettings_PageModel;
    }
    /// <summary>
    /// 关键按键
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void TextBox_PC_ProgramPassWord_PreviewTextInput(object sender, TextCompositionEventArgs e)
    {
      // 编程密码只能输入数字
      e.Handled = !e.Text.All(char.IsDigit);
    }
  }
}
