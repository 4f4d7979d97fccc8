/*
 * Holds the rows and value limits for the transmit frequency adjustment page as bindable
 * properties. Each setter stores the value and raises PropertyChanged with its property name,
 * without an equality check, so views bound to the list or the limits refresh on every assignment.
 */
using WRFrqTool_WpfApp.Models;
using WRFrqTool_WpfApp.Models.Tuner_Models;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections.ObjectModel;


namespace WRFrqTool_WpfApp.ViewModels.ToolTunerViewModels
{
    [Serializable]
    public class Tuner_TxFreqAdjust_ViewModel : NotificationObject
    {

        /// <summary>
        /// Starts null; bindings show nothing until a list is assigned.
        /// </summary>
        private ObservableCollection<TunerSetItem> _Show_List = null;
        public ObservableCollection<TunerSetItem> Show_List
        {
            get { return _Show_List; }
            set
            {
                _Show_List = value;
                RaisePropertyChanged("Show_List");
            }
        }

        /// <summary>
        /// Min and max are independent setters; nothing enforces min not above max.
        /// </summary>
        private int _SetValueMax = 10;
        public int SetValueMax
        {
            get { return _SetValueMax; }
            set
            {
                _SetValueMax = value;
                RaisePropertyChanged("SetValueMax");
            }
        }
        /// <summary>
        /// All three limits start at 10, so until they are changed the allowed range holds only the
        /// value 10.
        /// </summary>
        private int _SetValueMin = 10;
        public int SetValueMin
        {
            get { return _SetValueMin; }
            set
            {
                _SetValueMin = value;
                RaisePropertyChanged("SetValueMin");
            }
        }
        /// <summary>
        /// Nothing here checks the step for zero or negative values.
        /// </summary>
        private int _SetValueStep = 10;
        public int SetValueStep
        {
            get { return _SetValueStep; }
            set
            {
                _SetValueStep = value;
                RaisePropertyChanged("SetValueStep");
            }
        }
    }
}
