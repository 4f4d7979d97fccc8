/*
 * Holds one combo-box entry: an integer ID with its text in info. CodeKey reads and writes the ID
 * as text, and DisplayInfo is a second name for info. None of the setters raise change
 * notifications.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Microsoft.Practices.Prism.ViewModel;

using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Json;
using System.Xml.Serialization;

using System.Windows.Media.Animation;

namespace WRFrqTool_WpfApp.Models
{
    /* 
     * int类型的combox
    */
    [Serializable]
    public class ComoboxItem : NotificationObject
    {
        public ComoboxItem()
        {
        }

        public ComoboxItem(int id, string info)
        {
            ID = id;
            this.info = info;
        }

        /// <summary>
        /// ID 的文本形式
        /// </summary>
        public string CodeKey
        {
            get { return ID.ToString(); }
            // Text that is not a whole number in int range makes int.Parse throw, and ID keeps its
            // old value.
            set { ID = int.Parse(value); }
        }

        /// <summary>
        /// info 的另一个名字
        /// </summary>
        public string DisplayInfo
        {
            get { return info; }
            set { info = value; }
        }

        public int ID
        {
            get;
            set;
        }

        public string info
        {
            get;
            set;
        }
    } 

}
