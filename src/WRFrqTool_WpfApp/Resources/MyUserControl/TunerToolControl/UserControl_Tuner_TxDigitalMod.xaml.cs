using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WRFrqTool_WpfApp.Resources.MyUserControl.MyTextBoxControl;
using WRFrqTool_WpfApp.Models;
using WRFrqTool_WpfApp.Models.Tuner_Models;
using WRFrqTool_WpfApp.Models.RadioInfo;
using WRFrqTool_WpfApp.Models.Serial_Models;
using WRFrqTool_WpfApp.Windows;
namespace WRFrqTool_WpfApp.Resources.MyUserControl.TunerToolControl
{
    /// <summary>
    /// UserControl_Tuner_TxDigitalMod.xaml 的交互逻辑
    /// </summary>
    public partial class UserControl_Tuner_TxDigitalMod : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// 构造
        /// </summary>
        public UserControl_Tuner_TxDigitalMod()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The tuner window argument is not stored. The control gets nothing from it beyond
        /// InitializeComponent.
        /// </summary>
        public UserControl_Tuner_TxDigitalMod(Window_Tuner main_Window)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The body is empty, so datatype and item have no effect and nothing is sent.
        /// </summary>
        public void Send_TxDigitalMod(byte datatype, TunerSetItem item)
        {
            
        }

        #region  第一个滑动条
        #region 滑动条1
        /// <summary>
        /// These handlers are wired to each row's Slider and NumbericTextBox in the ListView
        /// template. They are empty, so releasing the mouse has no effect. Buttons often mark
        /// MouseLeftButtonUp handled, so it may not reach these handlers.
        /// </summary>
        private void SendTxDigitalMod_Mode1_Slider_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

        }
        #endregion
        #region 文本框1
        private void SendTxDigitalMod_Mode1_NumbericTextBox_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

        }
        #endregion
        #endregion
    }
}
