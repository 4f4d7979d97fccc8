/*
 * Declares a service contract that supplies radio settings as an observable collection.
 */
using System.Collections.ObjectModel;
using WRFrqTool_WpfApp.Models;

namespace WRFrqTool_WpfApp.Services
{
    interface IRadioSettingDataService
    {
        ObservableCollection<RadioSettings> GetAllRadioSettings();
    }
}
