/*
 * Groups a radio's basic settings into five sub-models: general, buttons, tone and LED, DMR
 * services and menu items. Each is exposed as a property whose setter stores the reference and
 * raises PropertyChanged with its name, so bound views rebind.
 */
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Windows;
using WRFrqTool_WpfApp.Models.RadioInfo;
using WRFrqTool_WpfApp.Models.RadioInfo.BasicSetting;


namespace WRFrqTool_WpfApp.Models.RadioInfo
{
    /// <summary>
    /// [Serializable] allows binary serialization of this model; each sub-model type must also be
    /// serializable for that to succeed.
    /// </summary>
    [Serializable()]
    public class Radio_BasicSetting_Model : NotificationObject
    {
        /// <summary>
        /// All five start null and nothing here creates them, so readers must handle null until a
        /// sub-model is assigned.
        /// </summary>
        private GeneralSettings_Model _GeneralSettings;
        private Button_Model _ButtonsSetting;
        private TONEANDLED_Model _TONEANDLEDSetting;
        private DMR_Services_Model _DMR_Services;
        private RadioMenuItems_Model _MenuItemsSetting;

        public GeneralSettings_Model GeneralSettings
        {
            get
            {
                return _GeneralSettings;
            }
            set
            {
                // Only replacing a whole sub-model notifies here; edits made inside a sub-model
                // raise nothing on this object.
                _GeneralSettings = value;
                RaisePropertyChanged("GeneralSettings");
            }
        }

        public Button_Model ButtonsSetting
        {
            get
            {
                return _ButtonsSetting;
            }
            set
            {
                _ButtonsSetting = value;
                RaisePropertyChanged("ButtonsSetting");
            }
        }

        public TONEANDLED_Model TONEANDLEDSetting
        {
            get
            {
                return _TONEANDLEDSetting;
            }
            set
            {
                _TONEANDLEDSetting = value;
                RaisePropertyChanged("TONEANDLEDSetting");
            }
        }

        public DMR_Services_Model DMR_Services
        {
            get
            {
                return _DMR_Services;
            }
            set
            {
                _DMR_Services = value;
                RaisePropertyChanged("DMR_Services");
            }
        }

        public RadioMenuItems_Model MenuItemsSetting
        {
            get
            {
                return _MenuItemsSetting;
            }
            set
            {
                _MenuItemsSetting = value;
                RaisePropertyChanged("MenuItemsSetting");
            }
        }
    }

}
