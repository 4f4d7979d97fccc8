using Microsoft.Practices.Prism.ViewModel;

namespace WRFrqTool_WpfApp.ViewModels
{
    /// <summary>
    /// 校准（界限）工具VM：校准窗口与各校准页面共用的数据
    /// </summary>
    public class ToolTuner_ViewModel : NotificationObject
    {
    }
}
