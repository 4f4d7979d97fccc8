/*
 * Holds the values of a radio's general settings page together with the limits that input is
 * checked against. Most settings are numbers. Some one-byte times, such as the time-out rekey
 * delay and the low battery alarm interval, are kept as text beside separate integer minimum and
 * maximum properties, and the frequency bounds are kept as MHz text. Limit properties start with
 * fixed values, and every other property starts at its type default. The class has no methods of
 * its own, so nothing here enforces a limit or ties one property to another.
 */
using System;
using Microsoft.Practices.Prism.ViewModel;

namespace WRFrqTool_WpfApp.Models.RadioInfo.BasicSetting
{
	/// <summary>
	/// Serializable marks instances for the runtime's field-based serializers, which take every
	/// instance field declared in the class, the private ones included.
	/// </summary>
	[Serializable]
	public class GeneralSettings_Model : NotificationObject
	{
		private string _Radio_Name;

		private string _Radio_ID;

		private uint _Radio_SqLevel;

		private uint _Radio_VOXLevel;

		private uint _Radio_VOXTxOverDelay;

		private uint _Radio_MICGainLevel;

		private uint _Radio_Language;

		private uint _Radio_TOT;

		private string _Radio_TOTRekeyDelay;

		private string _Radio_LowBatteryAlarmInterval;

		private uint _Radio_KeypadLock;

		private uint _Radio_ACHDisplayStyle;

		private int _Radio_TxCH_Mode;

		private uint _Radio_VolumeLevel;

		private bool _IsOpen_Radio_Record;

		private uint _Radio_BCHDisplayStyle;

		private uint _Radio_CHDisplayStyle;

		private int _Radio_CloseCallingInterface;

		private uint _Radio_BacklightTiming;

		private uint _Radio_BacklightLevel;

		private uint _Radio_TimeZone;

		private bool _IsRadio_AllCHPowerContrl;

		private int _Tx_Power;

		private int _CHHangTimes;

		private bool _IsPublicZoneEnable;

		private bool _IsDoubleStandby;

		private int _PresetCHIndex1_Type;

		private int _PresetCHIndex_1;

		private int _PresetCHIndex_1buf;

		private int _PresetCHIndex2_Type;

		private int _PresetCHIndex_2;

		private int _PresetCHIndex_2buf;

		private int _AsectionZoneIndex;

		private int _AsectionZoneCHIndex;

		private int _BsectionZoneIndex;

		private int _BsectionZoneCHIndex;

		private uint _Radio_DisplayStyle;

		private string _Radio_DisplayText1;

		private string _Radio_DisplayText2;

		private int _Radio_DisplayTextLen;

		private bool _Radio_SavePower_Open;

		private uint _Radio_SavePowerDelay;

		private uint _Radio_SavePowerMode;

		private bool _PC_Read_Lock;

		private string _PC_ReadProgramPassWord;

		private bool _PC_ProgramPassWord_Lock;

		private string _PC_ProgramPassWord;

		private bool _IsDoubleSlotEnable;

		private int _Radio_LoneWorkerResponse;

		private int _Radio_LoneWorkerReminder;

		/// <summary>
		/// Settings are plain auto-properties, so setting one raises no change notification of its
		/// own, even though the class derives from NotificationObject.
		/// </summary>
		public string Radio_Name { get; set; }

		/// <summary>
		/// Starts at 16, the same as Radio_DisplayTextLen below.
		/// </summary>
		public int Radio_Name_LimitByteLen { get; set; } = 16;

		/// <summary>
		/// The ID is stored as text while its bounds are integers, so a range check has to parse
		/// the text before comparing it.
		/// </summary>
		public string Radio_ID { get; set; }

		public int Radio_ID_MaxValue { get; set; } = 16776415;

		public int Radio_ID_MinValue { get; set; } = 1;

		public uint Radio_SqLevel { get; set; }

		public uint Radio_VOXLevel { get; set; }

		public uint Radio_VOXTxOverDelay { get; set; }

		public uint Radio_MICGainLevel { get; set; }

		public uint Radio_Language { get; set; }

		public uint Radio_TOT { get; set; }

		/// <summary>
		/// Kept as text, while its bounds below are integers. The minimum has no initializer, so
		/// the range is 0 to 255.
		/// </summary>
		public string Radio_TOTRekeyDelay { get; set; }

		public int TOTRekeyDelay_MaxValue { get; set; } = 255;

		public int TOTRekeyDelay_MinValue { get; set; }

		/// <summary>
		/// Same pattern as the rekey delay: a text value whose integer bounds are 0 and 255.
		/// </summary>
		public string Radio_LowBatteryAlarmInterval { get; set; }

		public int LowBatteryInterval_MaxValue { get; set; } = 255;

		public int LowBatteryInterval_MinValue { get; set; }

		public uint Radio_KeypadLock { get; set; }

		public uint Radio_ACHDisplayStyle { get; set; }

		public int Radio_TxCH_Mode { get; set; }

		public uint Radio_VolumeLevel { get; set; }

		public bool IsOpen_Radio_Record { get; set; }

		public uint Radio_BCHDisplayStyle { get; set; }

		public uint Radio_CHDisplayStyle { get; set; }

		public int Radio_CloseCallingInterface { get; set; }

		public uint Radio_BacklightTiming { get; set; }

		public uint Radio_BacklightLevel { get; set; }

		public uint Radio_TimeZone { get; set; }

		public bool IsRadio_AllCHPowerContrl { get; set; }

		public int Tx_Power { get; set; }

