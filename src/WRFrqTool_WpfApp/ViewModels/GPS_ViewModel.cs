using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections.ObjectModel;
using WRFrqTool_WpfApp.Models.RadioInfo;
using WRFrqTool_WpfApp.ViewModels.ToolTunerViewModels;

namespace WRFrqTool_WpfApp.ViewModels
{
   [Serializable]
   public class GPS_ViewModel:NotificationObject
    {
        /// <summary>
        /// Created empty, so it is never null unless assigned. Add or remove items in place:
        /// replacing the collection sends no notification, and bound lists would not follow.
        /// </summary>
        private ObservableCollection<Radio_GPS_DataModel> _GPS_SystemList = new ObservableCollection<Radio_GPS_DataModel>();
        public ObservableCollection<Radio_GPS_DataModel> GPS_SystemList
        {
            get { return this._GPS_SystemList; }
            set { this._GPS_SystemList = value; }
        }
    }
}
