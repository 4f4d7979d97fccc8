/*
 * Groups DTMF data for binding: a list of DTMF system entries, a list of combo box code items and
 * a maximum code length. Replacing either collection raises PropertyChanged, and changes inside
 * them are reported by ObservableCollection.
 */
using System;
using System.Collections.ObjectModel;
using Microsoft.Practices.Prism.ViewModel;
using WRFrqTool_WpfApp.Models;

namespace WRFrqTool_WpfApp.ViewModels
{
    [Serializable]
    public class DTMF_ViewModel : NotificationObject
    {
        /// <summary>
        /// Auto-property without notification, so a change made after binding does not reach the
        /// view.
        /// </summary>
        public int DTMFCodeMaxLenth { get; set; }
        private ObservableCollection<Models.RadioInfo.Radio_DTMF_Model> _DTMFSystem_List;
        public ObservableCollection<Models.RadioInfo.Radio_DTMF_Model> DTMFSystem_List 
        { 
            get { return _DTMFSystem_List; }
            set { _DTMFSystem_List = value; RaisePropertyChanged("DTMFSystem_List"); }
        }
       
        private ObservableCollection<Models.ComoboxItem> _DTMFCode_List;
        public ObservableCollection<Models.ComoboxItem> DTMFCode_List
        {
            get { return _DTMFCode_List; } 
            set { _DTMFCode_List = value; RaisePropertyChanged("DTMFCode_List"); }
        }
    }
}