		public int CHHangTimes { get; set; }

		/// <summary>
		/// Unlike the rekey delay, the hang time itself is an int, so it can be compared against
		/// these bounds without parsing.
		/// </summary>
		public int CHHangTimesMaxValue { get; set; } = 60;

		public int CHHangTimesMinValue { get; set; }

		public bool IsPublicZoneEnable { get; set; }

		public bool IsDoubleStandby { get; set; }

		public int PresetCHIndex1_Type { get; set; }

		public int PresetCHIndex_1 { get; set; }

		/// <summary>
		/// Each preset has a type, an index and a buffered copy, held as separate ints. Nothing in
		/// this class keeps the copy equal to the index.
		/// </summary>
		public int PresetCHIndex_1buf { get; set; }

		public int PresetCHIndex2_Type { get; set; }

		public int PresetCHIndex_2 { get; set; }

		public int PresetCHIndex_2buf { get; set; }

		/// <summary>
		/// The A and B zone and channel indexes are independent ints. No relation between a zone
		/// index and its channel index is checked here.
		/// </summary>
		public int AsectionZoneIndex { get; set; }

		public int AsectionZoneCHIndex { get; set; }

		public int BsectionZoneIndex { get; set; }

		public int BsectionZoneCHIndex { get; set; }

		public uint Radio_DisplayStyle { get; set; }

		public string Radio_DisplayText1 { get; set; }

		public string Radio_DisplayText2 { get; set; }

		/// <summary>
		/// This single limit is shared by both display texts.
		/// </summary>
		public int Radio_DisplayTextLen { get; set; } = 16;

		public bool Radio_SavePower_Open { get; set; }

		public uint Radio_SavePowerDelay { get; set; }

		public uint Radio_SavePowerMode { get; set; }

		public bool PC_Read_Lock { get; set; }

		/// <summary>
		/// Each password sits beside its own lock flag, and the class does not link the two, so a
		/// password can be set while its lock is false.
		/// </summary>
		public string PC_ReadProgramPassWord { get; set; }

		public bool PC_ProgramPassWord_Lock { get; set; }

		public string PC_ProgramPassWord { get; set; }

		public bool IsDoubleSlotEnable { get; set; }

		public int Radio_LoneWorkerResponse { get; set; }

		public int Radio_LoneWorkerReminder { get; set; }

		/// <summary>
		/// 写入电台的基本设置页（RadioInfoRW_ViewModel）中本页其余成员没有的项，各占一字节
		/// </summary>
		public int Scan { get; set; }

		/// <summary>
		/// These have no bound properties, so nothing here keeps them within 0 to 255, the range
		/// one byte can hold.
		/// </summary>
		public int RX_Low_Battery_Interval { get; set; }


		public int NormalRxAllowTx { get; set; }

		public int EmergenceRxAllowTx { get; set; }

		public int BatteryIndex { get; set; }

		public int Tx_TOT_AlertTone { get; set; }

		public int TX_ReKey_Countdown { get; set; }

		public int TX_TOT_ReKey_Resets_Timeout { get; set; }

		public int TxTimerEarlyWarning { get; set; }

		public int TxTimerEarlyTime { get; set; }

		public int Tx_Low_Battery_Interval { get; set; }

		public int TxTimerValue { get; set; }

		public int PTTIdInfoValue { get; set; }

		public int PTTIdToneIndex { get; set; }

		public int APRO_Installed_Options { get; set; }

		public int Bluetooth_Installed_Options { get; set; }

		public int GPS_Installed_Options { get; set; }

		public int RandomSortValue { get; set; }

		public int ChannelSpacingGroupCheck { get; set; }

		/// <summary>
		/// UHF/VHF 频率范围，以 MHz 为单位的文字（如 "400.12500"）；UHF 上下限相同时为锁定
		/// </summary>
		public string UHFMinFrq { get; set; }

		/// <summary>
		/// Because the bounds are text, a numeric comparison needs parsing first: "400.12500" and
		/// "400.125" are the same value but unequal strings.
		/// </summary>
		public string UHFMaxFrq { get; set; }

		public string VHFMinFrq { get; set; }

		public string VHFMaxFrq { get; set; }

		/// <summary>
		/// The locked bounds are separate properties from UHFMinFrq and UHFMaxFrq, and nothing here
		/// copies one pair into the other.
		/// </summary>
		public string UHFMinFrqLocked { get; set; }

		public string UHFMaxFrqLocked { get; set; }

		/// <summary>
		/// This flag is stored on its own and is not computed from whether the UHF bounds are
		/// equal.
		/// </summary>
		public bool UHFlockValue { get; set; }

		public int FlashlightGrade { get; set; }

		/// <summary>
		/// SOS 模式与 MolyDetectTime 同占一字节：低四位与高四位，各 0 到 15
		/// </summary>
		public int SOSMode { get; set; }

		/// <summary>
		/// Packed with SOSMode as MolyDetectTime * 16 + SOSMode, so MolyDetectTime 2 and SOSMode 3
		/// give 35. A value above 15 would not fit in its four bits.
		/// </summary>
		public int MolyDetectTime { get; set; }

		/// <summary>
		/// Leaves every setting at its type default: null strings, zero numbers, false flags.
		/// The limits the page applies start set: texts of 16 bytes like the radio's text fields, a
		/// DMR ID of 1-16776415, one-byte times of 0-255, a call hang time of 0-60 as in
		/// DMR_Services_Model.
		/// </summary>
		public GeneralSettings_Model()
		{
		}
	}
}
