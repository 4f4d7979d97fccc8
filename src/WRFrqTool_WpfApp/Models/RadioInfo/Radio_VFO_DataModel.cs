/*
 * A channel model extended with a tuning-step selection index. The setter stores only a value that
 * differs from the current one and raises no change notification.
 */
using System;

namespace WRFrqTool_WpfApp.Models.RadioInfo
{
    [Serializable]
    public class Radio_VFO_DataModel : RadioChannel_Model
    {
        /// <summary>
        /// 调频步进选择索引
        /// </summary>
        private int _StepFreqIndex;
        public int StepFreqIndex
        {
            get
            {
                return (this._StepFreqIndex);
            }
            set
            {
                if (value != this._StepFreqIndex)
                {
                    this._StepFreqIndex = value;
                }
            }
        }
    }
}
