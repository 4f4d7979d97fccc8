using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WRFrqTool_WpfApp.Models.Tuner_Models;
using WRFrqTool_WpfApp.Windows;

namespace WRFrqTool_WpfApp.Resources.MyUserControl.TunerToolControl
{
    /// <summary>
    /// UserControl_Tuner_TX_Power.xaml 的交互逻辑
    /// </summary>
    public partial class UserControl_Tuner_TX_Power : UserControl
    {
        public UserControl_Tuner_TX_Power()
        {
            InitializeComponent();
        }

        public UserControl_Tuner_TX_Power(Window_Tuner main_Window)
        {
            InitializeComponent();
            // Binds to the tuner window itself, so template bindings resolve against Window_Tuner
            // members. The rows are the current band's frequency points; a row's slider or box sends that row.
            this.DataContext = main_Window;
            ListViewTX_Power.ItemsSource = Window_Tuner.TunerSetList;
            StepNum.MaximumValue = Window_Tuner.TunerSetList.Count - 1;
        }

        /// <summary>
        /// Only Send_Low_Power and Send_High_Power send anything; any other type byte is ignored
        /// silently.
        /// </summary>
        public void Send_Tuner_PowerVal(byte datatype, TunerSetItem item)
        {
            
            // Send errors are shown in a message box and not rethrown, so the calling handler
            // continues.
            try
            {
                switch (datatype)
                {
                    case (byte)e_Send_Tuner_Mesg.Send_Low_Power:
                        TunerDataPacket_Exchange.SendData_PowerAndSignalDB((byte)e_Send_Tuner_Mesg.Send_Low_Power, item);
                        break;
                    case (byte)e_Send_Tuner_Mesg.Send_High_Power:
                        TunerDataPacket_Exchange.SendData_PowerAndSignalDB((byte)e_Send_Tuner_Mesg.Send_High_Power, item);
                        break;
                }
            }
            catch (Exception ex)
            {
                MyMessageBoxControl.MyMessageBox.ShowErrorMsgCustomBtn("Send Tx Power Value", "Error: " + ex.Message, "OK");
            }
        }

        /// <summary>
        /// Send tx low power value 滑动条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendLowPowerVal_Slider_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The row of the released slider or box (its DataContext) is the frequency point sent.
            Send_Tuner_PowerVal((byte)e_Send_Tuner_Mesg.Send_Low_Power, (TunerSetItem)((FrameworkElement)sender).DataContext);
        }

        /// <summary>
        /// Send tx low power value 输入框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendLowPowerVal_NumbericTextBox_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Sends the low power value the same way the slider does, when the number box is
            // released.
            Send_Tuner_PowerVal((byte)e_Send_Tuner_Mesg.Send_Low_Power, (TunerSetItem)((FrameworkElement)sender).DataContext);
        }


        /// <summary>
        /// Send tx high power value 滑动条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendHighPowerVal_Slider_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Same indexing as the low power handlers; only the message type differs.
            Send_Tuner_PowerVal((byte)e_Send_Tuner_Mesg.Send_High_Power, (TunerSetItem)((FrameworkElement)sender).DataContext);
        }

        /// <summary>
        /// Send tx high power value 输入框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendHighPowerVal_NumbericTextBox_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Send_Tuner_PowerVal((byte)e_Send_Tuner_Mesg.Send_High_Power, (TunerSetItem)((FrameworkElement)sender).DataContext);
        }
    }
}
