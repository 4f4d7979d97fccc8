/*
 * Code-behind for a receive-parameter tuning panel whose list shows the Data_TV_SET rows of the
 * shared tuner zone data. Clicking a step box arrow or releasing a row's slider writes the
 * selected row to the radio's RAM through Hid_SendData in both modes. It then reads the row back,
 * with a single read in USB mode or a one-row circle request in ET mode, and sets the row's
 * FlagTemplate from byte 5 of the reply, or to 0 on timeout. The RSSI box accepts keys only
 * through RegularExoress.IsNumOrBackspace, appends typed text itself, checks it through the "RSSI"
 * resource's IDataErrorInfo, clamps it to MinVal..MaxVal and stores the text in
 * SetTV_Model.RSSI_Val.
 */
using WRFrqTool_WpfApp.Models.Tuner_Models;
using WRFrqTool_WpfApp.Models.Tuner_Models.Enum_Tuner;
using WRFrqTool_WpfApp.Windows;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace WRFrqTool_WpfApp.Resources.MyUserControl.TunerToolControl
{
    /// <summary>
    /// UserControl_Tuner_RX_TVSET.xaml 的交互逻辑
    /// </summary>
    public partial class UserControl_Tuner_RX_TVSET : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Bounds for the RSSI box: 0 to 255.
        /// </summary>
        public int MinVal = 0;
        /// <summary>
        /// Compared as doubles against the parsed box text; a value above MaxVal is replaced by
        /// MaxVal's text and a warning is shown.
        /// </summary>
        public int MaxVal = 255;
        public bool Tuner_BER_En = false;

        #region 构造函数
        /// <summary>
        /// 接收参数类
        /// </summary>
        public UserControl_Tuner_RX_TVSET()
        {
            this.InitializeComponent();
        }

        public UserControl_Tuner_RX_TVSET(Window_Tuner main_Window)
        {
            this.InitializeComponent();
            // The Data_TV_SET path in the list binding below resolves against this shared zone
            // data.
            this.DataContext = MainWindow.Instance.ViewModelTuner.Data_TunerZone;

            //绑定集合
             BindingOperations.SetBinding(this.ListViewRX_TVSET, ListView.ItemsSourceProperty, new Binding() { Path = new PropertyPath("Data_TV_SET"), Mode = BindingMode.TwoWay });
             // Both arrows use one handler, which writes the selected row and reads it back.
             StepNum.ClickUpArrowCall += new WRFrqTool_WpfApp.Resources.MyUserControl.MyTextBoxControl.NumbericTextBox.ClickingArrowHandle(SendRx_TVSET_NumbericTextBox_MouseLeftButtonUp);
             StepNum.ClickDownArrowCall += new WRFrqTool_WpfApp.Resources.MyUserControl.MyTextBoxControl.NumbericTextBox.ClickingArrowHandle(SendRx_TVSET_NumbericTextBox_MouseLeftButtonUp);

            //绑定TextBox_Tuner_RSSI数值规则
             TextBox_Tuner_RSSI.PreviewKeyDown += (s, arg) =>
            {
                // Marking the event handled blocks the key entirely, so a key rejected by
                // IsNumOrBackspace never reaches the box or the text handler.
                arg.Handled = !(RegularExoress.IsNumOrBackspace(arg.Key));
            };

             //绑定TextBox_Tuner_RSSI数值
             TextBox_Tuner_RSSI.PreviewTextInput += (s, arg) =>
             {
                 string strData;
                 // The typed text is appended by hand, so the text box must not insert it too.
                 TextBox_Tuner_RSSI.Text = TextBox_Tuner_RSSI.Text + arg.Text;
                 // Text is always added at the end, so caret position and selection are ignored;
                 // typing 5 into "12" gives "125" wherever the caret is.
                 arg.Handled = true;
                 strData = TextBox_Tuner_RSSI.Text;
                 if (strData.Length > 0)
                 {
                     // Validation runs only when Public.EtTool.GetLengthConvert returns at least 1
                     // for the current text.
                     if (Public.EtTool.GetLengthConvert(strData) >= 1)
                     {
                         // RSSI_Val is updated before the "RSSI" resource is asked for its error,
                         // so the check sees the new text.
                         MainWindow.Instance.ViewModelTuner.Data_TunerZone.SetTV_Model.RSSI_Val = (TextBox_Tuner_RSSI.Text); ;
                         IDataErrorInfo dataError = this.Resources["RSSI"] as IDataErrorInfo;
                         if (dataError != null)
                         {
                             // A non-null result is treated as an error message: it is shown as a
                             // warning, and the box is emptied.
                             rssiError = dataError[null];
                             if (rssiError != null)
                             {
                                 ET.ExWarning.Show(rssiError);
                                 TextBox_Tuner_RSSI.Text = "";
                             }

                             else
                             {
                                 TextBox_Tuner_RSSI.BorderBrush = ET.ColorBrush.colorBoderDefalut;
                                 TextBox_Tuner_RSSI.Background = ET.ColorBrush.colorBoderDefalut;

                             }
                         }
                     }
                 }
                 //绑定TextBox_Tuner_RSSI数值范围
                 double rssiVal;
                 // For example, "300" parses to 300, which is above 255, so the box becomes "255";
                 // empty or unparsable text skips both checks.
                 if (double.TryParse(TextBox_Tuner_RSSI.Text, out rssiVal) && rssiVal > MaxVal)
                 {
                     TextBox_Tuner_RSSI.Text = MaxVal.ToString();
                     ET.ExWarning.Show("Enter 0 to 255, you can set.");
                 }
                 if (double.TryParse(TextBox_Tuner_RSSI.Text, out rssiVal) && rssiVal < MinVal)
                 {
                     TextBox_Tuner_RSSI.Text = MinVal.ToString();
                     ET.ExWarning.Show("Enter 0 to 255, you can set.");
                 }
                 // Stores the final text, which may be clamped or, after a validation error,
                 // empty.
                 MainWindow.Instance.ViewModelTuner.Data_TunerZone.SetTV_Model.RSSI_Val = TextBox_Tuner_RSSI.Text; ;
             };

        }
        #endregion

        #region
        /// <summary>
        /// 发送写命令  
        /// 0x20	读取接收参数设置802-835   write RX_TV_SET
        //	读取1页	5 x200	0x20-1	0x54+13参数
        //	写 1页	5 x200	0x20-2	0x54+13参数
        //	写EEPROM	5 x200	0x20-3	空
        //	写RAM		0x20-4	空

        // datatype =
        //0x20-2	RX_TV_SET
        //0x20-4	RX_TV_SET

        /// </summary>
        /// <param name="parm"></param>
        public void Send_Rx_TVSET(byte datatype,TunerSetItem item)
        {
            // A null row sends nothing.
            if (item != null)
            {
                // Only datatype 4 writes to RAM, and the two callers here always pass 4.
                switch (datatype)
                {
                    // Subcommand 4 of command 0x20 writes the row to RAM; any other datatype sends
                    // nothing.
                    case 4:
                        // The row's No is passed as the address and ArrayData as the payload.
                        MainWindow.Instance.TunerModel.Hid_SendData(Cmd.WRITE_RAM, (ushort)item.No, item.ArrayData, false);
                        break;
                    default: break;
                }
            }

        }
        public string Str_StepNum { get; set; }

        string rssiError;
        /// <summary>
        /// ADJUST_TV_SETn界面在NumbericTextBox的左键事件方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendRx_TVSET_NumbericTextBox_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // With nothing selected, neither the write nor the read-back is sent.
            if (this.ListViewRX_TVSET.SelectedIndex >= 0)
            {
                TunerSetItem item = this.ListViewRX_TVSET.SelectedItem as TunerSetItem;
                // The write goes out first; the read-back request is sent only after the callbacks
                // below are installed.
                Send_Rx_TVSET(4, item);
                if (UserControlList.Tuner_ToolCommObject.MyMode == "USB")
                {
                    if (item != null)
                    {
                        // The written row is read back; its flag tells whether the radio holds it.
                        // The response and timeout callbacks are shared on TunerModel, so setting
                        // them here replaces those of any request still pending.
                        MainWindow.Instance.TunerModel.Delegate_ResponeCmd = (buffer) =>
                        {

                            // Byte 5 of the reply is stored in u_TestSend and then copied to the
                            // row, so the row shows the radio's flag.
                            u_TestSend.FlagTemplate = buffer[5];
                            item.FlagTemplate = u_TestSend.FlagTemplate;
                        };
                        MainWindow.Instance.TunerModel.Delegate_OverTimeCmd = (str) => { item.FlagTemplate = 0x00; };//超时直接将内存区域清零

                        // Requests one item starting at the row's No.
                        MainWindow.Instance.TunerModel.Hid_SendSimpleCommand(Cmd.READ_ONCE, (ushort)(item.No), 1);
                    }


                }

                else if (UserControlList.Tuner_ToolCommObject.MyMode == "ET")
                {
                    if (item != null)
                    {
                        MainWindow.Instance.TunerModel.Delegate_ResponeCmd = (buffer) =>
                        {
                            u_TestSend.FlagTemplate = buffer[5];
                            item.FlagTemplate = u_TestSend.FlagTemplate;
                        };
                        MainWindow.Instance.TunerModel.Delegate_OverTimeCmd = (str) => { item.FlagTemplate = 0x00; };//超时直接将内存区域清零

                        // Passing the same number as start and end requests only this row.
                        MainWindow.Instance.TunerModel.Cmd_CircleDataRequest(item.No, item.No);

                    }


                }

            }
        }

        /// <summary>
        /// 各个页面滑动条抬起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SendRx_TVSET_Slider_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Same flow as the arrow handler, run when the slider is released after dragging: the
            // slider's row becomes the selected row, its value is written, then read back.
            this.ListViewRX_TVSET.SelectedItem = ((FrameworkElement)sender).DataContext;
            // Nothing is sent unless a row is selected after the slider's row is assigned as the
            // selection.
            if (this.ListViewRX_TVSET.SelectedIndex >= 0)
            {
                TunerSetItem item = this.ListViewRX_TVSET.SelectedItem as TunerSetItem;
                Send_Rx_TVSET(4, item);
                if (UserControlList.Tuner_ToolCommObject.MyMode == "USB")
                {
                    if (item != null)
                    {
                        MainWindow.Instance.TunerModel.Delegate_ResponeCmd = (buffer) =>
                        {
                            u_TestSend.FlagTemplate = buffer[5];
                            item.FlagTemplate = u_TestSend.FlagTemplate;
                        };
                        MainWindow.Instance.TunerModel.Delegate_OverTimeCmd = (str) => { item.FlagTemplate = 0x00; };//超时直接将内存区域清零
                        // Same one-item read-back as in the arrow handler, for the row the slider
                        // belongs to.
                        MainWindow.Instance.TunerModel.Hid_SendSimpleCommand(Cmd.READ_ONCE, (ushort)( item.No), 1);
                    }

                }

                else if (UserControlList.Tuner_ToolCommObject.MyMode == "ET")
                {
                    if (item != null)
                    {
                        MainWindow.Instance.TunerModel.Delegate_ResponeCmd = (buffer) =>
                        {
                            u_TestSend.FlagTemplate = buffer[5];
                            item.FlagTemplate = u_TestSend.FlagTemplate;
                        };
                        MainWindow.Instance.TunerModel.Delegate_OverTimeCmd = (str) => { item.FlagTemplate = 0x00; };//超时直接将内存区域清零
                        // The ET read-back likewise requests only this row, by using its No as
                        // both start and end.
                        MainWindow.Instance.TunerModel.Cmd_CircleDataRequest(item.No, item.No);


                    }

                }

            }
        }

        #endregion

        private void CheckBox_BER_TEST_Checked(object sender, RoutedEventArgs e)
        {
        }

    }
}
