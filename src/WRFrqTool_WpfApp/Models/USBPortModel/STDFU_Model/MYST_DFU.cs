using Microsoft.Practices.Prism.ViewModel;

namespace WRFrqTool_WpfApp.Models.USBPortModel.STDFU_Model
{
    /// <summary>
    /// ST DFU 升级对象：通过 STDFUAPI 操作 DFU 设备
    /// </summary>
    public class MYST_DFU : NotificationObject
    {
    }
}
