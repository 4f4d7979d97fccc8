using System.Windows;

namespace WRFrqTool_WpfApp.Resources.MyUserControl.MyMessageBoxControl
{
    /// <summary>
    /// 提示框
    /// </summary>
    public static class MyMessageBox
    {
        /// <summary>
        /// 错误提示：标题 title，内容 msg，一个按钮 (button 为其文字；系统提示框的按钮文字是系统的)
        /// </summary>
        public static void ShowErrorMsgCustomBtn(string title, string msg, string button)
        {
            MessageBox.Show(msg, title, MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }
}
