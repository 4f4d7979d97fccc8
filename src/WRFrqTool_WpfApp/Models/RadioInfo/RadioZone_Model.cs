/*
 * Holds one radio zone: a name, its channel list, a separate channel list for the B section, the
 * written-channel count kept as a string, and two counters filled when the zone is deleted. Only
 * ZoneName calls RaisePropertyChanged. The other properties store their value without any
 * notification.
 */
using System;
using System.Collections.ObjectModel;

namespace WRFrqTool_WpfApp.Models.RadioInfo
{
    /// <summary>
    /// 对讲机区域信息
    /// </summary>
    [Serializable]
    public class RadioZone_Model : C_ListView
    {
        private string _ZoneName;
        /// <summary>
        /// 区域名称
        /// </summary>
        public string ZoneName
        {
            get { return _ZoneName; }
            set
            {
                _ZoneName = value;
                // The string passed must match the property name exactly, or bound views will not
                // refresh.
                RaisePropertyChanged("ZoneName");
            }
        }

        #region 成员属性-------------------------
        /// <summary>
        /// 区域列表
        /// </summary>
        private ObservableCollection<RadioChannel_Model> _Channel_List;
        public ObservableCollection<RadioChannel_Model> Channel_List
        {
            get
            {
                return (this._Channel_List);
            }
            set
            {
                // Replacing the collection raises no change notification here. Only changes made
                // inside the collection are observed.
                this._Channel_List = value;
            }
        }

        /// <summary>
        /// B段工作在卡尔模式时，把i*和j&&k分离出来单独组成一个区域，在CPS显示通道号*+*的通道
        /// </summary>
        private ObservableCollection<RadioChannel_Model> _B_Section_Channel_List;
        public ObservableCollection<RadioChannel_Model> B_Section_Channel_List
        {
            get
            {
                return (this._B_Section_Channel_List);
            }
            set
            {
                this._B_Section_Channel_List = value;
            }
        }

        /// <summary>
        /// 已写入通道数目
        /// </summary>
        private String _ChannelNumCount;
        /// <summary>
        /// The count is kept as text, and nothing here derives it from Channel_List.
        /// </summary>
        public string ChannelNumCount
        {
            get
            {
                return (this._ChannelNumCount);
            }
            set
            {
                this._ChannelNumCount = value;
            }
        }

        /// <summary>
        /// 删除区域时统计的预置信道数目
        /// </summary>
        public int PresetChFlagCount { get; set; }

        /// <summary>
        /// 删除区域时统计的当前信道数目
        /// </summary>
        public int CurrentChFlagCount { get; set; }
        #endregion
    }
}
