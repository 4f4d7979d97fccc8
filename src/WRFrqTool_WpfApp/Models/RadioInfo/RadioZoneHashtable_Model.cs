/*
 * Holds a radio's zone name tables as a serializable object. It also defines two sets of integer
 * status codes: zero marks success, and negative values mark empty input, repeated or missing
 * default names, and other errors. NameHashtable and Zone_Content read and write one shared table.
 */
using System;
using System.Collections;
using System.Dynamic;
using System.Windows;

namespace WRFrqTool_WpfApp.Models.RadioInfo
{
    [Serializable]
    public class RadioZoneHashtable_Model
    {
        // 成功
        public const Int32 Hashtable_OK          = 0;
        // 信息为空
        public const Int32 Hashtable_EmptyNull   = -1;
        public const Int32 Hashtable_NameRepeat  = -2;
 
        public const Int32 Hashtable_Model_Err   = -6;



        public const Int32 Flag_OK = 0;
        /// <summary> 信息为空 </summary>
        public const Int32 Flag_EmptyNull = -1;
        /// <summary> 默认名称重复 </summary>
        public const Int32 Flag_DefaultNameRepeat = -2;
        /// <summary> 没有默认名称 </summary>
        public const Int32 Flag_NoDefaultName = -3;
     
        public const Int32 Flag_Contact_Err = -6;


        /// <summary>
        /// This array is null until a caller assigns it, because neither the field nor the
        /// constructor creates one.
        /// </summary>
        public byte[] DefaultNameFlag;

        /// <summary>
        /// This field starts null, so a table must be assigned before entries can be added through
        /// either property.
        /// </summary>
        private Hashtable _NameHashtable;
        public Hashtable NameHashtable
        {
            get { return _NameHashtable; }
            set { _NameHashtable = value; }
        }

        /// <summary>
        /// 区域名称表：即 NameHashtable
        /// </summary>
        public Hashtable Zone_Content
        {
            // Both the getter and setter go through NameHashtable, so replacing the table through
            // one property replaces it for the other too.
            get { return NameHashtable; }
            set { NameHashtable = value; }
        }

        /// <summary>
        /// 已使用的默认区域名称
        /// </summary>
        public Hashtable Zone_DefaultNameFlag = new Hashtable();

        public RadioZoneHashtable_Model()
        {
        }
    }
}
