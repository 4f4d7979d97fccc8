/*
 * Stores the settings a view binds to for filling frequencies over a channel range in a radio
 * zone: a start and end channel index, a start frequency and an interval kept as text, a channel
 * type code, a step code, two fill-mode flags, and whether transmit and receive frequencies are
 * set. Each setter stores its value and then raises PropertyChanged with the property's name, so a
 * bound view refreshes. No setter checks a range or ties one value to another, so a start index
 * above the end index, or frequency text that is not a number, is kept as given.
 */
using WRFrqTool_WpfApp.Models.RadioInfo;
using Microsoft.Practices.Prism.ViewModel;

namespace WRFrqTool_WpfApp.Models.ChannelModelsAutoSet
{
    /// <summary>
    /// NotificationObject supplies RaisePropertyChanged; each setter below depends on it to notify
    /// bindings.
    /// </summary>
    public class FrequencyAutoSet_Model : NotificationObject
    {
        /// <summary>
        /// Stays null until a zone is assigned, so readers of CurrentZone must handle null.
        /// </summary>
        private RadioZone_Model _CurrentZone = null;//当前的选择区域CurrentZone
        private int _StartChannel_Index = 0;//开始值Index
        private int _EndChannel_Index = 0;//终止值Index
        /// <summary>
        /// Kept as text and empty by default; converting it to a number is left to whatever reads
        /// it, and that reader must handle empty text.
        /// </summary>
        private string _StartFrequency_FreqPoint = "";//开始频点
        /// <summary>
        /// Also text, empty by default, with the same parsing rule as the start frequency.
        /// </summary>
        private string _FrequencyInterval_FreqPoint = "";//频率间隔
        private int _ChannelType = 0;//0:FM, 1:Dmr
        private int _ChannelStep = 0;//0:25k 1:12.5k 2:6.25k
        /// <summary>
        /// The two modes are separate flags, both may be set; increase is the default.
        /// </summary>
        private bool _IsIncrease_Index = true;//是否自增
        private bool _IsReduction_Index = false;//是否系列
        /// <summary>
        /// Both transmit and receive default to true, so both frequencies are set unless one is
        /// cleared.
        /// </summary>
        private bool _IsSetTxFreq = true;//设置发射频率
        private bool _IsSetRxFreq = true;//设置接收频率

        /// <summary>
        /// 当前的选择区域CurrentZone
        /// </summary>
        public RadioZone_Model CurrentZone
        {
            get
            {
                return _CurrentZone;
            }
            set
            {
                _CurrentZone = value;
                // The string passed must match the property name exactly, or bindings to
                // CurrentZone will not refresh; the same holds for every setter below.
                this.RaisePropertyChanged("CurrentZone");
            }
        }
        /// <summary>
        /// 开始值Index
        /// </summary> 
        public int StartChannel_Index
        {
            get { return _StartChannel_Index; }
            set
            {
                _StartChannel_Index = value;
                RaisePropertyChanged("StartChannel_Index");
            }
        }
        /// <summary>
        /// 终止值Index
        /// </summary>
        public int EndChannel_Index
        {
            get { return _EndChannel_Index; }
            set
            {
                _EndChannel_Index = value;
                RaisePropertyChanged("EndChannel_Index");
            }
        }
        /// <summary>
        /// 开始频点
        /// </summary> 
        public string StartFrequency_FreqPoint
        {
            get { return _StartFrequency_FreqPoint; }
            set
            {
                _StartFrequency_FreqPoint = value;
                RaisePropertyChanged("StartFrequency_FreqPoint");
            }
        }
        /// <summary>
        /// 频率间隔
        /// </summary>
        public string FrequencyInterval_FreqPoint
        {
            get { return _FrequencyInterval_FreqPoint; }
            set
            {
                _FrequencyInterval_FreqPoint = value;
                RaisePropertyChanged("FrequencyInterval_FreqPoint");
            }
        }
        /// <summary>
        /// FM/Dmr
        /// 0:FM
        /// 1:Dmr
        /// </summary>
        public int ChannelType
        {
            get { return _ChannelType; }
            set
            {
                _ChannelType = value;
                RaisePropertyChanged("ChannelType");
            }
        }
        /// <summary>
        /// 0:25k 1:12.5k 2:6.25k 
        /// </summary>
        public int ChannelStep
        {
            get { return _ChannelStep; }
            set
            {
                _ChannelStep = value;
                RaisePropertyChanged("ChannelStep");
            }
        }

        /// <summary>
        /// 逐个自增
        /// </summary> 
        public bool IsIncrease_Index
        {
            get { return _IsIncrease_Index; }
            set
            {
                _IsIncrease_Index = value;
                RaisePropertyChanged("IsIncrease_Index");
            }
        }

        /// <summary>
        /// 系列
        /// </summary> 
        public bool IsReduction_Index
        {
            get { return _IsReduction_Index; }
            set
            {
                _IsReduction_Index = value;
                RaisePropertyChanged("IsReduction_Index");
            }
        }

        /// <summary>
        /// 设置发射频率
        /// </summary> 
        public bool IsSetTxFreq
        {
            get { return _IsSetTxFreq; }
            set
            {
                _IsSetTxFreq = value;
                RaisePropertyChanged("IsSetTxFreq");
            }
        }
        /// <summary>
        /// 设置接收频率
        /// </summary> 
        public bool IsSetRxFreq
        {
            get { return _IsSetRxFreq; }
            set
            {
                _IsSetRxFreq = value;
                RaisePropertyChanged("IsSetRxFreq");
            }
        }
    }
}
