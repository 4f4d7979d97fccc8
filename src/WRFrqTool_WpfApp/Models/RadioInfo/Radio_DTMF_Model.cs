/*
 * Holds a radio's DTMF settings as bindable properties: code strings, three integer codes, two
 * switches, five timing values kept inside fixed ranges, four text fields, and six 16-byte
 * buffers. Every setter stores its value and then raises a change notification through the
 * inherited OnPropertyChanged, passing the property's name as a string. The timing setters clamp
 * against limits that come from getter-only constants. The notification that follows lets
 * listeners see the clamped value rather than the value that was assigned.
 */
using System;
using System.Security.Permissions;
using Microsoft.Practices.Prism.ViewModel;
using WRFrqTool_WpfApp.Models;

namespace WRFrqTool_WpfApp.Models.RadioInfo
{
    /// <summary>
    /// 电台DTMF 实体类
    /// </summary>
    [Serializable()]
    public class Radio_DTMF_Model : C_ListView
    {

        #region 属性
        #region DTMF字段定义
        private string _DTMFSystemName;
        private string _PTTID_DTMFIDCode;
        private string _DTMF_KillCode;
        private string _DTMF_WakeCode;
        private string _PTTID_UPCode;
        private string _PTTID_DownCode;
        /// <summary>
        /// These three codes are stored as given; their setters apply no range check.
        /// </summary>
        private Int32 _DTMF_DelimiterCode;
        private Int32 _DTMF_GroupCode;
        private Int32 _DTMF_Decode_ACK;
        private bool _IsEnableKillWake;
        private bool _IsOpenSideTone;

        /// <summary>
        /// Each timing field starts at 0, which is below every minimum here, until its setter runs.
        /// Clamping happens only in the setters.
        /// </summary>
        private int _DTMFTx_PreTime;
        private int _DTMFCodeDigitDurationTime; 
        private int _DTMFCodeDigitIntervalTime; 
        private int _DTMFSpecialCodeDelayTime; 
        private int _DTMF_RestorationTime;

        private int _PreTimeMaxValue;
        private int _PreTimeMinValue;
        private int _DTMFCodeDigitDurationTimeMaxValue;
        private int _DTMFCodeDigitDurationTimeMinValue;
        private int _DTMFCodeDigitIntervalTimeMaxValue;
        private int _DTMFCodeDigitIntervalTimeMinValue;
        private int _DTMFSpecialCodeDelayTimeMaxValue;
        private int _DTMFSpecialCodeDelayTimeMinValue;
        private int _DTMF_RestorationTimeMaxValue;
        private int _DTMF_RestorationTimeMinValue;

        /// <summary>
        /// Free text fields; their setters check neither format nor length.
        /// </summary>
        private string _DTMFID;
        private string _DTMFMaxDigits;
        private string _DTMFFirstCodeTime;
        private string _GroupCallHoldTime;
        
        #endregion

        /// <summary>
        /// DTMF 系统名称
        /// </summary>
        public String DTMFSystemName
        {
            get { return _DTMFSystemName; }
            set
            {
                this._DTMFSystemName = value;
                // Like every setter here, this raises a notification on each assignment, even when
                // the value has not changed.
                this.OnPropertyChanged("DTMFSystemName");
            }
        }

        /// <summary>
        /// PTTID DTMF ID代码 最大10个,需要特殊处理
        /// </summary>
        public String PTTID_DTMFIDCode
        {
            get { return _PTTID_DTMFIDCode; }
            set
            {
                // Any string length is stored; no digit count is enforced here.
                this._PTTID_DTMFIDCode = value;
                this.OnPropertyChanged("PTTID_DTMFIDCode");
            }
        }

        /// <summary>
        /// DTMF 远程遥晕码
        /// </summary>
        public String DTMF_KillCode
        {
            get { return _DTMF_KillCode; }
            set
            {
                this._DTMF_KillCode = value;
                this.OnPropertyChanged("DTMF_KillCode");
            }
        }

