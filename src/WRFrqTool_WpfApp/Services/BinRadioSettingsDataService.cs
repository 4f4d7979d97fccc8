using System.Collections.ObjectModel;
using WRFrqTool_WpfApp.Models;

namespace WRFrqTool_WpfApp.Services
{
    class BinRadioSettingsDataService : IRadioSettingDataService
    {       
        /// <summary>
        /// Always returns a new, empty collection, so every caller gets its own list and none of
        /// them sees changes made by another.
        /// </summary>
        private ObservableCollection<RadioSettings> InitRadioSettingsList()
        {
            ObservableCollection<RadioSettings> settinglist = new ObservableCollection<RadioSettings>();

            return settinglist;
        }
        public ObservableCollection<RadioSettings> GetAllRadioSettings()
        {
           return InitRadioSettingsList();
        }
    }
}
