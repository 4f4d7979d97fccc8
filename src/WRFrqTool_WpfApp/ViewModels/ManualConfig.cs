/*
 * Holds RadioDigitalDTMFDelayMAX as a plain read/write property with no range check.
 */
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System.Windows.Controls;
using System.Windows;
using WRFrqTool_WpfApp.Models;

namespace WRFrqTool_WpfApp.ViewModels
{
    public class ManualConfig : NotificationObject
    {

        /// <summary>
        /// The value is 1000 until a caller assigns another, and the setter accepts any int.
        /// </summary>
        private int _RadioDigitalDTMFDelayMAX = 1000;
        public int RadioDigitalDTMFDelayMAX
        {
            get
            {
                return this._RadioDigitalDTMFDelayMAX;
            }
            set
            {
                this._RadioDigitalDTMFDelayMAX = value;
            }
        }

    }
}
