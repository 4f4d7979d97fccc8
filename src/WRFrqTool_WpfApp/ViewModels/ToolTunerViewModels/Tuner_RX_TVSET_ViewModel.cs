using System;
using System.Collections.ObjectModel;
using Microsoft.Practices.Prism.ViewModel;
using WRFrqTool_WpfApp.Models.Tuner_Models;

namespace WRFrqTool_WpfApp.ViewModels.ToolTunerViewModels
{
    /// <summary>
    /// 接收参数 (RX TV-SET) 页的数据：各参数行与 RSSI 门限
    /// </summary>
    [Serializable]
    public class Tuner_RX_TVSET_ViewModel : NotificationObject
    {
        public ObservableCollection<TunerSetItem> Show_List { get; set; }

        /// <summary>
        /// RSSI 门限（输入框的文本）
        /// </summary>
        public string RSSI_Val { get; set; }
    }
}