        /// <summary>
        /// DTMF 唤醒码
        /// </summary>
        public String DTMF_WakeCode
        {
            get { return _DTMF_WakeCode; }
            set
            {
                this._DTMF_WakeCode = value;
                this.OnPropertyChanged("DTMF_WakeCode");
            }
        }

        /// <summary>
        /// PTTID 上线码
        /// </summary>
        public String PTTID_UPCode
        {
            get { return _PTTID_UPCode; }
            set
            {
                this._PTTID_UPCode = value;
                this.OnPropertyChanged("PTTID_UPCode");
            }
        }

        /// <summary>
        /// PTTID 下线码
        /// </summary>
        public String PTTID_DownCode
        {
            get { return _PTTID_DownCode; }
            set
            {
                this._PTTID_DownCode = value;
                this.OnPropertyChanged("PTTID_DownCode");
            }
        }

        /// <summary>
        /// DTMF 分割码
        /// </summary>
        public Int32 DTMF_DelimiterCode
        {
            get { return _DTMF_DelimiterCode; }
            set
            {
                this._DTMF_DelimiterCode = value;
                this.OnPropertyChanged("DTMF_DelimiterCode");
            }
        }

        /// <summary>
        /// DTMF 编码群
        /// </summary>
        public Int32 DTMF_GroupCode
        {
            get { return _DTMF_GroupCode; }
            set
            {
                this._DTMF_GroupCode = value;
                this.OnPropertyChanged("DTMF_GroupCode");
            }
        }

        /// <summary>
        /// DTMF 解码ACK
        /// </summary>
        public Int32 DTMF_Decode_ACK
        {
            get { return _DTMF_Decode_ACK; }
            set
            {
                this._DTMF_Decode_ACK = value;
                this.OnPropertyChanged("DTMF_Decode_ACK");
            }
        }

        /// <summary>
        /// 使能DTMF遥开/遥关机功能
        /// </summary>
        public bool IsEnableKillWake
        {
            get { return _IsEnableKillWake; }
            set
            {
                this._IsEnableKillWake = value;
                this.OnPropertyChanged("IsEnableKillWake");
            }
        }

        /// <summary>
        /// 打开侧音
        /// </summary>
        public bool IsOpenSideTone
        {
            get { return _IsOpenSideTone; }
            set
            {
                this._IsOpenSideTone = value;
                this.OnPropertyChanged("IsOpenSideTone");
            }
        }

        /// <summary>
        /// DTMF发射前导时间
        /// </summary>
        public int DTMFTx_PreTime
        {
            get { return _DTMFTx_PreTime; }
            set
            {
                // The raw value is stored first and then replaced if it falls outside 60..1000.
                // For example, 20 becomes 60, 1500 becomes 1000, and 500 stays 500.
                this._DTMFTx_PreTime = value;

                // Both checks compare the incoming value, not the field. Because the minimum is
                // below the maximum, at most one of them fires.
                if (value < this.PreTimeMinValue)
                {
                    this._DTMFTx_PreTime = this.PreTimeMinValue;
                }

                if (value > this.PreTimeMaxValue)
                {
                    this._DTMFTx_PreTime = this.PreTimeMaxValue;
                }

                // Raised even when the value was clamped, so after an assignment of 20 listeners
                // read back 60.
                this.OnPropertyChanged("DTMFTx_PreTime");
            }
        }

        /// <summary>
        /// DTMF DTMF发射前导时间-最大值
        /// </summary>
        public int PreTimeMaxValue
        {
            // The limit is a constant in the getter. The setter discards its value and only raises
            // a notification, so assigning 2000 leaves the maximum at 1000.
            get { return 1000; }
            set
            {
                this.OnPropertyChanged("PreTimeMaxValue");
            }
        }
        /// <summary>
        /// DTMF DTMF发射前导时间-最小值
        /// </summary>
        public int PreTimeMinValue
        {
            get { return 60; }
            set
            {
                this.OnPropertyChanged("PreTimeMinValue");
            }
        }

