/*
 * Holds the duplicate-check state for receive group lists, in the same shape as the channel model:
 * a name hashtable created with each instance and a flag array that starts null.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace WRFrqTool_WpfApp.Models.RadioInfo
{
    /// <summary>
    /// 接收组列表 哈希表
    /// </summary>
    [Serializable]
    public class RxGroupCallListHashtable_Model
    {

        /// <summary>
        /// 0 is success and failures are negative; -1 and -6 carry matching meanings in both code
        /// sets.
        /// </summary>
        public const int Hashtable_OK = 0;
        public const int Hashtable_EmptyNull = -1;
        public const int Hashtable_NameRepeat = -2;
        public const int Hashtable_Model_Err = -6;
        /*返回类型定义*/
        public const int Flag_OK = 0;

        public const int Flag_EmptyNull = -1;

        public const int Flag_DefaultNameRepeat = -2;

        public const int Flag_NoDefaultName = -3;

        public const int Flag_Contact_Err = -6;
        public byte[] DefaultNameFlag;

        public Hashtable NameHashtable
        { get; set; } = new Hashtable();
    }
}
