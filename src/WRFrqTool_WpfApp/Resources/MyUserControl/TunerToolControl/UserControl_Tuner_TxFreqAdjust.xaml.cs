using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WRFrqTool_WpfApp.Models;
using WRFrqTool_WpfApp.Models.Tuner_Models;
using WRFrqTool_WpfApp.Resources.MyUserControl.MyTextBoxControl;
using WRFrqTool_WpfApp.Windows;

namespace WRFrqTool_WpfApp.Resources.MyUserControl.TunerToolControl
{
    /// <summary>
    /// UserControl_Tuner_TxFreqAdjust.xaml 的交互逻辑
    /// </summary>
    public partial class UserControl_Tuner_TxFreqAdjust : UserControl
    {
        public UserControl_Tuner_TxFreqAdjust()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The rows are the current band's frequency adjust values.
        /// </summary>
        public UserControl_Tuner_TxFreqAdjust(Window_Tuner main_Window)
        {
            InitializeComponent();
            ListViewTX_FreqAdjust.ItemsSource = MainWindow.Instance.ViewModelTuner.SetInfo.TunerFreqBandCurrent.TxFreqAdjust_ViewModel.Show_List;
        }

        /// <summary>
        /// The item's value is written to its row of the datatype's area.
        /// </summary>
        public void Send_Tuner_FreqAdjust(byte datatype,TunerSetItem item)
        {
            try
            {
                // The value goes to the radio through the tuner link; its answer shows in the
                // tuner window's log line, and a value the radio did not store is reported.
                if (!MainWindow.Instance.TunerModel.WriteValue(datatype, item.No, item.SetValue))
                    MessageBox.Show(TextManage.FindValue("Tuner_WriteFail"));
            }
            catch (Exception ex)
            {
                // Communication failures are shown in a dialog instead of propagating to the UI
                // event that called this.
                MessageBox.Show("通讯：" + ex.Message);
            }
        }

        public void Sendval_Slider_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Send_Tuner_FreqAdjust((byte)e_Tuner_Val_Type.TxFreqAdjust, (TunerSetItem)((FrameworkElement)sender).DataContext);
        }

        public void Sendval_NumbericTextBoxMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Send_Tuner_FreqAdjust((byte)e_Tuner_Val_Type.TxFreqAdjust, (TunerSetItem)((FrameworkElement)sender).DataContext);
        }
    }
}
