/*
 * Gives the radio Command the tuner USB link, read from UserControlList.Tuner_ToolCommObject on
 * every get.
 */
using WRFrqTool_WpfApp.Models.Tuner_Models;

namespace WRFrqTool_WpfApp.LockMac
{
    public partial class Command
    {
        /// <summary>
        /// 校准消息的收发：校准工具的USB链路
        /// </summary>
        public TunerModel P1App_HID_Device
        {
            get { return UserControlList.Tuner_ToolCommObject; }
        }
    }
}
