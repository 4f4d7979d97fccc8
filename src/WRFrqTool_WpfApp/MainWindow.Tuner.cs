/*
 * Exposes to the main window the tuner view model held by the main view model, together with the
 * tuner USB link.
 */
using WRFrqTool_WpfApp.Models.Tuner_Models;
using WRFrqTool_WpfApp.ViewModels;

namespace WRFrqTool_WpfApp
{
    /// <summary>
    /// 主窗体中校准工具用到的成员
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// 校准数据：主窗体VM的 ToolTunermodel
        /// </summary>
        public ToolTuner_ViewModel ViewModelTuner
        {
            get { return MainViewModel.ToolTunermodel; }
        }

        /// <summary>
        /// 校准工具与电台的USB链路
        /// </summary>
        public TunerModel TunerModel
        {
            // Same object as LockMac.Command.P1App_HID_Device.
            get { return UserControlList.Tuner_ToolCommObject; }
        }
    }
}
