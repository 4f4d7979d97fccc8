using System;
using System.Windows;
using System.Windows.Controls;

using WRFrqTool_WpfApp.DataService;

namespace WRFrqTool_WpfApp.Resources.Windows.CHAutoConfig
{
    /// <summary>
    /// CH_ColorAuto.xaml 的交互逻辑
    /// </summary>
    public partial class CH_ColorAuto : Window
    {
        #region 初始化
        public CH_ColorAuto()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="main_Window">主界面的对象，用于将该对象的成员变量传递给子界面</param>
        public CH_ColorAuto(MainWindow main_Window)
        {

        }
        #endregion

        /// <summary>
        /// Wired to the Closed event in the XAML, so renaming it breaks loading.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The OK button's Click points to this name in the XAML; keep both in step.
        /// </summary>
        private void Button_CHListChSet_Click(object sender, RoutedEventArgs e)
        {
        }

    }
}
