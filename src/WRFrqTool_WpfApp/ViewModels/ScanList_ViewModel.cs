/*
 * Keeps the scan lists being edited, the selected one with its index, the list count, and the
 * allowed ranges for hold time and priority sample time; each setter with a backing field raises a
 * change notification. Static helpers maintain ScanListHashtable, which maps each scan list name
 * to its position in ScanList_List, along with per-digit counters for names that end in a digit.
 * ScanListHashtableUpdate clears the table and refills it in list order, so positions are correct
 * only after it has run following an add, removal, reorder or rename. The constructor creates only
 * the table, so ScanList_List stays null until it is assigned.
 */
namespace WRFrqTool_WpfApp.ViewModels
{
    using Microsoft.Practices.Prism.ViewModel;
    using System;
    using System.Collections;
    using System.Collections.ObjectModel;
    using System.Xml.Serialization;
    using WRFrqTool_WpfApp.Models.RadioInfo;

    /// <summary>
    /// 多扫描表的配置
    /// </summary>
    [Serializable()]
    public class ScanList_ViewModel : NotificationObject
    {
        /// <summary>
        /// 目前扫描表的ID
        /// </summary>
        private int _CurrentScanList_Index;

        /// <summary>
        /// 目前扫描表的数量
        /// </summary>
        private int _CurrentScanList_Count;

        /// <summary>
        /// 目前修改的扫描表
        /// </summary>
        private RadioScanList_Model _CurrentScanList;

        /// <summary>
        /// 停扫时长最小值
        /// </summary>
        private int _ScanHoldTime_MinValue;

        /// <summary>
        /// 停扫时长最大值
        /// </summary>
        private int _ScanHoldTime_MaxValue;

        /// <summary>
        /// 优先采样间隔最小值
        /// </summary>
        private int _Scan_PrioritySampleTime_MinValue;

        /// <summary>
        /// 优先采样间隔最大值
        /// </summary>
        private int _Scan_PrioritySampleTime_MaxValue;

        /// <summary>
        /// 扫描表List
        /// </summary>
        private ObservableCollection<RadioScanList_Model> _ScanList_List;

        /// <summary>
        /// Name to index table shared by the static helpers below. The constructor creates it, and
        /// every helper dereferences it without a check.
        /// </summary>
        [XmlIgnore]
        public RadioScanListHashtable_Model ScanListHashtable
        {
            get;
            set;
        }

        /// <summary>
        /// A plain auto-property that raises no change notification, so a view bound to it does not
        /// see later changes.
        /// </summary>
        public int ScanListName_LEN_MaxValue
        {
            get; set;
        }

        /// <summary>
        /// Each property from here to ScanList_List stores the value and then raises
        /// PropertyChanged with its name as a literal string, so renaming a property without that
        /// string stops the view updating. No setter checks a value against the min/max bounds or
        /// the list count.
        /// </summary>
        public int CurrentScanList_Index
        {
            get
            {
                return this._CurrentScanList_Index;
            }
            set
            {
                this._CurrentScanList_Index = value;
                this.RaisePropertyChanged("CurrentScanList_Index");
            }
        }

        public int CurrentScanList_Count
        {
            get
            {
                return this._CurrentScanList_Count;
            }
            set
            {
                this._CurrentScanList_Count = value;
                this.RaisePropertyChanged("CurrentScanList_Count");
            }
        }

        /// <summary>
        /// Holds one RadioScanList_Model reference; nothing here keeps it in step with
        /// CurrentScanList_Index or requires it to be an element of ScanList_List.
        /// </summary>
        public RadioScanList_Model CurrentScanList
        {
            get
            {
                return this._CurrentScanList;
            }
            set
            {
                this._CurrentScanList = value;
                this.RaisePropertyChanged("CurrentScanList");
            }
        }

        public int ScanHoldTime_MinValue
        {
            get
            {
                return this._ScanHoldTime_MinValue;
            }
            set
            {
                this._ScanHoldTime_MinValue = value;
                this.RaisePropertyChanged("ScanHoldTime_MinValue");
            }
        }

        public int ScanHoldTime_MaxValue
        {
            get
            {
                return this._ScanHoldTime_MaxValue;
            }
            set
            {
                this._ScanHoldTime_MaxValue = value;
                this.RaisePropertyChanged("ScanHoldTime_MaxValue");
            }
        }

        public int Scan_PrioritySampleTime_MinValue
        {
            get
            {
                return this._Scan_PrioritySampleTime_MinValue;
            }
            set
            {
                this._Scan_PrioritySampleTime_MinValue = value;
                this.RaisePropertyChanged("Scan_PrioritySampleTime_MinValue");
            }
        }

