/*
 * Holds the emergency-alarm list state bound to the UI. That state is the list, the item being
 * edited with its index and the total count, the retry and hot-mic limits, and an eight-bucket
 * table of entries keyed by name. The static helpers keep that table in step with
 * Globals.NVConfigModel. Adding appends a conventional-list entry, a request entry and a copy of
 * the emergency entry to the global config, then files a node in the name's bucket. Deleting
 * removes the node by name and the config entries at the given index. Update rebuilds every bucket
 * from RadioDigital_Emergency. Every setter raises a change notification except those of
 * EmergencyListHashtable and EmergencyName_LEN_MaxValue.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Text.RegularExpressions;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;

using System.Security.Cryptography;

using System.Management;
using WRFrqTool_WpfApp.Resources.MyUserControl.MyTextBoxControl;


using WRFrqTool_WpfApp.Models.RadioInfo;
using WRFrqTool_WpfApp.Models.Serial_Models;


namespace WRFrqTool_WpfApp.ViewModels
{
    /* 紧急告警列表的VM */
    [Serializable]
    public class Emergency_ViewModel : NotificationObject
    {
        /* 紧急表编辑的显示序号  */
        private int _CurrentEmergencyList_Index;
        /* 紧急表总记录数  */
        private int _CurrentEmergencyList_Count;
        /* 紧急表编辑的显示项  */
        private Digital_Emergency_Model _CurrentEmergencyList;
        /* 紧急表列表  */
        private ObservableCollection<Digital_Emergency_Model> _EmergencyList_List;

        /* 紧急表通用参数配置 */
        /* 不礼貌重试最大次数 */
        private int _EmergencyImpoliteRetriesMaxTimes;
        private int _EmergencyImpoliteRetriesMinTimes;
        /* 礼貌重试最大次数 */
        private int _EmergencyPoliteRetriesMaxTimes;
        private int _EmergencyPoliteRetriesMinTimes;
        /* 热麦克风最大次数   */
        private int _EmergencyHotMicMaxTime;
        private int _EmergencyHotMicMinTime;

        /// <summary>
        /// Starts non-null, so the helpers can index htable at once. They pick buckets with hash
        /// &amp; 7, so htable needs eight buckets.
        /// </summary>
        private Digital_EmergencyHashtable_Model _EmergencyListHashtable = new Digital_EmergencyHashtable_Model();

        public Digital_EmergencyHashtable_Model EmergencyListHashtable
        {
            get
            {
                return this._EmergencyListHashtable;
            }
            set
            {
                // No notification on set, so a binding to EmergencyListHashtable does not see a
                // replaced table.
                this._EmergencyListHashtable = value;
            }
        }

        /// <summary>
        /// A plain auto-property; changes raise no notification.
        /// </summary>
        public int EmergencyName_LEN_MaxValue
        {
            get;
            set;
        }

        /* 紧急表序号 */
        public int CurrentEmergencyList_Index
        {
            get
            {
                return this._CurrentEmergencyList_Index;
            }
            set
            {
                this._CurrentEmergencyList_Index = value;
                // Each setter stores the value and then notifies, with a name string matching the
                // property. Nothing compares with the old value, so setting the same value
                // notifies again.
                base.RaisePropertyChanged("CurrentEmergencyList_Index");
            }
        }
        /* 紧急表总记录数 */
        public int CurrentEmergencyList_Count
        {
            get
            {
                return this._CurrentEmergencyList_Count;
            }
            set
            {
                this._CurrentEmergencyList_Count = value;
                base.RaisePropertyChanged("CurrentEmergencyList_Count");
            }
        }
        /* 紧急表当前项 */
        public Digital_Emergency_Model CurrentEmergencyList
        {
            get
            {
                return this._CurrentEmergencyList;
            }
            set
            {
                this._CurrentEmergencyList = value;
                base.RaisePropertyChanged("CurrentEmergencyList");
            }
        }
        /* 紧急表列表信息 */
        public ObservableCollection<Digital_Emergency_Model> EmergencyList_List
        {
            get
            {
                return this._EmergencyList_List;
            }
            set
            {
                // Replacing the whole collection notifies here; adds and removes inside it are
                // reported by the ObservableCollection itself.
                this._EmergencyList_List = value;
                base.RaisePropertyChanged("EmergencyList_List");
            }
        }

        public int EmergencyImpoliteRetriesMaxTimes
        {
            get
            {
                return this._EmergencyImpoliteRetriesMaxTimes;
            }
            set
            {
                this._EmergencyImpoliteRetriesMaxTimes = value;
                base.RaisePropertyChanged("EmergencyImpoliteRetriesMaxTimes");
            }
        }

        public int EmergencyImpoliteRetriesMinTimes
        {
            get
            {
                return this._EmergencyImpoliteRetriesMinTimes;
            }
            set
            {
                this._EmergencyImpoliteRetriesMinTimes = value;
                base.RaisePropertyChanged("EmergencyImpoliteRetriesMinTimes");
            }
        }

        public int EmergencyPoliteRetriesMaxTimes
        {
            get
            {
                return this._EmergencyPoliteRetriesMaxTimes;
            }
            set
            {
                this._EmergencyPoliteRetriesMaxTimes = value;
                base.RaisePropertyChanged("EmergencyPoliteRetriesMaxTimes");
            }
        }

        public int EmergencyPoliteRetriesMinTimes
        {
            get
            {
                return this._EmergencyPoliteRetriesMinTimes;
            }
            set
            {
                this._EmergencyPoliteRetriesMinTimes = value;
                base.RaisePropertyChanged("EmergencyPoliteRetriesMinTimes");
            }
        }

        public int EmergencyHotMicMaxTime
        {
            get
            {
                return this._EmergencyHotMicMaxTime;
            }
            set
            {
                this._EmergencyHotMicMaxTime = value;
                base.RaisePropertyChanged("EmergencyHotMicMaxTime");
            }
        }

        public int EmergencyHotMicMinTime
        {
            get
            {
                return this._EmergencyHotMicMinTime;
            }
            set
            {
                this._EmergencyHotMicMinTime = value;
                base.RaisePropertyChanged("EmergencyHotMicMinTime");
            }
        }

        public static int EmergencyListHashtableADD(Digital_Emergency_Model EmergencyListInfo, int index, Digital_EmergencyHashtable_Model EmergencyListHashtable)
        {
            // Returns -1 for a null table and -2 for a null entry, before touching the global
            // config; otherwise 0.
            if (EmergencyListHashtable == null)
            {
                return -1;
            }
            else
            {
                if (EmergencyListInfo == null)
                {
                    return -2;
                }
                else
                {
                    Digital_ConList_Model conListEntry = new Digital_ConList_Model();
                    // The conventional entry's Index is one-based (index + 1), and its Value is
                    // the entry's type value minus one: index 0 with type 1 gives Index 1 and
                    // Value 0.
                    conListEntry.Index = index + 1;
                    conListEntry.Value = EmergencyListInfo.Digital_Emergency_ConventionalTypeInfo.Value - 1;
                    // Globals.NVConfigModel must be non-null; the checks above cover only the
                    // arguments.
                    Globals.NVConfigModel.DigitalConList_List.Add(conListEntry);
                    Globals.NVConfigModel.DigitalConList_Count++;
                    Digital_ConList_Request_Model requestEntry = new Digital_ConList_Request_Model();
                    // The request entry's Index is DigitalConList_Count after the increment, for
                    // example 5 when four entries were present, whatever index was passed.
                    requestEntry.Index = Globals.NVConfigModel.DigitalConList_Count;
                    requestEntry.Value = EmergencyListInfo.Digital_Emergency_ConventionalTypeRequestInfo.Value - 1;
                    Globals.NVConfigModel.DigitalConRequestList_List.Add(requestEntry);
                    Globals.NVConfigModel.DigitalConRequestList_Count++;
                    // The stored entry is a new object built field by field. Its two type entries
                    // are new objects carrying the indexes made above rather than the caller's.
                    Digital_Emergency_Model entryCopy = new Digital_Emergency_Model();
                    entryCopy.EmergencyIndex = EmergencyListInfo.EmergencyIndex;
                    entryCopy.PredefinedFrequencyzone = EmergencyListInfo.PredefinedFrequencyzone;
                    entryCopy.EmergencyName = EmergencyListInfo.EmergencyName;
                    entryCopy.EmergencyFlag = EmergencyListInfo.EmergencyFlag;
                    // Talk-back is kept only when the Mcu_Version_Inf_SurportTalk_BackMode
                    // application resource is not "0"; a missing key reads as the key itself.
                    if (EmergencyListInfo.IsTalkBackEnable != 0u)
                    {
                        entryCopy.IsTalkBackEnable = ((TextManage.FindValue("Mcu_Version_Inf_SurportTalk_BackMode") != "0") ? 1u : 0u);
                    }
                    else
                    {
                        entryCopy.IsTalkBackEnable = 0u;
                    }
                    entryCopy.EmergencyType = EmergencyListInfo.EmergencyType;
                    entryCopy.EmergencyImpoliteRetries = EmergencyListInfo.EmergencyImpoliteRetries;
                    entryCopy.EmergencyPoliteRetries = EmergencyListInfo.EmergencyPoliteRetries;
                    entryCopy.Alert_Tone = EmergencyListInfo.Alert_Tone;
                    entryCopy.Tx_Time = EmergencyListInfo.Tx_Time;
                    entryCopy.EmergencyHotMic = EmergencyListInfo.EmergencyHotMic;
                    entryCopy.ReplyOKTone = EmergencyListInfo.ReplyOKTone;
                    entryCopy.EmergencyConChannelGroupList_1 = EmergencyListInfo.EmergencyConChannelGroupList_1;
                    entryCopy.EmergencyConChannelGroupList_2 = EmergencyListInfo.EmergencyConChannelGroupList_2;
                    entryCopy.Digital_Emergency_ConventionalTypeInfo = new Digital_ConList_Model();
                    entryCopy.Digital_Emergency_ConventionalTypeInfo.Index = conListEntry.Index;
                    entryCopy.Digital_Emergency_ConventionalTypeInfo.Value = conListEntry.Value;
                    entryCopy.Digital_Emergency_ConventionalTypeRequestInfo = new Digital_ConList_Request_Model();
                    entryCopy.Digital_Emergency_ConventionalTypeRequestInfo.Index = requestEntry.Index;
                    entryCopy.Digital_Emergency_ConventionalTypeRequestInfo.Value = requestEntry.Value;
                    Globals.NVConfigModel.RadioDigital_Emergency.Add(entryCopy);
                    Digital_Emergency_Hashtable_Node node = new Digital_Emergency_Hashtable_Node();
                    // The node keeps the zero-based index, one less than the conventional entry's
                    // Index.
                    node.Index = index;
                    node.EmergencyList_Model = entryCopy;
                    // & 7 keeps the low three bits, so every hash, negative ones included, picks a
                    // bucket from 0 to 7.
                    if (EmergencyListHashtable.htable[EmergencyListInfo.EmergencyName.GetHashCode() & 7].Count <= 0)
                    {
                        EmergencyListHashtable.htable[EmergencyListInfo.EmergencyName.GetHashCode() & 7].Add(node);
                    }
                    else
                    {
                        // A node is added only when no node in the bucket has the same name. A
                        // duplicate name still adds the three config entries above, but no second
                        // node.
                        int i = 0;
                        while (i < EmergencyListHashtable.htable[EmergencyListInfo.EmergencyName.GetHashCode() & 7].Count)
                        {
                            if ((EmergencyListHashtable.htable[EmergencyListInfo.EmergencyName.GetHashCode() & 7][i].EmergencyList_Model.EmergencyName == EmergencyListInfo.EmergencyName) && (EmergencyListHashtable.htable[EmergencyListInfo.EmergencyName.GetHashCode() & 7][i].EmergencyList_Model.EmergencyName.Length == EmergencyListInfo.EmergencyName.Length))
                            {
                                break;
                            }
                            i++;
                        }
                        if (i == EmergencyListHashtable.htable[EmergencyListInfo.EmergencyName.GetHashCode() & 7].Count)
                        {
                            EmergencyListHashtable.htable[EmergencyListInfo.EmergencyName.GetHashCode() & 7].Add(node);
                        }
                    }
                    Emergency_ViewModel.EmergencyListDefaultNameFlagADD(EmergencyListInfo.EmergencyName, EmergencyListHashtable);
                    return 0;
                }
            }
        }

        public static int JudgeIsEmergencyListDefaultName(string name)
        {
            // Returns the index of the first default-name pattern that matches, or -1.
            // Regex.IsMatch finds a match anywhere in the name unless the pattern is anchored, and
            // a null name throws.
            for (int i = 0; i < Globals.LenOfRegexDefaultEmergencyNameList; i++)
            {
                if (Regex.IsMatch(name, Globals.RegexDefaultEmergencyNameList[i]))
                {
                    return i;
                }
            }
            return -1;
        }

        public static int EmergencyListDefaultNameFlagADD(string name, Digital_EmergencyHashtable_Model EmergencyListHashtable)
        {
            // Returns 0 when the name matches any default-name pattern and -1 otherwise.
            for (int i = 0; i < Globals.LenOfRegexDefaultEmergencyNameList; i++)
            {
                if (Regex.IsMatch(name, Globals.RegexDefaultEmergencyNameList[i]))
                {
                    return 0;
                }
            }
            return -1;
        }

        public static int EmergencyListDefaultNameFlagDelete(string name, Digital_EmergencyHashtable_Model EmergencyListHashtable)
        {
            // Same test as the add version: 0 for a default-name match, -1 otherwise.
            for (int i = 0; i < Globals.LenOfRegexDefaultEmergencyNameList; i++)
            {
                if (Regex.IsMatch(name, Globals.RegexDefaultEmergencyNameList[i]))
                {
                    return 0;
                }
            }
            return -1;
        }

        public static int EmergencyListHashtableDelete(Digital_Emergency_Model EmergencyListInfo, int index, Digital_EmergencyHashtable_Model EmergencyListHashtable)
        {
            // Same codes as the add path: -1 for a null table, -2 for a null entry, 0 after
            // removal.
            if (EmergencyListHashtable == null)
            {
                return -1;
            }
            else
            {
                if (EmergencyListInfo == null)
                {
                    return -2;
                }
                else
                {
                    int i = 0;
                    // Removes the first node in the name's bucket with an equal name. The second
                    // break stops at the last node, so a name with no match leaves the bucket as
                    // it was.
                    while (i < EmergencyListHashtable.htable[EmergencyListInfo.EmergencyName.GetHashCode() & 7].Count)
                    {
                        if ((EmergencyListHashtable.htable[EmergencyListInfo.EmergencyName.GetHashCode() & 7][i].EmergencyList_Model.EmergencyName == EmergencyListInfo.EmergencyName) && (EmergencyListHashtable.htable[EmergencyListInfo.EmergencyName.GetHashCode() & 7][i].EmergencyList_Model.EmergencyName.Length == EmergencyListInfo.EmergencyName.Length))
                        {
                            EmergencyListHashtable.htable[EmergencyListInfo.EmergencyName.GetHashCode() & 7].RemoveAt(i);
                            break;
                        }
                        if (i == EmergencyListHashtable.htable[EmergencyListInfo.EmergencyName.GetHashCode() & 7].Count - 1)
                        {
                            break;
                        }
                        i++;
                    }
                    // Every PredefinedFrequencyzone value removes RadioDigital_Emergency[index],
                    // so the branch taken does not change the result.
                    if (EmergencyListInfo.PredefinedFrequencyzone == 0)
                    {
                        Globals.NVConfigModel.RadioDigital_Emergency.Remove(Globals.NVConfigModel.RadioDigital_Emergency[index]);
                    }
                    else
                    {
                        if (EmergencyListInfo.PredefinedFrequencyzone == 1)
                        {
                            Globals.NVConfigModel.RadioDigital_Emergency.Remove(Globals.NVConfigModel.RadioDigital_Emergency[index]);
                        }
                        else
                        {
                            if (EmergencyListInfo.PredefinedFrequencyzone == 2)
                            {
                                Globals.NVConfigModel.RadioDigital_Emergency.Remove(Globals.NVConfigModel.RadioDigital_Emergency[index]);
                            }
                            else
                            {
                                if (EmergencyListInfo.PredefinedFrequencyzone == 3)
                                {
                                    Globals.NVConfigModel.RadioDigital_Emergency.Remove(Globals.NVConfigModel.RadioDigital_Emergency[index]);
                                }
                                else
                                {
                                    if (EmergencyListInfo.PredefinedFrequencyzone == 4)
                                    {
                                        Globals.NVConfigModel.RadioDigital_Emergency.Remove(Globals.NVConfigModel.RadioDigital_Emergency[index]);
                                    }
                                    else
                                    {
                                        Globals.NVConfigModel.RadioDigital_Emergency.Remove(Globals.NVConfigModel.RadioDigital_Emergency[index]);
                                    }
                                }
                            }
                        }
                    }
                    // The same index is removed from both conventional lists, so they must line up
                    // position by position with RadioDigital_Emergency; an index past the end of
                    // any of them throws.
                    Globals.NVConfigModel.DigitalConList_List.RemoveAt(index);
                    Globals.NVConfigModel.DigitalConList_Count--;
                    Globals.NVConfigModel.DigitalConRequestList_List.RemoveAt(index);
                    Globals.NVConfigModel.DigitalConRequestList_Count--;
                    // Node Index values still in the table are not shifted after a removal;
                    // EmergencyListHashtableUpdate renumbers them from list positions.
                    return 0;
                }
            }
        }

        public static void EmergencyListHashtableUpdate(Emergency_ViewModel EmergencyListInfo)
        {
            // Empties every bucket, then re-adds one node per global entry with its current
            // position as Index. Unlike the add path, this files a node for each duplicate name,
            // and each entry needs a non-null EmergencyName.
            for (int i = 0; i < EmergencyListInfo.EmergencyListHashtable.htable.Length; i++)
            {
                EmergencyListInfo.EmergencyListHashtable.htable[i].Clear();
            }
            for (int j = 0; j < Globals.NVConfigModel.RadioDigital_Emergency.Count; j++)
            {
                Digital_Emergency_Hashtable_Node digital_Emergency_Hashtable_Node = new Digital_Emergency_Hashtable_Node();
                digital_Emergency_Hashtable_Node.Index = j;
                digital_Emergency_Hashtable_Node.EmergencyList_Model = Globals.NVConfigModel.RadioDigital_Emergency[j];
                EmergencyListInfo.EmergencyListHashtable.htable[Globals.NVConfigModel.RadioDigital_Emergency[j].EmergencyName.GetHashCode() & 7].Add(digital_Emergency_Hashtable_Node);
                Emergency_ViewModel.EmergencyListDefaultNameFlagADD(Globals.NVConfigModel.RadioDigital_Emergency[j].EmergencyName, EmergencyListInfo.EmergencyListHashtable);
            }
        }

    }
}
