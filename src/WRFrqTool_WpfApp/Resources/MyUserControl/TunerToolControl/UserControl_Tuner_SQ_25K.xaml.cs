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

        Window_Tuner _m;
        public UserControl_Tuner_SQ_25K(Window_Tuner main_Window)
        {
            InitializeComponent();
            _m = main_Window;
        }


        /// <summary>
        /// 发送接收SQ值
        /// </summary>
        public void Send_Rx_SQVal(Byte datatype, TunerSetItem item)
        {
            // Nothing is sent when the control was built with the parameterless constructor or no
            // USB device is open; the call returns silently.
            if (_m == null || _m.USBPort_Model.CurrentOpenUsbDevice == null)
            {
                return ;
            }

            Byte[] CallComSetSQ = new Byte[MarcoCommand.MaxCommBufLen];    //SQ
            Int32 hexargs = CallComSetSQ.Length;

            Int32 OpType = (Int32)ComSendObjectType.SendObject_Radio;

            // Every byte starts at zero so that fields not written below go out as zero rather
            // than leftover data.
            for (Int32 i = 0; i < hexargs; i++)
            {
                CallComSetSQ[i] = 0x00;
            }

            CallComSetSQ[0] = (Byte)AO25K_COMMAND_INDEX.ComId_TUNER;

            CallComSetSQ[1] = (Byte)SerialCommands.Write;

            // COMMAND LENGTH
            CallComSetSQ[2] = (Byte)38;

            // SQ
            CallComSetSQ[3] = datatype;

            {
                Int32 sqVal = 0;

                // The slot written depends on which title the item carries: RX SQ fills bytes 14
                // and 15, RX SQ open fills 12 and 13, TX SQ fills only 13, and TX SQ VOX fills
                // only 12. An item matching no title sends a frame with all four bytes zero.
                if (item.ItemName.Equals(ToolContent.Tuner_SQ_25K_RX_SQTitle))
                {
                    DataTools.GetInstance().DataCodeing.IntToByteArray((Int32)item.ItemValue, ref sqVal);
                    // Only the low byte of sqVal survives the cast, so values above 255 wrap; for
                    // example 300 goes out as 44.
                    CallComSetSQ[12 + 2] = (Byte)sqVal;
                    CallComSetSQ[12 + 3] = (Byte)sqVal;
                }

                else if (item.ItemName.Equals(ToolContent.Tuner_SQ_25K_RX_SQ_OPENTitle))
                {
                    DataTools.GetInstance().DataCodeing.IntToByteArray((Int32)item.ItemValue, ref sqVal);
                    CallComSetSQ[12 + 0] = (Byte)sqVal;
                    CallComSetSQ[12 + 1] = (Byte)sqVal;
                }
                else if (item.ItemName.Equals(ToolContent.Tuner_SQ_25K_TX_SQTitle))
                {
                    DataTools.GetInstance().DataCodeing.IntToByteArray((Int32)item.ItemValue, ref sqVal);
                    CallComSetSQ[12 + 1] = (Byte)sqVal;
                }
                else if (item.ItemName.Equals(ToolContent.Tuner_SQ_25K_TX_SQ_VOXTitle))
                {
                    DataTools.GetInstance().DataCodeing.IntToByteArray((Int32)item.ItemValue, ref sqVal);
                    CallComSetSQ[12 + 0] = (Byte)sqVal;
                }
            }

            // The frame is copied into a buffer of the 256-byte call-type length; bytes past the
            // command buffer are zero-filled, and the loop assumes that length is at least 256.
            Byte[] btSend25K = new byte[Int20GCallType._CALL_TYPE_256_LEN];
            for (int jj = 0; jj < 256; jj++)
            {
                if (jj < CallComSetSQ.Length)
                {
                    btSend25K[jj] = CallComSetSQ[jj];
                }
                else
                {
                    btSend25K[jj] = 0;
                }
            }

            // The write endpoint is chosen from the 256-byte call type offset by the radio
            // send-object type, so both the buffer length and the endpoint must change together.
            _m.USBPort_Model.PortSend(_m.USBPort_Model.CurrentOpenUsbDevice,
                DataTools.GetInstance().SelectUsbPortHelper.SelectUsbDeviceWriteEndPoint(Int20GCallType._CALL_TYPE_256 + OpType),
                btSend25K,
                0,
                btSend25K.Length,
                ProductInfoConfig._WriteTimeout);
        }

        /// <summary>
        /// Sending happens on mouse release rather than on every value change, so dragging the
        /// slider produces one command instead of many.
        /// </summary>
        private void SendSQ_25K_Slider_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The shared SQ_Item is sent, not the row that raised the event, so the values must
            // already be bound back into that item before release.
            Send_Rx_SQVal((Byte)AO25K_COMMAND_INDEX.ComId_TUNER, DataTools.GetInstance().RadioMessage.SQ_Item);
        }

        private void SendSQ_25K_NumbericTextBox_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Send_Rx_SQVal((Byte)AO25K_COMMAND_INDEX.ComId_TUNER, DataTools.GetInstance().RadioMessage.SQ_Item);
        }
    }
}
