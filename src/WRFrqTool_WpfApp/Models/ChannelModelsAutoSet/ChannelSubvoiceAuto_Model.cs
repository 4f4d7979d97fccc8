/*
 * Holds the options for applying subvoice codes automatically over a range of channels: the zone,
 * first and last channel index, two step-direction flags, code type, code index and step, and
 * whether transmit and receive are set. Every property is a backing field plus a setter that
 * stores the value and raises PropertyChanged with the property's name, so a WPF binding sees each
 * change. Nothing here acts on the values or checks one against another; whatever reads the model
 * has to apply them.
 */
using Microsoft.Practices.Prism.ViewModel;
using System.Collections.Generic;
using System.Windows;
using WRFrqTool_WpfApp.Models.RadioInfo;
using WRFrqTool_WpfApp.Models.RadioInfo.BasicSetting;


namespace WRFrqTool_WpfApp.Models.ChannelModelsAutoSet
{
    /// <summary>
    /// Prism's NotificationObject supplies RaisePropertyChanged, which raises
    /// INotifyPropertyChanged.PropertyChanged for bound views.
    /// </summary>
    public class ChannelSubvoiceAuto_Model : NotificationObject
    {
        private RadioZone_Model _CurrentZone;
        /// <summary>
        /// Start and end indexes are independent ints that start at 0. Nothing here keeps start at
        /// or below end, or keeps either within the zone's channel count.
        /// </summary>
        private int _StartChannel_Index;
        private int _EndChannel_Index;
        /// <summary>
        /// The two step directions are separate flags, both may be set; increase is the default.
        /// </summary>
        private bool _IsIncrease_Index = true;
        private bool _IsReduction_Index = false;
        /// <summary>
        /// 0 Non CTC/CDC
        /// 1 CTCSS
        /// 2 -- CDCSS
        /// 3 ++ CDCSS
        /// </summary>
        private int _CTCSS_CDCSS_Type;
        /// <summary>
        /// Starts at 0 and is stored as given. No bound against Subvioce_List.Count is applied
        /// here.
        /// </summary>
        private int _CTCSS_CDCSS_CodeIndex;
        /// <summary>
        /// Set from Transform.CTCSS_CDCSS_CodeList when the model is built. Assigning the property
        /// later swaps the whole list and notifies.
        /// </summary>
        private List<ComoboxItem> _Subvioce_List =  Transform.CTCSS_CDCSS_CodeList;

        /// <summary>
        /// Transmit and receive flags both start true.
        /// </summary>
        private bool _IsSetTxSubvoice = true;
        private bool _IsSetRxSubvoice = true;




        /// <summary>
        /// Starts at 0 because it has no initializer.
        /// </summary>
        private int _CodeIndex_Step;

        public RadioZone_Model CurrentZone
        {
            get
            {
                return _CurrentZone;
            }
            set
            {
                _CurrentZone = value;
                // The string must match the property name exactly, or bindings to CurrentZone miss
                // the change. The same holds for every setter below, so a rename must change both.
                RaisePropertyChanged("CurrentZone");
            }
        }

        public int StartChannel_Index
        {
            get
            {
                return _StartChannel_Index;
            }
            set
            {
                _StartChannel_Index = value;
                RaisePropertyChanged("StartChannel_Index");
            }
        }

        public int EndChannel_Index
        {
            get
            {
                return _EndChannel_Index;
            }
            set
            {
                _EndChannel_Index = value;
                RaisePropertyChanged("EndChannel_Index");
            }
        }

        /// <summary>
        /// Key Down Right Incecrease default:true
        /// </summary>
        public bool IsIncrease_Index
        {
            get
            {
                return _IsIncrease_Index;
            }
            set
            {
                _IsIncrease_Index = value;
                RaisePropertyChanged("IsIncrease_Index");
            }
        }

        /// <summary>
        /// Key Left Left Redcutuin default: false
        /// </summary>
        public bool IsReduction_Index
        {
            get
            {
                return _IsReduction_Index;
            }
            set
            {
                _IsReduction_Index = value;
                RaisePropertyChanged("IsReduction_Index");
            }
        }

        public int CTCSS_CDCSS_Type
        {
            get
            {
                return _CTCSS_CDCSS_Type;
            }
            set
            {
                _CTCSS_CDCSS_Type = value;
                RaisePropertyChanged("CTCSS_CDCSS_Type");
            }
        }

        public int CTCSS_CDCSS_CodeIndex
        {
            get
            {
                return _CTCSS_CDCSS_CodeIndex;
            }
            set
            {
                _CTCSS_CDCSS_CodeIndex = value;
                RaisePropertyChanged("CTCSS_CDCSS_CodeIndex");
            }
        }

        /// <summary>
        /// Only replacing the list raises a notification. Adding or removing items in the existing
        /// List&lt;T&gt; raises nothing, because List&lt;T&gt; has no change notification.
        /// </summary>
        public List<ComoboxItem> Subvioce_List
        {
            get
            {
                return _Subvioce_List;
            }
            set
            {
                _Subvioce_List = value;
                RaisePropertyChanged("Subvioce_List");
            }
        }

        public bool IsSetTxSubvoice
        {
            get
            {
                return _IsSetTxSubvoice;
            }
            set
            {
                _IsSetTxSubvoice = value;
                RaisePropertyChanged("IsSetTxSubvoice");
            }
        }

        public bool IsSetRxSubvoice
        {
            get
            {
                return _IsSetRxSubvoice;
            }
            set
            {
                _IsSetRxSubvoice = value;
                RaisePropertyChanged("IsSetRxSubvoice");
            }
        }

        public int CodeIndex_Step
        {
            get
            {
                return _CodeIndex_Step;
            }
            set
            {
                _CodeIndex_Step = value;
                RaisePropertyChanged("CodeIndex_Step");
            }
        }
    }
}
