using System;

namespace WRFrqTool_WpfApp.Models
{ 
    /// <summary>
    /// A plain attribute/value string pair with public fields and no change notification.
    /// </summary>
    public class ConfigItem
    {
        public string Attribute;
        public string value;
    }
}
