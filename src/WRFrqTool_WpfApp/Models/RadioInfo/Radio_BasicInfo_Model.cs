/*
 * Holds the radio's basic information, frequency limits and text buffers in a form that bindings
 * can follow through Prism's NotificationObject. The three bool flags SysPrintf, USRPrintf and
 * IsUpdateDate raise PropertyChanged on every assignment. Every other property with a backing
 * field raises PropertyChanged only when the value changes. The auto-properties at the top raise
 * nothing. The byte buffers start at fixed sizes, but their setters accept arrays of any length.
 */
using System;
using Microsoft.Practices.Prism.ViewModel;

namespace WRFrqTool_WpfApp.Models.RadioInfo
{
    [Serializable]
    public class Radio_BasicInfo_Model : NotificationObject
    {
        #region 所有变量

        /// <summary>
        /// 发射/接收频率的偏移限制（如 "+70K"）与起止、步进频点（Hz）
        /// </summary>
        public string TxFM_StartFrq_Limit { get; set; }
        /// <summary>
        /// Like the start limit, these are plain auto-properties: assigning them raises no
        /// PropertyChanged, so a bound view keeps showing the value it read last.
        /// </summary>
        public string TxFM_EndFrq_Limit { get; set; }
        public string RxFM_StartFrq_Limit { get; set; }
        public string RxFM_EndFrq_Limit { get; set; }
        /// <summary>
        /// These points are ints, so values up to 2,147,483,647 Hz, about 2.1 GHz, fit. All six
        /// start at 0 until set.
        /// </summary>
        public int FM_TX_StartPoint { get; set; }
        public int FM_TX_StopPoint { get; set; }
        public int FM_TX_StepPoint { get; set; }
        public int FM_RX_StartPoint { get; set; }
        public int FM_RX_StopPoint { get; set; }
        public int FM_RX_StepPoint { get; set; }
        /// <summary>
        /// FM_Step is stored apart from the Tx and Rx step points; setting one does not change the
        /// others.
        /// </summary>
        public int FM_Step { get; set; }
        public string ChannelInfoAppInfo { get; set; }
        /// <summary>
        /// power_level is kept as text, not as a number.
        /// </summary>
        public string power_level { get; set; }
        /// <summary>
        /// Both flags start false and raise no change notification.
        /// </summary>
        public bool EnableBattery { get; set; }
        public bool EnableCall { get; set; }
        /// <summary>
        /// DTMF time and delay are plain ints that start at 0; no range is checked here.
        /// </summary>
        public int tx_dtmf_time { get; set; }
        public int tx_dtmf_delay { get; set; }

        private int _FrequencyRange1_Index;
        /// <summary>
        /// Guarded setter: assigning the value already held raises nothing, so setting 2 twice
        /// gives one notification. The other guarded properties below work the same way.
        /// </summary>
        public int FrequencyRange1_Index
        {
            get
            {
                return this._FrequencyRange1_Index;
            }
            set
            {
                if (this._FrequencyRange1_Index != value)
                {
                    this._FrequencyRange1_Index = value;
                    this.RaisePropertyChanged("FrequencyRange1_Index");
                }
            }
        }

        private uint _FrequencyRange1_MinLimit;
        /// <summary>
        /// uint limits cannot be negative; 0 is both the starting value and the smallest value.
        /// </summary>
        public uint FrequencyRange1_MinLimit
        {
            get
            {
                return this._FrequencyRange1_MinLimit;
            }
            set
            {
                if (this._FrequencyRange1_MinLimit != value)
                {
                    this._FrequencyRange1_MinLimit = value;
                    // The notification names the property as a string, so renaming the property
                    // also needs this text changed, or bindings stop updating.
                    this.RaisePropertyChanged("FrequencyRange1_MinLimit");
                }
            }
        }

        private uint _FrequencyRange1_MaxLimit;
        public uint FrequencyRange1_MaxLimit
        {
            get
            {
                return this._FrequencyRange1_MaxLimit;
            }
            set
            {
                if (this._FrequencyRange1_MaxLimit != value)
                {
                    this._FrequencyRange1_MaxLimit = value;
                    this.RaisePropertyChanged("FrequencyRange1_MaxLimit");
                }
            }
        }

