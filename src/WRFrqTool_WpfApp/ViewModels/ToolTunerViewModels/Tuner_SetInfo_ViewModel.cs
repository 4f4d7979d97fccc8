/*
 * Holds the tuned radio's identity and band selection as bindable properties: model name, serial
 * number, software version, programming time, the current band with its list index, band flags and
 * the list for the band combo box. Each setter stores the value and then raises PropertyChanged
 * with its own property name. There is no equality check, so assigning an unchanged value still
 * notifies. No setter parses or validates its input, so callers fill the properties and views bind
 * to them.
 */
using WRFrqTool_WpfApp.Models;
using System;
using System.Collections.ObjectModel;
using Microsoft.Practices.Prism.ViewModel;

namespace WRFrqTool_WpfApp.ViewModels.ToolTunerViewModels
{
    /// <summary>
    /// Marked serializable so that serializers which honour the attribute may write this object's
    /// fields.
    /// </summary>
    [Serializable]
    public class Tuner_SetInfo_ViewModel : NotificationObject
    {
        /// <summary>
        /// String fields start empty rather than null, so bound text shows blank until a value is
        /// read or typed.
        /// </summary>
        private string _ModelName ="";
        public string ModelName
        {
            get { return _ModelName; }
            set
            {
                _ModelName = value;
                // The name string must match the property exactly, or bound views miss the change.
                RaisePropertyChanged("ModelName");
            }
        }
        private string _SerialNumber ="";
        public string SerialNumber
        {
            get { return _SerialNumber; }
            set
            {
                _SerialNumber = value;
                RaisePropertyChanged("SerialNumber");
            }
        }
        private string _SoftwareVersions ="";
        public string SoftwareVersions
        {
            get { return _SoftwareVersions; }
            set
            {
                _SoftwareVersions = value;
                RaisePropertyChanged("SoftwareVersions");
            }
        }
        /// <summary>
        /// Kept as display text; no date parsing is done here.
        /// </summary>
        private string _ProgramTime ="";
        public string ProgramTime
        {
            get { return _ProgramTime; }
            set
            {
                _ProgramTime = value;
                RaisePropertyChanged("ProgramTime");
            }
        }

        /// <summary>
        /// Starts null, so no band counts as current until one is assigned.
        /// </summary>
        private Tuner_FreqBand_ViewModel _TunerFreqBandCurrent = null;
        public Tuner_FreqBand_ViewModel TunerFreqBandCurrent
        {
            get { return _TunerFreqBandCurrent; }
            set
            {
                _TunerFreqBandCurrent = value;
                RaisePropertyChanged("TunerFreqBandCurrent");
            }
        }

        /// <summary>
        /// Selected position in the band list; it is not tied to TunerFreqBandCurrent here, so the
        /// two must be set together.
        /// </summary>
        private int _TunerFreqBandList_Index = 0;
        public int TunerFreqBandList_Index
        {
            get { return _TunerFreqBandList_Index; }
            set
            {
                _TunerFreqBandList_Index = value;
                RaisePropertyChanged("TunerFreqBandList_Index");
            }
        }

        /// <summary>
        /// Unsigned, so it never goes negative.
        /// </summary>
        private uint _FrequencyBandStoreFlag = 0;
        public uint FrequencyBandStoreFlag
        {
            get { return _FrequencyBandStoreFlag; }
            set
            {
                _FrequencyBandStoreFlag = value;
                RaisePropertyChanged("FrequencyBandStoreFlag");
            }
        }
        /// <summary>
        /// Set on its own; nothing here keeps it equal to the number of items in
        /// FreqBandComoboxList.
        /// </summary>
        private uint _FrequencyBandCounts = 0;
        public uint FrequencyBandCounts
        {
            get { return _FrequencyBandCounts; }
            set
            {
                _FrequencyBandCounts = value;
                RaisePropertyChanged("FrequencyBandCounts");
            }
        }

        /// <summary>
        /// Starts null; the band combo box is empty until a list is assigned.
        /// </summary>
        private ObservableCollection<ComoboxItem> _FreqBandComoboxList = null;
        public ObservableCollection<ComoboxItem> FreqBandComoboxList
        {
            get { return _FreqBandComoboxList; }
            set
            {
                _FreqBandComoboxList = value;
                RaisePropertyChanged("FreqBandComoboxList");
            }
        }

    }
}
