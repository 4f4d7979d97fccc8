/*
 * Holds the digital service settings for a radio as a bindable object. Every settable value lives
 * in a private field, and its setter stores the value and then raises PropertyChanged with the
 * property's name so WPF bindings refresh. Numeric timing and retry settings each come with a
 * MaxValue/MinValue pair whose getters return fixed field initializers, which give the view the
 * allowed range. No setter validates, clamps or converts, so any range check falls to code that
 * reads these bounds.
 */
using System;
using System.Collections.ObjectModel;
using Microsoft.Practices.Prism.ViewModel;
using WRFrqTool_WpfApp.ViewModels;

namespace WRFrqTool_WpfApp.Models.RadioInfo
{
    /// <summary>
    /// 数字服务设置
    /// </summary>
    [Serializable]
    public class DMR_Services_Model : NotificationObject
    {
        /// <summary>
        /// Call hang time is the one timed setting held as text. Nothing in this class parses it or
        /// compares it with CallHangTimesMinValue and CallHangTimesMaxValue, so any string,
        /// including null or an empty one, is stored as given.
        /// </summary>
        private string _CallHangTimes;
        private int _RemoteMonitorTimes;
        private int _TxPrembles;
        private int _TxCSBKRetriesTimes;
        private int _TxMSGRetriesTimes;
        private int _LoneWorkResponseTime;
        private int _LoneWorkReminderTime;
        private bool _RadioDisableDecode;
        private bool _RemoteMonitorDecode;
        private bool _RemoteCheckDecode;
        private bool _RemoteEnableDecode;
        private bool _GroupCallMatch;
        private bool _PrivateCallMatch;
        private bool _IsIDNOMatchCall;
        private bool _IsCCNOMatchCall;
        private int _MsgRecEncode;
        private int _MsgRecSendEnCode;
        /// <summary>
        /// A view model is held here as the quick message list. Assigning a new instance raises a
        /// change for QuikMessageList, but edits inside the existing instance are reported only by
        /// that object itself.
        /// </summary>
        private MessageViewModel _QuikMessageList;
        /// <summary>
        /// Replacing the whole collection raises Digital_PrivacySetting_List; adding or removing
        /// items is reported instead by the ObservableCollection's own CollectionChanged event.
        /// </summary>
        private ObservableCollection<ComoboxItem> _Digital_PrivacySetting_List;
        private int _Digital_Privacy_ByteLen;
        /// <summary>
        /// The allowed ranges are call hang 0 to 60, remote monitor 0 to 255, preambles 10 to 1000,
        /// CSBK and message retries 1 to 5, and lone-work response and reminder 0 to 255. These
        /// values are fixed by their initializers and are only read through the matching MaxValue
        /// and MinValue properties.
        /// </summary>
        private int _CallHangTimesMaxValue = 60;
        private int _CallHangTimesMinValue = 0;
        private int _RemoteMonitorTimesMaxValue = 255;
        private int _RemoteMonitorTimesMinValue = 0;
        private int _TxPremblesMaxValue = 1000;
        private int _TxPremblesMinValue = 10;
        private int _TxCSBKRetriesTimesMaxValue = 5;
        private int _TxCSBKRetriesTimesMinValue = 1;
        private int _TxMSGRetriesTimesMaxValue = 5;
        private int _TxMSGRetriesTimesMinValue = 1;
        private int _LoneWorkResponseTimeMaxValue = 255;
        private int _LoneWorkResponseTimeMinValue = 0;
        private int _LoneWorkReminderTimeMaxValue = 255;
        private int _LoneWorkReminderTimeMinValue = 0;

        public string CallHangTimes
        {
            //呼叫通话时间设置
            get { return _CallHangTimes; }
            // The name passed to RaisePropertyChanged is a plain string and must match the
            // property name exactly. If a property is renamed without updating this string, the
            // value still changes but bindings stop refreshing.
            set { _CallHangTimes = value; base.RaisePropertyChanged("CallHangTimes"); }
        }

