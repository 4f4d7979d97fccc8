/*
 * Adds the members a channel needs when it is shown as a row of the zone list page: the row's zone
 * name, its channel number option, its position and the kind of row it is. ChOption holds a row's
 * selectable value, and RadioIndex holds the column enum and the constants for the kind of row.
 * All properties added here are marked XmlIgnore, so XML serialization of a channel leaves them
 * out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace WRFrqTool_WpfApp.Models.RadioInfo
{
    /// <summary>
    /// 信道作为区域列表页的一行 (RadioChannelControlHash_Model)：所在区域、区域中的信道号、
    /// 改写的区域名；这些成员只属于行，不写入文件
    /// </summary>
    public partial class RadioChannel_Model
    {
        private string _CH_ZoneName_Text;
        /// <summary>
        /// 行显示的区域名称
        /// </summary>
        [XmlIgnore]
        public string CH_ZoneName_Text
        {
            get { return _CH_ZoneName_Text; }
            set
            {
                _CH_ZoneName_Text = value;
                // Raises PropertyChanged on every assignment, even when the value does not change.
                RaisePropertyChanged("CH_ZoneName_Text");
            }
        }

        /// <summary>
        /// 行要归入的区域名称：“生成”把同名的行并入一个区域
        /// </summary>
        [XmlIgnore]
        public string ZontNameFlag { get; set; }

        /// <summary>
        /// 行的信道号：可选项为所在区域的信道号，Arryindex 为行在区域中的位置
        /// </summary>
        [XmlIgnore]
        public ChOption CH_ZoneNum_Obj { get; set; }

        /// <summary>
        /// 行在所在区域中的位置
        /// </summary>
        [XmlIgnore]
        public int SerialNumber { get; set; }

        /// <summary>
        /// 行的序号 (区域列表页的列以它为下标)
        /// </summary>
        [XmlIgnore]
        public int CurrentNameIndex { get; set; }

        /// <summary>
        /// 行代表的信道；没有信道的区域的行代表它自己
        /// </summary>
        [XmlIgnore]
        public RadioChannel_Model ConcreteRadioChannel { get; set; }

        /// <summary>
        /// 行的归属：RadioIndex.ChSpecial_Consort.MAX 为区域中的信道，MAX_Channel 为“生成”新建的区域
        /// </summary>
        [XmlIgnore]
        public int CH_Consort { get; set; }

        /// <summary>
        /// 行所在的列
        /// </summary>
        [XmlIgnore]
        public RadioIndex.ChIndex CH_Indexofteam
        {
            // The same value for every row, whatever its contents.
            get { return RadioIndex.ChIndex.CH_Consort; }
        }

        /// <summary>
        /// 信道并入区域时带过去的列
        /// </summary>
        [XmlIgnore]
        public List<RadioIndex.ChIndex> LegalGenerationdTemplate
        {
            // Builds a new list on each read, so changes made to the returned list are not kept.
            get { return new List<RadioIndex.ChIndex> { RadioIndex.ChIndex.CH_Consort }; }
        }

        /// <summary>
        /// 行的一列：CH_Consort 为行的归属
        /// </summary>
        public ChOption this[RadioIndex.ChIndex index]
        {
            // Returns a new ChOption for any index, with only CurrentOptionIndex set: 0 for a row
            // of a zone's channel and 1 for a row of a created zone.
            get { return new ChOption { CurrentOptionIndex = CH_Consort }; }
        }

        /// <summary>
        /// 区域列表导出的一行：区域名称,信道号
        /// </summary>
        public override string ToString()
        {
            // A row of zone "A" showing channel 5 gives "A,5". An empty zone's row gives "A, ",
            // because its option text is a single space.
            return CH_ZoneName_Text + "," + (CH_ZoneNum_Obj == null ? "" : CH_ZoneNum_Obj.CurrentOption_Model);
        }
    }

    /// <summary>
    /// 行的一个可选值：可选项、当前项的序号与文字
    /// </summary>
    [Serializable]
    public class ChOption
    {
        public List<string> ArryOption { get; set; } = new List<string>();
        public int Arryindex { get; set; }
        public int ArryMax { get; set; }
        public int CurrentOptionIndex { get; set; }
        public string CurrentOption_Model { get; set; }
    }

    /// <summary>
    /// 区域列表页的列与行的归属
    /// </summary>
    public static class RadioIndex
    {
        /// <summary>
        /// Member order matters: GetSectionOfValue compares values, so Tx_Frequency (0) and
        /// CH_Consort (1) come before MAX (2).
        /// </summary>
        public enum ChIndex
        {
            Tx_Frequency,
            CH_Consort,
            MAX,
        }

        public static class ChSpecial_Consort
        {
            /// <summary>区域中的信道</summary>
            public const int MAX = 0;
            /// <summary>“生成”新建的区域</summary>
            public const int MAX_Channel = 1;
        }

        /// <summary>
        /// 行已有的列：每行都有 max 之前的全部列
        /// </summary>
        public static IEnumerable<ChIndex> Differentiation(this IEnumerable<ChIndex> present, ChIndex max)
        {
            // Union lists the present columns first and drops repeats: present {CH_Consort} with
            // max MAX gives CH_Consort, then Tx_Frequency.
            return present.Union(max.GetSectionOfValue<ChIndex>());
        }

        /// <summary>
        /// max 之前的值
        /// </summary>
        public static IEnumerable<T> GetSectionOfValue<T>(this ChIndex max)
        {
            // For max MAX this yields Tx_Frequency and CH_Consort; for max Tx_Frequency it yields
            // nothing. Differentiation calls it with T = ChIndex.
            return Enum.GetValues(typeof(ChIndex)).Cast<ChIndex>().Where(v => v < max).Cast<T>();
        }
    }
}
