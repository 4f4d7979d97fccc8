/*
 * Holds a single TypeName string, read and written through a plain property.
 */
namespace WRFrqTool_WpfApp.Models
{
    class DigitalRadioWorkAreaList
    {
        private string _TypeName;

        public string TypeName
        {
            get { return _TypeName; }
            set { _TypeName = value; }
        }
    }
}
