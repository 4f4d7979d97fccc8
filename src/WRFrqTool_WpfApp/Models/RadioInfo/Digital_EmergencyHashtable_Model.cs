/*
 * Serializable holder for emergency-system name lookup. It has status-code constants, a
 * DefaultNameFlag byte array, a Hashtable, and eight bucket lists whose nodes pair an emergency
 * model with its index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace WRFrqTool_WpfApp.Models.RadioInfo
{
    [Serializable]
    public class Digital_EmergencyHashtable_Model
    {
        /// <summary>
        /// Hashtable result codes: zero means OK and every other value is negative; -3 through -5
        /// are not used.
        /// </summary>
        public const int Hashtable_OK = 0;
        public const int Hashtable_EmptyNull = -1;
        public const int Hashtable_NameRepeat = -2;
        public const int Hashtable_Model_Err = -6;

        /// <summary>
        /// Flag result codes on the same scale, with -3 used and -4 and -5 not used.
        /// </summary>
        public const int Flag_OK = 0;
        public const int Flag_EmptyNull = -1;
        public const int Flag_DefaultNameRepeat = -2;
        public const int Flag_NoDefaultName = -3;
        public const int Flag_Err = -6;

        public byte[] DefaultNameFlag;
        /// <summary>
        /// Starts null. Only htable is filled when the object is built, with eight empty lists.
        /// </summary>
        private Hashtable _NameHashtable;

        public Hashtable NameHashtable
        {
            get { return this._NameHashtable; }
            set { this._NameHashtable = value; }
        }

        /// <summary>
        /// 8 个名称散列桶，按 EmergencyName.GetHashCode() &amp; 7 索引
        /// </summary>
        public List<Digital_Emergency_Hashtable_Node>[] htable = Enumerable.Range(0, 8).Select(i => new List<Digital_Emergency_Hashtable_Node>()).ToArray();
    }

    /// <summary>
    /// 散列桶中的一项：应急系统与其在列表中的序号
    /// </summary>
    [Serializable]
    public class Digital_Emergency_Hashtable_Node
    {
        public int Index { get; set; }
        public Digital_Emergency_Model EmergencyList_Model { get; set; }
    }
}
