/*
 * Holds the values behind one tuner page: value bounds and step, two coefficient strings, and two
 * collections of TunerSetItem rows. Every setter stores the field and then raises PropertyChanged
 * with the property's name, so WPF bindings refresh. A misspelled name string would leave the
 * bound controls stale.
 */
using System;
using System.Timers;
using WRFrqTool_WpfApp.Models.Tuner_Models;
using Microsoft.Practices.Prism.ViewModel;
using System.Collections.ObjectModel;
using WRFrqTool_WpfApp.Models;

namespace WRFrqTool_WpfApp.ViewModels.ToolTunerViewModels
{
    [Serializable()]
    public class Tuner_TxAnalogMod_ViewModel : NotificationObject
    {
        private int _SetValueMax;
        private int _SetValueMin;
        private int _SetValueStep;
        private string _w25K_FM_DEV_COEF;
        private string _w12_5K_FM_DEV_COEF;
        private ObservableCollection<TunerSetItem> _Show_List;
        /// <summary>
        /// This collection starts empty, while _Show_List stays null until its setter runs, so
        /// bindings here see zero rows rather than null.
        /// </summary>
        private ObservableCollection<TunerSetItem> _FM_DEV_COEF_List = new ObservableCollection<TunerSetItem>();

        public ObservableCollection<TunerSetItem> Show_List
        {
            get { return _Show_List; }
            // The setter reports only a replaced collection; rows added to or removed from it are
            // reported by ObservableCollection's own CollectionChanged.
            set { _Show_List = value; RaisePropertyChanged("Show_List"); }
        }

        public int SetValueMax
        {
            get { return _SetValueMax; }
            set { _SetValueMax = value; RaisePropertyChanged("SetValueMax"); }
        }
        public int SetValueMin
        {
            get { return _SetValueMin; }
            set { _SetValueMin = value; RaisePropertyChanged("SetValueMin"); }
        }
        public int SetValueStep
        {
            get { return _SetValueStep; }
            set { _SetValueStep = value; RaisePropertyChanged("SetValueStep"); }
        }

        public ObservableCollection<TunerSetItem> FM_DEV_COEF_List
        {
            get { return _FM_DEV_COEF_List; }
            set { _FM_DEV_COEF_List = value; RaisePropertyChanged("FM_DEV_COEF_List"); }
        }
        public string w25K_FM_DEV_COEF
        {
            get { return _w25K_FM_DEV_COEF; }
            set { _w25K_FM_DEV_COEF = value; RaisePropertyChanged("w25K_FM_DEV_COEF"); }
        }
        public string w12_5K_FM_DEV_COEF
        {
            get { return _w12_5K_FM_DEV_COEF; }
            set { _w12_5K_FM_DEV_COEF = value; RaisePropertyChanged("w12_5K_FM_DEV_COEF"); }
        }


        /// <summary>
        /// Leaves every field at its default: the ints are 0, and the strings and _Show_List are
        /// null.
        /// </summary>
        public Tuner_TxAnalogMod_ViewModel()
        {
        }

    }

}
