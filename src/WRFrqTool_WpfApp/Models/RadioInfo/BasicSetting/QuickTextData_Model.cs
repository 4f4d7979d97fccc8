/*
 * Holds one entry of the common-message list: a QuickText string, null until assigned, and an
 * integer NameFlag that is 0 on construction, which the existing comment gives as the new-row
 * marker.
 */
using Microsoft.Practices.Prism.ViewModel;
using System;

namespace WRFrqTool_WpfApp.Models.RadioInfo.BasicSetting
{
    /// <summary>
    /// 常用信息列表数据模型
    /// </summary>
    [Serializable]
    public class QuickTextData_Model : NotificationObject
    {
        /// <summary>
        /// 常用信息--快捷信息
        /// </summary>
        private string _QuickText;
        /// <summary>
        /// 常用信息--快捷信息
        /// </summary>
        public string QuickText
        {
            get
            {
                return _QuickText;
            }
            set
            {
                // Stores the value as given, including null or empty text, and raises no
                // PropertyChanged, so a view bound to QuickText does not refresh when code assigns
                // it.
                _QuickText = value;
            }
        }

        /// <summary>
        /// 常用信息名称标志，新行为 0
        /// </summary>
        public int NameFlag { get; set; }
    }
}
