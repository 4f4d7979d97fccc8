/*
 * Serializable data holder for the tuner's TX power page. It carries a list of TunerSetItem rows
 * to show, plus the maximum, minimum and step for set values. It derives from NotificationObject,
 * but no setter raises a change notice, so replacing a property after binding does not refresh the
 * view.
 */
namespace WRFrqTool_WpfApp.ViewModels.ToolTunerViewModels
{
    using System;
    using WRFrqTool_WpfApp.Models.Tuner_Models;
    using Microsoft.Practices.Prism.ViewModel;
    using System.Collections.ObjectModel;

    [Serializable]
    public class Tuner_TX_Power_ViewModel : NotificationObject
    {
        private ObservableCollection<TunerSetItem> _Show_List;
        /// <summary>
        /// Starts null; nothing in this class creates the collection.
        /// </summary>
        public ObservableCollection<TunerSetItem> Show_List
        {
            get
            {
                return this._Show_List;
            }
            set
            {
                this._Show_List = value;
            }
        }

        private int _SetValueMax;
        /// <summary>
        /// SetValueMax, SetValueMin and SetValueStep are plain ints, defaulting to 0, and nothing
        /// here checks that min is at most max or that step is positive.
        /// </summary>
        public int SetValueMax
        {
            get
            {
                return this._SetValueMax;
            }
            set
            {
                this._SetValueMax = value;
            }
        }

        private int _SetValueMin;
        public int SetValueMin
        {
            get
            {
                return this._SetValueMin;
            }
            set
            {
                this._SetValueMin = value;
            }
        }

        private int _SetValueStep;
        public int SetValueStep
        {
            get
            {
                return this._SetValueStep;
            }
            set
            {
                this._SetValueStep = value;
            }
        }
    }
}
