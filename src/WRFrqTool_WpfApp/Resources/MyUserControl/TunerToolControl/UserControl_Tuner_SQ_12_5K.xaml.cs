/*
 * Code-behind for a list of 12.5K RX squelch rows. When the left mouse button is released on a
 * row's slider or numeric box, the row's No and SetValue go to TunerModel.WriteValue tagged
 * RX_SQ_12_5K. Rows come from the current frequency band's view model through the
 * MainWindow.Instance singleton.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WRFrqTool_WpfApp;
using WRFrqTool_WpfApp.Models.Tuner_Models;
using Microsoft.Practices.Prism.Commands;
using WRFrqTool_WpfApp.Models;
using WRFrqTool_WpfApp.Models.RadioInfo;
using WRFrqTool_WpfApp.Resources;
using WRFrqTool_WpfApp.ViewModels;
using WRFrqTool_WpfApp.ViewModels.ToolTunerViewModels;
using WRFrqTool_WpfApp.Windows;

namespace WRFrqTool_WpfApp.Resources.MyUserControl.TunerToolControl
{
    /// <summary>
    /// UserControl_Tuner_SQ_12_5K.xaml 的交互逻辑
    /// </summary>
    public partial class UserControl_Tuner_SQ_12_5K : UserControl
    {

        #region 构造

        /// <summary>
        /// Leaves ListViewRX_SQ unbound, so the list shows no rows until a caller sets ItemsSource.
        /// </summary>
        public UserControl_Tuner_SQ_12_5K()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Overload for callers holding a Window_Tuner: the rows are the current band's 12.5K SQ
        /// values.
        /// </summary>
        public UserControl_Tuner_SQ_12_5K(Window_Tuner main_Window)
        {
            InitializeComponent();
            // Read once, so a later change of TunerFreqBandCurrent or its RX_SQ_ViewModel is not
            // seen by this control. MainWindow.Instance and the whole chain must be non-null at
            // construction, or this throws.
            ListViewRX_SQ.ItemsSource = MainWindow.Instance.ViewModelTuner.SetInfo.TunerFreqBandCurrent.RX_SQ_ViewModel.SQ1_12_5K_Show_List;
        }

        #endregion

        #region 发送从机信号

        /// <summary>
        /// 发送RX SQ从机信号
        /// </summary>
        /// <param name="datatype"></param>
        /// <param name="item"></param>
        public void Send_Rx_SQVal(byte datatype, TunerSetItem item)
        {
            // SetValue is read when the event fires, which is after the bound control has pushed
            // the final value.
            MainWindow.Instance.TunerModel.WriteValue(datatype, item.No, item.SetValue);
        }

        #region SQ 12.5k

        /// <summary>
        /// 发送SQ滑动条从机
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendSQ_12_5K_Slider_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The sender's DataContext must be the row's TunerSetItem; any other type makes the
            // cast throw.
            Send_Rx_SQVal((byte)e_Tuner_Val_Type.RX_SQ_12_5K, (TunerSetItem)((FrameworkElement)sender).DataContext);
        }

        /// <summary>
        /// 发送SQ文本从机
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendSQ_12_5K_NumbericTextBox_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Send_Rx_SQVal((byte)e_Tuner_Val_Type.RX_SQ_12_5K, (TunerSetItem)((FrameworkElement)sender).DataContext);
        }
        #endregion

        #endregion
    }
}
