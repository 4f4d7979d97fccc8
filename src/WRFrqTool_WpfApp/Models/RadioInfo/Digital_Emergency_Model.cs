/*
 * Serializable model of one emergency system row for the list view. Properties with backing fields
 * raise a change notification by name on every set, even when the value is unchanged. The
 * auto-properties raise none, so bindings to them do not update when code changes them. The
 * conventional type and request info start as empty objects.
 */
using WRFrqTool_WpfApp.Models.RadioInfo;
using System;
using Microsoft.Practices.Prism.ViewModel;

namespace WRFrqTool_WpfApp.Models.RadioInfo
{
    /// <summary>
    /// Binary serialization needs every field type to be serializable; both conventional info types
    /// carry [Serializable].
    /// </summary>
    [Serializable]
    public class Digital_Emergency_Model : C_ListView
    {

        private int _EmergencyType = 0; //应急类型
        private int _EmergencyModeSelect = 0;//应急模式选择
        private int _EmergencyMode = 0;//应急模式
        private int _EmergencyReplyCHIndex = 0; //应答信道
        private int _EmergencyImpoliteRetries = 0; //非礼应急重试
        private int _EmergencyPoliteRetries = 0; //礼貌应急重试
        private int _EmergencyHotMic = 0; //热麦应急
        /// <summary>
        /// Null until set; every other backing field starts at 0.
        /// </summary>
        private string _EmergencyName; //应急系统名称

        public int EmergencyType
        {
            get { return _EmergencyType; }
            set
            {
                _EmergencyType = value;
                // The name string must match the property name exactly, or bound views miss the
                // update.
                RaisePropertyChanged("EmergencyType");
            }
        }
        public int EmergencyIndex { get; set; }
        /// <summary>
        /// 预定义频区 0..4
        /// </summary>
        public int PredefinedFrequencyzone { get; set; }
        public int EmergencyFlag { get; set; }
        /// <summary>
        /// 1 开启回讲，0 关闭
        /// </summary>
        public uint IsTalkBackEnable { get; set; }
        public int Alert_Tone { get; set; }
        public int Tx_Time { get; set; }
        public int ReplyOKTone { get; set; }
        public int EmergencyConChannelGroupList_1 { get; set; }
        public int EmergencyConChannelGroupList_2 { get; set; }
        /// <summary>
        /// 常规类型与其请求：在全局常规列表中的序号与取值
        /// </summary>
        public Digital_ConList_Model Digital_Emergency_ConventionalTypeInfo { get; set; } = new Digital_ConList_Model();
        /// <summary>
        /// Initialized here so Index and Value can be read right after construction without a null
        /// check.
        /// </summary>
        public Digital_ConList_Request_Model Digital_Emergency_ConventionalTypeRequestInfo { get; set; } = new Digital_ConList_Request_Model();
        public int EmergencyModeSelect
        {
            get { return _EmergencyModeSelect; }
            set
            {
                _EmergencyModeSelect = value;
                RaisePropertyChanged("EmergencyModeSelect");
            }
        }
        public int EmergencyMode
        {
            get { return _EmergencyMode; }
            set
            {
                _EmergencyMode = value;
                RaisePropertyChanged("EmergencyMode");
            }
        }
        public int EmergencyReplyCHIndex
        {
            get { return _EmergencyReplyCHIndex; }
            set
            {
                _EmergencyReplyCHIndex = value;
                RaisePropertyChanged("EmergencyReplyCHIndex");
            }
        }
        public int EmergencyImpoliteRetries
        {
            get { return _EmergencyImpoliteRetries; }
            set
            {
                _EmergencyImpoliteRetries = value;
                RaisePropertyChanged("EmergencyImpoliteRetries");
            }
        }
        public int EmergencyPoliteRetries
        {
            get { return _EmergencyPoliteRetries; }
            set
            {
                _EmergencyPoliteRetries = value;
                RaisePropertyChanged("EmergencyPoliteRetries");
            }
        }
        public int EmergencyHotMic
        {
            get { return _EmergencyHotMic; }
            set
            {
                _EmergencyHotMic = value;
                RaisePropertyChanged("EmergencyHotMic");
            }
        }
        public string EmergencyName
        {
            get { return _EmergencyName; }
            set
            {
                _EmergencyName = value;
                // Null is stored and announced like any other value.
                RaisePropertyChanged("EmergencyName");
            }
        }
    }
}
