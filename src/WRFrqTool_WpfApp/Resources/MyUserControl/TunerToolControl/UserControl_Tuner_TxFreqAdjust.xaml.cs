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

        public UserControl_Tuner_TxFreqAdjust(Window_Tuner main_Window)
        {
            InitializeComponent();

        }

        /// <summary>
        /// Only the long-connection mode is read and sent; datatype and item do not affect the
        /// packet.
        /// </summary>
        public void Send_Tuner_FreqAdjust(byte datatype,TunerSetItem item)
        {
            try
            {
                // The device's current connection mode goes into the packet, so the command
                // matches the open link.
                int connectType = USBForm.Instance.LinUSB_SDKWrapper.LongConnection;

                // The reply is not inspected, so a device-side error goes unreported; only thrown
                // exceptions reach the user.
                var res2 =
                    USBForm.Instance.LinUSB_SDKWrapper.SendAndRx64(DataPacket.SendData_AdvancedOperations_WRR6_RT(connectType));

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
        }

        public void Sendval_NumbericTextBoxMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
        }
    }
}
