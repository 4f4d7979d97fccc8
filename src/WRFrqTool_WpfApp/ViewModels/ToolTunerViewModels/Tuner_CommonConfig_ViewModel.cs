/*
 * Holds tuner settings for binding: SeriesValueMode collections for tone volume, call volume,
 * battery and Vox thresholds, a TunerSetItem collection for RF control, and single int and string
 * values. Each of these setters stores the value and raises PropertyChanged under its own name.
 * Each _MaxValue/_MinValue pair is a plain auto-property with no notification and no link to its
 * value, and nothing in the class clamps or checks a value against its bounds. The constructor is
 * empty, so every collection and string starts null and every number starts at zero until a caller
 * assigns it.
 */
namespace WRFrqTool_WpfApp.ViewModels.ToolTunerViewModels
{
    using Microsoft.Practices.Prism.ViewModel;
    using System;
    using System.Collections.ObjectModel;
    using WRFrqTool_WpfApp.Models.Tuner_Models;

    /// <summary>
    /// Because the class is [Serializable], runtime serialization copies the private backing
    /// fields, including the hidden ones behind the auto-properties, rather than the public
    /// properties.
    /// </summary>
    [Serializable()]
    public class Tuner_CommonConfig_ViewModel : NotificationObject
    {
        /// <summary>
        /// 当前全音量
        /// </summary>
        private ObservableCollection<SeriesValueMode> _AllToneVolumeList;

        /// <summary>
        /// 当前呼叫音量
        /// </summary>
        private ObservableCollection<SeriesValueMode> _CallVolumeList;

        /// <summary>
        /// 当前电池电压
        /// </summary>
        private ObservableCollection<SeriesValueMode> _BatterySetList;

        /// <summary>
        /// Fields without a summary back the property of the same name without the underscore. Only
        /// the public setter raises the notification, so writing these fields directly updates no
        /// binding.
        /// </summary>
        private int _BatFlashDispTime;

        private int _FMMIC_ADCGain;

        private int _DMRMIC_ADCGain;

        private int _MIC_MIXADCGain;

        /// <summary>
        /// Vox门限档位
        /// </summary>
        private ObservableCollection<SeriesValueMode> _VoxThresholdSetList;

        /// <summary>
        /// Vox响应检测次数
        /// </summary>
        private int _VoxCheckCnt;

        private ObservableCollection<TunerSetItem> _RF_CONTROLSetList;

        private int _RFMode_AFRecCtrl;

        private string _DCH_RF1846s_Reg0x33;
        
        private string _ACH_RF1846s_Reg0x33;

        private int _A25K_RF1846s_Reg0x65;
        
        private int _A12_5K_RF1846s_Reg0x65;

        private int _AF_BIAS_OutValue;

        /// <summary>
        /// There is one tone volume bounds pair and two volume lists; nothing here applies the
        /// bounds to the items of either list.
        /// </summary>
        public int ToneVolume_MaxValue 
        {
            get; set;
        }

        public int ToneVolume_MinValue
        {
            get; set;
        }
        /// <summary>
        /// Assigning a new collection raises AllToneVolumeList, while changes to its items raise
        /// only the collection's own events. Every list property below behaves the same way.
        /// </summary>
        public ObservableCollection<SeriesValueMode> AllToneVolumeList
        {
            get
            {
                return this._AllToneVolumeList;
            }
            set
            {
                this._AllToneVolumeList = value;
                this.RaisePropertyChanged("AllToneVolumeList");
            }
        }

        public ObservableCollection<SeriesValueMode> CallVolumeList
        {
            get
            {
                return this._CallVolumeList;
            }
            set
            {
                this._CallVolumeList = value;
                this.RaisePropertyChanged("CallVolumeList");
            }
        }

        /// <summary>
        /// The battery bounds are uint while the other bounds are int, so comparing them with int
        /// values needs a cast, and they cannot hold a negative number.
        /// </summary>
        public uint BatteryADC_MaxValue
        {
            get; set;
        }

        public uint BatteryADC_MinValue
        {
            get; set;
        }

        public ObservableCollection<SeriesValueMode> BatterySetList
        {
            get
            {
                return this._BatterySetList;
            }
            set
            {
                this._BatterySetList = value;
                this.RaisePropertyChanged("BatterySetList");
            }
        }

        /// <summary>
        /// Any int is stored, including one outside BatFlashDispTime_MinValue to
        /// BatFlashDispTime_MaxValue.
        /// </summary>
        public int BatFlashDispTime
        {
            get
            {
                return this._BatFlashDispTime;
            }
            set
            {
                this._BatFlashDispTime = value;
                this.RaisePropertyChanged("BatFlashDispTime");
            }
        }

        public int BatFlashDispTime_MaxValue
        {
            get; set;
        }

        public int BatFlashDispTime_MinValue
        {
            get; set;
        }

        /// <summary>
        /// FMMIC_ADCGain and DMRMIC_ADCGain have no bounds of their own;
        /// MIC_ADCGain_MaxValue/_MinValue is the only pair next to them, while MIC_MIXADCGain has a
        /// separate pair.
        /// </summary>
        public int FMMIC_ADCGain
        {
            get
            {
                return this._FMMIC_ADCGain;
            }
            set
            {
                this._FMMIC_ADCGain = value;
                this.RaisePropertyChanged("FMMIC_ADCGain");
            }
        }

