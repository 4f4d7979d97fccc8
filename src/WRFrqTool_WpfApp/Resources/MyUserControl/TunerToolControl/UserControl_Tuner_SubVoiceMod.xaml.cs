/*
 * Lists the tuner's transmit sub-audio, DTMF and CTCSS modulation items and writes a changed level
 * to the radio when a slider or number box is released. Each mouse-up handler takes the
 * TunerSetItem bound to the released element and rebuilds wRegValue from btRegOffset and the
 * level. It then passes the item to Send_CTCSSMod_Val, which sends one TUNER_REQ_SET message with
 * the item's fields through the HID device. Slider handlers first copy the slider level into
 * dwUiNumber; number-box handlers use the dwUiNumber already in the item. Send errors are shown
 * through Macro_ERROR rather than thrown.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WRFrqTool_WpfApp.Models.Tuner_Models;
using WRFrqTool_WpfApp.Windows;
using WRFrqTool_WpfApp.WRChipModel;

namespace WRFrqTool_WpfApp.Resources.MyUserControl.TunerToolControl
{
    /// <summary>
    /// Interaction logic for UserControl_Tuner_SubVoiceMod.xaml
    /// </summary>
    public partial class UserControl_Tuner_SubVoiceMod : UserControl
    {

        /// <summary>
        /// Builds the XAML only; neither list gets an ItemsSource from this constructor.
        /// </summary>
        public UserControl_Tuner_SubVoiceMod()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The lists are the current band's sub-audio/DTMF and CTCSS tone modulation registers.
        /// </summary>
        public UserControl_Tuner_SubVoiceMod(Window_Tuner main_Window)
        {
            InitializeComponent();
            // The view model is read from the static MainWindow.Instance, for whichever band is
            // current when the control is built.
            ViewModels.ToolTunerViewModels.Tuner_TxSubVoiceMod_ViewModel model = MainWindow.Instance.ViewModelTuner.SetInfo.TunerFreqBandCurrent.TxSubVoiceMod_ViewModel;
            ListViewSubVoiceMod.ItemsSource = model.TxSubvoiceMod_ShowList;
            ListViewCTCSSMod.ItemsSource = model.TxSubvoiceMod_CTCSSShowList;
        }
        #region Common 

        /// <summary>
        /// Sends a tuner set request (the message Send_CTCSSMod_Val builds); the datatype argument
        /// is only logged.
        /// </summary>
        public void Send_SubVioce_Val(byte datatype, byte tunervaltype, TunerSetItem item)
        {

            try
            {
                // Any exception, including one thrown while formatting this trace line, is caught
                // below and shown through Macro_ERROR.
                System.Diagnostics.Trace.WriteLine("UserControl_Tuner_AudioDevice:Send_Value send_cmd:" + datatype.ToString() + "\n           tunervaltype:" + tunervaltype.ToString());
                // Send_CTCSSMod_Val catches its own exceptions, so failures in the send are
                // reported there and not by this catch.
                Send_CTCSSMod_Val(datatype, tunervaltype, item);
            }
            catch (Exception E)
            {
                MainWindow.MainMainWindow.Macro_ERROR(E.Message);
            }

        }

        public void Send_CTCSSMod_Val(byte datatype, byte tunervaltype, TunerSetItem item)
        {

            try
            {
                // The item's fields from dwMin through btSonic are chained into the message;
                // dwUiNumber is cast to uint, so a level of -1 is passed as 4294967295.
                LockMac.Command.Inst.P1App_HID_Device.Send_Command(MsgBase.ClearMsg().SetClient((byte)FinalValue.Client.Client_TUNER)
                                                                               .SetOpCode((byte)FinalValue.CommandCode_TUNER.TUNER_REQ_SET)
                                                                               .SetValueType(tunervaltype)
                                                                               .SetData(item.dwMin)
                                                                               .SetData(item.dwMax)
                                                                               .SetData((uint)item.dwUiNumber)
                                                                               .SetData(item.dwUiSection)
                                                                               .SetData(item.dwRegID)
                                                                               .SetData(item.wRegValue)
                                                                               .SetData(item.btRegOffset)
                                                                               .SetData(item.btRegWidth)
                                                                               .SetData(item.btRegSrChoiceValue)
                                                                               .SetData(item.btCRVCValue)
                                                                               .SetData(item.btSonic));
            }
            catch (Exception E)
            {
                // Exceptions from building or sending the message are reported here and never
                // reach the mouse-up handlers.
                MainWindow.MainMainWindow.Macro_ERROR(E.Message);
            }

        }

        /// <summary>
        /// The row of the released slider or box supplies the item (the DataContext of its
        /// template).
        /// </summary>
        private void SendTxCTCSSMod_Slider_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The sender must be a FrameworkElement whose DataContext is a TunerSetItem: another
            // type throws InvalidCastException here, and a null DataContext fails on the next
            // line.
            TunerSetItem item = (TunerSetItem)((FrameworkElement)sender).DataContext;
            // Casting the slider Value to int truncates, so 5.7 becomes level 5; a sender that is
            // not a Slider makes the as-cast null and throws.
            item.dwUiNumber = (int)(sender as Slider).Value;
            // The register value is offset shifted left by 3 plus the level. For offset 2 and level
            // 5 that is 16 + 5 = 21.
            item.wRegValue = (ushort)((item.btRegOffset << 3) + (int)(sender as Slider).Value);
            // The data type and the value type are the common ones, as in every handler in this
            // control.
            Send_CTCSSMod_Val((byte)FinalValue.Response.VALUE_TYPE_COMMON, (byte)FinalValue.Tuner_ValueType.TUNER_COMMON, item);
        }

        private void SendTxCTCSSMod_NumbericTextBox_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Uses dwUiNumber as it already stands in the item, so the box's value must be in the
            // item before the button is released.
            TunerSetItem item = (TunerSetItem)((FrameworkElement)sender).DataContext;
            // A level of 8 or more spills past the low three bits: offset 2 with level 9 gives 16
            // + 9 = 25, the same as offset 3 with level 1.
            item.wRegValue = (ushort)((item.btRegOffset << 3) + item.dwUiNumber);
            Send_CTCSSMod_Val((byte)FinalValue.Response.VALUE_TYPE_COMMON, (byte)FinalValue.Tuner_ValueType.TUNER_COMMON, item);
        }

        /// <summary>
        /// Same steps as the CTCSS slider handler, applied to a CDCSS row.
        /// </summary>
        private void SendTxCDCSSMod_Slider_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            TunerSetItem item = (TunerSetItem)((FrameworkElement)sender).DataContext;
            item.dwUiNumber = (int)(sender as Slider).Value;
            // The cast to ushort keeps only the low 16 bits of the sum.
            item.wRegValue = (ushort)((item.btRegOffset << 3) + (int)(sender as Slider).Value);
            Send_CTCSSMod_Val((byte)FinalValue.Response.VALUE_TYPE_COMMON, (byte)FinalValue.Tuner_ValueType.TUNER_COMMON, item);
        }

        /// <summary>
        /// Same as the CTCSS number-box handler, applied to a CDCSS row.
        /// </summary>
        private void SendTxCDCSSMod_NumbericTextBox_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            TunerSetItem item = (TunerSetItem)((FrameworkElement)sender).DataContext;
            item.wRegValue = (ushort)((item.btRegOffset << 3) + item.dwUiNumber);
            Send_CTCSSMod_Val((byte)FinalValue.Response.VALUE_TYPE_COMMON, (byte)FinalValue.Tuner_ValueType.TUNER_COMMON, item);
        }

        /// <summary>
        /// Same slider steps, for the inverted CDCSS row.
        /// </summary>
        private void SendTxCDCSSInvertMod_Slider_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            TunerSetItem item = (TunerSetItem)((FrameworkElement)sender).DataContext;
            item.dwUiNumber = (int)(sender as Slider).Value;
            item.wRegValue = (ushort)((item.btRegOffset << 3) + (int)(sender as Slider).Value);
            Send_CTCSSMod_Val((byte)FinalValue.Response.VALUE_TYPE_COMMON, (byte)FinalValue.Tuner_ValueType.TUNER_COMMON, item);
        }

        /// <summary>
        /// Same number-box steps, for the inverted CDCSS row.
        /// </summary>
        private void SendTxCDCSSInvertMod_NumbericTextBox_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            TunerSetItem item = (TunerSetItem)((FrameworkElement)sender).DataContext;
            item.wRegValue = (ushort)((item.btRegOffset << 3) + item.dwUiNumber);
            Send_CTCSSMod_Val((byte)FinalValue.Response.VALUE_TYPE_COMMON, (byte)FinalValue.Tuner_ValueType.TUNER_COMMON, item);
        }

        /// <summary>
        /// Same slider steps, for the DTMF row; the message is built the same way as for the tone
        /// rows.
        /// </summary>
        private void SendTxDTMFMod_Slider_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            TunerSetItem item = (TunerSetItem)((FrameworkElement)sender).DataContext;
            item.dwUiNumber = (int)(sender as Slider).Value;
            item.wRegValue = (ushort)((item.btRegOffset << 3) + (int)(sender as Slider).Value);
            Send_CTCSSMod_Val((byte)FinalValue.Response.VALUE_TYPE_COMMON, (byte)FinalValue.Tuner_ValueType.TUNER_COMMON, item);
        }

        /// <summary>
        /// Same number-box steps, for the DTMF row.
        /// </summary>
        private void SendTxDTMFMod_NumbericTextBox_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            TunerSetItem item = (TunerSetItem)((FrameworkElement)sender).DataContext;
            item.wRegValue = (ushort)((item.btRegOffset << 3) + item.dwUiNumber);
            Send_CTCSSMod_Val((byte)FinalValue.Response.VALUE_TYPE_COMMON, (byte)FinalValue.Tuner_ValueType.TUNER_COMMON, item);
        }

        /// <summary>
        /// Same slider steps, for the 254.1 Hz CTCSS row.
        /// </summary>
        private void SendTxCTCSSMod_254_1Hz_Slider_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            TunerSetItem item = (TunerSetItem)((FrameworkElement)sender).DataContext;
            item.dwUiNumber = (int)(sender as Slider).Value;
            item.wRegValue = (ushort)((item.btRegOffset << 3) + (int)(sender as Slider).Value);
            Send_CTCSSMod_Val((byte)FinalValue.Response.VALUE_TYPE_COMMON, (byte)FinalValue.Tuner_ValueType.TUNER_COMMON, item);
        }

        /// <summary>
        /// Same number-box steps, for the 254.1 Hz CTCSS row.
        /// </summary>
        private void SendTxCTCSSMod_254_1Hz_NumbericTextBox_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            TunerSetItem item = (TunerSetItem)((FrameworkElement)sender).DataContext;
            item.wRegValue = (ushort)((item.btRegOffset << 3) + item.dwUiNumber);
            Send_CTCSSMod_Val((byte)FinalValue.Response.VALUE_TYPE_COMMON, (byte)FinalValue.Tuner_ValueType.TUNER_COMMON, item);
        }

        /// <summary>
        /// Same slider steps, for the 151.4 Hz CTCSS row.
        /// </summary>
        private void SendTxCTCSSMod_151_4Hz_Slider_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            TunerSetItem item = (TunerSetItem)((FrameworkElement)sender).DataContext;
            item.dwUiNumber = (int)(sender as Slider).Value;
            item.wRegValue = (ushort)((item.btRegOffset << 3) + (int)(sender as Slider).Value);
            Send_CTCSSMod_Val((byte)FinalValue.Response.VALUE_TYPE_COMMON, (byte)FinalValue.Tuner_ValueType.TUNER_COMMON, item);
        }

        /// <summary>
        /// Same number-box steps, for the 151.4 Hz CTCSS row.
        /// </summary>
        private void SendTxCTCSSMod_151_4Hz_NumbericTextBox_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            TunerSetItem item = (TunerSetItem)((FrameworkElement)sender).DataContext;
            item.wRegValue = (ushort)((item.btRegOffset << 3) + item.dwUiNumber);
            Send_CTCSSMod_Val((byte)FinalValue.Response.VALUE_TYPE_COMMON, (byte)FinalValue.Tuner_ValueType.TUNER_COMMON, item);
        }

        /// <summary>
        /// Same slider steps, for the 67 Hz CTCSS row.
        /// </summary>
        private void SendTxCTCSSMod_67Hz_Slider_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            TunerSetItem item = (TunerSetItem)((FrameworkElement)sender).DataContext;
            item.dwUiNumber = (int)(sender as Slider).Value;
            item.wRegValue = (ushort)((item.btRegOffset << 3) + (int)(sender as Slider).Value);
            Send_CTCSSMod_Val((byte)FinalValue.Response.VALUE_TYPE_COMMON, (byte)FinalValue.Tuner_ValueType.TUNER_COMMON, item);
        }

        /// <summary>
        /// Same number-box steps, for the 67 Hz CTCSS row.
        /// </summary>
        private void SendTxCTCSSMod_67Hz_NumbericTextBox_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            TunerSetItem item = (TunerSetItem)((FrameworkElement)sender).DataContext;
            item.wRegValue = (ushort)((item.btRegOffset << 3) + item.dwUiNumber);
            Send_CTCSSMod_Val((byte)FinalValue.Response.VALUE_TYPE_COMMON, (byte)FinalValue.Tuner_ValueType.TUNER_COMMON, item);
        }

        #endregion
    }
}
