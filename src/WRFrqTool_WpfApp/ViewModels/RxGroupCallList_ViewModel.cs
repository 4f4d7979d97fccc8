/*
 * Manages the receive group-call lists: the collection of lists, the selected list and its index,
 * and a name hashtable that maps each list name to its position so that duplicate names can be
 * caught before they reach the view. The static helpers work on that hashtable.
 * RxGroupCallListHashtableADD adds a name under a list's position. RxGroupCallListHashtableDelete
 * removes a name and shifts later positions down. RxGroupCallListHashtableUpdate clears the table
 * and re-adds every list in order. Lists with an empty Name are keyed by the default-name prefix
 * plus their GroupCallListDefaultNameFlag.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using WRFrqTool_WpfApp.Models.RadioInfo;
using WRFrqTool_WpfApp.Models.RadioInfo.BasicSetting;
using Microsoft.Practices.Prism.ViewModel;
using System.Collections;

namespace WRFrqTool_WpfApp.ViewModels
{
    /// <summary>
    /// 接收组呼列表集合类
    /// </summary>
    [Serializable]
    public class RxGroupCallList_ViewModel : NotificationObject
    {
        #region 成员属性-------------------------
        /// <summary>
        /// 对应于CPS中第一级菜单栏
        /// </summary>
        private int _CurrentRxGroupCallList_Index;
        /// <summary>
        /// Set by RxGroupCallListHashtableUpdate from the collection's Count; its setter raises no
        /// change notification.
        /// </summary>
        private int _CurrentRxGroupCallList_Count;
        /// <summary>
        /// Normally set through CurrentRxGroupCallList_Index, which keeps the two in step when the
        /// index is in range.
        /// </summary>
        private RxGroupCallList_Model _CurrentRxGroupCallList;
        /// <summary>
        /// 当前选中的列表
        /// </summary>
        private ObservableCollection<RxGroupCallList_Model> _RxGroupCallList_List;

        /// <summary>
        /// NameHashtable keys list names to positions, but keys added through
        /// RxGroupCallListDefaultNameFlagADD hold 1 rather than a position.
        /// </summary>
        public RxGroupCallListHashtable_Model GroupCallListHashtable
        {
            get
            {
                return (_GroupCallListHashtable);
            }
            set
            {
                this._GroupCallListHashtable = value;
            }
        }
        public int GroupCallListName_LEN_MaxValue
        {
            get
            {
                return (_GroupCallListName_LEN_MaxValue);
            }
            set
            {
                this._GroupCallListName_LEN_MaxValue = value;
            }
        }
        public int CurrentRxGroupCallList_Index
        {
            get
            {
                return (this._CurrentRxGroupCallList_Index);
            }
            // An index outside 0..Count-1 is still stored, but the current list is not changed, so
            // the two can disagree. The list collection must be set before any index other than
            // the current one is assigned.
            set
            {
                // Assigning the index that is already stored does nothing. After the collection is
                // replaced, re-selecting the same number therefore does not pick up the new list
                // at that position.
                if (value != this._CurrentRxGroupCallList_Index)
                {
                    this._CurrentRxGroupCallList_Index = value;
                    if (value > -1)
                    {
                        // This guard stops an index such as 5 from throwing when only 3 lists
                        // exist; such an index is stored, but the current list keeps its old
                        // value.
                        if (value < this._RxGroupCallList_List.Count)
                        {
                            this.CurrentRxGroupCallList = this._RxGroupCallList_List[this._CurrentRxGroupCallList_Index];
                        }
                    }

                    // Both notifications are raised whether or not the current list was updated
                    // above.
                    this.RaisePropertyChanged("CurrentRxGroupCallList_Index");
                    // A change is also raised under the resource name so that a view bound by that
                    // name refreshes with the selection.
                    this.RaisePropertyChanged(TextManage.FindValue("Common_Name"));
                }
            }
        }
        public int CurrentRxGroupCallList_Count
        {
            get
            {
                return (this._CurrentRxGroupCallList_Count);
            }
            set
            {
                if (value != this._CurrentRxGroupCallList_Count)
                {
                    this._CurrentRxGroupCallList_Count = value;
                }
            }
        }
        /// <summary>
        /// The setter compares references and raises no notification, so views only see the new
        /// list through the index change.
        /// </summary>
        public RxGroupCallList_Model CurrentRxGroupCallList
        {
            get
            {
                return (this._CurrentRxGroupCallList);
            }
            set
            {
                if (value != this._CurrentRxGroupCallList)
                {
                    this._CurrentRxGroupCallList = value;
                }
            }
        }
        /// <summary>
        /// Replacing the collection leaves the index and the current list as they were, and they
        /// may then point at a list that is no longer held.
        /// </summary>
        public ObservableCollection<RxGroupCallList_Model> RxGroupCallList_List
        {
            get
            {
                return (this._RxGroupCallList_List);
            }
            set
            {
                if (this._RxGroupCallList_List != value)
                {
                    this._RxGroupCallList_List = value;
                }
            }
        }
        #endregion
        /// <summary>
        /// Created with the view model so that the static helpers can reach NameHashtable without a
        /// null check.
        /// </summary>
        private RxGroupCallListHashtable_Model _GroupCallListHashtable = new RxGroupCallListHashtable_Model();
        private int _GroupCallListName_LEN_MaxValue;
        #region 功能函数-------------------------
        /// <summary>
        /// 解决了组呼列表名的重复问题
        /// 重复值将使得Hashtable无法添加键和值导致界面操作失败
        /// 将此函数置于增加列表的必要能部分
        /// </summary>
        /// <param name="RxGroupCallList">增加的列表</param>
        /// <returns>是否添加成功</returns>
        public static int RxGroupCallListHashtableADD(RxGroupCallList_Model RxGroupCallList, Int32 index, RxGroupCallListHashtable_Model RxGroupCallListHashtable)
        {
            //区域名写入
            //判断区域名是否重复
            String name;
            // An empty name counts as a default name. A list with flag 3 is keyed as the default
            // prefix followed by "3".
            if (RxGroupCallList.Name != "")
            {
                name = RxGroupCallList.Name;
                //不是默认组呼列表名
            }
            else
            {
                //是默认组呼列表名
                name = ChannelCommon._RxGroupCallListDefaultName + RxGroupCallList.GroupCallListDefaultNameFlag.ToString();
            }

            // Hashtable.Add throws on a key that is already present, so the key is checked first.
            // A duplicate returns 0 and leaves the table unchanged.
            if (!RxGroupCallListHashtable.NameHashtable.ContainsKey(name))
            {
                RxGroupCallListHashtable.NameHashtable.Add(name, index);
                return 1;
            }
            else
            {
                return 0;
            }

        }

        /// <summary>
        /// 0表示非默认组呼列表名，大于0表示默认组呼列表名
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static int JudgeIsRxGroupCallListDefaultName(String name)
        {
            // Compares the name against the default prefix joined with each of the eight
            // GROUPCALLType values A to H. It returns the matching value, and any other name
            // returns 0.
            if (name.Equals(ChannelCommon._RxGroupCallListDefaultName + ((int)GROUPCALLType._GROUPCALL_A).ToString()))
            {
                return (int)GROUPCALLType._GROUPCALL_A;
            }
            else if (name.Equals(ChannelCommon._RxGroupCallListDefaultName + ((int)GROUPCALLType._GROUPCALL_B).ToString()))
            {
                return (int)GROUPCALLType._GROUPCALL_B;
            }
            else if (name.Equals(ChannelCommon._RxGroupCallListDefaultName + ((int)GROUPCALLType._GROUPCALL_C).ToString()))
            {
                return (int)GROUPCALLType._GROUPCALL_C;
            }
            else if (name.Equals(ChannelCommon._RxGroupCallListDefaultName + ((int)GROUPCALLType._GROUPCALL_D).ToString()))
            {
                return (int)GROUPCALLType._GROUPCALL_D;
            }
            else if (name.Equals(ChannelCommon._RxGroupCallListDefaultName + ((int)GROUPCALLType._GROUPCALL_E).ToString()))
            {
                return (int)GROUPCALLType._GROUPCALL_E;
            }
            else if (name.Equals(ChannelCommon._RxGroupCallListDefaultName + ((int)GROUPCALLType._GROUPCALL_F).ToString()))
            {
                return (int)GROUPCALLType._GROUPCALL_F;
            }
            else if (name.Equals(ChannelCommon._RxGroupCallListDefaultName + ((int)GROUPCALLType._GROUPCALL_G).ToString()))
            {
                return (int)GROUPCALLType._GROUPCALL_G;
            }
            else if (name.Equals(ChannelCommon._RxGroupCallListDefaultName + ((int)GROUPCALLType._GROUPCALL_H).ToString()))
            {
                return (int)GROUPCALLType._GROUPCALL_H;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 增加默认组呼列表名哈希表
        /// 涉及到0(默认), 1-10
        /// </summary>
        /// <param name="name"></param>
        /// <param name="RxGroupCallListHashtable"></param>
        /// <returns></returns>
        public static int RxGroupCallListDefaultNameFlagADD(String name, RxGroupCallListHashtable_Model RxGroupCallListHashtable)
        {
            if (!RxGroupCallListHashtable.NameHashtable.ContainsKey(name))
            {
                // Stores 1 as the value, not a list position. The method returns 1 when added and
                // 0 when the name was already present.
                RxGroupCallListHashtable.NameHashtable.Add(name, 1);
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 减少默认组呼列表名哈希表
        /// 涉及到0(默认), 1-10
        /// </summary>
        /// <param name="name"></param>
        /// <param name="RxGroupCallListHashtable"></param>
        /// <returns></returns>
        public static int RxGroupCallListDefaultNameFlagDelete(String name, RxGroupCallListHashtable_Model RxGroupCallListHashtable)
        {
            if (RxGroupCallListHashtable.NameHashtable.ContainsKey(name))
            {
                // Returns 1 when the name was present and removed, and 0 when nothing matched.
                RxGroupCallListHashtable.NameHashtable.Remove(name);
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 删除区域时，相应的将区域是否为默认名哈希表标志置为未使用过
        /// </summary>
        public static int RxGroupCallListHashtableDelete(RxGroupCallList_Model RxGroupCallList, Int32 index, RxGroupCallListHashtable_Model RxGroupCallListHashtable)
        {
            // The name is used only in the non-default branch below; default lists are removed by
            // their prefix-plus-flag key instead.
            String name = RxGroupCallList.Name;
            int defaultRxGroupCallListNameFlagValue;
            //根据区名找到默认区域名的标志
            defaultRxGroupCallListNameFlagValue = RxGroupCallList.GroupCallListDefaultNameFlag;

            //如果是默认区名
            if (defaultRxGroupCallListNameFlagValue != 0)
            {
                //将相应的默认区名标志置为未使用过
                RxGroupCallListDefaultNameFlagDelete(ChannelCommon._RxGroupCallListDefaultName + defaultRxGroupCallListNameFlagValue.ToString(), RxGroupCallListHashtable);
            }
            else
            {
                //将此区域名从哈希表中删除
                RxGroupCallListHashtable.NameHashtable.Remove(name);
            }

            //改变区域名以下的区域名哈希表中所对应的序号--
            foreach (DictionaryEntry de in new ArrayList(RxGroupCallListHashtable.NameHashtable))
            {
                // The loop reads an ArrayList copy because changing a Hashtable while enumerating
                // it throws. Every value above the removed index drops by one. Deleting index 2
                // from positions 0 to 4 turns 3 and 4 into 2 and 3.
                if ((int)(de.Value) > index)
                {
                    RxGroupCallListHashtable.NameHashtable[de.Key] = (int)(de.Value) - 1;
                }
            }

            // Returns 1 in every case, whether or not a key was actually removed.
            return 1;
        }

        /// <summary>
        /// 刷新组呼列表重复名字的必要部分
        /// </summary>
        /// <param name="RxGroupCallList"></param>
        public static void RxGroupCallListHashtableUpdate(RxGroupCallList_ViewModel RxGroupCallList)
        {
            // The table is cleared first so that stale names and positions from earlier edits do
            // not survive the rebuild.
            RxGroupCallList.GroupCallListHashtable.NameHashtable.Clear();
            RxGroupCallList.CurrentRxGroupCallList_Count = RxGroupCallList.RxGroupCallList_List.Count;
            for (int j = 0; j < RxGroupCallList.CurrentRxGroupCallList_Count; j++)
            {
                // Lists are re-added in collection order, so each value equals the list's current
                // position. RxGroupCallListHashtableADD's result is ignored, so only the first of
                // two equal names is kept: lists "A", "B", "A" give A→0 and B→1.
                RxGroupCallListHashtableADD(RxGroupCallList.RxGroupCallList_List[j], j, RxGroupCallList.GroupCallListHashtable);
            }
        }
        #endregion
    }
}
