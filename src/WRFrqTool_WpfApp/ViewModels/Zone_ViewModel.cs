namespace WRFrqTool_WpfApp.ViewModels
{
    using WRFrqTool_WpfApp.Models.RadioInfo;
    using Microsoft.Practices.Prism.ViewModel;
    using System;
    using System.Collections;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <summary>
    /// View-model state for the zone page: the zone list, the selected zone and its index, and the
    /// name-lookup tables used to keep zone names unique.
    /// </summary>
    [Serializable]
    public class Zone_ViewModel : NotificationObject
    {
        /// <summary>
        /// Holds both lookup tables: Zone_Content maps each upper-cased zone name to its list
        /// index, and Zone_DefaultNameFlag records which default names are in use.
        /// </summary>
        private RadioZoneHashtable_Model _ZoneHashtable;
        [XmlIgnore]
        public RadioZoneHashtable_Model ZoneHashtable
        {
            get
            {
                return _ZoneHashtable;
            }
            set
            {
                this._ZoneHashtable = value;
            }
        }

        /// <summary>
        /// Upper bound on zone-name length. Setting it raises PropertyChanged so bound length
        /// limits in the view refresh.
        /// </summary>
        private int _ZoneName_LEN_MaxValue;
        public int ZoneName_LEN_MaxValue
        {
            get
            {
                 return this._ZoneName_LEN_MaxValue;
            }
            set
            {
                this._ZoneName_LEN_MaxValue = value;
                this.RaisePropertyChanged("ZoneName_LEN_MaxValue");
            }
        }

        /// <summary>
        /// Index into Zone_List of the zone being edited. ZoneHashtableUpdate reads it, so it must
        /// be set before that call.
        /// </summary>
        private int _CurrentZone_Index;
        public int CurrentZone_Index
        {
            get
            {
                return this._CurrentZone_Index;
            }
            set
            {
                this._CurrentZone_Index = value;
                this.RaisePropertyChanged("CurrentZone_Index");
            }
        }

        private int _CurrentZone_Count;
        public int CurrentZone_Count
        {
            get
            {
                return this._CurrentZone_Count;
            }
            set
            {
                this._CurrentZone_Count = value;
                this.RaisePropertyChanged("CurrentZone_Count");
            }
        }

        private RadioZone_Model _CurrentZone;
        public RadioZone_Model CurrentZone
        {
            get
            {
                return this._CurrentZone;
            }
            set
            {
                this._CurrentZone = value;
                this.RaisePropertyChanged("CurrentZone");
            }
        }

        /// <summary>
        /// The setter raises no PropertyChanged, so replace the list before the view binds to it,
        /// or change its contents instead of assigning a new list.
        /// </summary>
        private ObservableCollection<RadioZone_Model> _Zone_List;
        public ObservableCollection<RadioZone_Model> Zone_List
        {
            get
            {
                return this._Zone_List;
            }
            set
            {
                this._Zone_List = value;
            }
        }


        /// <summary>
        /// 区域哈希表 - 添加
        /// </summary>
        /// <returns></returns>
        public static int ZoneHashtableADD(RadioZone_Model ZoneInfo, int index, RadioZoneHashtable_Model ZoneHashtable)
        {
            // 删除原始值
            ZonetHashtableDelete(ZoneInfo, index, ZoneHashtable);

            // The zone's own entry is removed first, so re-adding the same name for the same zone
            // is not reported as a duplicate. Returns 1 for an empty name, 2 when another zone
            // already has the name, and 0 after adding.
            if (string.IsNullOrEmpty(ZoneInfo.ZoneName))
            {
                return 1;
            }
            else
            {
                // Keys are upper-cased, so "North" and "NORTH" count as the same name.
                if (ZoneHashtable.Zone_Content.ContainsKey(ZoneInfo.ZoneName.ToUpper()))
                {
                    // 判断名称已存在
                    return 2;
                }
                else
                {
                    ZoneHashtable.Zone_Content.Add(ZoneInfo.ZoneName.ToUpper(), index);

                    return 0;
                }
            }
        }

        /// <summary>
        /// 是否为默认区域域自定义名称
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static int JudgeIsZoneDefaultName(string name)
        {
            // Returns 1 when the name starts with the default-zone prefix, otherwise 0. The match
            // is case-sensitive.
            if (name.StartsWith("ZONE33333-"))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        ///  默认区域名称集合 - 添加
        /// </summary>
        /// <param name="name"></param>
        /// <param name="ZoneHashtable"></param>
        /// <returns></returns>
        public static int ZoneDefaultNameFlagADD (
            string name, 
            RadioZoneHashtable_Model ZoneHashtable)
        {
            // Returns 1 if the name is already recorded, otherwise records it with flag 1 and
            // returns 0.
            if (ZoneHashtable.Zone_DefaultNameFlag.ContainsKey(name))
            {
                return 1; // 默认名已存在
            }
            else
            {
                ZoneHashtable.Zone_DefaultNameFlag.Add(name, 1);

                return 0;
            }
        }

        /// <summary>
        ///  默认区域名称集合 - 删除
        /// </summary>
        /// <param name="name"></param>
        /// <param name="ZoneHashtable"></param>
        /// <returns></returns>
        public static int ZoneDefaultNameFlagDelete (
            string name, 
            RadioZoneHashtable_Model ZoneHashtable)
        {
            // Returns 0 after removing a recorded name and 1 if the name was not there.
            if (ZoneHashtable.Zone_DefaultNameFlag.ContainsKey(name))
            {
                ZoneHashtable.Zone_DefaultNameFlag.Remove(name);

                return 0; // 默认名已存在
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// 区域哈希表 - 删除
        /// </summary>
        /// <returns></returns>
        public static int ZonetHashtableDelete(RadioZone_Model ZoneInfo, int index, RadioZoneHashtable_Model ZoneHashtable)
        {
            // 删除原始值: the entry that maps to this zone's index, whatever its name is now.
            // Always returns 0, whether or not an entry was present.
            foreach (DictionaryEntry entry in ZoneHashtable.Zone_Content)
            {
                if (entry.Value.Equals(index))
                {
                    ZoneHashtable.Zone_Content.Remove(entry.Key);
                    break;
                }
            }
            return 0;
        }



        /// <summary>
        /// 区域哈希表 - 更新
        /// </summary>
        /// <returns></returns>
        public static void ZoneHashtableUpdate(Zone_ViewModel ZoneInfo)
        {
            // 删除
            ZonetHashtableDelete(
                ZoneInfo.Zone_List[ZoneInfo.CurrentZone_Index],
                ZoneInfo.CurrentZone_Index, 
                ZoneInfo.ZoneHashtable);

            //添加
            ZoneHashtableADD(
                ZoneInfo.Zone_List[ZoneInfo.CurrentZone_Index], 
                ZoneInfo.CurrentZone_Index, 
                ZoneInfo.ZoneHashtable);
        }


        /// <summary>
        /// 区域删除-全部-列表预置数量统计
        /// </summary>
        /// <param name="ZoneInfo"></param>
        /// <returns></returns>
        public static int All_Zone_PresetChNumCount(Zone_ViewModel ZoneInfo)
        {
            // Adds up PresetChFlagCount over the zones held and clears both counters on each.
            // Because both counters are cleared, calling All_Zone_CurrentChNumCount afterwards
            // returns 0.
            int count = 0;

            for (int i = 0; i < ZoneInfo.Zone_List.Count; i++)
            {
                count = count + ZoneInfo.Zone_List[i].PresetChFlagCount;

                ZoneInfo.Zone_List[i].PresetChFlagCount = 0;
                ZoneInfo.Zone_List[i].CurrentChFlagCount = 0;
            }

            return count;
        }

        /// <summary>
        /// 区域删除-全部-列表当前信道数量统计
        /// </summary>
        /// <param name="ZoneInfo"></param>
        /// <returns></returns>
        public static int All_Zone_CurrentChNumCount(Zone_ViewModel ZoneInfo)
        {
            // Mirror of All_Zone_PresetChNumCount: it sums CurrentChFlagCount over the zones and
            // also clears both counters, so only the first of the two calls gets a nonzero total.
            int count = 0;

            for (int i = 0; i < ZoneInfo.Zone_List.Count; i++)
            {
                count = count + ZoneInfo.Zone_List[i].CurrentChFlagCount;

                ZoneInfo.Zone_List[i].PresetChFlagCount = 0;
                ZoneInfo.Zone_List[i].CurrentChFlagCount = 0;
            }

            return count;
        }


    }
}
