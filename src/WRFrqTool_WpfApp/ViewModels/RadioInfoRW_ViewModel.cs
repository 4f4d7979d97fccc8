/*
 * Packs the program's radio settings into the byte layouts sent to the radio, and unpacks bytes
 * read from the radio back into the models on MainWindowViewModel. Each Get method builds one
 * area: a fixed 496-byte page for the basic and digital settings, or a buffer of count × 497 bytes
 * with one 16-byte text at the start of each packet, its count set by RadioInfoRW_SetMaxPacks just
 * before allocation. Each Set method reads the same offsets back and returns true. The setters for
 * the five name lists, the message setter and part of the DTMF setter queue their model changes on
 * the WPF dispatcher; the rest write the models directly on the calling thread. The packet counts
 * are static and shared by every caller, while each instance holds transfer state: two
 * synchronised acknowledgement queues, progress and password windows, a background worker and the
 * current mode.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows;
using WRFrqTool_WpfApp.Models;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using WRFrqTool_WpfApp.Models.RadioInfo;
using WRFrqTool_WpfApp.Models.RadioInfo.BasicSetting;
using WRFrqTool_WpfApp.Resources.MyUserControl;

namespace WRFrqTool_WpfApp.ViewModels
{
    public partial class RadioInfoRW_ViewModel : NotificationObject
    {
        /// <summary>
        /// Length of one transfer packet. The list, DTMF, VFO and GPS buffers are count × 497 bytes
        /// with each value in the first 16 bytes of its packet, and the setters step through
        /// received data by this same length, so changing it moves every offset after the first
        /// packet in both the Get and the Set methods.
        /// </summary>
        public const Int32 RadioInfoRW_Pack_LEN = 497;

        /// <summary>
        /// The radio's text is GB2312, the encoding the program's text boxes count a name's bytes
        /// in; written and read alike.
        /// </summary>
        private static readonly Encoding RadioTextEncoding = Encoding.GetEncoding("GB2312");
        /// <summary>
        /// Packet counts per area. RadioInfoRW_SetMaxPacks sets them from the data, and every Get
        /// that allocates count × 497 bytes calls it first, so after a Get its area's count is the
        /// number of packets in the buffer it returned.
        /// </summary>
        public static int RadioInfoRW_RadioInfoMaxPack = 0;
        /// <summary>
        /// Fixed at 4 and never derived from the data; the four 496-byte pages are built by their
        /// own page methods.
        /// </summary>
        public static int RadioInfoRW_BasicSettingsMaxPack = 0;
        public static int RadioInfoRW_DigitalServiceMaxPack = 0;
        public static int RadioInfoRW_RxGroupCallListMaxPacks = 0;
        public static int RadioInfoRW_ChannelZoneListMaxPacks = 0;
        /// <summary>
        /// RadioInfoRW_SetMaxPacks never assigns this count, so it keeps its starting 0, and
        /// GetLMListData, which multiplies it by 497, returns a zero-length array.
        /// </summary>
        public static int RadioInfoRW_LMListMaxPacks = 0;
        public static int RadioInfoRW_ScanListMaxPacks = 0;
        public static int RadioInfoRW_ChannelListMaxPacks = 0;
        public static int RadioInfoRW_EmergencyListMaxPacks = 0;
        public static int RadioInfoRW_DTMFSettingMaxPacks = 0;
        public static int RadioInfoRW_VFOSettingMaxPacks = 0;
        public static int RadioInfoRW_GPSSettingMaxPacks = 0;        

        /// <summary>
        /// Sets the packet counts from the data: one packet per list row whose indexid is not 0;
        /// one for the device info; seven DTMF values, four VFO values and seven GPS flags, one
        /// packet each. The basic-settings area is four 496-byte pages (general, buttons, tone and
        /// LED, menu) and the digital-service area three (settings, messages, privacy), one packet
        /// each. The LM list holds no data and stays 0.
        /// </summary>
        public static void RadioInfoRW_SetMaxPacks(MainWindowViewModel input)
        {
            // The device, page and setting areas get constants on every call, whatever the data;
            // only the five list counts below depend on the model.
            RadioInfoRW_RadioInfoMaxPack = 1;
            RadioInfoRW_BasicSettingsMaxPack = 4;
            RadioInfoRW_DigitalServiceMaxPack = 3;
            // A row whose indexid is 0 is not counted, matching the Get methods that skip it: rows
            // with indexid 1, 2, 0, 3 give 3 packets. Each collection must be non-null, or Count
            // throws ArgumentNullException.
            RadioInfoRW_RxGroupCallListMaxPacks = input.RadioRxGroupCallList.Count(item => item.indexid != 0);
            RadioInfoRW_ChannelZoneListMaxPacks = input.RadioChannelZone.Count(item => item.indexid != 0);
            RadioInfoRW_ScanListMaxPacks = input.RadioScanList.Count(item => item.indexid != 0);
            RadioInfoRW_ChannelListMaxPacks = input.RadioChannelList.Count(item => item.indexid != 0);
            RadioInfoRW_EmergencyListMaxPacks = input.RadioDigital_Emergency.Count(item => item.indexid != 0);
            RadioInfoRW_DTMFSettingMaxPacks = 7;
            RadioInfoRW_VFOSettingMaxPacks = 4;
            RadioInfoRW_GPSSettingMaxPacks = 7;
        }

        /// <summary>
        /// Queue.Synchronized locks each single Enqueue and Dequeue. A queue assigned through the
        /// setter below is used as given, so it is synchronised only if the caller wrapped it too.
        /// </summary>
        private Queue _RadioInfoRW_ReadACKQueue = Queue.Synchronized(new Queue());
        public Queue RadioInfoRW_ReadACKQueue 
        { 
            get { return _RadioInfoRW_ReadACKQueue; } 
            set { _RadioInfoRW_ReadACKQueue = value; } 
        }
        private Queue _RadioInfoRW_WriteACKQueue = Queue.Synchronized(new Queue());
        public Queue RadioInfoRW_WriteACKQueue 
        { 
            get { return _RadioInfoRW_WriteACKQueue; } 
            set { _RadioInfoRW_WriteACKQueue = value; } 
        }
        /// <summary>
        /// These state properties raise no PropertyChanged, although the class derives from
        /// NotificationObject, so a view bound to one of them does not refresh when it changes.
        /// </summary>
        private bool _IsProgressWindowOpen = false;
        public bool IsProgressWindowOpen 
        { 
            get { return _IsProgressWindowOpen; } 
            set { _IsProgressWindowOpen = value; } 
        }
        /// <summary>
        /// Starts as UART_Read_Mode until a caller assigns another value.
        /// </summary>
        private e_RadioInfoRW _CurrentMode = e_RadioInfoRW.UART_Read_Mode; 
        public e_RadioInfoRW CurrentMode 
        { 
            get { return _CurrentMode; } 
            set { _CurrentMode = value; } 
        }
        /// <summary>
        /// Both progress counters start at 0; no method in this file advances them.
        /// </summary>
        private int _RadioInfoRW_WriteState = 0;
        public int RadioInfoRW_WriteState 
        { 
            get { return _RadioInfoRW_WriteState; } 
            set { _RadioInfoRW_WriteState = value; } 
        }
        private int _RadioInfoRW_ReadState = 0;
        public int RadioInfoRW_ReadState 
        { 
            get { return _RadioInfoRW_ReadState; } 
            set { _RadioInfoRW_ReadState = value; } 
        }
        private Window _Win_Progress;
        public Window Win_Progress 
        { 
            get { return _Win_Progress; } 
            set { _Win_Progress = value; } 
        }
        private Window _Win_Password;
        public Window Win_Password 
        { 
            get { return _Win_Password; } 
            set { _Win_Password = value; } 
        }

        /// <summary>
        /// This file only stores the worker; it neither creates nor starts it.
        /// </summary>
        private BackgroundWorker _RadioInfoRW_ProgressBackgroundWorker;
        public BackgroundWorker RadioInfoRW_ProgressBackgroundWorker 
        { 
            get { return _RadioInfoRW_ProgressBackgroundWorker; } 
            set { _RadioInfoRW_ProgressBackgroundWorker = value; } 
        }

        /// <summary>
        /// Held as text and not parsed here. The number packed into the menu page comes from
        /// RadioSettings_PageModel.PC_ProgramPassWord, not from this buffer.
        /// </summary>
        private string _PC_ProgramPassWordbuff;
        public string PC_ProgramPassWordbuff 
        { 
            get { return _PC_ProgramPassWordbuff; } 
            set { _PC_ProgramPassWordbuff = value; } 
        }
        private bool _Is_SendProgramPassWordbuffToMCU = false;
        public bool Is_SendProgramPassWordbuffToMCU 
        { 
            get { return _Is_SendProgramPassWordbuffToMCU; } 
            set { _Is_SendProgramPassWordbuffToMCU = value; } 
        }

        /// <summary>
        /// Device-info layout: name at 0 (16 bytes), 64–79 zeroed, software version at 80 (16),
        /// code-plug version at 128 (8), radio ID at 144 (8), in one 497-byte packet.
        /// </summary>
        public static byte[] GetRadioInfoData(MainWindowViewModel input)
        {
            // Besides sizing this buffer, the call refreshes every other static count too, since
            // RadioInfoRW_SetMaxPacks sets them all at once.
            RadioInfoRW_SetMaxPacks(input);
            byte[] buff = new byte[RadioInfoRW_ViewModel.RadioInfoRW_RadioInfoMaxPack * RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN];
            int additonoffset = 0;

            // Array.Clear gets a negative count when the text is longer than its field, and
            // then it throws. The name must stay within 16 bytes, the versions and ID within 8.
            // Non-ASCII characters take more than one byte each. Texts not yet set (after New,
            // before a Read) are sent empty.
            byte[] bufftmp = RadioTextEncoding.GetBytes(input.RadioObj.ModelName ?? "");
            // The name starts at offset 0. Bytes 16–63, 96–127, 136–143 and everything after 151
            // are never written and stay 0 from the new array.
            Array.Copy(bufftmp, 0, buff, 0, bufftmp.Length);
            Array.Clear(buff, bufftmp.Length, 16 - bufftmp.Length);

            Array.Clear(buff, 64, 16);
            additonoffset = 80;
            bufftmp = RadioTextEncoding.GetBytes(input.RadioObj.SoftwareVersions ?? "");
            Array.Copy(bufftmp, 0, buff, additonoffset, bufftmp.Length);
            Array.Clear(buff, additonoffset + bufftmp.Length, 16 - bufftmp.Length);

            additonoffset = 128;
            bufftmp = RadioTextEncoding.GetBytes(input.RadioObj.CodePlug_Version ?? "");
            Array.Copy(bufftmp, 0, buff, additonoffset, bufftmp.Length);
            Array.Clear(buff, additonoffset + bufftmp.Length, 8 - bufftmp.Length);

            additonoffset = 144;
            // The radio ID is taken from the basic settings page model rather than RadioObj, and
            // SetRadioInfoData writes it back to that same model.
            bufftmp = RadioTextEncoding.GetBytes(input.RadioSettings_PageModel.Radio_ID ?? "");
            Array.Copy(bufftmp, 0, buff, additonoffset, bufftmp.Length);
            Array.Clear(buff, additonoffset + bufftmp.Length, 8 - bufftmp.Length);

            return buff;
        }

        /// <summary>
        /// Basic-settings page 1. Each field is one byte unless noted, and
        /// SetRadioSettings_PageData reads bytes 0–42 back at the same offsets.
        /// </summary>
        public static byte[] GetRadioSettings_PageData(MainWindowViewModel input)
        {
            byte[] ret = new byte[496];
            Array.Clear(ret, 0, ret.Length);
            // Each (byte) cast keeps only the low 8 bits in the default unchecked context, so a
            // value of 300 is sent as 44 and reads back as 44.
            ret[0] = (byte)input.RadioSettings_PageModel.Radio_VOXLevel;
            ret[1] = (byte)input.RadioSettings_PageModel.Scan;
            ret[2] = (byte)input.RadioSettings_PageModel.RX_Low_Battery_Interval;
            ret[3] = (byte)input.RadioSettings_PageModel.Radio_BacklightTiming;
            ret[4] = (byte)input.RadioSettings_OtherModel.Radio_KEYPADSETTONES;
            ret[5] = (byte)input.RadioSettings_PageModel.NormalRxAllowTx;
            ret[6] = (byte)input.RadioSettings_PageModel.EmergenceRxAllowTx;
            // Written as 1 or 0; the reader treats any non-zero byte as true.
            ret[7] = (byte)(input.RadioSettings_PageModel.IsPublicZoneEnable ? 1 : 0);

            ret[8] = (byte)input.RadioSettings_PageModel.BatteryIndex;
            // The timeout is stored in 15-unit steps counted from 15. For example, 60 is written
            // as (60-15)/15 = 3, and 3 reads back as 3*15+15 = 60. Byte 0 is 15, so zero is
            // written as 0xFF.
            if (input.RadioSettings_PageModel.Radio_TOT == 0)
            {
                // 0xFF is the one byte the reader maps back to 0 instead of to a step value.
                ret[9] = 0xFF;
            }
            else
            {
                // Integer division truncates toward zero, so a timeout that is not a step value
                // loses the rest: 40 is written as (40-15)/15 = 1 and reads back as 30, and 10
                // gives (10-15)/15 = 0, which reads back as 15.
                ret[9] = (byte)(((int)input.RadioSettings_PageModel.Radio_TOT - 15) / 15);
            }
            ret[10] = (byte)input.RadioSettings_PageModel.Tx_TOT_AlertTone;
            int reKeyDelay;
            // int.TryParse leaves reKeyDelay at 0 when the text is null or not a whole number, so
            // such text is sent as 0; the reader stores the byte back as its decimal text.
            int.TryParse(input.RadioSettings_PageModel.Radio_TOTRekeyDelay, out reKeyDelay);
            ret[11] = (byte)reKeyDelay;
            ret[12] = (byte)input.RadioSettings_PageModel.TX_ReKey_Countdown;
            ret[13] = (byte)input.RadioSettings_PageModel.TX_TOT_ReKey_Resets_Timeout;
            ret[14] = (byte)input.RadioSettings_PageModel.TxTimerEarlyWarning;
            ret[15] = (byte)input.RadioSettings_PageModel.TxTimerEarlyTime;
            ret[16] = (byte)input.RadioSettings_PageModel.Tx_Low_Battery_Interval;
            ret[17] = (byte)input.RadioSettings_PageModel.TxTimerValue;
            ret[18] = (byte)input.RadioSettings_PageModel.PTTIdInfoValue;
            ret[19] = (byte)input.RadioSettings_PageModel.PTTIdToneIndex;
            ret[20] = (byte)input.RadioSettings_PageModel.APRO_Installed_Options;
            ret[21] = (byte)input.RadioSettings_PageModel.Bluetooth_Installed_Options;
            ret[22] = (byte)input.RadioSettings_PageModel.GPS_Installed_Options;
            ret[23] = (byte)input.RadioSettings_PageModel.RandomSortValue;
            ret[24] = (byte)input.RadioSettings_PageModel.ChannelSpacingGroupCheck;
            // Frequencies are packed big-endian, high byte first, in units of 10 Hz. The text is in
            // MHz as the reader shows it, so "400.12500" is written as 40012500.
            uint frqutil = 0x00;
            // FrqTextToValue gives 0 for text it cannot parse, so an empty limit is sent as four
            // zero bytes.
            frqutil = FrqTextToValue(input.RadioSettings_PageModel.UHFMinFrq);
            // For example 40012500 is 0x02628AD4 and goes out as 02 62 8A D4 in bytes 25–28; the
            // reader rebuilds the value with the same shifts.
            ret[25] = (byte)((frqutil & 0xff000000) >> 24);
            ret[26] = (byte)((frqutil & 0x00ff0000) >> 16);
            ret[27] = (byte)((frqutil & 0x0000ff00) >> 8);
            ret[28] = (byte)(frqutil & 0x000000ff);
            frqutil = FrqTextToValue(input.RadioSettings_PageModel.UHFMaxFrq);
            ret[29] = (byte)((frqutil & 0xff000000) >> 24);
            ret[30] = (byte)((frqutil & 0x00ff0000) >> 16);
            ret[31] = (byte)((frqutil & 0x0000ff00) >> 8);
            ret[32] = (byte)(frqutil & 0x000000ff);
            // The VHF limits use the same layout at 33–36 and 37–40; unlike the UHF limits, the
            // reader keeps no locked copies of them.
            frqutil = FrqTextToValue(input.RadioSettings_PageModel.VHFMinFrq);
            ret[33] = (byte)((frqutil & 0xff000000) >> 24);
            ret[34] = (byte)((frqutil & 0x00ff0000) >> 16);
            ret[35] = (byte)((frqutil & 0x0000ff00) >> 8);
            ret[36] = (byte)(frqutil & 0x000000ff);
            frqutil = FrqTextToValue(input.RadioSettings_PageModel.VHFMaxFrq);
            ret[37] = (byte)((frqutil & 0xff000000) >> 24);
            ret[38] = (byte)((frqutil & 0x00ff0000) >> 16);
            ret[39] = (byte)((frqutil & 0x0000ff00) >> 8);
            ret[40] = (byte)(frqutil & 0x000000ff);
            // Byte 42, below, packs two four-bit values: MolyDetectTime 3 and SOSMode 2 give 0x32.
            // The (byte) cast drops anything shifted past bit 7, so only the low four bits of
            // MolyDetectTime survive.
            ret[41] = (byte)input.RadioSettings_PageModel.FlashlightGrade;
            // SOS mode in the low four bits, MolyDetectTime in the high four, as the reader splits
            // them.
            ret[42] = (byte)((input.RadioSettings_PageModel.MolyDetectTime << 4) | (input.RadioSettings_PageModel.SOSMode & 0x0f));

            return ret;
        }

        /// <summary>
        /// Frequency text in MHz to the radio's unit of 10 Hz: "400.12500" gives 40012500. Text
        /// that is not a number gives 0.
        /// </summary>
        private static uint FrqTextToValue(string text)
        {
            decimal mhz;
            // NumberStyles.AllowDecimalPoint alone permits only digits and one '.': a sign,
            // spaces, a comma or thousands separators make the parse fail and leave mhz at 0. The
            // invariant culture fixes '.' as the decimal point whatever the system culture.
            decimal.TryParse(text, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out mhz);
            // The decimal-to-uint conversion drops the fraction, so "400.123456" gives 40012345.6
            // and then 40012345. A value past uint's range, above 42949.67295 MHz, makes the
            // conversion throw OverflowException.
            return (uint)(mhz * 100000);
        }

        /// <summary>
        /// The radio's frequency in units of 10 Hz to text in MHz with five decimal digits:
        /// 40012500 gives "400.12500".
        /// </summary>
        private static string FrqValueToText(uint value)
        {
            // Dividing by the decimal 100000m keeps the result exact, and the fixed format always
            // shows five decimals, so 0 gives "0.00000".
            return (value / 100000m).ToString("0.00000", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Button page: one three-byte slot per button at offsets 0, 3, … 39, holding a fixed code
        /// from 31 to 43 and then the assigned function, with the third byte of each slot left 0.
        /// For example the GPS slot is at 18, with code 37 and its value in 19.
        /// </summary>
        public static byte[] GetRadioSettings_Button(MainWindowViewModel input)
        {
            byte[] ret = new byte[496];
            Array.Clear(ret, 0, ret.Length);
            ret[0] = 31;//monitor
            ret[1] = (byte)input.RadioSettings_BottonModel.MonitorButton;
            ret[3] = 32;//lamp
            ret[4] = (byte)input.RadioSettings_BottonModel.LampButton;
            ret[6] = 33;//scan
            ret[7] = (byte)input.RadioSettings_BottonModel.ScanButton;
            ret[9] = 34;//zone
            ret[10] = (byte)input.RadioSettings_BottonModel.ZoneButton;
            ret[12] = 35;//DTMF
            ret[13] = (byte)input.RadioSettings_BottonModel.DTMFButton;
            ret[15] = 36;//RPT
            ret[16] = (byte)input.RadioSettings_BottonModel.RPTButton;
            ret[18] = 37;//GPS
            ret[19] = (byte)input.RadioSettings_BottonModel.GPSButton;
            ret[21] = 38;//drive mode
            ret[22] = (byte)input.RadioSettings_BottonModel.DriveButton;
            ret[24] = 39;//A/B
            ret[25] = (byte)input.RadioSettings_BottonModel.A_BButton;
            ret[27] = 40;//PWR
            ret[28] = (byte)input.RadioSettings_BottonModel.PWRButton;
            ret[30] = 41;//T/R
            ret[31] = (byte)input.RadioSettings_BottonModel.T_RButton;
            ret[33] = 42;//SOS
            ret[34] = (byte)input.RadioSettings_BottonModel.SOSButton;
            ret[36] = 43;//bluetooth
            ret[37] = (byte)input.RadioSettings_BottonModel.BluetoothButton;
            ret[39] = 44;//other
            ret[40] = (byte)input.RadioSettings_BottonModel.OtherButton;

            return ret;
        }

        /// <summary>
        /// Tone and LED page: byte 0 is a fixed constant, the tone settings fill bytes 1–4, the LED
        /// bits byte 5 and the response values 6–7.
        /// </summary>
        public static byte[] GetRadioSettings_ToneAndLED(MainWindowViewModel input)
        {
            byte[] ret = new byte[496];
            Array.Clear(ret, 0, ret.Length);

            ret[0] = 0x0a;
            ret[1] = (byte)input.RadioSettings_OtherModel.StartTone;
            ret[2] = (byte)input.RadioSettings_OtherModel.RecvBeepTone;
            ret[3] = (byte)input.RadioSettings_OtherModel.PCProRecvTone;
            ret[4] = (byte)input.RadioSettings_OtherModel.StartPowerupCheckDis;
            // LeftLED sets bit 0 and RightLED bit 1, so both on gives 3 and neither gives 0; the
            // starting 0 comes from the new array.
            if (input.RadioSettings_OtherModel.LeftLED)
            {
                ret[5] = (byte)(ret[5] | (byte)(1));
            }
            if (input.RadioSettings_OtherModel.RightLED)
            {
                ret[5] = (byte)(ret[5] | (byte)(2));
            }
            ret[6] = (byte)input.RadioSettings_OtherModel.RespondLED;
            ret[7] = (byte)input.RadioSettings_OtherModel.ResponseType;

            return ret;
        }

        /// <summary>
        /// Bit helpers on a single byte, index 0 being the lowest bit. GetBit(0x05, 2) is true
        /// because 0x05 &amp; 0x04 is not 0.
        /// </summary>
        public static bool GetBit(byte b, int index)
        {
            return (b & (1 << index)) != 0;
        }
        public static byte SetBit(byte b, int index)
        {
            // SetBit(0x01, 3) gives 0x09. For an index of 8 or more the set bit falls outside the
            // byte and the cast drops it, so the byte comes back unchanged.
            return (byte)(b | (1 << index));
        }
        public static byte ClearBit(byte b, int index)
        {
            // ClearBit(0x0F, 0) gives 0x0E; ~(1 << index) is an int with every other bit set, and
            // the cast keeps its low 8 bits.
            return (byte)(b & (~(1 << index)));
        }
        public static byte ReverseBit(byte b, int index)
        {
            // XOR flips just the indexed bit: ReverseBit(0x0A, 1) gives 0x08, and calling it again
            // restores 0x0A.
            return (byte)(b ^ (1 << index));
        }

        /// <summary>
        /// Menu page: bytes 0–42 and 47 hold single values, mostly from the menu-item model but 10,
        /// 41 and 42 from the basic settings page model; bytes 43–46 hold the program password and
        /// the radio pass text starts at 48. No method in this file reads this page back.
        /// </summary>
        public static byte[] GetRadioMenuItemSettings_PageData(MainWindowViewModel input)
        {
            byte[] ret = new byte[496];
            Array.Clear(ret, 0, ret.Length);
            ret[0] = (byte)input.RadioSettings_MenuItemModel.ProperyChn;
            ret[1] = (byte)input.RadioSettings_MenuItemModel.HomeChn;
            ret[2] = (byte)input.RadioSettings_MenuItemModel.GroupNameShow;
            ret[3] = (byte)input.RadioSettings_MenuItemModel.AnalogChDispMode;
            ret[4] = (byte)input.RadioSettings_MenuItemModel.DigitalChDispMode;
            ret[5] = (byte)input.RadioSettings_MenuItemModel.DisplayTimeSett;
            ret[6] = (byte)input.RadioSettings_MenuItemModel.MenuSuspendTimes;
            ret[7] = (byte)input.RadioSettings_MenuItemModel.EncyDispMode;
            ret[8] = (byte)input.RadioSettings_MenuItemModel.ConnDisp;
            ret[9] = (byte)input.RadioSettings_MenuItemModel.CallDispMode;
            ret[10] = (byte)input.RadioSettings_PageModel.Radio_MICGainLevel;
            ret[11] = (byte)input.RadioSettings_MenuItemModel.MicGainDTMF;
            ret[12] = (byte)input.RadioSettings_MenuItemModel.TxDelayTime;
            ret[13] = (byte)input.RadioSettings_MenuItemModel.IntroPicture;
            //T_End[14-15]
            ret[14] = (byte)input.RadioSettings_MenuItemModel.T_EndDelay;
            ret[15] = (byte)input.RadioSettings_MenuItemModel.T_EndTransmit;
            //Mobile_PTT_ID_Rx[16][17]
            ret[16] = (byte)input.RadioSettings_MenuItemModel.Mobile_PTT_ID_Rx_Delay;
            ret[17] = (byte)input.RadioSettings_MenuItemModel.Mobile_PTT_ID_Rx_DecodingResponse;
            //Mobile_PTT_ID_Tx[18-20]
            ret[18] = (byte)input.RadioSettings_MenuItemModel.Mobile_PTT_ID_Tx_Delay;
            ret[19] = (byte)input.RadioSettings_MenuItemModel.Mobile_PTT_ID_Tx_Type;
            ret[20] = (byte)input.RadioSettings_MenuItemModel.Mobile_PTT_ID_Tx_Data;
            //Radio_Kill_Revive[21-24]
            ret[21] = (byte)input.RadioSettings_MenuItemModel.Radio_Kill_Revive_Mode;
            ret[22] = (byte)input.RadioSettings_MenuItemModel.Radio_Kill_Revive_Answer_Back;
            // The kill/revive ID is a size value at 23 followed by six single values at 24–29; the
            // check-process ID uses the same shape at 32–38.
            ret[23] = (byte)input.RadioSettings_MenuItemModel.Kill_reviveID_DigitalEncodeForASCII_Size;
            ret[24] = (byte)input.RadioSettings_MenuItemModel.Kill_reviveID_DigitalEncodeForASCII_ASCII1;
            ret[25] = (byte)input.RadioSettings_MenuItemModel.Kill_reviveID_DigitalEncodeForASCII_ASCII2;
            ret[26] = (byte)input.RadioSettings_MenuItemModel.Kill_reviveID_DigitalEncodeForASCII_ASCII3;
            ret[27] = (byte)input.RadioSettings_MenuItemModel.Kill_reviveID_DigitalEncodeForASCII_ASCII4;
            ret[28] = (byte)input.RadioSettings_MenuItemModel.Kill_reviveID_DigitalEncodeForASCII_ASCII5;
            ret[29] = (byte)input.RadioSettings_MenuItemModel.Kill_reviveID_DigitalEncodeForASCII_ASCII6;
            //Radio_Check_Process[30-34]
            ret[30] = (byte)input.RadioSettings_MenuItemModel.Radio_Check_Process_Mode;
            ret[31] = (byte)input.RadioSettings_MenuItemModel.Radio_Check_Process_Answer_Back;
            ret[32] = (byte)input.RadioSettings_MenuItemModel.checkprocessID_DigitalEncodeForASCII_Size;
            ret[33] = (byte)input.RadioSettings_MenuItemModel.checkprocessID_DigitalEncodeForASCII_ASCII1;
            ret[34] = (byte)input.RadioSettings_MenuItemModel.checkprocessID_DigitalEncodeForASCII_ASCII2;
            ret[35] = (byte)input.RadioSettings_MenuItemModel.checkprocessID_DigitalEncodeForASCII_ASCII3;
            ret[36] = (byte)input.RadioSettings_MenuItemModel.checkprocessID_DigitalEncodeForASCII_ASCII4;
            ret[37] = (byte)input.RadioSettings_MenuItemModel.checkprocessID_DigitalEncodeForASCII_ASCII5;
            ret[38] = (byte)input.RadioSettings_MenuItemModel.checkprocessID_DigitalEncodeForASCII_ASCII6;
            //Silence[39-40]
            ret[39] = (byte)input.RadioSettings_MenuItemModel.Silence_Enable;
            ret[40] = (byte)input.RadioSettings_MenuItemModel.Silence_Period;
            //VoxHangTime[41]
            ret[41] = (byte)input.RadioSettings_PageModel.Radio_VOXTxOverDelay;
            // The lock flag is written as 1 or 0.
            ret[42] = (byte)(input.RadioSettings_PageModel.PC_ProgramPassWord_Lock ? 1 : 0);
            // The program password of the basic settings page (digits only there); the default
            // is used when it is empty. Convert.ToUInt32 throws on over-range text.
            uint uiPcPassword = 530733376;
            string strPcPassword = input.RadioSettings_PageModel.PC_ProgramPassWord;
            if (!string.IsNullOrEmpty(strPcPassword))
            {
                uiPcPassword = Convert.ToUInt32(strPcPassword);
            }
            // The password goes out low byte first, the opposite order to the page-1 frequencies:
            // "1234" is 0x000004D2 and gives D2 04 00 00 in bytes 43–46.
            ret[43] = (byte)(uiPcPassword & 0x00000000ff);
            ret[44] = (byte)((uiPcPassword & 0x000000ff00) >> 8);
            ret[45] = (byte)((uiPcPassword & 0x0000ff0000) >> 16);
            ret[46] = (byte)((uiPcPassword & 0x00ff000000) >> 24);
            ret[47] = (byte)input.RadioSettings_MenuItemModel.RadioPass_Enable;
            //RadioPass[48-63]: no page and no Read sets it, so it is often null (zeros then)
            byte[] bufftmp = RadioTextEncoding.GetBytes(input.RadioSettings_MenuItemModel.RadioPass ?? "");
            // The pass is copied from offset 48 with no clearing step; the bytes after it are
            // already 0 from the new array.
            Array.Copy(bufftmp, 0, ret, 48, bufftmp.Length);
            return ret;
        }

        /// <summary>
        /// Digital-settings page; SetRadioDigitalServicesSettings reads bytes 0–13 back at the same
        /// offsets.
        /// </summary>
        public static byte[] GetRadioDigitalSettings(MainWindowViewModel input)
        {
            byte[] ret = new byte[496];
            Array.Clear(ret, 0, ret.Length);

            ret[0] = (byte)input.RadioSettings_DigitalModel.OpenVoice;
            ret[1] = (byte)input.RadioSettings_DigitalModel.TDMA_Enable;
            ret[2] = (byte)input.RadioSettings_DigitalModel.TDMA_ChannelReqCount;
            ret[3] = (byte)input.RadioSettings_DigitalModel.CCIsEnable;
            uint uitmp = 0x00;
            // CCRX and CCTX are sent as 32-bit values, low byte first: "10000" is 0x2710 and gives
            // 10 27 00 00 in bytes 4–7. uint.TryParse sets uitmp to 0 when it fails, so a bad CCTX
            // text sends 0 rather than the CCRX value still held in uitmp.
            uint.TryParse(input.RadioSettings_DigitalModel.CCRX, out uitmp);
            ret[4] = (byte)(uitmp & 0x00000000ff);
            ret[5] = (byte)((uitmp & 0x000000ff00) >> 8);
            ret[6] = (byte)((uitmp & 0x0000ff0000) >> 16);
            ret[7] = (byte)((uitmp & 0x00ff000000) >> 24);
            uint.TryParse(input.RadioSettings_DigitalModel.CCTX, out uitmp);
            ret[8] = (byte)(uitmp & 0x00000000ff);
            ret[9] = (byte)((uitmp & 0x000000ff00) >> 8);
            ret[10] = (byte)((uitmp & 0x0000ff0000) >> 16);
            ret[11] = (byte)((uitmp & 0x00ff000000) >> 24);
            ret[12] = (byte)input.RadioSettings_DigitalModel.UTCTimeOffset;
            ret[13] = (byte)input.RadioSettings_DigitalModel.Nct_dmr;

            return ret;
        }

        /// <summary>
        /// Ten message slots, 19 bytes apart starting at 1: three fixed bytes 0x55 0x0c 0x06, then
        /// up to 16 bytes of text. For example, slot 2 header is at 20–22 and its text at 23–38.
        /// Text longer than 16 bytes spills into the next slot's header. The texts are the quick
        /// texts of the message page in list order; slots past the end of the list are empty.
        /// </summary>
        public static byte[] GetRadioDigitalMessage(MainWindowViewModel input)
        {
            byte[] ret = new byte[496];
            Array.Clear(ret, 0, ret.Length);

            ret[0] = (byte)input.RadioSettings_DigitalModel.MessagesEnable;
            ret[1] = 0x55;
            ret[2] = 0x0c;
            ret[3] = 0x06;
            // QuickText gives "" past the end of the list, and GetBytes("") is empty, so nothing
            // is copied and the slot's 16 text bytes stay 0.
            byte[] bufftmp = RadioTextEncoding.GetBytes(QuickText(input, 0));
            Array.Copy(bufftmp, 0, ret, 4, bufftmp.Length);

            ret[20] = 0x55;
            ret[21] = 0x0c;
            ret[22] = 0x06;
            bufftmp = RadioTextEncoding.GetBytes(QuickText(input, 1));
            Array.Copy(bufftmp, 0, ret, 23, bufftmp.Length);

            ret[39] = 0x55;
            ret[40] = 0x0c;
            ret[41] = 0x06;
            bufftmp = RadioTextEncoding.GetBytes(QuickText(input, 2));
            Array.Copy(bufftmp, 0, ret, 42, bufftmp.Length);

            ret[58] = 0x55;
            ret[59] = 0x0c;
            ret[60] = 0x06;
            bufftmp = RadioTextEncoding.GetBytes(QuickText(input, 3));
            Array.Copy(bufftmp, 0, ret, 61, bufftmp.Length);

            ret[77] = 0x55;
            ret[78] = 0x0c;
            ret[79] = 0x06;
            bufftmp = RadioTextEncoding.GetBytes(QuickText(input, 4));
            Array.Copy(bufftmp, 0, ret, 80, bufftmp.Length);

            ret[96] = 0x55;
            ret[97] = 0x0c;
            ret[98] = 0x06;
            bufftmp = RadioTextEncoding.GetBytes(QuickText(input, 5));
            Array.Copy(bufftmp, 0, ret, 99, bufftmp.Length);

            ret[115] = 0x55;
            ret[116] = 0x0c;
            ret[117] = 0x06;
            bufftmp = RadioTextEncoding.GetBytes(QuickText(input, 6));
            Array.Copy(bufftmp, 0, ret, 118, bufftmp.Length);

            ret[134] = 0x55;
            ret[135] = 0x0c;
            ret[136] = 0x06;
            bufftmp = RadioTextEncoding.GetBytes(QuickText(input, 7));
            Array.Copy(bufftmp, 0, ret, 137, bufftmp.Length);

            ret[153] = 0x55;
            ret[154] = 0x0c;
            ret[155] = 0x06;
            bufftmp = RadioTextEncoding.GetBytes(QuickText(input, 8));
            Array.Copy(bufftmp, 0, ret, 156, bufftmp.Length);

            ret[172] = 0x55;
            ret[173] = 0x0c;
            ret[174] = 0x06;
            bufftmp = RadioTextEncoding.GetBytes(QuickText(input, 9));
            // The last slot's text ends at 190; bytes 191–495 stay 0.
            Array.Copy(bufftmp, 0, ret, 175, bufftmp.Length);

            return ret;
        }

        /// <summary>
        /// Text of quick text i of the message page, or "" when the list has no row i.
        /// </summary>
        private static string QuickText(MainWindowViewModel input, int i)
        {
            // The message list itself must exist. An empty list gives "" for every slot, and a row
            // whose text is null also gives "".
            ObservableCollection<QuickTextData_Model> list = input.RadioSettings_DigitalModel.QuikMessageList.TextList;
            return i < list.Count && list[i].QuickText != null ? list[i].QuickText : "";
        }

        /// <summary>
        /// Key i of the privacy page (4 hex digits), or "0000" when the list has no row i.
        /// </summary>
        private static string PrivacyKey(MainWindowViewModel input, int i)
        {
            // Unlike QuickText, this accepts a null list. The "0000" fallback becomes two zero
            // bytes through StringToHex.
            ObservableCollection<ComoboxItem> list = input.RadioSettings_DigitalModel.Digital_PrivacySetting_List;
            return list != null && i < list.Count && list[i].info != null ? list[i].info : "0000";
        }

        /// <summary>
        /// Byte 2 is 2 when the algorithm name contains "AES-256" and 1 otherwise (also when no
        /// algorithm is set). Sixteen 2-byte keys of the privacy page follow at 3, 5, … 33, ending
        /// at byte 34. Each StringToHex result must hold at least 2 bytes, or Array.Copy throws.
        /// </summary>
        public static byte[] GetRadioDigitalPrivacySetting(MainWindowViewModel input)
        {
            byte[] ret = new byte[496];
            Array.Clear(ret, 0, ret.Length);

            ret[0] = (byte)input.RadioSettings_DigitalModel.Privacy;
            ret[1] = (byte)input.RadioSettings_DigitalModel.PrivacyType;
            if((input.RadioSettings_DigitalModel.CryptoAlgorithm ?? "").Contains("AES-256"))
            {
                // Contains is ordinal and case-sensitive, so only the exact text "AES-256"
                // somewhere in the name gives 2, while "aes-256" gives 1.
                ret[2] = 2;
            }
            else
            {
                ret[2] = 1;
            }
            // The key count comes from the privacy page control's constant, which the reader also
            // uses; with 16 keys the last one, i = 15, lands in bytes 33–34.
            for (int i = 0; i < UserControl_PrivacySetting.PrivacyKeyCount; i++)
            {
                // Only the first two bytes of StringToHex's result are copied, so "0A1B2C" sends
                // 0A 1B and the rest is dropped.
                Array.Copy(StringToHex(PrivacyKey(input, i)), 0, ret, 3 + 2 * i, 2);
            }

            return ret;
        }

        /// <summary>
        /// Hex text to bytes in text order, the inverse of the reader's
        /// BitConverter.ToString(..).Replace("-", ""): "0A1B" gives 0A 1B. The result holds at
        /// least 2 bytes; text shorter than 4 digits leaves the rest 0, and an odd last digit is
        /// ignored.
        /// </summary>
        private static byte[] StringToHex(string hex)
        {
            // Convert.ToByte with base 16 accepts either letter case, so "0a1b" gives the same
            // bytes as "0A1B", while any other character throws FormatException. A null text would
            // throw on Length, but PrivacyKey never returns null.
            byte[] ret = new byte[Math.Max(2, hex.Length / 2)];
            for (int i = 0; i < hex.Length / 2; i++)
            {
                ret[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return ret;
        }

        /// <summary>
        /// One 497-byte packet per list row whose indexid is not 0, with the row's name in its
        /// first 16 bytes. Rows with indexid 0 produce no packet and do not move the offset.
        /// RadioInfoRW_SetMaxPacks counts the other rows.
        /// </summary>
        public static byte[] GetRadioRxGroupCallListData(MainWindowViewModel input)
        {
            // Runs before the allocation so that the buffer holds exactly one packet per row the
            // loop writes. An empty list, or one with only indexid-0 rows, gives a zero-length
            // array.
            RadioInfoRW_SetMaxPacks(input);
            byte[] buff = new byte[RadioInfoRW_ViewModel.RadioInfoRW_RxGroupCallListMaxPacks * RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN];
            int additonoffset = 0;

            byte[] bufftmp;
            foreach (RxGroupCallList_Model item in input.RadioRxGroupCallList)
            {
                if (item.indexid == 0)
                {
                    continue;
                }
                // GetBytes throws ArgumentNullException on a null name, so every counted row needs
                // a name.
                bufftmp = RadioTextEncoding.GetBytes(item.Name);
                // Unlike the device-info fields, names are cut to 16 bytes first, so the Clear
                // count below is never negative; a name of exactly 16 bytes clears nothing.
                Array.Resize(ref bufftmp, Math.Min(bufftmp.Length, 16));
                Array.Copy(bufftmp, 0, buff, additonoffset, bufftmp.Length);
                Array.Clear(buff, additonoffset + bufftmp.Length, 16 - bufftmp.Length);
                // The offset moves only for counted rows, so the third counted row starts at 2 ×
                // 497 = 994, whatever indexid-0 rows lie between.
                additonoffset += RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN;
            }
            return buff;
        }

        /// <summary>
        /// Same packet layout as the Rx group call list, using each zone's ZoneName.
        /// </summary>
        public static byte[] GetChannelZoneSettingListData(MainWindowViewModel input)
        {
            RadioInfoRW_SetMaxPacks(input);
            byte[] buff = new byte[RadioInfoRW_ViewModel.RadioInfoRW_ChannelZoneListMaxPacks * RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN];
            int additonoffset = 0;

            byte[] bufftmp;
            foreach (RadioZone_Model item in input.RadioChannelZone)
            {
                if (item.indexid == 0)
                {
                    continue;
                }

                bufftmp = RadioTextEncoding.GetBytes(item.ZoneName);
                Array.Resize(ref bufftmp, Math.Min(bufftmp.Length, 16));
                Array.Copy(bufftmp, 0, buff, additonoffset, bufftmp.Length);
                Array.Clear(buff, additonoffset + bufftmp.Length, 16 - bufftmp.Length);
                additonoffset += RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN;
            }
            return buff;
        }

        public static byte[] GetLMListData(MainWindowViewModel input)
        {
            // There is no RadioInfoRW_SetMaxPacks call here, so the size uses the LM count as it
            // stands.
            byte[] buff = new byte[RadioInfoRW_ViewModel.RadioInfoRW_LMListMaxPacks * RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN];

            return buff;
        }

        /// <summary>
        /// Same packet layout again, with each scan list's ScanListName.
        /// </summary>
        public static byte[] GetScanListData(MainWindowViewModel input)
        {
            RadioInfoRW_SetMaxPacks(input);
            byte[] buff = new byte[RadioInfoRW_ViewModel.RadioInfoRW_ScanListMaxPacks * RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN];
            int additonoffset = 0;

            byte[] bufftmp;
            foreach (RadioScanList_Model item in input.RadioScanList)
            {
                if (item.indexid == 0)
                {
                    continue;
                }

                bufftmp = RadioTextEncoding.GetBytes(item.ScanListName);
                Array.Resize(ref bufftmp, Math.Min(bufftmp.Length, 16));
                Array.Copy(bufftmp, 0, buff, additonoffset, bufftmp.Length);
                Array.Clear(buff, additonoffset + bufftmp.Length, 16 - bufftmp.Length);
                additonoffset += RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN;
            }
            return buff;
        }

        /// <summary>
        /// One packet per counted channel: the channel name in the first 16 bytes and the other 481
        /// bytes 0.
        /// </summary>
        public static byte[] GetChannelListData(MainWindowViewModel input)
        {
            RadioInfoRW_SetMaxPacks(input);
            byte[] buff = new byte[RadioInfoRW_ViewModel.RadioInfoRW_ChannelListMaxPacks * RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN];
            int additonoffset = 0;

            byte[] bufftmp;
            foreach (RadioChannel_Model item in input.RadioChannelList)
            {
                if (item.indexid == 0)
                {
                    continue;
                }

                bufftmp = RadioTextEncoding.GetBytes(item.ChannelName);
                Array.Resize(ref bufftmp, Math.Min(bufftmp.Length, 16));
                Array.Copy(bufftmp, 0, buff, additonoffset, bufftmp.Length);
                Array.Clear(buff, additonoffset + bufftmp.Length, 16 - bufftmp.Length);
                additonoffset += RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN;
            }
            return buff;
        }

        /// <summary>
        /// Same layout for the emergency list, using EmergencyName.
        /// </summary>
        public static byte[] GetEmergencyListData(MainWindowViewModel input)
        {
            RadioInfoRW_SetMaxPacks(input);
            byte[] buff = new byte[RadioInfoRW_ViewModel.RadioInfoRW_EmergencyListMaxPacks * RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN];
            int additonoffset = 0;

            byte[] bufftmp;
            foreach (Digital_Emergency_Model item in input.RadioDigital_Emergency)
            {
                if (item.indexid == 0)
                {
                    continue;
                }

                bufftmp = RadioTextEncoding.GetBytes(item.EmergencyName);
                Array.Resize(ref bufftmp, Math.Min(bufftmp.Length, 16));
                Array.Copy(bufftmp, 0, buff, additonoffset, bufftmp.Length);
                Array.Clear(buff, additonoffset + bufftmp.Length, 16 - bufftmp.Length);
                additonoffset += RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN;
            }
            return buff;
        }

        /// <summary>
        /// Seven packets, each a text of at most 16 bytes at its start: the ID first, then the DTMF
        /// values in the order SetDTMFSettingData reads them.
        /// </summary>
        public static byte[] GetDTMFSettingData(MainWindowViewModel input)
        {
            RadioInfoRW_SetMaxPacks(input);
            byte[] buff = new byte[RadioInfoRW_ViewModel.RadioInfoRW_DTMFSettingMaxPacks * RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN];
            int additonoffset = 0;

            byte[] bufftmp;
            // Characters 0–2 and 4–6 of the ID are kept and joined by a space, so "123-456"
            // becomes "123 456"; SetDTMFSettingData reverses this. No page sets the ID and a Read
            // sets it only from a "xxx yyy" text, so an unset or short ID is padded with spaces.
            string DTMFID = (input.RadioSettings_DTMFSettingModel.DTMFID ?? "").PadRight(7);
            // A short ID "12" pads to "12" plus five spaces and becomes "12 " + " " + "   ", seven
            // characters with several spaces; the reader then splits it into more than two parts
            // and leaves DTMFID unchanged. Characters past the seventh are dropped.
            string DTMFIDtmp = DTMFID.Substring(0, 3) + " " + DTMFID.Substring(4, 3);
            // Debug.WriteLine is compiled only into debug builds, so release builds skip this
            // trace.
            System.Diagnostics.Debug.WriteLine("DTMFIDtmp:" + DTMFIDtmp);
            bufftmp = RadioTextEncoding.GetBytes(DTMFIDtmp);
            Array.Copy(bufftmp, 0, buff, additonoffset, bufftmp.Length);
            // For an ASCII ID the joined text is seven bytes, so the clear count stays positive.
            Array.Clear(buff, additonoffset + bufftmp.Length, 16 - bufftmp.Length);
            additonoffset += RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN;

            // Each later DTMF value goes into its own 497-byte packet; unset text is sent empty.
            bufftmp = RadioTextEncoding.GetBytes(input.RadioSettings_DTMFSettingModel.DTMFMaxDigits ?? "");
            Array.Copy(bufftmp, 0, buff, additonoffset, bufftmp.Length);
            Array.Clear(buff, additonoffset + bufftmp.Length, 16 - bufftmp.Length);
            additonoffset += RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN;

            bufftmp = RadioTextEncoding.GetBytes(input.RadioSettings_DTMFSettingModel.DTMFFirstCodeTime ?? "");
            Array.Copy(bufftmp, 0, buff, additonoffset, bufftmp.Length);
            Array.Clear(buff, additonoffset + bufftmp.Length, 16 - bufftmp.Length);
            additonoffset += RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN;

            bufftmp = RadioTextEncoding.GetBytes(input.RadioSettings_DTMFSettingModel.GroupCallHoldTime ?? "");
            Array.Copy(bufftmp, 0, buff, additonoffset, bufftmp.Length);
            Array.Clear(buff, additonoffset + bufftmp.Length, 16 - bufftmp.Length);
            additonoffset += RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN;

            // The digit duration and interval are ints sent as decimal text, for example 80 as
            // "80"; the reader parses them back with int.TryParse.
            bufftmp = RadioTextEncoding.GetBytes(input.RadioSettings_DTMFSettingModel.DTMFCodeDigitDurationTime.ToString());
            Array.Copy(bufftmp, 0, buff, additonoffset, bufftmp.Length);
            Array.Clear(buff, additonoffset + bufftmp.Length, 16 - bufftmp.Length);
            additonoffset += RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN;

            bufftmp = RadioTextEncoding.GetBytes(input.RadioSettings_DTMFSettingModel.DTMFCodeDigitIntervalTime.ToString());
            Array.Copy(bufftmp, 0, buff, additonoffset, bufftmp.Length);
            Array.Clear(buff, additonoffset + bufftmp.Length, 16 - bufftmp.Length);
            additonoffset += RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN;

            // No offset step follows this last of the seven packets.
            bufftmp = RadioTextEncoding.GetBytes(input.RadioSettings_DTMFSettingModel.PTTID_DTMFIDCode ?? "");
            Array.Copy(bufftmp, 0, buff, additonoffset, bufftmp.Length);
            Array.Clear(buff, additonoffset + bufftmp.Length, 16 - bufftmp.Length);

            return buff;
        }

        /// <summary>
        /// Four packets: the min and max frequency points as decimal text, then the TX and RX
        /// values as their stored text.
        /// </summary>
        public static byte[] GeVFOSettingData(MainWindowViewModel input)
        {
            RadioInfoRW_SetMaxPacks(input);
            byte[] buff = new byte[RadioInfoRW_ViewModel.RadioInfoRW_VFOSettingMaxPacks * RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN];
            int additonoffset = 0;

            byte[] bufftmp;

            // The number is sent as its decimal text, so 4000 goes out as "4000" and
            // SetVFOSettingData parses it back with uint.TryParse.
            bufftmp = RadioTextEncoding.GetBytes(input.RadioSettings_VFOSettingModel.Channel_MinFreqPoint.ToString());
            Array.Copy(bufftmp, 0, buff, additonoffset, bufftmp.Length);
            Array.Clear(buff, additonoffset + bufftmp.Length, 16 - bufftmp.Length);
            additonoffset += RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN;

            bufftmp = RadioTextEncoding.GetBytes(input.RadioSettings_VFOSettingModel.Channel_MaxFreqPoint.ToString());
            Array.Copy(bufftmp, 0, buff, additonoffset, bufftmp.Length);
            Array.Clear(buff, additonoffset + bufftmp.Length, 16 - bufftmp.Length);
            additonoffset += RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN;

            // A null VFO frequency is replaced by "0" on the model itself before packing, so
            // calling this method changes the model.
            if (input.RadioSettings_VFOSettingModel.Tx_FreqPoint == null)
            {
                input.RadioSettings_VFOSettingModel.Tx_FreqPoint = "0";
            }
            bufftmp = RadioTextEncoding.GetBytes(input.RadioSettings_VFOSettingModel.Tx_FreqPoint);
            Array.Copy(bufftmp, 0, buff, additonoffset, bufftmp.Length);
            Array.Clear(buff, additonoffset + bufftmp.Length, 16 - bufftmp.Length);
            additonoffset += RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN;

            if (input.RadioSettings_VFOSettingModel.Rx_FreqPoint == null)
            {
                input.RadioSettings_VFOSettingModel.Rx_FreqPoint = "0";
            }
            bufftmp = RadioTextEncoding.GetBytes(input.RadioSettings_VFOSettingModel.Rx_FreqPoint);
            Array.Copy(bufftmp, 0, buff, additonoffset, bufftmp.Length);
            Array.Clear(buff, additonoffset + bufftmp.Length, 16 - bufftmp.Length);

            return buff;
        }

        /// <summary>
        /// Seven packets, each holding the one-character text "1" or "0" for one flag.
        /// </summary>
        public static byte[] GeGPSSettingData(MainWindowViewModel input)
        {
            RadioInfoRW_SetMaxPacks(input);
            byte[] buff = new byte[RadioInfoRW_ViewModel.RadioInfoRW_GPSSettingMaxPacks * RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN];
            int additonoffset = 0;

            byte[] bufftmp;

            // The flag order here (positioning, BDS, GPS, GLONASS, Galileo, built-in antenna,
            // external antenna) is the order SetGPSSettingData reads.
            if (input.RadioSettings_GPSSettingModel.PositioningEnbaled)
            {
                bufftmp = RadioTextEncoding.GetBytes("1");
            }
            else
            {
                bufftmp = RadioTextEncoding.GetBytes("0");
            }
            Array.Copy(bufftmp, 0, buff, additonoffset, bufftmp.Length);
            Array.Clear(buff, additonoffset + bufftmp.Length, 16 - bufftmp.Length);
            additonoffset += RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN;

            if (input.RadioSettings_GPSSettingModel.SatelliteSystemBds)
            {
                bufftmp = RadioTextEncoding.GetBytes("1");
            }
            else
            {
                bufftmp = RadioTextEncoding.GetBytes("0");
            }
            Array.Copy(bufftmp, 0, buff, additonoffset, bufftmp.Length);
            Array.Clear(buff, additonoffset + bufftmp.Length, 16 - bufftmp.Length);
            additonoffset += RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN;

            if (input.RadioSettings_GPSSettingModel.SatelliteSystemGps)
            {
                bufftmp = RadioTextEncoding.GetBytes("1");
            }
            else
            {
                bufftmp = RadioTextEncoding.GetBytes("0");
            }
            Array.Copy(bufftmp, 0, buff, additonoffset, bufftmp.Length);
            Array.Clear(buff, additonoffset + bufftmp.Length, 16 - bufftmp.Length);
            additonoffset += RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN;

            if (input.RadioSettings_GPSSettingModel.SatelliteSystemGlonass)
            {
                bufftmp = RadioTextEncoding.GetBytes("1");
            }
            else
            {
                bufftmp = RadioTextEncoding.GetBytes("0");
            }
            Array.Copy(bufftmp, 0, buff, additonoffset, bufftmp.Length);
            Array.Clear(buff, additonoffset + bufftmp.Length, 16 - bufftmp.Length);
            additonoffset += RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN;

            if (input.RadioSettings_GPSSettingModel.SatelliteSystemGalileo)
            {
                bufftmp = RadioTextEncoding.GetBytes("1");
            }
            else
            {
                bufftmp = RadioTextEncoding.GetBytes("0");
            }
            Array.Copy(bufftmp, 0, buff, additonoffset, bufftmp.Length);
            Array.Clear(buff, additonoffset + bufftmp.Length, 16 - bufftmp.Length);
            additonoffset += RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN;

            if (input.RadioSettings_GPSSettingModel.AntennaBuilt)
            {
                bufftmp = RadioTextEncoding.GetBytes("1");
            }
            else
            {
                bufftmp = RadioTextEncoding.GetBytes("0");
            }
            Array.Copy(bufftmp, 0, buff, additonoffset, bufftmp.Length);
            Array.Clear(buff, additonoffset + bufftmp.Length, 16 - bufftmp.Length);
            additonoffset += RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN;

            if (input.RadioSettings_GPSSettingModel.AntennaExternal)
            {
                bufftmp = RadioTextEncoding.GetBytes("1");
            }
            else
            {
                bufftmp = RadioTextEncoding.GetBytes("0");
            }
            // The last packet gets no clear step; its bytes after the flag are already 0 in the
            // new buffer.
            Array.Copy(bufftmp, 0, buff, additonoffset, bufftmp.Length);

            return buff;
        }

        /// <summary>
        /// Reads the same offsets GetRadioInfoData writes, in the same encoding. Trailing NULs are
        /// trimmed.
        /// </summary>
        public static bool SetRadioInfoData(MainWindowViewModel input, byte[] data)
        {
            // The data must hold at least 152 bytes, the end of the ID field, and each RadioObj
            // buffer must be at least as long as the count copied into it. GetString decodes the
            // whole buffer, and TrimEnd then removes the zero padding.
            Array.Copy(data, 0, input.RadioObj.Name_Buff, 0, 16);
            input.RadioObj.ModelName = RadioTextEncoding.GetString(input.RadioObj.Name_Buff).TrimEnd('\0');
            Array.Copy(data, 80, input.RadioObj.SoftwareVersion_Buff, 0, 16);
            input.RadioObj.SoftwareVersions = RadioTextEncoding.GetString(input.RadioObj.SoftwareVersion_Buff).TrimEnd('\0');
            Array.Copy(data, 128, input.RadioObj.CodePlug_Version_Buff, 0, 8);
            input.RadioObj.CodePlug_Version = RadioTextEncoding.GetString(input.RadioObj.CodePlug_Version_Buff).TrimEnd('\0');
            Array.Copy(data, 144, input.RadioObj.RadioID_Buff, 0, 8);
            // The ID goes to the basic settings page model, the same place GetRadioInfoData reads
            // it from.
            input.RadioSettings_PageModel.Radio_ID = RadioTextEncoding.GetString(input.RadioObj.RadioID_Buff).TrimEnd('\0');
            
            return true;
        }

        /// <summary>
        /// The page must hold at least 43 bytes; each byte is assigned back to the same property
        /// the writer took it from.
        /// </summary>
        public static bool SetRadioSettings_PageData(MainWindowViewModel input, byte[] data)
        {
            input.RadioSettings_PageModel.Radio_VOXLevel = data[0];
            input.RadioSettings_PageModel.Scan = data[1];
            input.RadioSettings_PageModel.RX_Low_Battery_Interval = data[2];
            input.RadioSettings_PageModel.Radio_BacklightTiming = data[3];
            input.RadioSettings_OtherModel.Radio_KEYPADSETTONES = data[4];
            input.RadioSettings_PageModel.NormalRxAllowTx = data[5];
            input.RadioSettings_PageModel.EmergenceRxAllowTx = data[6];
            input.RadioSettings_PageModel.IsPublicZoneEnable = data[7] != 0;

            input.RadioSettings_PageModel.BatteryIndex = data[8];
            // 0xFF is a timeout of 0, as GetRadioSettings_PageData writes it.
            if (data[9] == 0xFF)
            {
                input.RadioSettings_PageModel.Radio_TOT = 0;
            }
            else
            {
                // For example 3 reads as 3*15+15 = 60, and the largest byte other than 0xFF, 254,
                // gives 3825.
                input.RadioSettings_PageModel.Radio_TOT = (uint)(data[9] * 15 + 15);
            }
            input.RadioSettings_PageModel.Tx_TOT_AlertTone = data[10];
            // Stored as decimal text, so 5 becomes "5", which the writer's int.TryParse turns back
            // into 5.
            input.RadioSettings_PageModel.Radio_TOTRekeyDelay = data[11].ToString();
            input.RadioSettings_PageModel.TX_ReKey_Countdown = data[12];
            input.RadioSettings_PageModel.TX_TOT_ReKey_Resets_Timeout = data[13];
            input.RadioSettings_PageModel.TxTimerEarlyWarning = data[14];

            input.RadioSettings_PageModel.TxTimerEarlyTime = data[15];
            input.RadioSettings_PageModel.Tx_Low_Battery_Interval = data[16];
            input.RadioSettings_PageModel.TxTimerValue = data[17];

            input.RadioSettings_PageModel.PTTIdInfoValue = data[18];
            input.RadioSettings_PageModel.PTTIdToneIndex = data[19];
            input.RadioSettings_PageModel.APRO_Installed_Options = data[20];
            input.RadioSettings_PageModel.Bluetooth_Installed_Options = data[21];
            input.RadioSettings_PageModel.GPS_Installed_Options = data[22];
            input.RadioSettings_PageModel.RandomSortValue = data[23];
            input.RadioSettings_PageModel.ChannelSpacingGroupCheck = data[24];
            // The limits are rebuilt high byte first. When both UHF limits are equal, for example
            // both 0, the UHF range is flagged as locked.
            uint uiUHFMin = (uint)(data[25] * 0x1000000 + data[26] * 0x10000 + data[27] * 0x100 + data[28]);
            uint uiUHFMax = (uint)(data[29] * 0x1000000 + data[30] * 0x10000 + data[31] * 0x100 + data[32]);
            input.RadioSettings_PageModel.UHFlockValue = false;
            if (uiUHFMin == uiUHFMax)
            {
                input.RadioSettings_PageModel.UHFlockValue = true;
            }
            string strUHFFrq;
            // Shown in MHz with five decimal digits. For example, 40012500 becomes "400.12500".
            strUHFFrq = FrqValueToText((uint)((data[25] << 24) + (data[26] << 16) + (data[27] << 8) + data[28]));
            input.RadioSettings_PageModel.UHFMinFrq = strUHFFrq;
            // The same text also goes into the Locked copies, which the VHF limits do not have.
            input.RadioSettings_PageModel.UHFMinFrqLocked = strUHFFrq;
            strUHFFrq = FrqValueToText((uint)((data[29] << 24) + (data[30] << 16) + (data[31] << 8) + data[32]));
            input.RadioSettings_PageModel.UHFMaxFrq = strUHFFrq;
            input.RadioSettings_PageModel.UHFMaxFrqLocked = strUHFFrq;
            input.RadioSettings_PageModel.VHFMinFrq = FrqValueToText((uint)((data[33] << 24) + (data[34] << 16) + (data[35] << 8) + data[36]));
            input.RadioSettings_PageModel.VHFMaxFrq = FrqValueToText((uint)((data[37] << 24) + (data[38] << 16) + (data[39] << 8) + data[40]));

            input.RadioSettings_PageModel.FlashlightGrade = data[41];
            // Low nibble to SOSMode and high nibble to MolyDetectTime: 0x32 gives 2 and 3.
            input.RadioSettings_PageModel.SOSMode = data[42] & 0x0f;
            input.RadioSettings_PageModel.MolyDetectTime = data[42] >> 4;

            return true;
        }

        /// <summary>
        /// Mirror of GetRadioDigitalSettings: bytes 0–13 of the digital-settings page.
        /// </summary>
        public static bool SetRadioDigitalServicesSettings(MainWindowViewModel input, byte[] data)
        {
            input.RadioSettings_DigitalModel.OpenVoice = data[0];
            input.RadioSettings_DigitalModel.TDMA_Enable = data[1];
            input.RadioSettings_DigitalModel.TDMA_ChannelReqCount = data[2];
            input.RadioSettings_DigitalModel.CCIsEnable = data[3];
            System.Diagnostics.Debug.WriteLine("CCIsEnable:" + input.RadioSettings_DigitalModel.CCIsEnable);
            // Little-endian, as the writer packs it: 10 27 00 00 gives 10000, stored as the text
            // "10000".
            uint uitmp = (uint)(data[4] + data[5] * 256 + data[6] * 65536 + data[7] * 16777216);
            input.RadioSettings_DigitalModel.CCRX = uitmp.ToString();
            uitmp = (uint)(data[8] + data[9] * 256 + data[10] * 65536 + data[11] * 16777216);
            input.RadioSettings_DigitalModel.CCTX = uitmp.ToString();
            input.RadioSettings_DigitalModel.UTCTimeOffset = data[12];
            input.RadioSettings_DigitalModel.Nct_dmr = data[13];

            return true;
        }

        /// <summary>
        /// Mirror of GetRadioDigitalMessage: byte 0, and the ten 16-byte texts at 4, 23 … 175.
        /// The texts replace the message page's quick text list, one row per text that is not
        /// empty. The list is changed on the UI thread after this method has returned true.
        /// </summary>
        public static bool SetRadioDigitalMessage(MainWindowViewModel input, byte[] data)
        {
            // The page must hold at least 191 bytes, because slot 9's text runs from 175 to 190.
            // The three header bytes of each slot are not checked.
            input.RadioSettings_DigitalModel.MessagesEnable = data[0];

            Action action = () =>
            {
                ObservableCollection<QuickTextData_Model> list = input.RadioSettings_DigitalModel.QuikMessageList.TextList;
                list.Clear();
                for (int i = 0; i < 10; i++)
                {
                    // Each 16-byte text is cut only at its trailing NULs. Empty slots are skipped,
                    // so gaps close up: texts in slots 0 and 2 give a two-row list, which
                    // GetRadioDigitalMessage then writes to slots 0 and 1.
                    string text = RadioTextEncoding.GetString(data, 4 + i * 19, 16).TrimEnd('\0');
                    if (text != "")
                    {
                        list.Add(new QuickTextData_Model() { QuickText = text });
                    }
                }
            };
            // BeginInvoke returns at once, so the caller sees true before the list changes. The
            // lambda keeps a reference to data, so that array must not be reused until the action
            // has run, and Application.Current must be set.
            Application.Current.Dispatcher.BeginInvoke(action, System.Windows.Threading.DispatcherPriority.Normal, null);

            return true;
        }

        /// <summary>
        /// Mirror of GetRadioDigitalPrivacySetting: bytes 0–34 of the privacy page.
        /// </summary>
        public static bool SetRadioDigitalPrivacySetting(MainWindowViewModel input, byte[] data)
        {
            input.RadioSettings_DigitalModel.Privacy = data[0];
            input.RadioSettings_DigitalModel.PrivacyType = data[1];
            // Any byte other than 2 is shown as "ARC4", and a Write sends 1 for it, so an unknown
            // value such as 3 goes back to the radio as 1.
            input.RadioSettings_DigitalModel.CryptoAlgorithm = data[2] == 2 ? "AES-256" : "ARC4";
            // Thirty-two bytes starting at 3 hold the sixteen 2-byte keys, each shown as four hex
            // digits (0A 1B becomes "0A1B") in Digital_PrivacySetting_List, which the privacy
            // page edits and Write sends.
            if (input.RadioSettings_DigitalModel.Digital_PrivacySetting_List == null)
            {
                // A missing list is created empty, so every key below is added as a new item.
                input.RadioSettings_DigitalModel.Digital_PrivacySetting_List = new ObservableCollection<ComoboxItem>();
            }
            ObservableCollection<ComoboxItem> keys = input.RadioSettings_DigitalModel.Digital_PrivacySetting_List;
            for (int i = 0; i < UserControl_PrivacySetting.PrivacyKeyCount; i++)
            {
                // BitConverter.ToString gives "0A-1B" for the pair and the dash is removed. The
                // data must reach byte 3 + 2 × PrivacyKeyCount - 1, which is 34 for 16 keys.
                string key = BitConverter.ToString(data, 3 + 2 * i, 2).Replace("-", "");
                // Existing items stay the same objects and only their info changes; missing ones
                // are appended with index i, and items past the key count are left as they are.
                if (i < keys.Count)
                {
                    keys[i].info = key;
                }
                else
                {
                    keys.Add(new ComoboxItem(i, key));
                }
            }

            return true;
        }

        /// <summary>
        /// The list's rows that packets are read into (those whose indexid is not 0), one per
        /// packet: rows missing for the packets read are added, numbered after the last, and rows
        /// past them are removed, so the list holds what the radio sent.
        /// </summary>
        private static IEnumerable<T> ListRows<T>(IList<T> list, int count) where T : C_ListView, new()
        {
            // For example, a list with indexid 1, 2, 0 and a count of 4 gets rows 3 and 4
            // appended, giving 1, 2, 0, 3, 4, and the four non-zero rows are returned in list
            // order. If the list has only indexid-0 rows, Max is 0, so the first new row gets 1.
            while (list.Count(row => row.indexid != 0) < count)
            {
                list.Add(new T { indexid = list.Count == 0 ? 1 : list.Max(row => row.indexid) + 1 });
            }
            while (list.Count(row => row.indexid != 0) > count)
            {
                // Each pass removes the last counted row: a count of 1 on rows 1, 2, 3 removes 3
                // and then 2.
                list.Remove(list.Last(row => row.indexid != 0));
            }
            // ToList copies the rows at this moment, so the caller's loop reads a fixed sequence.
            return list.Where(row => row.indexid != 0).ToList();
        }

        public static bool SetRadioRxGroupCallListData(MainWindowViewModel input, byte[] data)
        {
            int addoffset = 0;

            Action action = () =>
            {
                // The packet count is data.Length / 497 with integer division, so 1000 bytes give
                // 2 packets and the last 6 bytes are ignored, and a zero-length array removes
                // every counted row. The whole loop runs later on the dispatcher's thread.
                foreach (RxGroupCallList_Model item in ListRows(input.RadioRxGroupCallList, data.Length / RadioInfoRW_Pack_LEN))
                {
                    if (item.indexid == 0)
                    {
                        continue;
                    }
                    // Each name is read from the first 16 bytes of a 497-byte packet, skipping
                    // rows with indexid 0, matching the writer. It replaces the row's name.
                    Array.Copy(data, addoffset, item.item5_Buff, 0, 16);
                    // GetString decodes all of item5_Buff, which after the copy holds this
                    // packet's 16 name bytes at its start; the buffer keeps those bytes
                    // afterwards.
                    item.Name = RadioTextEncoding.GetString(item.item5_Buff).TrimEnd('\0');
                    addoffset += RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN;
                }
            };
            Application.Current.Dispatcher.BeginInvoke(action, System.Windows.Threading.DispatcherPriority.Normal, null);

            return true;
        }

        public static bool SetChannelZoneSettingListData(MainWindowViewModel input, byte[] data)
        {
            int addoffset = 0;

            Action action = () =>
            {
                // Same reading as the Rx group call list, writing each zone's ZoneName.
                foreach (RadioZone_Model item in ListRows(input.RadioChannelZone, data.Length / RadioInfoRW_Pack_LEN))
                {
                    if (item.indexid == 0)
                    {
                        continue;
                    }
                    Array.Copy(data, addoffset, item.item5_Buff, 0, 16);
                    item.ZoneName = RadioTextEncoding.GetString(item.item5_Buff).TrimEnd('\0');
                    addoffset += RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN;
                }
            };
            Application.Current.Dispatcher.BeginInvoke(action, System.Windows.Threading.DispatcherPriority.Normal, null);

            return true;
        }

        public static bool SetChannelListData(MainWindowViewModel input, byte[] data)
        {
            int addoffset = 0;

            Action action = () =>
            {
                // Same reading, writing each channel's ChannelName.
                foreach (RadioChannel_Model item in ListRows(input.RadioChannelList, data.Length / RadioInfoRW_Pack_LEN))
                {
                    if (item.indexid == 0)
                    {
                        continue;
                    }
                    Array.Copy(data, addoffset, item.item5_Buff, 0, 16);
                    item.ChannelName = RadioTextEncoding.GetString(item.item5_Buff).TrimEnd('\0');
                    addoffset += RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN;
                }
            };
            Application.Current.Dispatcher.BeginInvoke(action, System.Windows.Threading.DispatcherPriority.Normal, null);

            return true;
        }

        public static bool SetScanListData(MainWindowViewModel input, byte[] data)
        {
            int addoffset = 0;

            Action action = () =>
            {
                // Same reading, writing each scan list's ScanListName.
                foreach (RadioScanList_Model item in ListRows(input.RadioScanList, data.Length / RadioInfoRW_Pack_LEN))
                {
                    if (item.indexid == 0)
                    {
                        continue;
                    }
                    Array.Copy(data, addoffset, item.item5_Buff, 0, 16);
                    item.ScanListName = RadioTextEncoding.GetString(item.item5_Buff).TrimEnd('\0');
                    addoffset += RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN;
                }
            };
            Application.Current.Dispatcher.BeginInvoke(action, System.Windows.Threading.DispatcherPriority.Normal, null);

            return true;
        }

        /// <summary>
        /// The LM area carries no data, so nothing is read and the list is left as it is.
        /// </summary>
        public static bool SetLMListData(MainWindowViewModel input, byte[] data)
        {
            return true;
        }

        public static bool SetEmergencyListData(MainWindowViewModel input, byte[] data)
        {
            int addoffset = 0;

            Action action = () =>
            {
                // Same reading, writing each emergency entry's EmergencyName.
                foreach (Digital_Emergency_Model item in ListRows(input.RadioDigital_Emergency, data.Length / RadioInfoRW_Pack_LEN))
                {
                    if (item.indexid == 0)
                    {
                        continue;
                    }
                    Array.Copy(data, addoffset, item.item5_Buff, 0, 16);
                    item.EmergencyName = RadioTextEncoding.GetString(item.item5_Buff).TrimEnd('\0');
                    addoffset += RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN;
                }
            };
            Application.Current.Dispatcher.BeginInvoke(action, System.Windows.Threading.DispatcherPriority.Normal, null);

            return true;
        }

        /// <summary>
        /// DTMF values are read one per 497-byte packet, as GetDTMFSettingData writes them. The
        /// data must hold the seven packets, at least 6 × 497 + 16 bytes.
        /// </summary>
        public static bool SetDTMFSettingData(MainWindowViewModel input, byte[] data)
        {
            byte[] bufftmp = new byte[16];
            // The first 16 bytes hold the ID as "xxx yyy". Split on the space, "123 456" gives two
            // parts and becomes "123-456"; any other number of parts, including an empty field,
            // which splits into one, leaves DTMFID as it was.
            Array.Copy(data, 0, bufftmp, 0, 16);
            char[] sp = new char[1] { ' ' };
            string[] strs = RadioTextEncoding.GetString(bufftmp).TrimEnd('\0').Split(sp);
            if (strs.Length == 2)
            {
                input.RadioSettings_DTMFSettingModel.DTMFID = strs[0] + "-" + strs[1];
            }
            // Each value is copied into its own 16-byte buffer on the DTMF model. The packet index
            // times 497 gives its offset, so the last value is at 6 × 497 = 2982.
            Array.Copy(data, RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN, input.RadioSettings_DTMFSettingModel.DTMFMaxDigits_Buff, 0, 16);
            input.RadioSettings_DTMFSettingModel.DTMFMaxDigits = RadioTextEncoding.GetString(input.RadioSettings_DTMFSettingModel.DTMFMaxDigits_Buff).TrimEnd('\0');
            Array.Copy(data, 2 * RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN, input.RadioSettings_DTMFSettingModel.DTMFFirstCodeTime_Buff, 0, 16);
            input.RadioSettings_DTMFSettingModel.DTMFFirstCodeTime = RadioTextEncoding.GetString(input.RadioSettings_DTMFSettingModel.DTMFFirstCodeTime_Buff).TrimEnd('\0');
            Array.Copy(data, 3 * RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN, input.RadioSettings_DTMFSettingModel.GroupCallHoldTime_Buff, 0, 16);
            input.RadioSettings_DTMFSettingModel.GroupCallHoldTime = RadioTextEncoding.GetString(input.RadioSettings_DTMFSettingModel.GroupCallHoldTime_Buff).TrimEnd('\0');
            int digitTime;
            Array.Copy(data, 4 * RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN, input.RadioSettings_DTMFSettingModel.TransmitDigitTime_Buff, 0, 16);
            // int.TryParse sets digitTime to 0 when the text is not a whole number, so an empty
            // field reads as 0; the same variable is reused for the interval.
            int.TryParse(RadioTextEncoding.GetString(input.RadioSettings_DTMFSettingModel.TransmitDigitTime_Buff).TrimEnd('\0'), out digitTime);
            input.RadioSettings_DTMFSettingModel.DTMFCodeDigitDurationTime = digitTime;
            Array.Copy(data, 5 * RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN, input.RadioSettings_DTMFSettingModel.TransmitDigitInterval_Buff, 0, 16);
            int.TryParse(RadioTextEncoding.GetString(input.RadioSettings_DTMFSettingModel.TransmitDigitInterval_Buff).TrimEnd('\0'), out digitTime);
            input.RadioSettings_DTMFSettingModel.DTMFCodeDigitIntervalTime = digitTime;
            Array.Copy(data, 6 * RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN, input.RadioSettings_DTMFSettingModel.SelfID_Buff, 0, 16);
            input.RadioSettings_DTMFSettingModel.PTTID_DTMFIDCode = RadioTextEncoding.GetString(input.RadioSettings_DTMFSettingModel.SelfID_Buff).TrimEnd('\0');

            // Runs later on the UI thread. The locks of the instant calls (the one-touch calls of
            // the button page) are cleared, then each name and ID is written back with the same
            // value.
            Action action = () =>
            {
                // OneTouchCall must not be null. Assigning each name and ID its own value runs
                // their setters again after the locks are cleared.
                foreach (INSTANTCALLITEM_Model item in input.RadioSettings_BottonModel.OneTouchCall)
                {
                    item.InstantCallNameLocked = false;
                    item.InstantCallIDLocked = false;
                    item.InstantCallName = item.InstantCallName;
                    item.InstantCallID = item.InstantCallID;
                }
            };
            // Queued like the list setters, so the unlocks happen after this method has returned
            // true.
            Application.Current.Dispatcher.BeginInvoke(action, System.Windows.Threading.DispatcherPriority.Normal, null);

            return true;
        }

        /// <summary>
        /// The four VFO values are read one per 497-byte packet, as GeVFOSettingData writes them,
        /// and the one 16-byte buffer is reused for each of them.
        /// </summary>
        public static bool SetVFOSettingData(MainWindowViewModel input, byte[] data)
        {
            byte[] bufftmp = new byte[16];
            uint freqPoint;
            Array.Copy(data, 0, bufftmp, 0, 16);
            // uint.TryParse leaves freqPoint at 0 for an empty or non-numeric field, so such a
            // field reads as 0; the TX and RX values below are kept as text without parsing.
            uint.TryParse(RadioTextEncoding.GetString(bufftmp).TrimEnd('\0'), out freqPoint);
            input.RadioSettings_VFOSettingModel.Channel_MinFreqPoint = freqPoint;
            Array.Copy(data, RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN, bufftmp, 0, 16);
            uint.TryParse(RadioTextEncoding.GetString(bufftmp).TrimEnd('\0'), out freqPoint);
            input.RadioSettings_VFOSettingModel.Channel_MaxFreqPoint = freqPoint;
            Array.Copy(data, 2 * RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN, bufftmp, 0, 16);
            input.RadioSettings_VFOSettingModel.Tx_FreqPoint = RadioTextEncoding.GetString(bufftmp).TrimEnd('\0');
            Array.Copy(data, 3 * RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN, bufftmp, 0, 16);
            // An empty field gives "" here, which GeVFOSettingData sends back as an empty packet.
            input.RadioSettings_VFOSettingModel.Rx_FreqPoint = RadioTextEncoding.GetString(bufftmp).TrimEnd('\0');

            return true;
        }

        /// <summary>
        /// The seven flags are read one per 497-byte packet, as GeGPSSettingData writes them.
        /// Only the exact text "1" counts as true, and anything else, including an empty field,
        /// is false.
        /// </summary>
        public static bool SetGPSSettingData(MainWindowViewModel input, byte[] data)
        {
            byte[] bufftmp = new byte[16];
            int addoffset = 0;

            // The data must hold at least 6 × 497 + 16 = 2998 bytes to reach the last flag.
            Array.Copy(data, 0, bufftmp, 0, 16);
            input.RadioSettings_GPSSettingModel.PositioningEnbaled = RadioTextEncoding.GetString(bufftmp).TrimEnd('\0') == "1";
            addoffset += RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN;
            Array.Copy(data, addoffset, bufftmp, 0, 16);
            input.RadioSettings_GPSSettingModel.SatelliteSystemBds = RadioTextEncoding.GetString(bufftmp).TrimEnd('\0') == "1";
            addoffset += RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN;
            Array.Copy(data, addoffset, bufftmp, 0, 16);
            input.RadioSettings_GPSSettingModel.SatelliteSystemGps = RadioTextEncoding.GetString(bufftmp).TrimEnd('\0') == "1";
            addoffset += RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN;
            Array.Copy(data, addoffset, bufftmp, 0, 16);
            input.RadioSettings_GPSSettingModel.SatelliteSystemGlonass = RadioTextEncoding.GetString(bufftmp).TrimEnd('\0') == "1";
            addoffset += RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN;
            Array.Copy(data, addoffset, bufftmp, 0, 16);
            input.RadioSettings_GPSSettingModel.SatelliteSystemGalileo = RadioTextEncoding.GetString(bufftmp).TrimEnd('\0') == "1";
            addoffset += RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN;
            Array.Copy(data, addoffset, bufftmp, 0, 16);
            input.RadioSettings_GPSSettingModel.AntennaBuilt = RadioTextEncoding.GetString(bufftmp).TrimEnd('\0') == "1";
            addoffset += RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN;
            Array.Copy(data, addoffset, bufftmp, 0, 16);
            input.RadioSettings_GPSSettingModel.AntennaExternal = RadioTextEncoding.GetString(bufftmp).TrimEnd('\0') == "1";

            return true;
        }

        /// <summary>
        /// The queue is synchronised: the receive thread fills it while the transfer empties it.
        /// </summary>
        public void RadioInfoRW_ReadEnqueue(Object obj)
        {
            // Enqueue on the synchronised wrapper takes its lock, so one thread can add while
            // another removes.
            this.RadioInfoRW_ReadACKQueue.Enqueue(obj);
        }

        public Object RadioInfoRW_ReadDequeue()
        {
            // An empty queue gives null instead of the InvalidOperationException that
            // Queue.Dequeue throws when empty, so callers test for null rather than catching.
            if (this.RadioInfoRW_ReadACKQueue.Count <= 0)
            {
                return null;
            }

            return this.RadioInfoRW_ReadACKQueue.Dequeue();
        }

        public void RadioInfoRW_WriteEnqueue(Object obj)
        {
            // Same as the read queue, for the write acknowledgements.
            this.RadioInfoRW_WriteACKQueue.Enqueue(obj);
        }

        public Object RadioInfoRW_WriteDequeue()
        {
            // Null when the queue is empty, as for the read queue.
            if (this.RadioInfoRW_WriteACKQueue.Count <= 0)
            {
                return null;
            }

            return this.RadioInfoRW_WriteACKQueue.Dequeue();
        }

        /// <summary>
        /// Each instance has its own pair of tables; Hashtable stores keys and values as object, so
        /// callers cast what they read.
        /// </summary>
        public System.Collections.Hashtable ContactIndexOfHashTable = new System.Collections.Hashtable();
        public System.Collections.Hashtable ChannelIndexOfHashTable = new System.Collections.Hashtable();    
    }
}