        /// <summary>
        /// DTMF 一般码元持续时间
        /// </summary>
        public int DTMFCodeDigitDurationTime
        {
            get { return _DTMFCodeDigitDurationTime; }
            set
            {
                // Clamped to 40..100: 30 is stored as 40, and 120 is stored as 100.
                this._DTMFCodeDigitDurationTime = value;

                if (value < this.DTMFCodeDigitDurationTimeMinValue)
                {
                    this._DTMFCodeDigitDurationTime = this.DTMFCodeDigitDurationTimeMinValue;
                }

                if (value > this.DTMFCodeDigitDurationTimeMaxValue)
                {
                    this._DTMFCodeDigitDurationTime = this.DTMFCodeDigitDurationTimeMaxValue;
                }

                this.OnPropertyChanged("DTMFCodeDigitDurationTime");
            }
        }

        /// <summary>
        /// DTMF 一般码元持续时间-最大值
        /// </summary>
        public int DTMFCodeDigitDurationTimeMaxValue
        {
            get { return 100; }
            set
            {
                this.OnPropertyChanged("DTMFCodeDigitDurationTimeMaxValue");
            } 
        }
        
        /// <summary>
        /// DTMF 一般码元持续时间-最小值
        /// </summary>
        public int DTMFCodeDigitDurationTimeMinValue
        {
            get { return 40; }
            set
            {
                this.OnPropertyChanged("DTMFCodeDigitDurationTimeMinValue");
            } 
        }

        /// <summary>
        /// DTMF 一般码元持续间隔时间
        /// </summary>
        public int DTMFCodeDigitIntervalTime
        {
            get { return _DTMFCodeDigitIntervalTime; }
            set
            {
                // Uses the same 40..100 clamp as the digit duration, but through its own Min/Max
                // properties. Changing one pair's constants leaves the other pair as it is.
                this._DTMFCodeDigitIntervalTime = value;

                if (value < this.DTMFCodeDigitIntervalTimeMinValue)
                {
                    this._DTMFCodeDigitIntervalTime = this.DTMFCodeDigitIntervalTimeMinValue;
                }

                if (value > this.DTMFCodeDigitIntervalTimeMaxValue)
                {
                    this._DTMFCodeDigitIntervalTime = this.DTMFCodeDigitIntervalTimeMaxValue;
                }

                this.OnPropertyChanged("DTMFCodeDigitIntervalTime");
            }
        }

        /// <summary>
        /// DTMF 一般码元持续间隔时间-最大值
        /// </summary>
        public int DTMFCodeDigitIntervalTimeMaxValue
        {
            // As with every limit property here, the value given to the setter is ignored.
            get { return 100; }
            set
            {
                this.OnPropertyChanged("DTMFCodeDigitIntervalTimeMaxValue");
            }
        }
        /// <summary>
        /// DTMF 一般码元持续间隔时间-最小值
        /// </summary>
        public int DTMFCodeDigitIntervalTimeMinValue
        {
            get { return 40; }
            set
            {
                this.OnPropertyChanged("DTMFCodeDigitIntervalTimeMinValue");
            }
        }
        

        /// <summary>
        /// DTMF 特殊码元保护时间
        /// </summary>
        public int DTMFSpecialCodeDelayTime
        {
            get { return _DTMFSpecialCodeDelayTime; }
            set
            {
                // Clamped to 100..8000, a much wider range than the other timings: 50 becomes 100,
                // and 9000 becomes 8000.
                this._DTMFSpecialCodeDelayTime = value;

                if (value < this.DTMFSpecialCodeDelayTimeMinValue)
                {
                    this._DTMFSpecialCodeDelayTime = this.DTMFSpecialCodeDelayTimeMinValue;
                }

                if (value > this.DTMFSpecialCodeDelayTimeMaxValue)
                {
                    this._DTMFSpecialCodeDelayTime = this.DTMFSpecialCodeDelayTimeMaxValue;
                }

                this.OnPropertyChanged("DTMFSpecialCodeDelayTime");
            }
        }