        public int DMRMIC_ADCGain
        {
            get
            {
                return this._DMRMIC_ADCGain;
            }
            set
            {
                this._DMRMIC_ADCGain = value;
                this.RaisePropertyChanged("DMRMIC_ADCGain");
            }
        }

        public int MIC_ADCGain_MaxValue
        {
            get; set;
        }

        public int MIC_ADCGain_MinValue
        {
            get; set;
        }

        public int MIC_MIXADCGain
        {
            get
            {
                return this._MIC_MIXADCGain;
            }
            set
            {
                this._MIC_MIXADCGain = value;
                this.RaisePropertyChanged("MIC_MIXADCGain");
            }
        }

        public int MIC_MIXADCGain_MaxValue
        {
            get; set;
        }

        public int MIC_MIXADCGain_MinValue
        {
            get; set;
        }

        public ObservableCollection<SeriesValueMode> VoxThresholdSetList
        {
            get
            {
                return this._VoxThresholdSetList;
            }
            set
            {
                this._VoxThresholdSetList = value;
                this.RaisePropertyChanged("VoxThresholdSetList");
            }
        }

        /// <summary>
        /// Vox响应检测阈值
        /// </summary>
        public int VoxCheck_ADC_MaxValue
        {
            get; set;
        }
        /// <summary>
        /// Vox响应检测阈值
        /// </summary>
        public int VoxCheck_ADC_MinValue
        {
            get; set;
        }

        /// <summary>
        /// Vox响应检测次数
        /// </summary>
        public int VoxCheckCnt
        {
            get
            {
                return this._VoxCheckCnt;
            }
            set
            {
                this._VoxCheckCnt = value;
                this.RaisePropertyChanged("VoxCheckCnt");
            }
        }
        /// <summary>
        /// Vox响应检测次数最大值
        /// </summary>
        public int VoxCheckCnt_MaxValue
        {
            get; set;
        }
        /// <summary>
        /// Vox响应检测次数最小值
        /// </summary>
        public int VoxCheckCnt_MinValue
        {
            get; set;
        }

        /// <summary>
        /// Items are TunerSetItem rather than SeriesValueMode, and the only bounds beside this list
        /// are RF_CONTROL_pre_on_MaxValue/_MinValue.
        /// </summary>
        public ObservableCollection<TunerSetItem> RF_CONTROLSetList
        {
            get
            {
                return this._RF_CONTROLSetList;
            }
            set
            {
                this._RF_CONTROLSetList = value;
                this.RaisePropertyChanged("RF_CONTROLSetList");
            }
        }

        public int RF_CONTROL_pre_on_MaxValue
        {
            get; set;
        }
        public int RF_CONTROL_pre_on_MinValue
        {
            get; set;
        }

        /// <summary>
        /// A single int with its own bounds pair, stored unchecked like the rest.
        /// </summary>
        public int RFMode_AFRecCtrl
        {
            get
            {
                return this._RFMode_AFRecCtrl;
            }
            set
            {
                this._RFMode_AFRecCtrl = value;
                this.RaisePropertyChanged("RFMode_AFRecCtrl");
            }
        }

        public int RFMode_AFRecCtrl_MaxValue
        {
            get; set;
        }

        public int RFMode_AFRecCtrl_MinValue
        {
            get; set;
        }

        /// <summary>
        /// The DCH_ and ACH_ Reg0x33 values are strings, while RF1846s_Reg0x33_MaxValue/_MinValue
        /// are ints, so any range check needs a conversion that this class does not perform.
        /// </summary>
        public string DCH_RF1846s_Reg0x33
        {
            get
            {
                return this._DCH_RF1846s_Reg0x33;
            }
            set
            {
                this._DCH_RF1846s_Reg0x33 = value;
                this.RaisePropertyChanged("DCH_RF1846s_Reg0x33");
            }
        }

        public string ACH_RF1846s_Reg0x33
        {
            get
            {
                return this._ACH_RF1846s_Reg0x33;
            }
            set
            {
                this._ACH_RF1846s_Reg0x33 = value;
                this.RaisePropertyChanged("ACH_RF1846s_Reg0x33");
            }
        }

        public int RF1846s_Reg0x33_MaxValue
        {
            get; set;
        }

        public int RF1846s_Reg0x33_MinValue
        {
            get; set;
        }

        /// <summary>
        /// The two Reg0x65 values and AF_BIAS_OutValue have no min/max properties in this class.
        /// </summary>
        public int A25K_RF1846s_Reg0x65
        {
            get
            {
                return this._A25K_RF1846s_Reg0x65;
            }
            set
            {
                this._A25K_RF1846s_Reg0x65 = value;
                this.RaisePropertyChanged("A25K_RF1846s_Reg0x65");
            }
        }
        public int A12_5K_RF1846s_Reg0x65
        {
            get
            {
                return this._A12_5K_RF1846s_Reg0x65;
            }
            set
            {
                this._A12_5K_RF1846s_Reg0x65 = value;
                this.RaisePropertyChanged("A12_5K_RF1846s_Reg0x65");
            }
        }

        public int AF_BIAS_OutValue
        {
            get
            {
                return this._AF_BIAS_OutValue;
            }
            set
            {
                this._AF_BIAS_OutValue = value;
                this.RaisePropertyChanged("AF_BIAS_OutValue");
            }
        }

        /// <summary>
        /// Ranges, lists and register strings are left unset, so until a caller fills them, bound
        /// controls see null collections, null strings and zero limits.
        /// </summary>
        public Tuner_CommonConfig_ViewModel()
        {
        }
    }
}
