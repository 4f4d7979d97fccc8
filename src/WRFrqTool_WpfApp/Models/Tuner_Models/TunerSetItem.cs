using System;
using System.Runtime.Serialization.Formatters.Binary;
using Microsoft.Practices.Prism.ViewModel;

namespace WRFrqTool_WpfApp.Models.Tuner_Models
{
    #region ## 射频芯片调试工具模型 ##
    /// <summary>
    /// Binary serialization walks every field, so any field added here must be of a serializable
    /// type.
    /// </summary>
    [Serializable]
    /// <summary>
    /// 射频芯片调试工具表格单元模型
    /// </summary>
    public class TunerSetItem : NotificationObject
    {

        /// <summary>
        /// Setting TypeName raises no change notification, so a row's combo box shows a value set
        /// in code only once it is re-bound.
        /// </summary>
        public string TypeName
        {
            get => _TypeName;
            set
            {
                _TypeName = value;
            }
        }

        public string str_Freq
        {
            get => _str_Freq;
            set
            {
                _str_Freq = value;
                RaisePropertyChanged("str_Freq");
            }
        }

        /// <summary>
        /// The table binds these with UpdateSourceTrigger=PropertyChanged, so each keystroke
        /// converts to uint. Negative, non-digit or over-4294967295 text fails conversion and the
        /// old value stays.
        /// </summary>
        public uint SetVal1
        {
            get => _SetVal1;
            set
            {
                _SetVal1 = value;
                RaisePropertyChanged("SetVal1");
            }
        }

        /// <summary>
        /// Only the SetVal1 box honours this flag; the other three value boxes are always editable.
        /// </summary>
        public bool IsEnableSetVal1
        {
            get => _IsEnableSetVal1;
            set
            {
                _IsEnableSetVal1 = value;
                RaisePropertyChanged("IsEnableSetVal1");
            }
        }
        public uint SetVal2
        {
            get => _SetVal2;
            set
            {
                _SetVal2 = value;
                RaisePropertyChanged("SetVal2");
            }
        }
        public uint SetVal3
        {
            get => _SetVal3;
            set
            {
                _SetVal3 = value;
                RaisePropertyChanged("SetVal3");
            }
        }
        public uint SetVal4
        {
            get => _SetVal4;
            set
            {
                _SetVal4 = value;
                RaisePropertyChanged("SetVal4");
            }
        }

        private string _str_Freq;
        private uint _SetVal1;
        private bool _IsEnableSetVal1;
        private uint _SetVal2;
        private uint _SetVal3;
        private uint _SetVal4;
        private string _TypeName;
    }
    #endregion ## TunerSetItem ##
}
