using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WRFrqTool_WpfApp.Resources.MyUserControl.MyTextBoxControl;
using WRFrqTool_WpfApp.Resources.MyUserControl.TunerToolControl;
using WRFrqTool_WpfApp.Models.Tuner_Models;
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
        public UserControl_Tuner_TxAnalogMod()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The page shows the current band's analog modulation values: row 0 of Show_List is the
        /// 25K value, row 1 the 12.5K value.
        /// </summary>
        public UserControl_Tuner_TxAnalogMod(WRFrqTool_WpfApp.Windows.Window_Tuner main_Window)
        {
            InitializeComponent();
            DataContext = MainWindow.Instance.ViewModelTuner.SetInfo.TunerFreqBandCurrent.TxAnalogMod_ViewModel;
        }

        private TunerSetItem Row(int no)
        {
            return ((ViewModels.ToolTunerViewModels.Tuner_TxAnalogMod_ViewModel)DataContext).Show_List[no];
        }

        /// <summary>
        /// Called with a data type byte and the tuner item to send: the item's value is written to
        /// its row of the datatype's area.
        /// </summary>
        public void Send_TxAnalogMod(byte datatype, TunerSetItem item)
        {
            MainWindow.Instance.TunerModel.WriteValue(datatype, item.No, item.SetValue);
        }

        /// <summary>
        /// 指定信道下25K带宽TX模拟调制说明滑条-调节后点击鼠标左键（松开）
        /// </summary>
        /// <param name="sender"></param>
        private void SendTxAnalogMod_25K_Slider_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Send_TxAnalogMod((byte)e_Tuner_Val_Type.TxAnalogMod, Row(0));
        }

        /// <summary>
        /// 指定信道下25K带宽TX模拟调制输入框-调节后点击鼠标左键（松开）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendTxAnalogMod_25K_NumbericTextBox_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Send_TxAnalogMod((byte)e_Tuner_Val_Type.TxAnalogMod, Row(0));
        }

        /// <summary>
        /// 指定信道下12_5K带宽TX模拟调制说明输入框-调节后点击鼠标左键（松开）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendTxAnalogMod_12_5K_NumbericTextBox_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Send_TxAnalogMod((byte)e_Tuner_Val_Type.TxAnalogMod, Row(1));
        }

        /// <summary>
        /// 指定信道下12_5K带宽TX模拟调制说明滑条-调节后点击鼠标左键（松开）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendTxAnalogMod_12_5K_Slider_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Send_TxAnalogMod((byte)e_Tuner_Val_Type.TxAnalogMod, Row(1));
        }
    }
}