        private float _FrequencyRange1_Min;
        /// <summary>
        /// The float comparison is exact: assigning 145.0f twice raises once. NaN never equals
        /// itself, so assigning NaN raises every time.
        /// </summary>
        public float FrequencyRange1_Min
        {
            get
            {
                return this._FrequencyRange1_Min;
            }
            set
            {
                if (this._FrequencyRange1_Min != value)
                {
                    this._FrequencyRange1_Min = value;
                    this.RaisePropertyChanged("FrequencyRange1_Min");
                }
            }
        }

        /// <summary>
        /// Paired with the integer bound FrequencyRange1_MaxLimit above; both must be updated
        /// together to stay consistent.
        /// </summary>
        private float _FrequencyRange1_Max;
        /// <summary>
        /// Stored apart from FrequencyRange1_MaxLimit; setting one never changes the other.
        /// </summary>
        public float FrequencyRange1_Max
        {
            get
            {
                return this._FrequencyRange1_Max;
            }
            set
            {
                if (this._FrequencyRange1_Max != value)
                {
                    this._FrequencyRange1_Max = value;
                    this.RaisePropertyChanged("FrequencyRange1_Max");
                }
            }
        }
        //附属----------------

        private int _FrequencyRange2_Index;
        /// <summary>
        /// The second range follows the first range's pattern, but its Min and Max below are uint
        /// rather than float, so they cannot hold fractional values.
        /// </summary>
        public int FrequencyRange2_Index
        {
            get
            {
                return this._FrequencyRange2_Index;
            }
            set
            {
                if (this._FrequencyRange2_Index != value)
                {
                    this._FrequencyRange2_Index = value;
                    this.RaisePropertyChanged("FrequencyRange2_Index");
                }
            }
        }

        private uint _FrequencyRange2_MinLimit;
        public uint FrequencyRange2_MinLimit
        {
            get
            {
                return this._FrequencyRange2_MinLimit;
            }
            set
            {
                if (this._FrequencyRange2_MinLimit != value)
                {
                    this._FrequencyRange2_MinLimit = value;
                    this.RaisePropertyChanged("FrequencyRange2_MinLimit");
                }
            }
        }
        private uint _FrequencyRange2_MaxLimit;
        public uint FrequencyRange2_MaxLimit
        {
            get
            {
                return this._FrequencyRange2_MaxLimit;
            }
            set
            {
                if (this._FrequencyRange2_MaxLimit != value)
                {
                    this._FrequencyRange2_MaxLimit = value;
                    this.RaisePropertyChanged("FrequencyRange2_MaxLimit");
                }
            }
        }

        private uint _FrequencyRange2_Min;
        /// <summary>
        /// Unlike FrequencyRange1_Min, this takes only whole, non-negative numbers.
        /// </summary>
        public uint FrequencyRange2_Min
        {
            get
            {
                return this._FrequencyRange2_Min;
            }
            set
            {
                if (this._FrequencyRange2_Min != value)
                {
                    this._FrequencyRange2_Min = value;
                    this.RaisePropertyChanged("FrequencyRange2_Min");
                }
            }
        }
        private uint _FrequencyRange2_Max;
        public uint FrequencyRange2_Max
        {
            get
            {
                return this._FrequencyRange2_Max;
            }
            set
            {
                if (this._FrequencyRange2_Max != value)
                {
                    this._FrequencyRange2_Max = value;
                    this.RaisePropertyChanged("FrequencyRange2_Max");
                }
            }
        }


        private string _SerialNumber;
        /// <summary>
        /// String != compares values, so assigning an equal string that is a different instance
        /// raises nothing, and assigning null over null raises nothing.
        /// </summary>
        public string SerialNumber
        {
            get
            {
                return this._SerialNumber;
            }
            set
            {
                if (this._SerialNumber != value)
                {
                    this._SerialNumber = value;
                    this.RaisePropertyChanged("SerialNumber");
                }
            }
        }
        /// <summary>
        /// The field is named after the property, and notification uses the property name
        /// bindings see.
        /// </summary>
        private int _SerialNumber_LimitByteLen;
        /// <summary>
        /// 限制字符串展示的字节数量
        /// </summary>
        public int SerialNumber_LimitByteLen
        {
            get
            {
                return this._SerialNumber_LimitByteLen;
            }
            // The SerialNumber setter never reads this value; the limit is stored on its own and
            // starts at 0.
            set
            {
                if (this._SerialNumber_LimitByteLen != value)
                {
                    this._SerialNumber_LimitByteLen = value;
                    this.RaisePropertyChanged("SerialNumber_LimitByteLen");
                }
            }
        }


