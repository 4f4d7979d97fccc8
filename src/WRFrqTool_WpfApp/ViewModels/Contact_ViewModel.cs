/*
 * Static helpers keep a ContactHashtable_Model registry in step with the digital contacts so that
 * names, and IDs within each call type, stay unique. ContactADD checks the ID range and the name,
 * marks the ID in the [type, ID] flag table and claims a name slot, undoing the ID mark if no slot
 * is free. It then stores the slot's ID and the hashtable entries. ContactDelete reverses these
 * steps using the slot recorded for the name, and ContactChange deletes and then adds.
 * ContactHashtableUpdate must have created the registry before any of these run.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.Practices.Prism.ViewModel;
using WRFrqTool_WpfApp.Models;
using WRFrqTool_WpfApp.Models.RadioInfo;

namespace WRFrqTool_WpfApp.ViewModels
{
    /// <summary>
    /// 数字联系人ViewModel
    /// </summary>
    [Serializable]
    public class Contact_ViewModel : NotificationObject
    {
        private ObservableCollection<Contact_Model> _DigitalContact_List;
        private List<ComoboxItem> _DigitalContactType_ComoboxList;
        private ContactHashtable_Model _ContactHashtable;
        /// <summary>
        /// The limits are copied from Radio_Constant when the view model is created, and their
        /// setters discard assigned values, so bindings always see those constants.
        /// </summary>
        private Int32 _CAllName_LEN_MaxValue = Radio_Constant.CAllName_LEN_MaxValue;
        private Int32 _CAllID_MaxValue = Radio_Constant.CAllID_MaxValue;
        private Int32 _CAllID_MinValue = Radio_Constant.CAllID_MinValue;

        public ContactHashtable_Model ContactHashtable
        {
            get { return _ContactHashtable; }
            // Unlike the list properties, this setter raises no change notification;
            // ContactHashtableUpdate only creates the registry while it is null.
            set { _ContactHashtable = value; } //hashtable，记录联系人name,ID方便进行操作
        }
        public Int32 CAllName_LEN_MaxValue
        {
            get { return _CAllName_LEN_MaxValue; }
            set { }
        }
        public Int32 CAllID_MaxValue
        {
            get { return _CAllID_MaxValue; }
            set { }
        }
        public Int32 CAllID_MinValue
        {
            get { return _CAllID_MinValue; }
            set { }
        }
        public ObservableCollection<Contact_Model> DigitalContact_List
        {
            get { return _DigitalContact_List; }
            set { _DigitalContact_List = value; RaisePropertyChanged("DigitalContact_List"); } //数字联系人列表
        }
        public List<ComoboxItem> DigitalContactType_ComoboxList
        {
            get { return _DigitalContactType_ComoboxList; }
            set
            {
                _DigitalContactType_ComoboxList = value;
                RaisePropertyChanged("DigitalContactType_ComoboxList");
            } //数字联系人类型Combox子项列表
        }
        /// <summary>
        /// Returns 1 when the name lacks StrCall_AddCaption and 0 when it contains it; a null name
        /// throws.
        /// </summary>
        public static int JudgeIsContactDefaultName(String name) //判断是否是联系人默认名称
        {
            int ret = 0;
            if (name.Contains(Radio_Constant.StrCall_AddCaption) == false) //若不包含当前加入呼叫，使用默认名称
            {
                ret = 1;//为空，或者为当前呼叫开头，采用默认名字
            }
            return ret;
        }
        /// <summary>
        /// Returns -1 if every slot is taken, else the index of the slot it claimed: a default name
        /// claims its own slot when free.
        /// </summary>
        public static int ContactDefaultNameFlagADD(String name, ContactHashtable_Model ContactHashtable) //添加联系人名称标志位
        {
            int ret = 0;
            int i;
            if (name.Contains(Radio_Constant.StrCall_AddCaption) == false) //若不包含当前加入呼叫，使用默认名称
            {
                // A default name such as StrCall_AddDefault followed by 3 matches slot 2 and
                // claims it if that slot is free. If the slot is taken, the name falls through to
                // the first free slot instead.
                for (i = 0; i < Radio_Constant.CAllMaxCount; i++)
                    if ((ContactHashtable.DefaultNameFlag[i] == 0) &&
                        (name.Equals(Radio_Constant.StrCall_AddDefault + (i + 1))))
                    {
                        ContactHashtable.DefaultNameFlag[i] = 1;//匹配对应的默认名称，设置标志位，返回其位置
                        return i;
                    }
            }
            // Claims the first free slot.
            if (ret >= 0) //ret=0,没有发现问题，默认标志位
            {
                // ret is still 0 here, so this scan runs whenever no exact slot was claimed; when
                // the last slot is also taken, the scan ends with -1.
                for (i = 0; i < Radio_Constant.CAllMaxCount; i++)
                {
                    if ((ContactHashtable.DefaultNameFlag[i] == 0))
                    {
                        ContactHashtable.DefaultNameFlag[i] = 1;//查找没有联系人名称标志位
                        ret = i;
                        break;
                    }
                    if (i == Radio_Constant.CAllMaxCount - 1)
                    {
                        ret = -1; //查找不到，返回异常
                        break;
                    }
                }
            }
            return ret; //返回结果
        }
        /// <summary>
        /// Marks ID as used for this call type; returns -1 on a duplicate. A non-numeric ID throws
        /// from int.Parse.
        /// </summary>
        public static int ContactIDFlagADD(Contact_Model Contact, int index, ContactHashtable_Model ContactHashtable)//添加联系人ID标志位
        {
            int ret = 0;
            // Type is the first index and the parsed ID the second, so a Type or ID outside the
            // table's bounds throws rather than returning -1.
            if (ContactHashtable.ContactIDFlag[Contact.Type, int.Parse(Contact.ID)] == 0)
            {
                ContactHashtable.ContactIDFlag[Contact.Type, int.Parse(Contact.ID)] = 1;//联系人ID是否重复
            }
            else//ero,返回异常
            {
                ret = -1;
            }
            return ret;
        }
        public static int ContactDefaultName_IDFlagADD(Contact_Model Contact, int index, ContactHashtable_Model ContactHashtable)//添加默认名称对应ID
        {
            int ret = 0;
            if (ret >= 0) //ret >= 0,
            {
                ContactHashtable.ContactDefaultName_ID[index] = Contact.ID;//设置默认名称对应ID
            }
            return ret;
        }
        public static int ContactHashtableADD(Contact_Model Contact, int index, ContactHashtable_Model ContactHashtable) //添加联系人
        {
            // Names containing StrCall_AddDefault are not entered in NameHashtable. The ID key
            // joins Type and ID as text, so private ID "100" becomes "0100". The name-to-slot
            // entry written below is what ContactDelete later reads.
            if (Contact.Name.Contains(Radio_Constant.StrCall_AddDefault) == false)//联系人的名字本身开头已经是呼叫默认名称，这里默认设置为不重名
                ContactHashtable.NameHashtable[Contact.Name] = true; //直接设置联系人Name的Hashtable哈希表中
            ContactHashtable.ContactIDHashtable[Contact.Type + Contact.ID] = true;//设置联系人ID的Hashtable哈希表中
            ContactHashtable.ContactDefaultNameHashtable[Contact.Name] = index; //设置默认名称Hashtable哈希表中
            return 0;
        }
        public static int JudgeContactCom(Contact_Model Contact) //判断联系人可用性
        {
            return 0;
        }
        public static void ContactHashtableUpdate(Contact_ViewModel RadioContactSetting)//添加联系人,更新联系人数据
        {
            // Only a null registry is built; an existing one keeps all its flags and entries.
            if (RadioContactSetting.ContactHashtable == null)//若无数据，创建
            {
                RadioContactSetting.ContactHashtable = new ContactHashtable_Model(); //创建hashtable实例作为备份
                for (int i = 0; i < Radio_Constant.CAllMaxCount; i++)
                {
                    RadioContactSetting.ContactHashtable.ContactDefaultName_ID[i] = "";
                    RadioContactSetting.ContactHashtable.DefaultNameFlag[i] = 0;
                }
                Array.Clear(RadioContactSetting.ContactHashtable.ContactIDFlag, 0, RadioContactSetting.ContactHashtable.ContactIDFlag.Length);
            }
        }
        public static int ContactDefaultNameFlagDelete(String name, ContactHashtable_Model ContactHashtable) //清除联系人名称标志位
        {
            int ret = 0;
            int i;
            // Returns 1 only when an occupied default slot whose name matches exactly is released;
            // custom names and unmatched default names give 0.
            if (name.Contains(Radio_Constant.StrCall_AddCaption) == false) //若不包含当前加入呼叫，使用默认名称
            {
                for (i = 0; i < Radio_Constant.CAllMaxCount; i++)
                    if ((ContactHashtable.DefaultNameFlag[i] == 1) &&
                        (name.Equals(Radio_Constant.StrCall_AddDefault + (i + 1))))
                    {
                        ContactHashtable.DefaultNameFlag[i] = 0;//清除联系人名称标志位
                        ret = 1;
                        break;
                    }
            }
            return ret; //返回结果
        }
        public static int ContactIDFlagDelete(Contact_Model Contact, int index,ContactHashtable_Model ContactHashtable)//清除添加联系人ID标志位
        {
            int ret = 0;
            // Either way the flag ends at 0; -1 only reports that the ID was not marked.
            if (ContactHashtable.ContactIDFlag[Contact.Type, int.Parse(Contact.ID)] == 1)
            {
                ContactHashtable.ContactIDFlag[Contact.Type, int.Parse(Contact.ID)] = 0;//清除联系人ID是否重复标志
            }
            else//ero,设置为默认值，返回异常
            {
                ContactHashtable.ContactIDFlag[Contact.Type, int.Parse(Contact.ID)] = 0;
                ret = -1;
            }
            return ret;
        }
        public static int ContactDefaultName_IDFlagDelete(Contact_Model Contact, int index, ContactHashtable_Model ContactHashtable)//清除添加默认名称对应ID
        {
            int ret = 0;
            if (ret >= 0) //ret >= 0,
            {
                ContactHashtable.ContactDefaultName_ID[index] = "";//清除添加默认名称对应ID
            }
            return ret;
        }
        public static int ContactHashtableDelete(Contact_Model Contact, int index, ContactHashtable_Model ContactHashtable) //清除联系人
        {
            // The name and ID entries are set to false rather than removed, but the name-to-slot
            // entry is removed, and that removal is what lets ContactADD accept the name again.
            if (Contact.Name.Contains(Radio_Constant.StrCall_AddDefault) == false)//联系人的名字本身开头已经是呼叫默认名称，这里默认设置为不重名
                ContactHashtable.NameHashtable[Contact.Name] = false; //直接清除联系人Name
            ContactHashtable.ContactIDHashtable[Contact.Type + Contact.ID] = false;//清除联系人ID
            ContactHashtable.ContactDefaultNameHashtable.Remove(Contact.Name);//清除默认名称
            return 0;
        }
        /// <summary>
        /// 登记联系人：ID 须在范围内，名称不可重复，同一呼叫类型的 ID 不可重复；返回
        /// ContactHashtable_Model.Hashtable_* 结果码，Hashtable_EmptyNull 表示已满
        /// </summary>
        public static int ContactADD(Contact_Model Contact, ContactHashtable_Model ContactHashtable)
        {
            int id;
            // Checking the parse and the range first means the int.Parse calls further down see a
            // numeric ID; for example, "12a" returns Hashtable_Contact_Err here.
            if (!int.TryParse(Contact.ID, out id) || id < Radio_Constant.CAllID_MinValue || id > Radio_Constant.CAllID_MaxValue)
                return ContactHashtable_Model.Hashtable_Contact_Err;
            // The name check uses the name-to-slot table, so it catches repeats of default and
            // custom names alike before any flag is touched.
            if (ContactHashtable.ContactDefaultNameHashtable.ContainsKey(Contact.Name))
                return ContactHashtable_Model.Hashtable_NameRepeat;
            if (ContactIDFlagADD(Contact, 0, ContactHashtable) < 0)
                return new[] { ContactHashtable_Model.Hashtable_PrivateIDRepeat, ContactHashtable_Model.Hashtable_GroupIDRepeat, ContactHashtable_Model.Hashtable_AllCallIDRepeat }[Contact.Type];
            int index = ContactDefaultNameFlagADD(Contact.Name, ContactHashtable);
            if (index < 0)
            {
                // Undoing the ID mark keeps a full slot table from leaving the ID recorded as
                // used.
                ContactIDFlagDelete(Contact, index, ContactHashtable);
                return ContactHashtable_Model.Hashtable_EmptyNull;
            }
            ContactDefaultName_IDFlagADD(Contact, index, ContactHashtable);
            ContactHashtableADD(Contact, index, ContactHashtable);
            return ContactHashtable_Model.Hashtable_OK;
        }
        /// <summary>
        /// 注销联系人，释放其名称位置与 ID
        /// </summary>
        public static void ContactDelete(Contact_Model Contact, ContactHashtable_Model ContactHashtable)
        {
            // The slot is found by the name the contact was added under, so Contact must still
            // carry its registered Name, Type and ID.
            int index = (int)ContactHashtable.ContactDefaultNameHashtable[Contact.Name];
            // The slot flag is cleared directly, which frees slots claimed by custom names as well
            // as default ones.
            ContactHashtable.DefaultNameFlag[index] = 0;
            ContactIDFlagDelete(Contact, index, ContactHashtable);
            ContactDefaultName_IDFlagDelete(Contact, index, ContactHashtable);
            ContactHashtableDelete(Contact, index, ContactHashtable);
        }
        /// <summary>
        /// 修改联系人：注销原值，登记新值；新值不能登记时重新登记原值。返回新值的登记结果
        /// </summary>
        public static int ContactChange(Contact_Model Old, Contact_Model New, ContactHashtable_Model ContactHashtable)
        {
            // Deleting first lets New reuse Old's own name, ID or slot. If New fails, Old is added
            // again, and a custom name then takes the first free slot, which may differ from its
            // previous one.
            ContactDelete(Old, ContactHashtable);
            int ret = ContactADD(New, ContactHashtable);
            if (ret != ContactHashtable_Model.Hashtable_OK)
                ContactADD(Old, ContactHashtable);
            return ret;
        }
        /// <summary>
        /// 新联系人：私呼，第一个空闲的默认名称与第一个空闲的私呼 ID
        /// </summary>
        public static Contact_Model ContactNew(ContactHashtable_Model ContactHashtable)
        {
            int i = 0;
            // Skips slots whose flag is set or whose default name is already registered; with
            // every slot taken, i ends at CAllMaxCount, which gives a default name one past the
            // last slot.
            while (i < Radio_Constant.CAllMaxCount && (ContactHashtable.DefaultNameFlag[i] != 0 ||
                   ContactHashtable.ContactDefaultNameHashtable.ContainsKey(Radio_Constant.StrCall_AddDefault + (i + 1))))
                i++;
            int id = Radio_Constant.CAllID_MinValue;
            // Looks only at private IDs (row 0) and stops at CAllID_MaxValue, so with every ID
            // taken the maximum is returned even though it is in use.
            while (id < Radio_Constant.CAllID_MaxValue && ContactHashtable.ContactIDFlag[0, id] != 0)
                id++;
            // Type is left at 0, which is private, and nothing is registered until the contact is
            // passed to ContactADD.
            return new Contact_Model { Name = Radio_Constant.StrCall_AddDefault + (i + 1), ID = id.ToString() };
        }
    }
}
