/*
 * Backs the factory settings window, which reads and writes a radio's factory record over USB HID.
 * Read sets the shared Factory EventFlag to the read event. Write copies the fields into
 * Globals.VP_RadioInformation_Model.Factory, packs it into Globals.UsbHidSendData and sets the
 * write event. SendFactoryEvent then writes a header over the start of that buffer, sends it
 * through Globals.UHS, records which answer is awaited and starts a BackgroundWorker that waits on
 * WaittingNVWriteFinish. When the worker completes, a read answer in UHS.RecvData goes through
 * GetReadPackHandleData into the factory model and onto the screen through ShowFactory. The worker
 * and the completion handler both read EventFlag, so changing it mid-request changes what they do.
 * ABsetionModeSelect hands values through unchanged in both directions.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

using System.Windows.Threading;

using System.IO.Ports;
using System.ComponentModel;
using System.Runtime.Serialization.Formatters.Binary;



using WRFrqTool_WpfApp.Models;
using WRFrqTool_WpfApp.ViewModels;
using WRFrqTool_WpfApp.Models.Serial_Models;
using WRFrqTool_WpfApp.Models.RadioInfo;
using WRFrqTool_WpfApp.Models.USBPortModel;
using WRFrqTool_WpfApp.Resources.MyUserControl.MyTextBoxControl;

using LibUsbDotNet;
using LibUsbDotNet.Main;

using System.Windows.Markup;

namespace WRFrqTool_WpfApp.Resources.Windows
{
    /// <summary>
    /// FactoryTool_Window.xaml 的交互逻辑
    /// </summary>
    public partial class FactoryTool_Window : Window, IComponentConnector
    {
        /// <summary>
        /// Both constructors load the XAML and fill the preset channel lists. The MainWindow
        /// argument is not kept.
        /// </summary>
        public FactoryTool_Window()
        {
            this.InitializeComponent();
            // Calling the selection handler with null arguments builds both preset-channel lists
            // before any value is shown.
            this.FrequencyComboBox_SelectionChanged(this, null);
        }

        public FactoryTool_Window(MainWindow main_Window)
        {
            this.InitializeComponent();
            this.FrequencyComboBox_SelectionChanged(this, null);
        }

        private void TextBox_Frequency_Range1_MinChanged(object sender, TextChangedEventArgs e)
        {
            if (this.TextBox_Frequency_Range1_Min.Text.Length <= 8)
            {
                // Up to 8 characters, MaxWidth follows the text: 5 characters at FontSize 12 give
                // 60, and an empty box gives 0. From 9 characters on, the last width set stays.
                this.TextBox_Frequency_Range1_Min.MaxWidth = this.TextBox_Frequency_Range1_Min.Text.Length * 
                    this.TextBox_Frequency_Range1_Min.FontSize;
            }
        }

        /// <summary>
        /// Blocks typed input once the text is as long as the stored range-1 minimum string and
        /// no text is selected. For example, a stored value of "820750000" caps input at 9
        /// characters; a selected digit can still be typed over. FreqMin must not be null.
        /// </summary>
        private void PreviewTextInputLimit(object sender, TextCompositionEventArgs e)
        {
            if (this.TextBox_Frequency_Range1_Min.Text.Length > Globals.VP_RadioInformation_Model.Factory.FreqRange[0].FreqMin.Length ||
                (this.TextBox_Frequency_Range1_Min.Text.Length == Globals.VP_RadioInformation_Model.Factory.FreqRange[0].FreqMin.Length && 
                this.TextBox_Frequency_Range1_Min.SelectionLength == 0))
            {
                e.Handled = true;
            }
        }

        private void TextBox_Frequency_Range1_MaxChanged(object sender, TextChangedEventArgs e)
        {
            if (this.TextBox_Frequency_Range1_Max.Text.Length <= 8)
            {
                this.TextBox_Frequency_Range1_Max.MaxWidth = this.TextBox_Frequency_Range1_Max.Text.Length *
                    this.TextBox_Frequency_Range1_Max.FontSize;
            }
        }

        /// <summary>
        /// EventFlag is set to 1 before the null check, so it changes even when nothing is loaded.
        /// The request goes to the radio; its answer fills the fields when the worker finishes.
        /// </summary>
        private void Button_FactoryRead(object sender, RoutedEventArgs e)
        {
            Globals.VP_RadioInformation_Model.Factory.EventFlag = Globals.EventFlagFactoryInfo_READ;
            if (Globals.NVConfigModel != null)
            {
                this.SendFactoryEvent();
            }
        }

        /// <summary>
        /// Fills the fields from the factory model.
        /// </summary>
        private void ShowFactory()
        {
            // Frequencies are shown as stored strings. The text fields below drop the NUL
            // characters that fixed-length fields carry, and a null field shows as empty.
            this.TextBox_Frequency_Range1_Min.Text = Globals.VP_RadioInformation_Model.Factory.FreqRange[0].FreqMin;
            this.TextBox_Frequency_Range1_Max.Text = Globals.VP_RadioInformation_Model.Factory.FreqRange[0].FreqMax;
            this.TextBox_Frequency_Range2_Min.Text = Globals.VP_RadioInformation_Model.Factory.FreqRange[1].FreqMin;
            this.TextBox_Frequency_Range2_Max.Text = Globals.VP_RadioInformation_Model.Factory.FreqRange[1].FreqMax;

            this.TextBox_Serial_Number.Text = Globals.VP_RadioInformation_Model.Factory.SN !=null ? Globals.VP_RadioInformation_Model.Factory.SN.Replace("\0", string.Empty): "";
            this.TextBox_Model_Name.Text = Globals.VP_RadioInformation_Model.Factory.Name != null ? Globals.VP_RadioInformation_Model.Factory.Name.Replace("\0", string.Empty) : "";
            this.TextBox_Firmware_Versions.Text = Globals.VP_RadioInformation_Model.Factory.ApplicationSoftware != null ? Globals.VP_RadioInformation_Model.Factory.ApplicationSoftware.Replace("\0", string.Empty) : "";
            this.TextBox_Software_Versions.Text = Globals.VP_RadioInformation_Model.Factory.SRUdata != null ? Globals.VP_RadioInformation_Model.Factory.SRUdata.Replace("\0", string.Empty) : "";
            this.TextBox_ProgramTime.Text = Globals.VP_RadioInformation_Model.Factory.Date != null ? Globals.VP_RadioInformation_Model.Factory.Date.Replace("\0", string.Empty) : "";
            // Any non-zero switch value shows as checked.
            this.CheckBox_SysPrintf.IsChecked = Globals.VP_RadioInformation_Model.Factory.SwitchEnable.SysPrintf != 0;
            this.CheckBox_Digital_RadioEnableDecode.IsChecked = Globals.VP_RadioInformation_Model.Factory.SwitchEnable.RadioEnableDecode != 0;
            // These two options are not read from the radio: every refresh checks the
            // password-clear box and unchecks the date-update box.
            this.CheckBox_IsClearProgramPassWord.IsChecked = true;
            this.CheckBox_IsUpdateDate.IsChecked = false;

            this.ComboBox_LCDDirIndex.SelectedIndex = Globals.VP_RadioInformation_Model.Factory.FunSet.LCDDirIndex;
            this.CheckBox_IsSetSectionCHNum.IsChecked = Globals.VP_RadioInformation_Model.Factory.FunSet.IsSetSectionCHNum != 0;
            this.ComboBox_Radio_CHDisplayModeA.SelectedIndex = Globals.VP_RadioInformation_Model.Factory.ChannelSet[0].CHDisplayMode;
            this.ComboBox_Radio_ZoneIndex.SelectedIndex = Globals.VP_RadioInformation_Model.Factory.ChannelSet[0].ZoneIndex;
            this.ComboBox_Radio_PresetCH_1_CH.SelectedIndex = Globals.VP_RadioInformation_Model.Factory.ChannelSet[0].PresetChA;
            this.ComboBox_Radio_CHDisplayModeB.SelectedIndex = Globals.VP_RadioInformation_Model.Factory.ChannelSet[1].CHDisplayMode;
            this.ComboBox_Radio_BZoneIndex.SelectedIndex = Globals.VP_RadioInformation_Model.Factory.ChannelSet[1].ZoneIndex;
            this.ComboBox_Radio_BPresetCH_1_CH.SelectedIndex = Globals.VP_RadioInformation_Model.Factory.ChannelSet[1].PresetChA;
        }

        private void Button_FactoryWrite(object sender, RoutedEventArgs e)
        {
            // The write event is recorded even when NVConfigModel is null and nothing gets sent.
            Globals.VP_RadioInformation_Model.Factory.EventFlag = Globals.EventFlagFactoryInfo_WRITE;

            if (Globals.NVConfigModel != null)
            {
                // The boxes are copied into the model first, and the round trip below then works
                // on the model's values.
                Globals.VP_RadioInformation_Model.Factory.FreqRange[0].FreqMin = this.TextBox_Frequency_Range1_Min.Text;
                Globals.VP_RadioInformation_Model.Factory.FreqRange[0].FreqMax = this.TextBox_Frequency_Range1_Max.Text;
                Globals.VP_RadioInformation_Model.Factory.FreqRange[1].FreqMin = this.TextBox_Frequency_Range2_Min.Text;
                Globals.VP_RadioInformation_Model.Factory.FreqRange[1].FreqMax = this.TextBox_Frequency_Range2_Max.Text;

                /* 将字符串转编码后,自动补\0 */
                Encoding gB = Encoding.GetEncoding(Globals.Constkey.GB2312Encode);
                Globals.VP_RadioInformation_Model.Factory.SN = this.TextBox_Serial_Number.Text;
                Globals.VP_RadioInformation_Model.Factory.Name = this.TextBox_Model_Name.Text;
                Globals.VP_RadioInformation_Model.Factory.ApplicationSoftware = this.TextBox_Firmware_Versions.Text;
                Globals.VP_RadioInformation_Model.Factory.SRUdata = this.TextBox_Software_Versions.Text;
                Globals.VP_RadioInformation_Model.Factory.Date = this.TextBox_ProgramTime.Text;

                /* 确保FactoryInfo_IO_Model字符串长度一致 */
                this.TextBox_Serial_Number.Text = gB.GetString(gB.GetBytes(Globals.VP_RadioInformation_Model.Factory.SN));
                this.TextBox_Model_Name.Text = gB.GetString(gB.GetBytes(Globals.VP_RadioInformation_Model.Factory.Name));
                this.TextBox_Firmware_Versions.Text = gB.GetString(gB.GetBytes(Globals.VP_RadioInformation_Model.Factory.ApplicationSoftware));
                this.TextBox_Software_Versions.Text = gB.GetString(gB.GetBytes(Globals.VP_RadioInformation_Model.Factory.SRUdata));
                this.TextBox_ProgramTime.Text = gB.GetString(gB.GetBytes(Globals.VP_RadioInformation_Model.Factory.Date));

                /* 固定长度20，只处理GB2312，不够补\0，超过20截断 */
                this.TextBox_Serial_Number.NumbericTextBoxTextChanged(this, new TextChangedEventArgs(TextBox.TextChangedEvent, UndoAction.None));
                Globals.VP_RadioInformation_Model.Factory.SN = this.TextBox_Serial_Number.Text;

                this.TextBox_Model_Name.NumbericTextBoxTextChanged(this, new TextChangedEventArgs(TextBox.TextChangedEvent, UndoAction.None));
                Globals.VP_RadioInformation_Model.Factory.Name = this.TextBox_Model_Name.Text;

                this.TextBox_Firmware_Versions.NumbericTextBoxTextChanged(this, new TextChangedEventArgs(TextBox.TextChangedEvent, UndoAction.None));
                Globals.VP_RadioInformation_Model.Factory.ApplicationSoftware = this.TextBox_Firmware_Versions.Text;

                this.TextBox_Software_Versions.NumbericTextBoxTextChanged(this, new TextChangedEventArgs(TextBox.TextChangedEvent, UndoAction.None));
                Globals.VP_RadioInformation_Model.Factory.SRUdata = this.TextBox_Software_Versions.Text;

                this.TextBox_ProgramTime.NumbericTextBoxTextChanged(this, new TextChangedEventArgs(TextBox.TextChangedEvent, UndoAction.None));
                Globals.VP_RadioInformation_Model.Factory.Date = this.TextBox_ProgramTime.Text;


                // Checked maps to 1; unchecked or indeterminate maps to 0.
                Globals.VP_RadioInformation_Model.Factory.SwitchEnable.SysPrintf =  (this.CheckBox_SysPrintf.IsChecked == true) ? 1u : 0u;
                Globals.VP_RadioInformation_Model.Factory.SwitchEnable.RadioEnableDecode = (this.CheckBox_Digital_RadioEnableDecode.IsChecked == true) ? 1u : 0u;

                Globals.VP_RadioInformation_Model.Factory.FunSet.LCDDirIndex = this.ComboBox_LCDDirIndex.SelectedIndex;
                Globals.VP_RadioInformation_Model.Factory.FunSet.IsSetSectionCHNum = (this.CheckBox_IsSetSectionCHNum.IsChecked == true) ? 1u : 0u;
                // No selection (-1) stores display mode 0, while the ZoneIndex and PresetChA
                // values below store -1 as they are.
                Globals.VP_RadioInformation_Model.Factory.ChannelSet[0].CHDisplayMode = (this.ComboBox_Radio_CHDisplayModeA.SelectedIndex >= 0)? this.ComboBox_Radio_CHDisplayModeA.SelectedIndex : 0;
                
                Globals.VP_RadioInformation_Model.Factory.ChannelSet[0].ZoneIndex = this.ComboBox_Radio_ZoneIndex.SelectedIndex;
                Globals.VP_RadioInformation_Model.Factory.ChannelSet[0].PresetChA = this.ComboBox_Radio_PresetCH_1_CH.SelectedIndex;
               
                Globals.VP_RadioInformation_Model.Factory.ChannelSet[1].CHDisplayMode = (this.ComboBox_Radio_CHDisplayModeB.SelectedIndex >= 0) ? this.ComboBox_Radio_CHDisplayModeB.SelectedIndex : 0;
                Globals.VP_RadioInformation_Model.Factory.ChannelSet[1].ZoneIndex = this.ComboBox_Radio_BZoneIndex.SelectedIndex;
                Globals.VP_RadioInformation_Model.Factory.ChannelSet[1].PresetChA = this.ComboBox_Radio_BPresetCH_1_CH.SelectedIndex;
                
                // Packs the record at offset 0 of the send buffer; CopyTo throws if the record is
                // longer than the buffer. SendFactoryEvent then overwrites the first 14 bytes with
                // its header.
                Globals.VP_RadioInformation_Model.Factory.ToIO().ToByteArray().CopyTo(Globals.UsbHidSendData, 0);

                this.CheckBox_IsClearProgramPassWord.IsChecked = false;
                this.CheckBox_IsUpdateDate.IsChecked = false;

                this.SendFactoryEvent();
            }
        }

        /// <summary>
        /// Sends the factory event in EventFlag with UsbHidSendData and waits for the radio's
        /// answer on a background worker.
        /// </summary>
        private void SendFactoryEvent()
        {
            // Convert.ToByte throws OverflowException for an EventFlag outside 0..255, such as the
            // -1 that Window_Closed stores.
            byte[] header = new byte[]
            {
                Convert.ToByte(Globals.VP_RadioInformation_Model.Factory.EventFlag),
                68, 2, 0, 0, 0, 0, 0x00, 0x34, 0x00, 0x00, 0x00, 0x00, 0x00
            };

            Array.Copy(header, Globals.UsbHidSendData, header.Length);

            // The cursor is reset before the busy check, so a request turned away because UHS is
            // busy still leaves the arrow cursor.
            base.Cursor = System.Windows.Input.Cursors.ArrowCD;

            if (!Globals.UHS.IsWorkingFlag)
            {
                // Both buttons stay disabled until the worker finishes. When the USB layer is
                // already busy nothing is sent and they stay enabled.
                this.Button_Read.IsEnabled = false;
                this.Button_Write.IsEnabled = false;
                base.Cursor = System.Windows.Input.Cursors.Wait;

                Globals.UHS.IsSetNvWriteFlag = true;
                // Index 5 of the buffer holds the header's sixth byte, which is 0, so every send
                // from this window sets UsbHid_ButtonState to 0.
                UsbHid.UsbHid_ButtonState = Convert.ToInt32(Globals.UsbHidSendData[5]);

                Globals.UHS.SendData(Globals.UsbHidSendData);

                // Read and write each raise exactly one of the two waiting flags; any other
                // EventFlag leaves both as they were.
                switch (Globals.VP_RadioInformation_Model.Factory.EventFlag)
                {
                    case Globals.EventFlagFactoryInfo_WRITE:
                        Globals.UHS.IsWaitingACKForWrite = true;
                        Globals.UHS.IsWaitingACKForRead = false;
                        break;

                    case Globals.EventFlagFactoryInfo_READ:
                        Globals.UHS.IsWaitingACKForWrite = false;
                        Globals.UHS.IsWaitingACKForRead = true;
                        break;

                    default:
                        break;
                }

                // A new worker is made for each send, so handler subscriptions never build up on a
                // reused worker.
                BackgroundWorker backgroundWorker = new BackgroundWorker();
                backgroundWorker.DoWork += this.backgroundWorker_DoWork;
                backgroundWorker.ProgressChanged += this.backgroundWorker_ProgressChanged;
                backgroundWorker.RunWorkerCompleted += this.backgroundWorker_RunWorkerCompleted;
                backgroundWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Parses a received factory packet. It changes the caller's array in place: byte 5 loses
        /// bit 7, so 0x85 becomes 0x05. The parsed model becomes the factory model; the returned
        /// bytes come from it, not from the input.
        /// </summary>
        public static byte[] GetReadPackHandleData(byte[] data)
        {
            data[5] = Convert.ToByte(data[5] & 0xff7f);
            
            FactoryInfo_IO_Model FactoryInfo_IO_Model_object = new FactoryInfo_IO_Model();
            // BitConverter reads in the machine's byte order, little-endian on x86 and x64, and
            // throws if a field would run past the end of data.
            UInt32 Frequency_Range1_Min = BitConverter.ToUInt32(data, UsbHidRecvDataIndex.FreqRange1_Min);
            UInt32 Frequency_Range1_Max = BitConverter.ToUInt32(data, UsbHidRecvDataIndex.FreqRange1_Max);
            UInt32 Frequency_Range2_Min = BitConverter.ToUInt32(data, UsbHidRecvDataIndex.FreqRange2_Min);
            UInt32 Frequency_Range2_Max = BitConverter.ToUInt32(data, UsbHidRecvDataIndex.FreqRange2_Max);
            Encoding GB = Encoding.GetEncoding("GB2312"); //解决中文乱码的核心

            // Range 1's minimum is capped at 820750000 and its maximum raised to at least
            // 821000000. For example, a read minimum of 900000000 shows as "820750000" and a
            // maximum of 800000000 as "821000000". Range 2 does the same with 860750000 and
            // 861000000.
            FactoryInfo_IO_Model_object.FreqRange1_Min = (Frequency_Range1_Min > 820750000) ? "820750000" : Frequency_Range1_Min.ToString();
            FactoryInfo_IO_Model_object.FreqRange1_Max = (Frequency_Range1_Max < 821000000) ? "821000000" : Frequency_Range1_Max.ToString();
            FactoryInfo_IO_Model_object.FreqRange2_Min = (Frequency_Range2_Min > 860750000) ? "860750000" : Frequency_Range2_Min.ToString();
            FactoryInfo_IO_Model_object.FreqRange2_Max = (Frequency_Range2_Max < 861000000) ? "861000000" : Frequency_Range2_Max.ToString();

            
            // Each fixed-length field is decoded whole, trailing NULs included; ShowFactory strips
            // them for display.
            FactoryInfo_IO_Model_object.SN = GB.GetString(data, UsbHidRecvDataIndex.SN, Globals.LenOfFactorySN);
            FactoryInfo_IO_Model_object.Name = GB.GetString(data, UsbHidRecvDataIndex.Name, Globals.LenOfFactoryName);
            FactoryInfo_IO_Model_object.ApplicationSoftware = GB.GetString(data, UsbHidRecvDataIndex.ApplicationSoftware, Globals.LenOfFactoryApplicationSoftware);
            FactoryInfo_IO_Model_object.SRUdata = GB.GetString(data, UsbHidRecvDataIndex.SRUdata, Globals.LenOfFactorySRUdata);
            FactoryInfo_IO_Model_object.Date = GB.GetString(data, UsbHidRecvDataIndex.Date, Globals.LenOfFactoryDate);

            FactoryInfo_IO_Model_object.SwitchEnable_L = data[UsbHidRecvDataIndex.SwitchEnable_L];
            /* 上电提示  0x01 */
            /* 上电开机自检模式 bit0 未知       bit1 EEPROM */
            /* 按键提示音：03 数字码 04 模拟码  05 静音    */
            /* b7 是否使能声音 b6 进入菜单是否密码保护 b5 0 1 文字数字显示 */
            /* bit[7] radio enable decode */
            /* bit[6] 进入菜单时进入菜单输入密码模式， [05]的 b7:b6 == 01 未知 */
            /* bit[5] 是否使能开机密码功能 已弃用 1型机vip保留位 用作数字信道和模拟信道的显示的切换[数字from数字，模拟from模拟] */
            FactoryInfo_IO_Model_object.SwitchEnable_H = data[UsbHidRecvDataIndex.SwitchEnable_H];

            FactoryInfo_IO_Model_object.FunSet_1 = data[UsbHidRecvDataIndex.FunSet_1];

            FactoryInfo_IO_Model_object.Channel1Set.ChannelCfg_1 = data[UsbHidRecvDataIndex.A_ChannelCfg_1];
            FactoryInfo_IO_Model_object.Channel1Set.ChannelCfg_2 = data[UsbHidRecvDataIndex.A_ChannelCfg_2];
            FactoryInfo_IO_Model_object.Channel1Set.ChannelCfg_3 = data[UsbHidRecvDataIndex.A_ChannelCfg_3];
            FactoryInfo_IO_Model_object.Channel1Set.ChannelCfg_4 = data[UsbHidRecvDataIndex.A_ChannelCfg_4];

            FactoryInfo_IO_Model_object.Channel2Set.ChannelCfg_1 = data[UsbHidRecvDataIndex.B_ChannelCfg_1];
            FactoryInfo_IO_Model_object.Channel2Set.ChannelCfg_2 = data[UsbHidRecvDataIndex.B_ChannelCfg_2];
            FactoryInfo_IO_Model_object.Channel2Set.ChannelCfg_3 = data[UsbHidRecvDataIndex.B_ChannelCfg_3];
            FactoryInfo_IO_Model_object.Channel2Set.ChannelCfg_4 = data[UsbHidRecvDataIndex.B_ChannelCfg_4];

            // Load replaces the contents of the shared factory model, which ShowFactory reads
            // next; the completion handler ignores the returned bytes.
            Globals.VP_RadioInformation_Model.Factory.Load(FactoryInfo_IO_Model_object);
            return FactoryInfo_IO_Model_object.ToByteArray();
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            switch (Globals.VP_RadioInformation_Model.Factory.EventFlag)
            {
                case Globals.EventFlagFactoryInfo_WRITE:
                    // Read and write wait the same way; any other flag, such as the -1 set when
                    // the window closes, returns at once.
                    Globals.UHS.WaittingNVWriteFinish(5000);
                    break;
                case Globals.EventFlagFactoryInfo_READ:
                    Globals.UHS.WaittingNVWriteFinish(5000);
                    break;
                default:
                    break;
            }
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            //进度变更通知
        }

        /// <summary>
        /// Raised on the UI thread, so the cursor and buttons can be reset here directly. A read
        /// that the radio answered fills the fields.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            base.Cursor = System.Windows.Input.Cursors.ArrowCD;
            this.Button_Read.IsEnabled = true;
            this.Button_Write.IsEnabled = true;
            // With RecvData null nothing is parsed and the fields keep their values; a write never
            // refreshes them.
            if (Globals.VP_RadioInformation_Model.Factory.EventFlag == Globals.EventFlagFactoryInfo_READ && Globals.UHS.RecvData != null)
            {
                GetReadPackHandleData(Globals.UHS.RecvData);
                this.ShowFactory();
            }
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            // -1 matches neither event, so a worker that completes after the window closes skips
            // parsing.
            Globals.VP_RadioInformation_Model.Factory.EventFlag = -1;
        }

        private void FrequencyComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The lists are rebuilt only when the A list's count differs from
            // Normal_Channels_Num_Default. Items run from the highest channel down, so with 16
            // channels index 0 is "CH16" and index 15 is "CH1". Both selections then go back to
            // the first item whatever happens.
            if (this.ComboBox_Radio_PresetCH_1_CH.Items.Count != Globals.NV_Data_Zones_Channels_Config.Normal_Channels_Num_Default)
            {
                // ItemsSource is cleared first because Items cannot be changed while ItemsSource
                // is set.
                this.ComboBox_Radio_PresetCH_1_CH.ItemsSource = null;
                this.ComboBox_Radio_PresetCH_1_CH.Items.Clear();

                this.ComboBox_Radio_BPresetCH_1_CH.ItemsSource = null;
                this.ComboBox_Radio_BPresetCH_1_CH.Items.Clear();

                for (int i = Globals.NV_Data_Zones_Channels_Config.Normal_Channels_Num_Default; i > 0; i--)
                {
                    this.ComboBox_Radio_PresetCH_1_CH.Items.Add("CH" + i);
                    this.ComboBox_Radio_BPresetCH_1_CH.Items.Add("CH" + i);
                }
            }
            this.ComboBox_Radio_PresetCH_1_CH.SelectedIndex = 0;
            this.ComboBox_Radio_BPresetCH_1_CH.SelectedIndex = 0;    
        }

        private void Frequency2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Any change here puts both display modes and both zone selections back on their first
            // entries.
            this.ComboBox_Radio_CHDisplayModeA.SelectedIndex = 0;
            this.ComboBox_Radio_CHDisplayModeB.SelectedIndex = 0;
            this.ComboBox_Radio_ZoneIndex.SelectedIndex = 0;
            this.ComboBox_Radio_BZoneIndex.SelectedIndex = 0;
        }

        private void ComboBox_AZoneIndex_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A zone above 0 while both sides are in mode 0 moves side A to mode 1, so the two
            // sides stop sharing mode 0; the B handler below does the same for side B.
            if (ComboBox_Radio_ZoneIndex.SelectedIndex > 0 && 
                (( ComboBox_Radio_CHDisplayModeA.SelectedIndex == ComboBox_Radio_CHDisplayModeB.SelectedIndex) && ComboBox_Radio_CHDisplayModeA.SelectedIndex == 0))
            {
                this.ComboBox_Radio_CHDisplayModeA.SelectedIndex = 1;
            }
        }

        private void ComboBox_BZoneIndex_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ComboBox_Radio_BZoneIndex.SelectedIndex > 0 &&
                ((ComboBox_Radio_CHDisplayModeA.SelectedIndex == ComboBox_Radio_CHDisplayModeB.SelectedIndex) && ComboBox_Radio_CHDisplayModeA.SelectedIndex == 0))
            {
                this.ComboBox_Radio_CHDisplayModeB.SelectedIndex = 1;
            }
        }
    }

    /* A/B区显示模式选择转换器 */
    public class ABsetionModeSelect : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Hands the value back unchanged; ConvertBack does the same.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
    }
}
