/*
 * Holds the quick-text page's data: the editable TextList plus limits on text length and on how
 * many entries are allowed. UserControl_Message reads TextList and QuickTextMaxNum when adding
 * rows.
 */
namespace WRFrqTool_WpfApp.ViewModels
{
    using System;
    using WRFrqTool_WpfApp.Models;
    using WRFrqTool_WpfApp.Models.RadioInfo.BasicSetting;
    using Microsoft.Practices.Prism.ViewModel;
    using System.Collections.ObjectModel;

    [Serializable]
    public class MessageViewModel : NotificationObject
    {
        private ObservableCollection<QuickTextData_Model> _TextList;
        /// <summary>
        /// None of these setters raise a change notice, so replacing the list or a limit after
        /// binding does not refresh the view; TextList stays null until something assigns it.
        /// </summary>
        public ObservableCollection<QuickTextData_Model> TextList
        {
            get
            {
                return _TextList;
            }
            set
            {
                _TextList = value;
            }
        }

        private int _QuickTextMaxLen;

        public int QuickTextMaxLen
        {
            get
            {
                return _QuickTextMaxLen;
            }
            set
            {
                _QuickTextMaxLen = value;
            }
        }

        /// <summary>
        /// Maximum number of quick texts: the radio keeps 10.
        /// </summary>
        private int _QuickTextMaxNum = 10;

        /// <summary>
        /// The add button refuses new rows once TextList.Count reaches this value.
        /// </summary>
        public int QuickTextMaxNum
        {
            get
            {
                return _QuickTextMaxNum;
            }
            set
            {
                _QuickTextMaxNum = value;
            }
        }
    }
}
