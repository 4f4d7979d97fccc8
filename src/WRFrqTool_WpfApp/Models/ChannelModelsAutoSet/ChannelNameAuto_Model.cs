/*
 * Holds settings for automatic channel naming: the zone, a first and last channel index, the
 * direction, a name prefix, and a numeric or letter suffix with its start and step. Each property
 * stores its value and raises PropertyChanged through Prism's NotificationObject with its name as
 * a string, so views can bind to it. No setter checks or adjusts a value. The defaults are
 * increasing order, prefix "CH", a numeric suffix starting at 1, and step 1.
 */
using System.Collections.Generic;
using WRFrqTool_WpfApp.Models.RadioInfo;
using Microsoft.Practices.Prism.ViewModel;

namespace WRFrqTool_WpfApp.Models.ChannelModelsAutoSet
{
    /// <summary>
    /// Keeps no rule between its properties: the start index may exceed the end index, and both
    /// direction flags or both suffix flags may be true at the same time.
    /// </summary>
    public class ChannelNameAuto_Model : NotificationObject
    {

        private RadioZone_Model _CurrentZone;
        /// <summary>
        /// 当前区域
        /// </summary>
        public RadioZone_Model CurrentZone
        {
            get { return _CurrentZone; }
            set
            {
                _CurrentZone = value;
                // The string passed to RaisePropertyChanged must match the property name exactly.
                // If a property is renamed without changing its string, bindings stop receiving
                // updates.
                RaisePropertyChanged("CurrentZone");
            }
        }

        /// <summary>
        /// Both channel indexes default to 0 and are not limited to the zone's channel count.
        /// </summary>
        private int _StartChannel_Index;
        /// <summary>
        /// 起始信道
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

        private int _EndChannel_Index;
        /// <summary>
        /// 结束信道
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
        /// Defaults to true while IsReduction_Index defaults to false. Setting one does not clear
        /// the other.
        /// </summary>
        private bool _IsIncrease_Index = true;
        /// <summary>
        /// 是否信道增序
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

        private bool _IsReduction_Index;
        /// <summary>
        /// 是否信道减序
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
        /// Defaults to "CH". An empty or null prefix is stored as given.
        /// </summary>
        private string _NamePrefix ="CH";
        /// <summary>
        /// 名称前缀
        /// </summary>
        public string NamePrefix
        {
            get { return _NamePrefix; }
            set
            {
                _NamePrefix = value;
                RaisePropertyChanged("NamePrefix");
            }
        }

        /// <summary>
        /// Defaults to true while IsLetter_Tail defaults to false. Nothing here switches one off
        /// when the other is set.
        /// </summary>
        private bool _IsNum_Tail =true;
        /// <summary>
        /// 名称后缀-数字
        /// </summary>
        public bool IsNum_Tail
        {
            get { return _IsNum_Tail; }
            set
            {
                _IsNum_Tail = value;
                RaisePropertyChanged("IsNum_Tail");
            }
        }

        /// <summary>
        /// Defaults to 1 and accepts any int, including 0 or negative values.
        /// </summary>
        private int _NumTail_Start =1;
        /// <summary>
        /// 名称后缀-数字
        /// </summary>
        public int NumTail_Start
        {
            get { return _NumTail_Start; }
            set
            {
                _NumTail_Start = value;
                RaisePropertyChanged("NumTail_Start");
            }
        }

        private bool _IsLetter_Tail;
        /// <summary>
        /// 名称后缀-字母
        /// </summary>
        public bool IsLetter_Tail
        {
            get { return _IsLetter_Tail; }
            set
            {
                _IsLetter_Tail = value;
                RaisePropertyChanged("IsLetter_Tail");
            }
        }

        /// <summary>
        /// LetterTail_Start and LetterTail_Start_Index are stored separately. Neither setter
        /// updates the other, so they can disagree.
        /// </summary>
        private string _LetterTail_Start ="a";
        /// <summary>
        /// 名称后缀-字母
        /// </summary>
        public string LetterTail_Start
        {
            get { return _LetterTail_Start; }
            set
            {
                _LetterTail_Start = value;
                RaisePropertyChanged("LetterTail_Start");
            }
        }

        private int _LetterTail_Start_Index;
        /// <summary>
        /// 名称后缀-字母起始值索引值
        /// </summary>
        public int LetterTail_Start_Index
        {
            get { return _LetterTail_Start_Index; }
            set
            {
                _LetterTail_Start_Index = value;
                RaisePropertyChanged("LetterTail_Start_Index");
            }
        }

        /// <summary>
        /// Null until assigned. Assigning a new list raises a notification, but adding to the same
        /// list does not, because List&lt;T&gt; raises no change events.
        /// </summary>
        private List<ComoboxItem> _LetterTail_List;
        /// <summary>
        /// 名称后缀-字母备选列表
        /// </summary>
        public List<ComoboxItem> LetterTail_List
        {
            get { return _LetterTail_List; }
            set
            {
                _LetterTail_List = value;
                RaisePropertyChanged("LetterTail_List");
            }
        }

        /// <summary>
        /// Defaults to 1. A step of 0 or below is stored without any check.
        /// </summary>
        private int _Tail_Step = 1;
        /// <summary>
        /// 名称后缀-递增/-递减步进
        /// </summary>
        public int Tail_Step
        {
            get { return _Tail_Step; }
            set
            {
                _Tail_Step = value;
                RaisePropertyChanged("Tail_Step");
            }
        }

    }
}
