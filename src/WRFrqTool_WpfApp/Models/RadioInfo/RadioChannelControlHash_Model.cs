/*
 * Keeps a flat list of rows, built from the owner view model's zones, and turns edits on those
 * rows back into changes to each zone's Channel_List. Each zone gives one row per channel, and a
 * zone with no channels gives one row. RadioChannel_ListLoad rebuilds the rows and clears all
 * bookkeeping. Rows added later by Program_CreateEmptyZoomModel go into Entries, so row numbers
 * run through RadioChannelList first and then through Entries. During a merge, the ZoneColumn
 * setter adds a channel to a zone and records this in Moved. ZoneColumn.RemoveAt then removes the
 * channel from the row's old zone unless Moved shows it was merged into that same zone, so the
 * setter must run before RemoveAt.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using WRFrqTool_WpfApp.ViewModels;

namespace WRFrqTool_WpfApp.Models.RadioInfo
{
    /// <summary>
    /// 区域列表页的行：主窗体VM区域列表中每个区域的每个信道一行 (没有信道的区域一行)，由区域列表重建。
    /// 行的区域名 (ZontNameFlag) 改写后，“生成”把同名的行并入一个区域。列 this[ChIndex] 的第 i 项是
    /// 序号 i 的行代表的信道：赋值把信道加入该行的区域，RemoveAt 把信道移出该行的区域。
    /// </summary>
    public class RadioChannelControlHash_Model
    {
        /// <summary>
        /// 区域的信道数上限 (区域列表页的 TextBlock_MaxCh)
        /// </summary>
        public const int ZoneChMax = 16;

        /// <summary>
        /// Main window view model whose RadioChannelZone and RadioChannelList are read here; edits
        /// to a zone's Channel_List go straight to the zone objects held in that list.
        /// </summary>
        private readonly MainWindowViewModel Owner;
        /// <summary>
        /// Maps every row made by Row to its zone. SetRowChannel, RadioChannel_ModelSerialNum_Del
        /// and ZoneColumn index this map directly, so a row not made by this instance since the
        /// last reload throws KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<RadioChannel_Model, RadioZone_Model> RowZone = new Dictionary<RadioChannel_Model, RadioZone_Model>();
        /// <summary>“生成”新建的区域的行，序号接在列表的行之后</summary>
        private readonly List<RadioChannel_Model> Entries = new List<RadioChannel_Model>();
        /// <summary>
        /// Zone rows recorded by RecordCreatedZone under a name and read back by the string
        /// indexer; recording under the same name again replaces the earlier row.
        /// </summary>
        private readonly Dictionary<string, RadioChannel_Model> Classes = new Dictionary<string, RadioChannel_Model>();
        /// <summary>本次“生成”中信道并入的区域</summary>
        private readonly Dictionary<RadioChannel_Model, RadioZone_Model> Moved = new Dictionary<RadioChannel_Model, RadioZone_Model>();

        public RadioChannelControlHash_Model(MainWindowViewModel owner)
        {
            Owner = owner;
        }

        public ObservableCollection<RadioChannel_Model> RadioChannelList { get; } = new ObservableCollection<RadioChannel_Model>();

        /// <summary>
        /// 由区域列表重建行
        /// </summary>
        public void RadioChannel_ListLoad()
        {
            // All five collections are cleared together, so row numbers restart at 0 and no merge
            // record from the previous load survives.
            RadioChannelList.Clear();
            RowZone.Clear();
            Entries.Clear();
            Classes.Clear();
            Moved.Clear();
            foreach (RadioZone_Model zone in Owner.RadioChannelZone)
            {
                // A zone without a list gets an empty one, so Row can read its channel numbers and
                // later edits can add to it.
                if (zone.Channel_List == null)
                {
                    zone.Channel_List = new ObservableCollection<RadioChannel_Model>();
                }
                // The k == 0 term gives a zone with no channels one row, with a null channel, so
                // the zone still appears; a zone with 3 channels gives rows with serial 0, 1 and
                // 2.
                for (int k = 0; k == 0 || k < zone.Channel_List.Count; k++)
                {
                    RadioChannelList.Add(Row(zone, k < zone.Channel_List.Count ? zone.Channel_List[k] : null, k, RadioIndex.ChSpecial_Consort.MAX));
                }
            }
        }

        private RadioChannel_Model Row(RadioZone_Model zone, RadioChannel_Model channel, int serial, int consort)
        {
            // CurrentNameIndex is the number of rows that already exist, which equals the index
            // RowAt uses for this row. For example, after 10 listed rows and 1 entry, a new entry
            // gets 11. ArryMax is 15, from ZoneChMax, and a row with no channel shows a single
            // space.
            RadioChannel_Model row = new RadioChannel_Model
            {
                CH_ZoneName_Text = zone.ZoneName,
                ZontNameFlag = zone.ZoneName,
                SerialNumber = serial,
                CurrentNameIndex = RadioChannelList.Count + Entries.Count,
                CH_Consort = consort,
                CH_ZoneNum_Obj = new ChOption
                {
                    ArryOption = zone.Channel_List.Select(c => c.indexid.ToString()).ToList(),
                    Arryindex = serial,
                    ArryMax = ZoneChMax - 1,
                    CurrentOptionIndex = serial,
                    CurrentOption_Model = channel == null ? " " : channel.indexid.ToString(),
                },
            };
            // A row with no channel stands for itself, so ConcreteRadioChannel is never null; such
            // a row is never found in a zone's Channel_List, so SetRowChannel appends for it and
            // the removal methods leave the zone as it is.
            row.ConcreteRadioChannel = channel ?? row;
            RowZone[row] = zone;
            return row;
        }

        private RadioChannel_Model RowAt(int index)
        {
            // Indexes run through RadioChannelList and then Entries: with 5 listed rows, index 5
            // is Entries[0]. A negative index, or one at or past the total, throws
            // ArgumentOutOfRangeException.
            return index < RadioChannelList.Count ? RadioChannelList[index] : Entries[index - RadioChannelList.Count];
        }

        /// <summary>
        /// 名为 flag 的区域 (flag 为空时新建名为 name 的区域，名称已有时后接序号)；value 为空白时清空
        /// 区域的信道，否则加入信道号为 value 的信道
        /// </summary>
        public void ZoneCreate(string flag, string name, string value)
        {
            // An empty flag never matches, so it always leads to a new zone; so does a non-empty
            // flag that names no zone.
            RadioZone_Model zone = Owner.RadioChannelZone.FirstOrDefault(z => flag != "" && z.ZoneName == flag);
            if (zone == null)
            {
                string zoneName = name;
                // Tries name, then name1, name2 and so on, until the name is free: with zones "A"
                // and "A1" present, name "A" yields "A2".
                for (int i = 1; Owner.RadioChannelZone.Any(z => z.ZoneName == zoneName); i++)
                {
                    zoneName = name + i;
                }
                zone = NewZone(zoneName);
            }
            // value must not be null, because it is trimmed. A channel matches when its indexid,
            // printed as text, equals the trimmed value, so " 7 " finds channel 7 but "07" does
            // not.
            RadioChannel_Model channel = Owner.RadioChannelList.FirstOrDefault(c => c.indexid.ToString() == value.Trim());
            // A blank value empties the whole zone. A number with no matching channel, or one
            // already in the zone, leaves the zone unchanged.
            if (value.Trim() == "")
            {
                zone.Channel_List.Clear();
            }
            else if (channel != null && !zone.Channel_List.Contains(channel))
            {
                zone.Channel_List.Add(channel);
            }
        }

        private RadioZone_Model NewZone(string name)
        {
            RadioZone_Model zone = new RadioZone_Model
            {
                ZoneName = name,
                Channel_List = new ObservableCollection<RadioChannel_Model>(),
                B_Section_Channel_List = new ObservableCollection<RadioChannel_Model>(),
            };
            // Adding a zone renumbers every zone, so the new zone's indexid is the new count; for
            // example, it is 4 when three zones existed before.
            Owner.RadioChannelZone.Add(zone);
            Program_CoerceSetTotalAddress();
            return zone;
        }

        /// <summary>
        /// 行的区域名改为 name (空名称不改)，“生成”时生效
        /// </summary>
        public void SetRowZoneName(RadioChannel_Model row, string name, bool check)
        {
            // With check set, a blank name is ignored; without check, a blank name is applied and
            // trims to an empty string. name must not be null.
            if (!check || !string.IsNullOrWhiteSpace(name))
            {
                row.ZontNameFlag = row.CH_ZoneName_Text = name.Trim();
            }
        }

        /// <summary>
        /// 行的信道改为信道号 option.CurrentOption_Model 的信道；空白时移出区域，没有该信道号时不改
        /// </summary>
        public void SetRowChannel(RadioChannel_Model row, ChOption option, bool check)
        {
            RadioZone_Model zone = RowZone[row];
            RadioChannel_Model channel = Owner.RadioChannelList.FirstOrDefault(c => c.indexid.ToString() == option.CurrentOption_Model.Trim());
            // IndexOf finds the first occurrence. For an empty zone's row it returns -1, because
            // that row stands for itself.
            int at = zone.Channel_List.IndexOf(row.ConcreteRadioChannel);
            // A blank option removes the current channel if the zone holds it. A known number
            // replaces the current channel at the same position, or is appended if the current
            // channel is absent. A blank option with nothing present, or an unknown number,
            // changes nothing.
            if (option.CurrentOption_Model.Trim() == "" && at >= 0)
            {
                zone.Channel_List.RemoveAt(at);
            }
            else if (channel != null && at >= 0)
            {
                zone.Channel_List[at] = channel;
            }
            else if (channel != null)
            {
                zone.Channel_List.Add(channel);
            }
        }

        /// <summary>
        /// 记下“生成”为行 row 新建的区域名为 className，返回全部的行 (最后一行即该区域的行)
        /// </summary>
        public IList<RadioChannel_Model> RecordCreatedZone(RadioChannel_Model row, string className, object value, bool check)
        {
            // Entries.Last() throws InvalidOperationException when Entries is empty, so
            // Program_CreateEmptyZoomModel must run first. The returned list is a copy and does
            // not grow with later rows.
            Classes[className] = Entries.Last();
            return RadioChannelList.Concat(Entries).ToList();
        }

        /// <summary>
        /// 把行的信道移出所在区域
        /// </summary>
        public void RadioChannel_ModelSerialNum_Del(RadioChannel_Model row, int serialNumber)
        {
            // Remove drops only the first occurrence; for an empty zone's row it removes nothing.
            RowZone[row].Channel_List.Remove(row.ConcreteRadioChannel);
        }

        /// <summary>
        /// 列是每行的成员，行都有全部的列，不需加长
        /// </summary>
        public void Program_LengthenRadioModelCH(RadioIndex.ChIndex index)
        {
        }

        /// <summary>
        /// 列是每行的成员，不需截短
        /// </summary>
        public void Program_CutShortRadioModelCH(RadioIndex.ChIndex index)
        {
        }

        /// <summary>
        /// 区域编号：读写电台只写 indexid 不为 0 的区域
        /// </summary>
        public void Program_CoerceSetTotalAddress()
        {
            // Numbers follow list order starting at 1: three zones become 1, 2 and 3.
            for (int i = 0; i < Owner.RadioChannelZone.Count; i++)
            {
                Owner.RadioChannelZone[i].indexid = i + 1;
            }
        }

        /// <summary>
        /// 名为 name 的区域 (没有时新建) 的行，序号接在已有的行之后
        /// </summary>
        public RadioChannel_Model Program_CreateEmptyZoomModel(string name, string flag, int index)
        {
            // Looks the zone up by name. The new row has serial 0, consort MAX_Channel and no
            // channel, and it goes into Entries, so its index comes after all listed rows.
            RadioZone_Model zone = Owner.RadioChannelZone.FirstOrDefault(z => z.ZoneName == name) ?? NewZone(name);
            RadioChannel_Model entry = Row(zone, null, 0, RadioIndex.ChSpecial_Consort.MAX_Channel);
            Entries.Add(entry);
            return entry;
        }

        public ZoneColumn this[RadioIndex.ChIndex index]
        {
            // Any index yields a new column over the same rows; the column keeps no state, and its
            // merge records go into this instance's Moved.
            get { return new ZoneColumn(this); }
        }

        /// <summary>
        /// “生成”中记下的区域的行，没有时为 null
        /// </summary>
        public object this[string className]
        {
            get
            {
                RadioChannel_Model entry;
                return Classes.TryGetValue(className, out entry) ? entry : null;
            }
        }

        /// <summary>
        /// 一列：第 i 项为序号 i 的行代表的信道
        /// </summary>
        public class ZoneColumn
        {
            private readonly RadioChannelControlHash_Model Rows;

            public ZoneColumn(RadioChannelControlHash_Model rows)
            {
                Rows = rows;
            }

            public object this[int index]
            {
                get { return Rows.RowAt(index).ConcreteRadioChannel; }
                set
                {
                    // value must be a RadioChannel_Model, or the cast throws InvalidCastException.
                    // A null value fails when it is used as the Moved key.
                    RadioChannel_Model channel = (RadioChannel_Model)value;
                    RadioZone_Model zone = Rows.RowZone[Rows.RowAt(index)];
                    // Only channels in the owner's channel list are added, at the end of the zone
                    // and without duplicates. The merge is recorded in Moved even when nothing was
                    // added, so RemoveAt on a row of that same zone keeps the channel.
                    if (Rows.Owner.RadioChannelList.Contains(channel) && !zone.Channel_List.Contains(channel))
                    {
                        zone.Channel_List.Add(channel);
                    }
                    Rows.Moved[channel] = zone;
                }
            }

            /// <summary>
            /// 行的信道移出所在区域，除非本次“生成”刚把它并入该区域
            /// </summary>
            public void RemoveAt(int index)
            {
                RadioChannel_Model row = Rows.RowAt(index);
                RadioZone_Model zone = Rows.RowZone[row];
                RadioZone_Model target;
                // Example: a row of zone A holds channel 5. If channel 5 was merged into A, the
                // row keeps it; if it was merged into B, it is removed from A, so it moves from A
                // to B. Moved is cleared only by RadioChannel_ListLoad.
                if (!(Rows.Moved.TryGetValue(row.ConcreteRadioChannel, out target) && target == zone))
                {
                    zone.Channel_List.Remove(row.ConcreteRadioChannel);
                }
            }
        }
    }
}
