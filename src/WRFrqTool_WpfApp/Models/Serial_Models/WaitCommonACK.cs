/*
 * Lists the kinds of answer a wait can expect: none, a set answer or a check answer.
 */
namespace WRFrqTool_WpfApp.Models.Serial_Models
{
    /// <summary>
    /// 等待的应答类型 (SerialPortModel.WaitMCUACK)
    /// </summary>
    public enum WaitCommonACK
    {
        None,
        SetACK,
        CheckACK
    }
}