        public int CallHangTimesMaxValue
        {
            //呼叫通话时间设置，MaxValue
            get { return _CallHangTimesMaxValue; }
            // The setter discards the assigned value and raises nothing, so a two-way binding that
            // writes here leaves the bound at its initializer, 60.
            set { }
        }

        public int CallHangTimesMinValue
        {
            //呼叫通话时间设置，MinValue
            get { return _CallHangTimesMinValue; }
            set { }
        }

        /// <summary>
        /// Like the other numeric settings, this setter stores a value outside 0 to 255 without
        /// complaint and still raises the change.
        /// </summary>
        public int RemoteMonitorTimes
        {
            //遥毙监护时间设置
            get { return _RemoteMonitorTimes; }
            set { _RemoteMonitorTimes = value; base.RaisePropertyChanged("RemoteMonitorTimes"); }
        }

        public int RemoteMonitorTimesMaxValue
        {
            //遥毙监护时间设置,MaxValue
            get { return _RemoteMonitorTimesMaxValue; }
            set { }
        }

        public int RemoteMonitorTimesMinValue
        {
            //遥毙监护时间设置,MinValue
            get { return _RemoteMonitorTimesMinValue; }
            set { }
        }
        /// <summary>
        /// A preamble count below TxPremblesMinValue, for example 5, is stored as is; only code
        /// that reads the 10 to 1000 bounds can reject it.
        /// </summary>
        public int TxPrembles
        {
            //前导码设置
            get { return _TxPrembles; }
            set { _TxPrembles = value; base.RaisePropertyChanged("TxPrembles"); }
        }

        public int TxPremblesMaxValue
        {
            //前导码设置,MaxValue
            get { return _TxPremblesMaxValue; }
            set { }
        }

        public int TxPremblesMinValue
        {
            //前导码设置,MinValue
            get { return _TxPremblesMinValue; }
            set { }
        }
        /// <summary>
        /// Both retry counts share the range 1 to 5, yet a value of 0 passes straight through this
        /// setter.
        /// </summary>
        public int TxCSBKRetriesTimes
        {
            //广播标题确认重传次数设置
            get { return _TxCSBKRetriesTimes; }
            set { _TxCSBKRetriesTimes = value; base.RaisePropertyChanged("TxCSBKRetriesTimes"); }
        }
        public int TxCSBKRetriesTimesMaxValue
        {
            //广播标题确认重传次数设置,MaxValue
            get { return _TxCSBKRetriesTimesMaxValue; }
            set { }
        }

        public int TxCSBKRetriesTimesMinValue
        {
            //广播标题确认重传次数设置,MinValue
            get { return _TxCSBKRetriesTimesMinValue; }
            set { }
        }
        public int TxMSGRetriesTimes
        {
            //数据标题重传次数设置
            get { return _TxMSGRetriesTimes; }
            set { _TxMSGRetriesTimes = value; base.RaisePropertyChanged("TxMSGRetriesTimes"); }
        }
        public int TxMSGRetriesTimesMaxValue
        {
            //数据标题重传次数设置,MaxValue
            get { return _TxMSGRetriesTimesMaxValue; }
            set { }
        }

        public int TxMSGRetriesTimesMinValue
        {
            //数据标题重传次数设置,MinValue
            get { return _TxMSGRetriesTimesMinValue; }
            set { }
        }
        /// <summary>
        /// Response time and reminder time are independent fields with the same 0 to 255 range;
        /// nothing here ties one to the other.
        /// </summary>
        public int LoneWorkResponseTime
        {
            //单独作业响应时间设置
            get { return _LoneWorkResponseTime; }
            set { _LoneWorkResponseTime = value; base.RaisePropertyChanged("LoneWorkResponseTime"); }
        }

        public int LoneWorkResponseTimeMaxValue
        {
            //单独作业响应时间,MaxValue
            get { return _LoneWorkResponseTimeMaxValue; }
            set { }
        }

