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
    /// UserControl_Tuner_TxSubVoiceMod_25K.xaml 的交互逻辑
    /// </summary>
    public partial class UserControl_Tuner_TxSubVoiceMod_25K : UserControl
    {

        #region 构造

        /// <summary>
        /// Parameterless constructor so XAML and the designer can create the control. It builds the
        /// same element tree as the Window_Tuner overload.
        /// </summary>
        public UserControl_Tuner_TxSubVoiceMod_25K()
        {
            // Loads the XAML, fills the ListViewTxSubVoiceMod_25K and StepNum fields and wires the
            // PreviewMouseLeftButtonUp handlers. Any use of those named elements must come after
            // this call.
            InitializeComponent();
        }

        /// <summary>
        /// Overload for callers holding a Window_Tuner. It builds the control tree, as the default
        /// constructor does, and fills the list.
        /// </summary>
        public UserControl_Tuner_TxSubVoiceMod_25K(Window_Tuner main_Window)
        {
            // Required here too, because this overload does not chain to the default constructor.
            // Without it, the named fields stay null and the tunnelling mouse-up handlers on the
            // Borders never attach. The rows are the current band's 25K sub-audio values.
            InitializeComponent();
            ListViewTxSubVoiceMod_25K.ItemsSource = MainWindow.Instance.ViewModelTuner.SetInfo.TunerFreqBandCurrent.TxSubVoiceMod_ViewModel.TxSubvoiceMod_25K_Show_List;
        }

        #endregion

        #region 发送从机信号

        /// <summary>
        /// 发送从机
        /// </summary>
        /// <param name="datatype"></param>
        /// <param name="tunervaltype"></param>
        /// <param name="item"></param>
        public void Send_SubVioce_Val(byte datatype, byte tunervaltype, TunerSetItem item)
        {
            UserControl_Tuner_TxSubVoiceMod_12_5K.Send_SubVioce_Val(datatype, tunervaltype, item);
        }

        #region 亚音频模式
        /// <summary>
        /// 发送亚音频模式从机
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendTxCTCSSMod_25K_Slider_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Send_SubVioce_Val((byte)e_Tuner_Val_Type.TxSubVioceVal_25K, (byte)e_Tuner_SubVioceVal_Type.CTC_Tx, (TunerSetItem)((FrameworkElement)sender).DataContext);
        }

        /// <summary>
        /// 发送亚音频模式从机
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendTxCTCSSMod_25K_NumbericTextBox_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Send_SubVioce_Val((byte)e_Tuner_Val_Type.TxSubVioceVal_25K, (byte)e_Tuner_SubVioceVal_Type.CTC_Tx, (TunerSetItem)((FrameworkElement)sender).DataContext);
        }
        #endregion

        #region 压控亚音模式
        /// <summary>
        /// 发送亚音模式滑动条从机
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendTxCDCSSMod_25K_Slider_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Send_SubVioce_Val((byte)e_Tuner_Val_Type.TxSubVioceVal_25K, (byte)e_Tuner_SubVioceVal_Type.CDCSS_Tx, (TunerSetItem)((FrameworkElement)sender).DataContext);
        }

        /// <summary>
        /// 发送亚音模式文本从机
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendTxCDCSSMod_25K_NumbericTextBox_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Send_SubVioce_Val((byte)e_Tuner_Val_Type.TxSubVioceVal_25K, (byte)e_Tuner_SubVioceVal_Type.CDCSS_Tx, (TunerSetItem)((FrameworkElement)sender).DataContext);
        }

        #endregion

        #region 压控亚音反转模式
        /// <summary>
        /// 压控亚音反转模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendTxCDCSSInvertMod_25K_Slider_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Send_SubVioce_Val((byte)e_Tuner_Val_Type.TxSubVioceVal_25K, (byte)e_Tuner_SubVioceVal_Type.CDCSSInvert_Tx, (TunerSetItem)((FrameworkElement)sender).DataContext);
        }

        /// <summary>
        /// 压控亚音反转模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendTxCDCSSInvertMod_25K_NumbericTextBox_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Send_SubVioce_Val((byte)e_Tuner_Val_Type.TxSubVioceVal_25K, (byte)e_Tuner_SubVioceVal_Type.CDCSSInvert_Tx, (TunerSetItem)((FrameworkElement)sender).DataContext);
        }
        #endregion

        #endregion

    }
}
