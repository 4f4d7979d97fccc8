/*
 * Holds the squelch tuning data for the view: two display lists, for 25K and 12.5K, plus a
 * minimum, maximum and step for a range control. No setter raises a change notification. Replacing
 * a list or a range value after binding will not refresh the view. Only adding or removing items
 * inside an ObservableCollection notifies the view.
 */
using System;
using WRFrqTool_WpfApp.Models.Tuner_Models;
using WRFrqTool_WpfApp.Resources;
using WRFrqTool_WpfApp.DataService;
using System.Collections.ObjectModel;
using WRFrqTool_WpfApp.Models;

namespace WRFrqTool_WpfApp.ViewModels.ToolTunerViewModels
{
    /// <summary>
    /// Serialization covers the private fields, so the list items must be serializable too.
    /// </summary>
    [Serializable]
    public class Tuner_RX_SQ_ViewModel : Microsoft.Practices.Prism.ViewModel.NotificationObject
    {
        #region 字段&属性
        // 数据显示和界面映射部分

        /// <summary>
        /// SQ1——25K_Show_List 静噪显示列表
        /// </summary>
        private ObservableCollection<TunerSetItem> _SQ1_25K_Show_List;
        /// <summary>
        /// Stays null until assigned, because the constructor creates neither list.
        /// </summary>
        public ObservableCollection<TunerSetItem> SQ1_25K_Show_List
        {
            get { return _SQ1_25K_Show_List; }
            set
            {
                _SQ1_25K_Show_List = value;
            }
        }

        /// <summary>
        /// SQ1——12.5K_Show_List 静噪显示列表
        /// </summary>
        private ObservableCollection<TunerSetItem> _SQ1_12_5K_Show_List;
        public ObservableCollection<TunerSetItem> SQ1_12_5K_Show_List
        {
            get { return _SQ1_12_5K_Show_List; }
            set
            {
                _SQ1_12_5K_Show_List = value;
            }
        }

        /// <summary>
        /// 设置值范围的最大值，范围组件需要
        /// </summary>
        private int _SetValueMax;
        /// <summary>
        /// Min, Max and Step are stored as given, with no checks between them.
        /// </summary>
        public int SetValueMax
        {
            get { return _SetValueMax; }
            set
            {
                _SetValueMax = value;
            }
        }
        /// <summary>
        /// 设置值范围的最小值，范围组件需要
        /// </summary>
        private int _SetValueMin;
        public int SetValueMin
        {
            get { return _SetValueMin; }
            set
            {
                _SetValueMin = value;
            }
        }
        /// <summary>
        /// 设置值范围的步长，范围组件需要
        /// </summary>
        private int _SetValueStep;
        public int SetValueStep
        {
            get { return _SetValueStep; }
            set
            {
                _SetValueStep = value;
            }
        }
        #endregion

        /// <summary>
        /// Leaves both lists null and all three range values at 0.
        /// </summary>
        public Tuner_RX_SQ_ViewModel()
        {
        }
    }
}
