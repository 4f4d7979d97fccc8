/*
 * Holds a device path, a name and an unsigned count of alternates, each in a private field behind
 * a get/set property with no checks.
 */
namespace WRFrqTool_WpfApp.Models.USBPortModel.STDFU_Model
{
    public class DFUDevice
    {
        private string devicePath;
        private string name;
        private uint nbAlternates;

        public string DevicePath
        {
            get { return devicePath; }
            set { devicePath = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public uint NbAlternates
        {
            get { return nbAlternates; }
            set { nbAlternates = value; }
        }
    }
}
