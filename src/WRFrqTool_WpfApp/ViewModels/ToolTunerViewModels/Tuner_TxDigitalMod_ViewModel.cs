/*
 * View-model for the transmit digital modulation tuning page. It holds the table rows as
 * TunerSetItem objects and an integer maximum, minimum and step. Replacing Show_List raises a
 * change notification. Nothing here checks the three limits against each other or applies them to
 * the rows.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization.Formatters.Binary;
using Microsoft.Practices.Prism.ViewModel;
using WRFrqTool_WpfApp.Models.Tuner_Models;
namespace WRFrqTool_WpfApp.ViewModels.ToolTunerViewModels
{
    #region ## ViewModel ##
    [Serializable]
    public class Tuner_TxDigitalMod_ViewModel : NotificationObject
    {
        public ObservableCollection<TunerSetItem> Show_List
        {
            get => _Show_List;
            set
            {
                _Show_List = value;
                RaisePropertyChanged("Show_List");
            }
        }
        private ObservableCollection<TunerSetItem> _Show_List;

        /// <summary>
        /// 设置最大值
        /// </summary>
        public int SetValueMax
        {
            // These three setters raise no notification, so views bound to the maximum, minimum or
            // step are not told when the values change.
            set { _SetValueMax = value; }
            get { return _SetValueMax; }
        }
        /// <summary>
        /// 设置最小值
        /// </summary>
        public int SetValueMin
        {
            set { _SetValueMin = value; }
            get { return _SetValueMin; }
        }
        /// <summary>
        /// 设置步进
        /// </summary>
        public int SetValueStep
        {
            set { _SetValueStep = value; }
            get { return _SetValueStep; }
        }
        private int _SetValueMax;
        private int _SetValueMin;
        private int _SetValueStep;
    }
    #endregion ## ViewModel ##
}
