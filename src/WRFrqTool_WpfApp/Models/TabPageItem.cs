/*
 * Describes one tab page: its header text, any content object and a selection flag, each a plain
 * field-backed property with no change notification.
 */
using Microsoft.Practices.Prism.ViewModel;
using System.Windows.Controls;

namespace WRFrqTool_WpfApp.Models
{
    public class TabPageItem : NotificationObject
    {
        private string _Header;

        private object _Content;

        /// <summary>
        /// New items start selected, so each added tab reads as selected until it is set false.
        /// </summary>
        private bool _IsSelected = true;

        public string Header
        {
            get
            {
                return this._Header;
            }
            set
            {
                this._Header = value;
            }
        }

        public object Content
        {
            get
            {
                return this._Content;
            }
            set
            {
                this._Content = value;
            }
        }

        public bool IsSelected
        {
            get
            {
                return this._IsSelected;
            }
            set
            {
                this._IsSelected = value;
            }
        }
    }
}