        public int LoneWorkResponseTimeMinValue
        {
            //单独作业响应时间,MinValue
            get { return _LoneWorkResponseTimeMinValue; }
            set { }
        }
        public int LoneWorkReminderTime
        {
            //单独作业提醒时间设置
            get { return _LoneWorkReminderTime; }
            set { _LoneWorkReminderTime = value; base.RaisePropertyChanged("LoneWorkReminderTime"); }
        }

        public int LoneWorkReminderTimeMaxValue
        {
            //单独作业提醒时间,MaxValue
            get { return _LoneWorkReminderTimeMaxValue; }
            set { }
        }

        public int LoneWorkReminderTimeMinValue
        {
            //单独作业提醒时间,MinValue
            get { return _LoneWorkReminderTimeMinValue; }
            set { }
        }
        /// <summary>
        /// The decode and match switches are plain booleans that stay false until something assigns
        /// them.
        /// </summary>
        public bool RadioDisableDecode
        {
            //电台失能解码器设置
            get { return _RadioDisableDecode; }
            set { _RadioDisableDecode = value; base.RaisePropertyChanged("RadioDisableDecode"); }
        }
        public bool RemoteMonitorDecode
        {
            //遥毙监护解码器设置
            get { return _RemoteMonitorDecode; }
            set { _RemoteMonitorDecode = value; base.RaisePropertyChanged("RemoteMonitorDecode"); }
        }
        public bool RemoteCheckDecode
        {
            //遥毙审查解码器设置
            get { return _RemoteCheckDecode; }
            set { _RemoteCheckDecode = value; base.RaisePropertyChanged("RemoteCheckDecode"); }
        }
        public bool RemoteEnableDecode
        {
            //遥毙激活解码器设置
            get { return _RemoteEnableDecode; }
            set { _RemoteEnableDecode = value; base.RaisePropertyChanged("RemoteEnableDecode"); }
        }
        public bool GroupCallMatch
        {
            //组呼匹配解码器设置
            get { return _GroupCallMatch; }
            set { _GroupCallMatch = value; base.RaisePropertyChanged("GroupCallMatch"); }
        }
        public bool PrivateCallMatch
        {
            //私呼匹配解码器设置
            get { return _PrivateCallMatch; }
            set { _PrivateCallMatch = value; base.RaisePropertyChanged("PrivateCallMatch"); }
        }
        public bool IsIDNOMatchCall
        {
            //IDNO接收匹配解码器设置
            get { return _IsIDNOMatchCall; }
            set { _IsIDNOMatchCall = value; base.RaisePropertyChanged("IsIDNOMatchCall"); }
        }
        public bool IsCCNOMatchCall
        {
            //CCNO接收匹配解码器设置
            get { return _IsCCNOMatchCall; }
            set { _IsCCNOMatchCall = value; base.RaisePropertyChanged("IsCCNOMatchCall"); }
        }
        /// <summary>
        /// The message matching settings are integers rather than booleans like the decoder
        /// switches above, so they can hold more than two states.
        /// </summary>
        public int MsgRecEncode
        {
            //消息发送匹配解码设置
            get { return _MsgRecEncode; }
            set { _MsgRecEncode = value; base.RaisePropertyChanged("MsgRecEncode"); }
        }
        public int MsgRecSendEnCode
        {
            //消息接收匹配解码设置
            get { return _MsgRecSendEnCode; }
            set { _MsgRecSendEnCode = value; base.RaisePropertyChanged("MsgRecSendEnCode"); }
        }

