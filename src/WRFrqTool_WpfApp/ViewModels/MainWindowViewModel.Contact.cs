/*
 * Lists of regular types and requests for the emergency system. The two counts are plain
 * properties, set independently of the lists' own Count.
 */
namespace WRFrqTool_WpfApp.ViewModels
{
    using System.Collections.Generic;
    using WRFrqTool_WpfApp.Models.RadioInfo;

    /// <summary>
    /// 主窗体VM - 应急系统的常规类型与请求列表（与应急列表按序号对齐）
    /// </summary>
    public partial class MainWindowViewModel
    {
        public List<Digital_ConList_Model> DigitalConList_List { get; set; } = new List<Digital_ConList_Model>();

        public int DigitalConList_Count { get; set; }

        public List<Digital_ConList_Request_Model> DigitalConRequestList_List { get; set; } = new List<Digital_ConList_Request_Model>();

        public int DigitalConRequestList_Count { get; set; }
    }
}
