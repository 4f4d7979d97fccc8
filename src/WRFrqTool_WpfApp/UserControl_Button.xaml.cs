using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WRFrqTool_WpfApp.Models;
using WRFrqTool_WpfApp.Resources.MyUserControl.MyTextBoxControl;

namespace WRFrqTool_WpfApp
{
    /// <summary>
    /// UserControl_Button.xaml 的交互逻辑
    /// </summary>
    public partial class UserControl_Button : UserControl
    {
        public UserControl_Button()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The window argument is ignored; this constructor builds the same control as the
        /// parameterless one.
        /// </summary>
        public UserControl_Button(MainWindow main_Window)
        {
            InitializeComponent();
        }
        // 添加加载事件
        private void OneTouch_ListView_dataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // 设置行号
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        /// <summary>
        /// 单击切换模式
        /// </summary>
        private void OneTouchMode_ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }
        /// <summary>
        /// 一键呼叫 呼叫类型
        /// </summary>
        private void OneTouchCallTypeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }
        /// <summary>
        /// All eighteen side-key combo boxes share this handler, so any logic added here must tell
        /// short from long press and key 1 from key 9 through sender.
        /// </summary>
        private void ComboBox_Radio_SKPress_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Stays null until a caller assigns it.
        /// </summary>
        public List<ComoboxItem> PCBA_KEYFuncIndexList { get; set; }
    }
}
