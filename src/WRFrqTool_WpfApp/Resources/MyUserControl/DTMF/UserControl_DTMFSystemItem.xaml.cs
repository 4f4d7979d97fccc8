/*
 * Loads the control's markup on construction and carries a plain integer DTMFCodeMaxLenth property
 * with no checks on its value.
 */
using System.Windows;
using System.Windows.Controls;

namespace WRFrqTool_WpfApp.Resources.MyUserControl.DTMF
{
    /// <summary>
    /// UserControl_DTMFSystemItem.xaml 的交互逻辑
    /// </summary>
    public partial class UserControl_DTMFSystemItem : UserControl
    {
        public UserControl_DTMFSystemItem()
        {
            InitializeComponent();
        }
        public int DTMFCodeMaxLenth { get; set; }
    }
}
