using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WRFrqTool_WpfApp.Models.Tuner_Models;
using WRFrqTool_WpfApp.Windows;
using WRFrqTool_WpfApp.Models.RadioInfo;

namespace WRFrqTool_WpfApp.Resources.MyUserControl.TunerToolControl
{
    /// <summary>
    /// UserControl_Tuner_SQ_25K.xaml 的交互逻辑
    /// </summary>
    public partial class UserControl_Tuner_SQ_25K : UserControl
    {
        public UserControl_Tuner_SQ_25K()
        {
            InitializeComponent();
        }

        Window_Tuner _tunerWindow;
        public UserControl_Tuner_SQ_25K(Window_Tuner main_Window)
        {
            InitializeComponent();
            _tunerWindow = main_Window;
            ListViewRX_SQ.ItemsSource = MainWindow.Instance.ViewModelTuner.SetInfo.TunerFreqBandCurrent.RX_SQ_ViewModel.SQ1_25K_Show_List;
        }


        /// <summary>
        /// 发送接收SQ值
        /// </summary>
        public void Send_Rx_SQVal(Byte datatype, TunerSetItem item)
        {
            // Nothing is sent when the control was built with the parameterless constructor or no
            // USB device is open; the call returns silently.
            if (_tunerWindow == null || _tunerWindow.USBPort_Model.CurrentOpenUsbDevice == null)
            {
                return ;
            }

            Byte[] CallComSetSQ = new Byte[MarcoCommand.MaxCommBufLen];    //SQ
            Int32 bufLen = CallComSetSQ.Length;

            // Every byte starts at zero so that fields not written below go out as zero rather
            // than leftover data.
            for (Int32 i = 0; i < bufLen; i++)
            {
                CallComSetSQ[i] = 0x00;
            }

            CallComSetSQ[0] = (Byte)AO25K_COMMAND_INDEX.ComId_TUNER;

            CallComSetSQ[1] = (Byte)SerialCommands.Write;

            // COMMAND LENGTH
            CallComSetSQ[2] = 38;

            // SQ
            CallComSetSQ[3] = datatype;

            {
                Int32 sqVal = item.SetValue;

                // The slot written depends on which title the item carries: RX SQ fills bytes 14
                // (high) and 15 (low), RX SQ open fills 12 (high) and 13 (low), TX SQ fills only 13,
                // and TX SQ VOX fills only 12. An item matching no title sends all four bytes zero.
                if (item.TypeName.Equals(ToolContent.Tuner_SQ_25K_RX_SQTitle))
                {
                    CallComSetSQ[12 + 2] = (Byte)(sqVal >> 8);
                    CallComSetSQ[12 + 3] = (Byte)sqVal;
                }

                else if (item.TypeName.Equals(ToolContent.Tuner_SQ_25K_RX_SQ_OPENTitle))
                {
                    CallComSetSQ[12 + 0] = (Byte)(sqVal >> 8);
                    CallComSetSQ[12 + 1] = (Byte)sqVal;
                }
                else if (item.TypeName.Equals(ToolContent.Tuner_SQ_25K_TX_SQTitle))
                {
                    CallComSetSQ[12 + 1] = (Byte)sqVal;
                }
                else if (item.TypeName.Equals(ToolContent.Tuner_SQ_25K_TX_SQ_VOXTitle))
                {
                    CallComSetSQ[12 + 0] = (Byte)sqVal;
                }
            }

            // The command buffer goes to the radio through the tuner link (a COMM_PROTOCOL frame of
            // mode 0x91 over _tunerWindow.USBPort_Model) as the row's value in the datatype's area.
            MainWindow.Instance.TunerModel.Write(datatype, item.No, TunerModel.RamRows, CallComSetSQ);
        }

        /// <summary>
        /// Sending happens on mouse release rather than on every value change, so dragging the
        /// slider produces one command instead of many.
        /// </summary>
        private void SendSQ_25K_Slider_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The row whose slider or box was released is sent, as a 25K SQ value.
            Send_Rx_SQVal((Byte)e_Tuner_Val_Type.RX_SQ_25K, (TunerSetItem)((FrameworkElement)sender).DataContext);
        }

        private void SendSQ_25K_NumbericTextBox_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Send_Rx_SQVal((Byte)e_Tuner_Val_Type.RX_SQ_25K, (TunerSetItem)((FrameworkElement)sender).DataContext);
        }
    }
}
