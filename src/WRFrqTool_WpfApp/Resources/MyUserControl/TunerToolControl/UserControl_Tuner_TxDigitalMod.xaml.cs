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
        /// The tuner window argument is not stored. The rows are the current band's digital
        /// modulation values.
        /// </summary>
        public UserControl_Tuner_TxDigitalMod(Window_Tuner main_Window)
        {
            InitializeComponent();
            ListViewTxDigitalMod.ItemsSource = MainWindow.Instance.ViewModelTuner.SetInfo.TunerFreqBandCurrent.TxDigitalMod_ViewModel.Show_List;
        }

        /// <summary>
        /// The item's value is written to its row of the datatype's area.
        /// </summary>
        public void Send_TxDigitalMod(byte datatype, TunerSetItem item)
        {
            MainWindow.Instance.TunerModel.WriteValue(datatype, item.No, item.SetValue);
        }

        #region  第一个滑动条
        #region 滑动条1
        /// <summary>
        /// These handlers are wired to the PreviewMouseLeftButtonUp of each row's Slider and
        /// NumbericTextBox in the ListView template (the controls mark MouseLeftButtonUp handled);
        /// they send that row.
        /// </summary>
        private void SendTxDigitalMod_Mode1_Slider_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Send_TxDigitalMod((byte)e_Tuner_Val_Type.TxDigitalMod, (TunerSetItem)((FrameworkElement)sender).DataContext);
        }
        #endregion
        #region 文本框1
        private void SendTxDigitalMod_Mode1_NumbericTextBox_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Send_TxDigitalMod((byte)e_Tuner_Val_Type.TxDigitalMod, (TunerSetItem)((FrameworkElement)sender).DataContext);
        }
        #endregion
        #endregion
    }
}
