/*
 * Keeps the lookup state for checking contacts: name and ID hashtables, per-position flag arrays
 * and two sets of integer result codes. The class has no methods, so callers fill and read these
 * members themselves. The constructor creates the default-name arrays, the three-row ID flag table
 * and three of the hashtables. The group and private ID members are left for callers to create.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace WRFrqTool_WpfApp.Models.RadioInfo
{
    [Serializable]
    public class ContactHashtable_Model
    {
        /*返回类型定义*/
        public const int Hashtable_OK = 0;

        /// <summary>
        /// Failures are negative and 0 is success. The same number can mean different things in the
        /// Flag_ set below (-3 is a repeated group ID here but a missing default name there), so
        /// read a code only against the set its producer returns.
        /// </summary>
        public const int Hashtable_EmptyNull = -1;

        public const int Hashtable_NameRepeat = -2;

        public const int Hashtable_GroupIDRepeat = -3;

        public const int Hashtable_PrivateIDRepeat = -4;

        public const int Hashtable_AllCallIDRepeat = -5;

        public const int Hashtable_Contact_Err = -6;


        /*返回类型定义*/
        public const int Flag_OK = 0;

        /// <summary>
        /// Flag_ codes share the 0-success, negative-failure scheme; -7 exists only in this set.
        /// </summary>
        public const int Flag_EmptyNull = -1;

        public const int Flag_DefaultNameRepeat = -2;

        public const int Flag_NoDefaultName = -3;

        public const int Flag_GroupIDRepeat = -4;

        public const int Flag_PrivateIDRepeat = -5;

        public const int Flag_Contact_Err = -6;

        public const int Flag_NODefaultContactID_Err = -7;

       
        /// <summary>
        /// Both this and ContactDefaultName_ID have Radio_Constant.CAllMaxCount entries, so one
        /// default-name position indexes both.
        /// </summary>
        public byte[] DefaultNameFlag;

        /// <summary>
        /// The constructor does not set GroupIDFlag, PrivateIDFlag, FlagArryLen, GroupIDHashtable
        /// or PrivateIDHashtable, so they stay null or 0 until a caller assigns them.
        /// </summary>
        public byte[] GroupIDFlag;

        public byte[] PrivateIDFlag;

        public int FlagArryLen;

        public Hashtable NameHashtable
        { get; set; }

        public Hashtable GroupIDHashtable
        { get; set; }

        public Hashtable PrivateIDHashtable
        { get; set; }

        public bool IsCallAllContactExist
        { get; set; }

        /// <summary>
        /// 默认名称位置对应的联系人 ID
        /// </summary>
        public string[] ContactDefaultName_ID;

        /// <summary>
        /// 联系人 ID 是否已用，按 [呼叫类型, ID] 索引；类型 0 私呼、1 组呼、2 全呼
        /// </summary>
        public byte[,] ContactIDFlag;

        /// <summary>
        /// 键为呼叫类型与 ID 连成的文字
        /// </summary>
        public Hashtable ContactIDHashtable
        { get; set; }

        /// <summary>
        /// 每个联系人名称对应其默认名称位置
        /// </summary>
        public Hashtable ContactDefaultNameHashtable
        { get; set; }

        public ContactHashtable_Model()
        {
            DefaultNameFlag = new byte[Radio_Constant.CAllMaxCount];
            ContactDefaultName_ID = new string[Radio_Constant.CAllMaxCount];
            // Sized CAllID_MaxValue + 1 so an ID equal to the maximum is still a valid index, e.g.
            // [1, CAllID_MaxValue] marks the highest group-call ID.
            ContactIDFlag = new byte[3, Radio_Constant.CAllID_MaxValue + 1];
            NameHashtable = new Hashtable();
            ContactIDHashtable = new Hashtable();
            ContactDefaultNameHashtable = new Hashtable();
        }
    }
}
