/*
 * Serializable data holder for the tuner page's TX_SubVoiceMod settings. It keeps four separate
 * TunerSetItem lists, named for 25K, 12_5K, a general list and CTCSS, plus one set of maximum,
 * minimum and step bounds. It derives from NotificationObject, but no setter raises a change
 * notice, so swapping a list or a bound after binding leaves the view as it was.
 */
namespace WRFrqTool_WpfApp.ViewModels.ToolTunerViewModels
{
    using System;
    using System.Collections.ObjectModel;
    using Microsoft.Practices.Prism.ViewModel;
    using WRFrqTool_WpfApp.Models.Tuner_Models;

    [Serializable]
    public class Tuner_TxSubVoiceMod_ViewModel : NotificationObject
    {
        private ObservableCollection<TunerSetItem> _TxSubvoiceMod_25K_Show_List;
        /// <summary>
        /// Each of the four lists starts null and is created outside this class; they are
        /// independent collections, so changing one leaves the others as they are.
        /// </summary>
        public ObservableCollection<TunerSetItem> TxSubvoiceMod_25K_Show_List
        {
            get
            {
                return this._TxSubvoiceMod_25K_Show_List;
            }
            set
            {
                this._TxSubvoiceMod_25K_Show_List = value;
            }
        }

        private ObservableCollection<TunerSetItem> _TxSubvoiceMod_12_5K_Show_List;
        public ObservableCollection<TunerSetItem> TxSubvoiceMod_12_5K_Show_List
        {
            get
            {
                return this._TxSubvoiceMod_12_5K_Show_List;
            }
            set
            {
                this._TxSubvoiceMod_12_5K_Show_List = value;
            }
        }

        private ObservableCollection<TunerSetItem> _TxSubvoiceMod_ShowList;
        public ObservableCollection<TunerSetItem> TxSubvoiceMod_ShowList
        {
            get
            {
                return this._TxSubvoiceMod_ShowList;
            }
            set
            {
                this._TxSubvoiceMod_ShowList = value;
            }
        }

        private ObservableCollection<TunerSetItem> _TxSubvoiceMod_CTCSSShowList;
        public ObservableCollection<TunerSetItem> TxSubvoiceMod_CTCSSShowList
        {
            get
            {
                return this._TxSubvoiceMod_CTCSSShowList;
            }
            set
            {
                this._TxSubvoiceMod_CTCSSShowList = value;
            }
        }

        /// <summary>
        /// All four lists share this single maximum, minimum and step, which default to 0 and are
        /// not checked against each other here.
        /// </summary>
        private int _SetValueMax;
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
