/*
 * Two serializable index-and-value pairs of the same shape, used by Digital_Emergency_Model for
 * the conventional type and its request.
 */
using System;

namespace WRFrqTool_WpfApp.Models.RadioInfo
{
    /// <summary>
    /// 应急系统的常规类型项：在全局常规列表中的序号与取值
    /// </summary>
    [Serializable]
    public class Digital_ConList_Model
    {
        public int Index { get; set; }
        public int Value { get; set; }
    }

    /// <summary>
    /// 应急系统的常规类型请求项
    /// </summary>
    [Serializable]
    public class Digital_ConList_Request_Model
    {
        public int Index { get; set; }
        public int Value { get; set; }
    }
}
