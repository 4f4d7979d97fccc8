/*
 * Holds one port entry: its name, a checked flag, a numeric ID and a cable description. Although
 * it derives from NotificationObject, none of its setters raise change notification, so bindings
 * see only values set before they read them.
 */
using Microsoft.Practices.Prism.ViewModel;

namespace WRFrqTool_WpfApp.Models.Serial_Models
{
    public class PortNamesMenuItem : NotificationObject
    {
        private string _PortNames;
        public string PortNames
        {
            get { return _PortNames; }
            set { _PortNames = value; }
        }

        private bool _PortIsChecked;
        public bool PortIsChecked
        {
            get { return _PortIsChecked; }
            set { _PortIsChecked = value; }
        }

        public int ID { get; set; }

        /// <summary>USB cable kind: "USBCABLE" or "DebugCable".</summary>
        public string DeviceDesc { get; set; }
    }
}
