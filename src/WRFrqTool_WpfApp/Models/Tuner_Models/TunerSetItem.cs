/*
 * One row of the RF chip tuning table. It holds a type, a frequency text, up to four unsigned set
 * values, a row number and the row's tuning value, plus the sub-tone values and the description of
 * a sub-tone modulation register. Most setters raise a Prism change notification so grid cells
 * refresh, but TypeName and the register fields are plain stores. ArrayData builds the row's
 * two-byte record from SetValue on every read.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization.Formatters.Binary;
using Microsoft.Practices.Prism.ViewModel;

namespace WRFrqTool_WpfApp.Models.Tuner_Models
{
    #region ## 射频芯片调试工具模型 ##
    [Serializable]
    /// <summary>
    /// 射频芯片调试工具表格单元模型
    /// </summary>
    public class TunerSetItem : NotificationObject
    {

        public string TypeName
        {
            get => _TypeName;
            // Unlike the other display fields, this setter raises no notification, so a bound cell
            // is not refreshed when code changes the type.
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

        public uint SetVal1
        {
            get => _SetVal1;
            set
            {
                _SetVal1 = value;
                RaisePropertyChanged("SetVal1");
            }
        }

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

        /// <summary>
        /// 行号：该行的值在电台区域中的行
        /// </summary>
        public int No { get; set; }

        /// <summary>
        /// 本行的调试值（滑动条与输入框）
        /// </summary>
        public int SetValue
        {
            get => _SetValue;
            set
            {
                // ArrayData casts this to byte, which in an unchecked context keeps only the low 8
                // bits: 300 becomes 44 and -1 becomes 255.
                _SetValue = value;
                RaisePropertyChanged("SetValue");
            }
        }

        /// <summary>
        /// 电台应答中的标志字节：1 表示电台已存有本行的值，超时后为 0
        /// </summary>
        public byte FlagTemplate { get; set; }

        /// <summary>
        /// 本行在电台中的记录：值 (1 字节) 与已存标志 1
        /// </summary>
        public byte[] ArrayData => new byte[] { (byte)SetValue, 1 };

        /// <summary>
        /// 各亚音值，按 e_Tuner_SubVioceVal_Type 排列
        /// </summary>
        public ObservableCollection<SeriesValueMode> SubVioceValList { get; set; }

        /// <summary>
        /// 亚音调制寄存器的描述：级别范围、级别、段、寄存器号与值、偏移、宽度与其设置
        /// </summary>
        public uint dwMin { get; set; }
        /// <summary>
        /// dwMin and dwMax are stored as given; nothing here keeps dwMin below dwMax or dwUiNumber
        /// between them.
        /// </summary>
        public uint dwMax { get; set; }
        public int dwUiNumber
        {
            get => _dwUiNumber;
            set
            {
                _dwUiNumber = value;
                RaisePropertyChanged("dwUiNumber");
            }
        }
        /// <summary>
        /// These register fields raise no notification, so bound views see a change only when they
        /// read the row again.
        /// </summary>
        public uint dwUiSection { get; set; }
        public uint dwRegID { get; set; }
        public ushort wRegValue { get; set; }
        public byte btRegOffset { get; set; }
        public byte btRegWidth { get; set; }
        public byte btRegSrChoiceValue { get; set; }
        public byte btCRVCValue { get; set; }
        public byte btSonic { get; set; }

        private int _dwUiNumber;
        private int _SetValue;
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
