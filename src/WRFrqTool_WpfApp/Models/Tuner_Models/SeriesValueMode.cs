/*
 * Holds a serializable integer Value with an ID and a name. Only Value raises a change
 * notification, so bindings see updates to Value but not to ID or name.
 */
using System;

using WRFrqTool_WpfApp.Resources.MyUserControl.MyTextBoxControl;
using Microsoft.Practices.Prism.ViewModel;


using System.Runtime.Serialization.Formatters.Binary;
namespace WRFrqTool_WpfApp.Models.Tuner_Models
{
    [Serializable]
    public class SeriesValueMode : NotificationObject
    {
        private Int32 _Value;

        public Int32 ID
        {
            get;
            set;
        }

        public string name
        {
            get;
            set;
        }

        public Int32 Value
        {
            get
            {
                return _Value;
            }
            set
            {
                _Value = value;
                // The string must match the property name for WPF bindings to pick up the change.
                this.RaisePropertyChanged("Value");
            }
        }
    }
}