        /// <summary>
        /// DTMF 特殊码元保护时间-最大值
        /// </summary>
        public int DTMFSpecialCodeDelayTimeMaxValue
        {
            get { return 8000; }
            set
            {
                this.OnPropertyChanged("DTMFSpecialCodeDelayTimeMaxValue");
            }
        }
        /// <summary>
        /// DTMF 特殊码元保护时间-最小值
        /// </summary>
        public int DTMFSpecialCodeDelayTimeMinValue
        {
            get { return 100; }
            set
            {
                this.OnPropertyChanged("DTMFSpecialCodeDelayTimeMinValue");
            }
        }

        /// <summary>
        /// 接收解码恢复时间
        /// </summary>
        public int DTMF_RestorationTime
        {
            get { return _DTMF_RestorationTime; }
            set
            {
                // Clamped to 50..1000: 0 becomes 50, and 1200 becomes 1000.
                this._DTMF_RestorationTime = value;

                if (value < this.DTMF_RestorationTimeMinValue)
                {
                    this._DTMF_RestorationTime = this.DTMF_RestorationTimeMinValue;
                }

                if (value > this.DTMF_RestorationTimeMaxValue)
                {
                    this._DTMF_RestorationTime = this.DTMF_RestorationTimeMaxValue;
                }

                this.OnPropertyChanged("DTMF_RestorationTime");
            }
        }

        /// <summary>
        /// 接收解码恢复时间-最大值
        /// </summary>
        public int DTMF_RestorationTimeMaxValue
        {
            get { return 1000; }
            set
            {
                this.OnPropertyChanged("DTMF_RestorationTimeMaxValue");
            }
        }
        /// <summary>
        /// 接收解码恢复时间-最小值
        /// </summary>
        public int DTMF_RestorationTimeMinValue
        {
            get { return 50; }
            set
            {
                this.OnPropertyChanged("DTMF_RestorationTimeMinValue");
            }
        }

        /// <summary>
        /// DTMF ID，形如 "123-456"
        /// </summary>
        public String DTMFID
        {
            get { return _DTMFID; }
            set
            {
                // Stored as given; nothing checks that the value has the form shown above.
                this._DTMFID = value;
                this.OnPropertyChanged("DTMFID");
            }
        }

        /// <summary>
        /// DTMF 最大位数
        /// </summary>
        public String DTMFMaxDigits
        {
            get { return _DTMFMaxDigits; }
            set
            {
                this._DTMFMaxDigits = value;
                this.OnPropertyChanged("DTMFMaxDigits");
            }
        }

        /// <summary>
        /// DTMF 首码时间
        /// </summary>
        public String DTMFFirstCodeTime
        {
            get { return _DTMFFirstCodeTime; }
            set
            {
                this._DTMFFirstCodeTime = value;
                this.OnPropertyChanged("DTMFFirstCodeTime");
            }
        }

        /// <summary>
        /// DTMF 组呼保持时间
        /// </summary>
        public String GroupCallHoldTime
        {
            get { return _GroupCallHoldTime; }
            set
            {
                this._GroupCallHoldTime = value;
                this.OnPropertyChanged("GroupCallHoldTime");
            }
        }

        /// <summary>
        /// 读电台时各项文字的 16 字节
        /// </summary>
        public byte[] DTMFMaxDigits_Buff { get; set; } = new byte[16];
        /// <summary>
        /// Each instance gets its own new 16-byte arrays at construction. The setters accept arrays
        /// of any length, so 16 is only the starting size.
        /// </summary>
        public byte[] DTMFFirstCodeTime_Buff { get; set; } = new byte[16];
        public byte[] GroupCallHoldTime_Buff { get; set; } = new byte[16];
        public byte[] TransmitDigitTime_Buff { get; set; } = new byte[16];
        public byte[] TransmitDigitInterval_Buff { get; set; } = new byte[16];
        public byte[] SelfID_Buff { get; set; } = new byte[16];

        #endregion
    }
}
