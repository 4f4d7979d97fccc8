/*
 * Holds the duplicate-check state for radio channels: a name hashtable created with each instance,
 * a default-name flag array left null until a caller assigns it, and result codes.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace WRFrqTool_WpfApp.Models.RadioInfo
{
    /// <summary>
    /// 无线电通道哈希表
    /// </summary>
    [Serializable]
    public class RadioChannelHashtable_Model
    {

        /// <summary>
        /// 0 is success in both code sets; -2 means a repeated name here but a repeated default
        /// name in the Flag_ set.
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
