/*
 * Carries the options for one automatic setting pass over a span of channels in a radio zone: the
 * zone, the channel indexes that bound the span, which way the values step, where the CC sequence
 * starts and its interval, and whether receive and transmit CC are set. Every property only reads
 * or writes its backing field, with no checks and no change notification.
 */
using Microsoft.Practices.Prism.ViewModel;
using WRFrqTool_WpfApp.Models.RadioInfo;

namespace WRFrqTool_WpfApp.Models.ChannelModelsAutoSet
{
    /// <summary>
    /// A new instance has every index at 0 and every flag false until a caller sets them.
    /// </summary>
    public class CHLisitCCAutoSet_Model : NotificationObject
    {
        private RadioZone_Model _CurrentZone;

        /// <summary>
        /// Nothing here ties this to EndChannel_Index, so a start above the end is stored as given.
        /// </summary>
        private int _StartChannel_Index;

        private int _EndChannel_Index;

        /// <summary>
        /// This is kept apart from IsReduction_Index, and nothing here stops both or neither being
        /// true.
        /// </summary>
        private bool _IsIncrease_Index;

        private bool _IsReduction_Index;

        private int _StartCC_Index;

        private int _CCInterval_Index;

        /// <summary>
        /// IsIsSetRxCC and IsIsSetTxCC are independent, so either, both or neither may be true.
        /// </summary>
        private bool _IsIsSetRxCC;

        private bool _IsIsSetTxCC;

        public RadioZone_Model CurrentZone
        {
            get
            {
                return this._CurrentZone;
            }
            set
            {
                this._CurrentZone = value;
            }
        }

        public int StartChannel_Index
        {
            get
            {
                return this._StartChannel_Index;
            }
            set
            {
                this._StartChannel_Index = value;
            }
        }

        public int EndChannel_Index
        {
            get
            {
                return this._EndChannel_Index;
            }
            set
            {
                this._EndChannel_Index = value;
            }
        }

        public bool IsIncrease_Index
        {
            get
            {
                return this._IsIncrease_Index;
            }
            set
            {
                this._IsIncrease_Index = value;
            }
        }

        public bool IsReduction_Index
        {
            get
            {
                return this._IsReduction_Index;
            }
            set
            {
                this._IsReduction_Index = value;
            }
        }

        public int StartCC_Index
        {
            get
            {
                return this._StartCC_Index;
            }
            set
            {
                this._StartCC_Index = value;
            }
        }

        public int CCInterval_Index
        {
            get
            {
                return this._CCInterval_Index;
            }
            set
            {
                this._CCInterval_Index = value;
            }
        }

        public bool IsIsSetRxCC
        {
            get
            {
                return this._IsIsSetRxCC;
            }
            set
            {
                this._IsIsSetRxCC = value;
            }
        }

        public bool IsIsSetTxCC
        {
            get
            {
                return this._IsIsSetTxCC;
            }
            set
            {
                this._IsIsSetTxCC = value;
            }
        }
    }
}
