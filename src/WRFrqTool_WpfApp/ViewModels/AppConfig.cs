using System.Collections.Generic;
using WRFrqTool_WpfApp.Models;

namespace WRFrqTool_WpfApp.ViewModels
{
    /// <summary>
    /// 菜单中的配置项目：每个 e_MenuSet 一项
    /// </summary>
    public class AppConfig : Dictionary<AppConfigInfo_ViewModel.e_MenuSet, ConfigItem>
    {
    }
}