        private string _ModelName;
        /// <summary>
        /// Same guarded string pattern as SerialNumber; the value starts as null, so the first
        /// non-null assignment raises.
        /// </summary>
        public string ModelName
        {
            get
            {
                return this._ModelName;
            }
            set
            {
                if (this._ModelName != value)
                {
                    this._ModelName = value;
                    this.RaisePropertyChanged("ModelName");
                }
            }
        }
        private int _ModelName_LimitByteLen;
        /// <summary>
        /// 限制字符串展示的字节数量
        /// </summary>
        public int ModelName_LimitByteLen
        {
            get
            {
                return this._ModelName_LimitByteLen;
            }
            set
            {
                if (this._ModelName_LimitByteLen != value)
                {
                    this._ModelName_LimitByteLen = value;
                    this.RaisePropertyChanged("ModelName_LimitByteLen");
                }
            }
        }

        private string _FirmwareVersions;
        public string FirmwareVersions
        {
            get
            {
                return this._FirmwareVersions;
            }
            set
            {
                if (this._FirmwareVersions != value)
                {
                    this._FirmwareVersions = value;
                    this.RaisePropertyChanged("FirmwareVersions");
                }
            }
        }
        private int _FirmwareVersions_LimitByteLen;
        /// <summary>
        /// 限制字符串展示的字节数量
        /// </summary>
        public int FirmwareVersions_LimitByteLen
        {
            get
            {
                return this._FirmwareVersions_LimitByteLen;
            }
            set
            {
                if (this._FirmwareVersions_LimitByteLen != value)
                {
                    this._FirmwareVersions_LimitByteLen = value;
                    this.RaisePropertyChanged("FirmwareVersions_LimitByteLen");
                }
            }
        }


        private string _SoftwareVersions;
        /// <summary>
        /// SoftwareVersion_Buff is a separate array: setting this string does not fill it, and
        /// filling the array does not change the string.
        /// </summary>
        public string SoftwareVersions
        {
            get
            {
                return this._SoftwareVersions;
            }
            set
            {
                if (this._SoftwareVersions != value)
                {
                    this._SoftwareVersions = value;
                    this.RaisePropertyChanged("SoftwareVersions");
                }
            }
        }
        private int _SoftwareVersions_LimitByteLen;
        /// <summary>
        /// 限制字符串展示的字节数量
        /// </summary>
        public int SoftwareVersions_LimitByteLen
        {
            get
            {
                return this._SoftwareVersions_LimitByteLen;
            }
            set
            {
                if (this._SoftwareVersions_LimitByteLen != value)
                {
                    this._SoftwareVersions_LimitByteLen = value;
                    this.RaisePropertyChanged("SoftwareVersions_LimitByteLen");
                }
            }
        }
        private string _ProgramTime;
        /// <summary>
        /// Kept as text, so no date parsing happens here.
        /// </summary>
        public string ProgramTime
        {
            get
            {
                return this._ProgramTime;
            }
            set
            {
                if (this._ProgramTime != value)
                {
                    this._ProgramTime = value;
                    this.RaisePropertyChanged("ProgramTime");
                }
            }
        }
        private int _ProgramTime_LimitByteLen;
        /// <summary>
        /// 限制字符串展示的字节数量
        /// </summary>
        public int ProgramTime_LimitByteLen
        {
            get
            {
                return this._ProgramTime_LimitByteLen;
            }
            set
            {
                if (this._ProgramTime_LimitByteLen != value)
                {
                    this._ProgramTime_LimitByteLen = value;
                    this.RaisePropertyChanged("ProgramTime_LimitByteLen");
                }
            }
        }

        private string _UnqiueDeviceID;
        /// <summary>
        /// The notification uses the name as spelled, so bindings must use the same spelling.
        /// </summary>
        public string UnqiueDeviceID
        {
            get
            {
                return this._UnqiueDeviceID;
            }
            set
            {
                if (this._UnqiueDeviceID != value)
                {
                    this._UnqiueDeviceID = value;
                    this.RaisePropertyChanged("UnqiueDeviceID");
                }
            }
        }

