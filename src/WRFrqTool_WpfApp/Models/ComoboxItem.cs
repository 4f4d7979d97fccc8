using System;
using System.Windows;
using System.Windows.Controls;
using WRFrqTool_WpfApp.Resources.MyUserControl.MyCommonControl;

using Microsoft.Practices.Prism.ViewModel;

using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization.Formatters.Soap;
using System.Xml.Serialization;

using System.Windows.Media.Animation;
using System.Windows;
using System.Windows.Controls;

namespace WRFrqTool_WpfApp.Models
{
    /* 
     * int类型的combox
    */
    [Serializable]
    public class ComoboxItem : NotificationObject
    {
      
        /// <summary>
        /// ID and info are plain auto-properties, so changing them after binding does not refresh
        /// the combo box.
        /// </summary>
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