        public MessageViewModel QuikMessageList
        {
            //快捷消息列表
            get { return _QuikMessageList; }
            set { _QuikMessageList = value; base.RaisePropertyChanged("QuikMessageList"); }
        }
        public ObservableCollection<ComoboxItem> Digital_PrivacySetting_List
        {
            //隐私保护选项设置下拉列表
            get { return _Digital_PrivacySetting_List; }
            set { _Digital_PrivacySetting_List = value; base.RaisePropertyChanged("Digital_PrivacySetting_List"); }
        }
        /// <summary>
        /// The byte length is stored as an int with no range of its own, and nothing here relates
        /// it to the items of Digital_PrivacySetting_List.
        /// </summary>
        public int Digital_Privacy_ByteLen
        {
            //隐私保护认可长度设置
            get { return _Digital_Privacy_ByteLen; }
            set { _Digital_Privacy_ByteLen = value; base.RaisePropertyChanged("Digital_Privacy_ByteLen"); }
        }

        // 写入电台的数字设置、短信与隐私页中本模型其余成员没有的项：
        // 数字设置（CCRX、CCTX 为十进制文字）、短信开关、隐私开关与类型、加密算法名，
        // 以及十六个隐私密钥（各为 4 位十六进制文字，如 "0A1B"）
        private int _OpenVoice;
        /// <summary>
        /// These later settings follow the same pattern, each with its backing field declared just
        /// above its property. Their int fields start at 0 and their string fields at null until
        /// assigned.
        /// </summary>
        public int OpenVoice
        {
            get { return _OpenVoice; }
            set { _OpenVoice = value; base.RaisePropertyChanged("OpenVoice"); }
        }
        private int _TDMA_Enable;
        public int TDMA_Enable
        {
            get { return _TDMA_Enable; }
            set { _TDMA_Enable = value; base.RaisePropertyChanged("TDMA_Enable"); }
        }
        private int _TDMA_ChannelReqCount;
        public int TDMA_ChannelReqCount
        {
            get { return _TDMA_ChannelReqCount; }
            set { _TDMA_ChannelReqCount = value; base.RaisePropertyChanged("TDMA_ChannelReqCount"); }
        }
        private int _CCIsEnable;
        public int CCIsEnable
        {
            get { return _CCIsEnable; }
            set { _CCIsEnable = value; base.RaisePropertyChanged("CCIsEnable"); }
        }
        /// <summary>
        /// The offset is a bare int with no unit or bounds defined in this class.
        /// </summary>
        private int _UTCTimeOffset;
        public int UTCTimeOffset
        {
            get { return _UTCTimeOffset; }
            set { _UTCTimeOffset = value; base.RaisePropertyChanged("UTCTimeOffset"); }
        }
        private int _Nct_dmr;
        public int Nct_dmr
        {
            get { return _Nct_dmr; }
            set { _Nct_dmr = value; base.RaisePropertyChanged("Nct_dmr"); }
        }
        private int _MessagesEnable;
        public int MessagesEnable
        {
            get { return _MessagesEnable; }
            set { _MessagesEnable = value; base.RaisePropertyChanged("MessagesEnable"); }
        }
        private int _Privacy;
        public int Privacy
        {
            get { return _Privacy; }
            set { _Privacy = value; base.RaisePropertyChanged("Privacy"); }
        }
        private int _PrivacyType;
        public int PrivacyType
        {
            get { return _PrivacyType; }
            set { _PrivacyType = value; base.RaisePropertyChanged("PrivacyType"); }
        }
        private string _CCRX;
        public string CCRX
        {
            get { return _CCRX; }
            set { _CCRX = value; base.RaisePropertyChanged("CCRX"); }
        }
        private string _CCTX;
        public string CCTX
        {
            get { return _CCTX; }
            set { _CCTX = value; base.RaisePropertyChanged("CCTX"); }
        }
        /// <summary>
        /// The algorithm is kept as its name in text, so any comparison with it is a string
        /// comparison that depends on exact spelling and case.
        /// </summary>
        private string _CryptoAlgorithm;
        public string CryptoAlgorithm
        {
            get { return _CryptoAlgorithm; }
            set { _CryptoAlgorithm = value; base.RaisePropertyChanged("CryptoAlgorithm"); }
        }
    }
}