        private int _UnqiueDeviceID_LimitByteLen;
        /// <summary>
        /// 限制字符串展示的字节数量
        /// </summary>
        public int UnqiueDeviceID_LimitByteLen
        {
            get
            {
                return this._UnqiueDeviceID_LimitByteLen;
            }
            set
            {
                if (this._UnqiueDeviceID_LimitByteLen != value)
                {
                    this._UnqiueDeviceID_LimitByteLen = value;
                    this.RaisePropertyChanged("UnqiueDeviceID_LimitByteLen");
                }
            }
        }

        private bool _SysPrintf;
        public bool SysPrintf
        {
            get
            {
                return _SysPrintf;
            }
            set
            {
                // Assigns and notifies with no equality check, so writing true over true still
                // raises PropertyChanged.
                _SysPrintf = value;
                base.RaisePropertyChanged("SysPrintf");
            }
        }

        private bool _USRPrintf;
        public bool USRPrintf
        {
            get
            {
                return _USRPrintf;
            }
            set
            {
                _USRPrintf = value;
                // Notifies on every assignment, like SysPrintf.
                base.RaisePropertyChanged("USRPrintf");
            }
        }

        private bool _IsUpdateDate;
        public bool IsUpdateDate
        {
            get
            {
                return _IsUpdateDate;
            }
            set
            {
                _IsUpdateDate = value;
                // Notifies on every assignment, like SysPrintf.
                base.RaisePropertyChanged("IsUpdateDate");
            }
        }

        private int _ModeNameIndex;
        /// <summary>
        /// Starts at 0 and is not range-checked here.
        /// </summary>
        public int ModeNameIndex
        {
            get
            {
                return this._ModeNameIndex;
            }
            set
            {
                if (this._ModeNameIndex != value)
                {
                    this._ModeNameIndex = value;
                    this.RaisePropertyChanged("ModeNameIndex");
                }
            }
        }

        private int _VirtualModeNameIndex;
        /// <summary>
        /// Stored apart from ModeNameIndex; changing one leaves the other as it was.
        /// </summary>
        public int VirtualModeNameIndex
        {
            get
            {
                return this._VirtualModeNameIndex;
            }
            set
            {
                if (this._VirtualModeNameIndex != value)
                {
                    this._VirtualModeNameIndex = value;
                    this.RaisePropertyChanged("VirtualModeNameIndex");
                }
            }
        }

        private int _MCULanguageLimit;
        /// <summary>
        /// A plain int that starts at 0; nothing in this class compares other values against it.
        /// </summary>
        public int MCULanguageLimit
        {
            get
            {
                return this._MCULanguageLimit;
            }
            set
            {
                if (this._MCULanguageLimit != value)
                {
                    this._MCULanguageLimit = value;
                    this.RaisePropertyChanged("MCULanguageLimit");
                }
            }
        }

        private int _LCDDirIndex;
        public int LCDDirIndex
        {
            get
            {
                return this._LCDDirIndex;
            }
            set
            {
                if (this._LCDDirIndex != value)
                {
                    this._LCDDirIndex = value;
                    this.RaisePropertyChanged("LCDDirIndex");
                }
            }
        }

        /// <summary>
        /// 电台信息中的编程数据版本与电台ID（写读电台时各 8 字节）
        /// </summary>
        private string _CodePlug_Version;
        /// <summary>
        /// The string itself has no length check: any length can be assigned, and
        /// CodePlug_Version_Buff is not updated with it.
        /// </summary>
        public string CodePlug_Version
        {
            get
            {
                return this._CodePlug_Version;
            }
            set
            {
                if (this._CodePlug_Version != value)
                {
                    this._CodePlug_Version = value;
                    this.RaisePropertyChanged("CodePlug_Version");
                }
            }
        }


        /// <summary>
        /// 读电台时各项文字的字节：型号名称与软件版本各 16 字节，编程数据版本与电台ID各 8 字节
        /// </summary>
        public byte[] Name_Buff { get; set; } = new byte[16];
        /// <summary>
        /// Each instance gets its own arrays. Each setter accepts an array of any length, including
        /// null, which replaces the sized default.
        /// </summary>
        public byte[] SoftwareVersion_Buff { get; set; } = new byte[16];
        public byte[] CodePlug_Version_Buff { get; set; } = new byte[8];
        public byte[] RadioID_Buff { get; set; } = new byte[8];

        #endregion


    }
}
