using System;

namespace WRFrqTool_WpfApp.Models
{ 
    /// <summary>
    /// A plain attribute/value string pair with public fields and no change notification; the
    /// app config file keeps each item as ShowText, Text and AppendText.
    /// </summary>
    public class ConfigItem
    {
        public string Attribute;
        public string value;
        public string ShowText;
        public string Text;
        public string AppendText;
    }
}
