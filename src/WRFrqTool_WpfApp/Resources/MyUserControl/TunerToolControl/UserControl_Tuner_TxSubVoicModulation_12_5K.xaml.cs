using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WRFrqTool_WpfApp.Models.Tuner_Models;
using WRFrqTool_WpfApp.Windows;

namespace WRFrqTool_WpfApp.Resources.MyUserControl.TunerToolControl
{
    /// <summary>
    /// UserControl_Tuner_TxSubVoiceMod_12_5K.xaml 的交互逻辑
    /// </summary>
    public partial class UserControl_Tuner_TxSubVoiceMod_12_5K : UserControl
    {
        public UserControl_Tuner_TxSubVoiceMod_12_5K()
        {
            InitializeComponent();
        }

        /// <summary>
        /// DataContext is the tuner window, as in the TX power control. The rows are the current
        /// band's frequency points; a row's slider or box sends that row.
        /// </summary>
        public UserControl_Tuner_TxSubVoiceMod_12_5K(Window_Tuner main_Window)
        {
            InitializeComponent();
            this.DataContext = main_Window;
            ListViewTxSubVoiceMod_12_5K.ItemsSource = Window_Tuner.TunerSetList;
            StepNum.MaximumValue = Window_Tuner.TunerSetList.Count - 1;
        }

        /// <summary>
        /// Any tunervaltype value outside the six cases leaves subvioce at 0, and a packet with 0
        /// is still sent.
        /// </summary>
        public static void Send_SubVioce_Val(byte datatype ,byte tunervaltype, TunerSetItem item)
        {
            byte subvioce = 0;
            try
            {
                switch (tunervaltype)
                {
                    case (byte)e_Tuner_SubVioceVal_Type.CTC_Tx:
                        // The enum value is used as the list index, so SubVioceValList must follow
                        // the same order as e_Tuner_SubVioceVal_Type.
                        subvioce = (byte)item.SubVioceValList[(int)e_Tuner_SubVioceVal_Type.CTC_Tx].Value;
                        break;
                    case (byte)e_Tuner_SubVioceVal_Type.CTC_Rx:
                        subvioce = (byte)item.SubVioceValList[(int)e_Tuner_SubVioceVal_Type.CTC_Rx].Value;
                        break;
                    case (byte)e_Tuner_SubVioceVal_Type.CDCSS_Tx:
                        subvioce = (byte)item.SubVioceValList[(int)e_Tuner_SubVioceVal_Type.CDCSS_Tx].Value;
                        break;
                    case (byte)e_Tuner_SubVioceVal_Type.CDCSS_Rx:
                        subvioce = (byte)item.SubVioceValList[(int)e_Tuner_SubVioceVal_Type.CDCSS_Rx].Value;
                        break;
                    case (byte)e_Tuner_SubVioceVal_Type.CDCSSInvert_Tx:
                        subvioce = (byte)item.SubVioceValList[(int)e_Tuner_SubVioceVal_Type.CDCSSInvert_Tx].Value;
                        break;
                    case (byte)e_Tuner_SubVioceVal_Type.CDCSSInvert_Rx:
                        subvioce = (byte)item.SubVioceValList[(int)e_Tuner_SubVioceVal_Type.CDCSSInvert_Rx].Value;
                        break;
                    default:
                        break;
                }
                // The message type is always Send_TxSubVoiceVal; datatype and tunervaltype go
                // inside the item to tell the kinds apart.
                TunerDataPacket_Exchange.SendData((byte)e_Send_Tuner_Mesg.Send_TxSubVoiceVal, new TunerSubVioceItem(datatype, tunervaltype, subvioce));
            }
            catch (Exception ex)
            {
                MyMessageBoxControl.MyMessageBox.ShowErrorMsgCustomBtn("Send SubVioceVal", "Error: " + ex.Message, "OK");
            }
        }

        /// <summary>
        /// Send sub vioce tx subvioce value 软件滑动条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendTxCTCSSMod_12_5K_Slider_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The row of the released slider or box (its DataContext) supplies the value.
            Send_SubVioce_Val((byte)e_Tuner_Val_Type.TxSubVioceVal, (byte)e_Tuner_SubVioceVal_Type.CTC_Tx, (TunerSetItem)((FrameworkElement)sender).DataContext);
        }

        /// <summary>
        /// Send sub vioce tx subvioce value 输入框输入变化、滚动鼠标滚轮或者滑动条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendTxCTCSSMod_12_5K_NumbericTextBox_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Send_SubVioce_Val((byte)e_Tuner_Val_Type.TxSubVioceVal, (byte)e_Tuner_SubVioceVal_Type.CTC_Tx, (TunerSetItem)((FrameworkElement)sender).DataContext);
        }



        /// <summary>
        /// Send sub vioce tx subvioce value 软件滑动条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendTxCDCSSMod_12_5K_Slider_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Same as the CTCSS handlers except it passes CDCSS_Tx.
            Send_SubVioce_Val((byte)e_Tuner_Val_Type.TxSubVioceVal, (byte)e_Tuner_SubVioceVal_Type.CDCSS_Tx, (TunerSetItem)((FrameworkElement)sender).DataContext);
        }

        /// <summary>
        /// Send sub vioce tx subvioce value 输入框输入变化、滚动鼠标滚轮或者滑动条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendTxCDCSSMod_12_5K_NumbericTextBox_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Send_SubVioce_Val((byte)e_Tuner_Val_Type.TxSubVioceVal, (byte)e_Tuner_SubVioceVal_Type.CDCSS_Tx, (TunerSetItem)((FrameworkElement)sender).DataContext);
        }

        /// <summary>
        /// Send sub vioce tx subvioce value 软件滑动条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendTxCDCSSInvertMod_12_5K_Slider_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Passes CDCSSInvert_Tx; the matching Rx cases in Send_SubVioce_Val are not used by
            // this control.
            Send_SubVioce_Val((byte)e_Tuner_Val_Type.TxSubVioceVal, (byte)e_Tuner_SubVioceVal_Type.CDCSSInvert_Tx, (TunerSetItem)((FrameworkElement)sender).DataContext);
        }

        /// <summary>
        /// Send sub vioce tx subvioce value 输入框输入变化、滚动鼠标滚轮或者滑动条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendTxCDCSSInvertMod_12_5K_NumbericTextBox_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Send_SubVioce_Val((byte)e_Tuner_Val_Type.TxSubVioceVal, (byte)e_Tuner_SubVioceVal_Type.CDCSSInvert_Tx, (TunerSetItem)((FrameworkElement)sender).DataContext);
        }
    }
}