        public int Scan_PrioritySampleTime_MaxValue
        {
            get
            {
                return this._Scan_PrioritySampleTime_MaxValue;
            }
            set
            {
                this._Scan_PrioritySampleTime_MaxValue = value;
                this.RaisePropertyChanged("Scan_PrioritySampleTime_MaxValue");
            }
        }

        /// <summary>
        /// Only replacing the whole collection raises ScanList_List; adding or removing items
        /// raises the collection's own events. In neither case is ScanListHashtable refreshed here.
        /// </summary>
        public ObservableCollection<RadioScanList_Model> ScanList_List
        {
            get
            {
                return this._ScanList_List;
            }
            set
            {
                this._ScanList_List = value;
                this.RaisePropertyChanged("ScanList_List");
            }
        }

        /// <summary>
        /// 默认扫描表名称的前缀，后接数字
        /// </summary>
        public const string ScanListDefaultName = "ScanList";

        /// <summary>
        /// 扫描表HashAdd
        /// </summary>
        public static int ScanListHashtableADD(RadioScanList_Model ScanListInfo, int index, RadioScanListHashtable_Model ScanListHashtable)
        {
            // Keys the entry by ScanListInfo.ScanListName, stores index as the value, and passes
            // back whatever Add returns.
            return ScanListHashtable.Add(ScanListInfo.ScanListName, index);
        }

        /// <summary>
        /// 判断扫描表名称是否以数字结尾
        /// </summary>
        public static int JudgeIsScanListDefaultName(string name)
        {
            // Convert.ToInt32 on a char gives its UTF-16 code, and 48 to 57 are '0' to '9', so
            // only the last character counts. "ScanList3" ends in '3' (51) and gives 1, while
            // "Main" and "3List" give 0. An empty name throws IndexOutOfRangeException.
            if((Convert.ToInt32(name[name.Length - 1]) >= 48) && (Convert.ToInt32(name[name.Length - 1]) <= 57))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        public static int ScanListDefaultNameFlagADD(string name, RadioScanListHashtable_Model ScanListHashtable)
        {
            // The counter changes only when the table already holds the name. The slot is the last
            // character minus 48, so "ScanList3" adds 1 to slot 3; that is a digit slot only when
            // JudgeIsScanListDefaultName would return 1.
            if(ScanListHashtable.ContainsKey(name))
            {
                ScanListHashtable.ScanListName_Default[Convert.ToInt32(name[name.Length - 1]) - 48] += 1;

                return 1;
            }
            else
            {
                return 0;
            }
        }

        public static int ScanListDefaultNameFlagDelete(string name, RadioScanListHashtable_Model ScanListHashtable)
        {
            // Same lookup and slot rule as ScanListDefaultNameFlagADD, but subtracts 1; an absent
            // name returns 0 and changes no counter.
            if (ScanListHashtable.ContainsKey(name))
            {
                ScanListHashtable.ScanListName_Default[Convert.ToInt32(name[name.Length - 1]) - 48] -= 1;

                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 扫描表HashRemove
        /// </summary>
        public static int ScanListHashtableDelete(RadioScanList_Model ScanListInfo, int index, RadioScanListHashtable_Model ScanListHashtable)
        {
            // Removes the entry keyed by ScanListInfo.ScanListName and passes back the result of
            // Remove.
            return ScanListHashtable.Remove(ScanListInfo.ScanListName);
        }

        /// <summary>
        /// 扫描表HashUpdate
        /// </summary>
        public static void ScanListHashtableUpdate(ScanList_ViewModel ScanListInfo)
        {
            // Rebuilt from the lists held, so a renamed or deleted list leaves no old name or index.
            ScanListInfo.ScanListHashtable.NameHashtable.Clear();
            // Value i is the list position, so lists [A, B] give A→0 and B→1; after A is deleted
            // and this runs again, B→0. ScanList_List must not be null here.
            for (int i = 0; i < ScanListInfo.ScanList_List.Count; i++)
            {
                ScanListHashtableADD(ScanListInfo.ScanList_List[i], i, ScanListInfo.ScanListHashtable);
            }
        }


        /// <summary>
        /// ScanListHashtable is [XmlIgnore] and XmlSerializer builds objects through this
        /// constructor, so a deserialized instance starts with an empty table until
        /// ScanListHashtableUpdate runs.
        /// </summary>
        public ScanList_ViewModel()
        {
            // Names are compared ignoring case; default-name slots are the digits 0-9.
            ScanListHashtable = new RadioScanListHashtable_Model
            {
                NameHashtable = new Hashtable(StringComparer.OrdinalIgnoreCase),
                DefaultNameFlag = new byte[10],
            };
        }
    }
}
