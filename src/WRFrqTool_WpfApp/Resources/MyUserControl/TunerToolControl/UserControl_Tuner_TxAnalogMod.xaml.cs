using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WRFrqTool_WpfApp.Resources.MyUserControl.MyTextBoxControl;
using WRFrqTool_WpfApp.Resources.MyUserControl.TunerToolControl;
using WRFrqTool_WpfApp.Models.Tuner_Models;
using WRFrqTool_WpfApp.Resources.Windows;
using WRFrqTool_WpfApp.Models.USBPortModel;
using WRFrqTool_WpfApp.Models.RadioInfo;
using WRFrqTool_WpfApp.Windows;
using System.Windows.Markup;

namespace WRFrqTool_WpfApp.Resources.MyUserControl.TunerToolControl
{
    /// <summary>
    /// UserControl_Tuner_TxAnalogMod.xaml 的交互逻辑
    /// </summary>
    public partial class UserControl_Tuner_TxAnalogMod : UserControl
    {
        /// <summary>
        /// Does not call InitializeComponent, so the sliders, text boxes and grids declared in XAML
        /// are never created.
        /// </summary>
        public UserControl_Tuner_TxAnalogMod()
        {
        }

        /// <summary>
        /// Only this overload builds the XAML tree; the parameterless constructor leaves the
        /// control empty.
        /// </summary>
        public UserControl_Tuner_TxAnalogMod(WRFrqTool_WpfApp.Windows.Window_Tuner main_Window)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called with a data type byte and the tuner item to send; nothing is sent from here at
        /// present, so the slider and text-box handlers have no effect on the radio.
        /// </summary>
        public void Send_TxAnalogMod(byte datatype, TunerSetItem item)
        {
        }

        /// <summary>
        /// 指定信道下25K带宽TX模拟调制说明滑条-调节后点击鼠标左键（松开）
        /// </summary>
        /// <param name="sender"></param>
        private void SendTxAnalogMod_25K_Slider_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// 指定信道下25K带宽TX模拟调制输入框-调节后点击鼠标左键（松开）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendTxAnalogMod_25K_NumbericTextBox_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// 指定信道下12_5K带宽TX模拟调制说明输入框-调节后点击鼠标左键（松开）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendTxAnalogMod_12_5K_NumbericTextBox_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// 指定信道下12_5K带宽TX模拟调制说明滑条-调节后点击鼠标左键（松开）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendTxAnalogMod_12_5K_Slider_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
        }
    }
}
