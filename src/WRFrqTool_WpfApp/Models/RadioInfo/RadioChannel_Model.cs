/*
 * Holds the settings of one radio channel as a serializable object for a channel list, with one
 * backing field and one pass-through property per setting. Only ChannelName raises a
 * property-change notification when set; every other setter just stores the value, so views bound
 * to those properties see later changes only when they read them again. A new instance starts with
 * default values (zero numbers, false flags, null strings and lists) except isShow, which starts
 * true. The typed constructor also sets ChannelType from the order status. No setter checks ranges
 * or keeps related fields in step with each other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WRFrqTool_WpfApp.Models;
using WRFrqTool_WpfApp.Resources.MyUserControl;

namespace WRFrqTool_WpfApp.Models.RadioInfo
{
    [Serializable]
    public partial class RadioChannel_Model:C_ListView
    {
        private string _ChannelName;
        /// <summary>
        /// 信道名称
        /// </summary>
        public string ChannelName
        {
            get { return _ChannelName; }
            set
            {
                // The field is written before the notification so that any handler reading
                // ChannelName during the event already sees the new value.
                _ChannelName = value;
                // The property name is passed as a literal, so renaming ChannelName without
                // changing this string would stop bindings from reacting to the change.
                RaisePropertyChanged("ChannelName");
            }
        }

        private int _ChannelNum;//channel number index
        private int _ChannelType;//Digital channel or Analog channel
        private int _ScanListIndex;
        private int _Channel_SqLevel;//SQUELCH level
        private int _Channel_TOT;//TOT,0-60S,60S-1800S,3600S
        private string _Channel_TOTRekeyDelay;//REKEY DELAY
        /// <summary>
        /// The frequency limits are unsigned integers while the Rx and Tx frequencies below are
        /// strings, so any comparison between them needs a conversion done by the caller; nothing
        /// in this class parses or compares them.
        /// </summary>
        private uint _Channel_MaxFreqPoint;//Lower and upper channel frequency
        private uint _Channel_MinFreqPoint;
        private string _Rx_FreqPoint;//Rx frequency
        private string _Tx_FreqPoint;//Tx Frequency

        //Power Setting
        private int _Tx_Power;
        //Allow TX
        private int _AdmitCriteria;
        /// <summary>
        /// The list fields are stored by reference: assigning the property keeps the caller's list
        /// object, so later edits to that list show through this model. Each stays null until it is
        /// assigned.
        /// </summary>
        private List<ComoboxItem> _Tx_AdmitCriteria_List;//进行可编辑的

        //scan-enable
        private bool _IsAutoScan;
        //RX Only
        private bool _IsRxOnly;//if RxOnly,radio send TX Inhibit Sound when sending
        //OpenLoneWorker
        private bool _IsOpenLoneWorker;//Manual dial lone worker call enable
        private bool _IsOpenVox;//vox enable

        //Repeater Setting
        private bool _IsTalkaround;//if it is talkaround(direct mode)
        private bool _IsPrivateCallConfirmed;//Answer back:if user will receive a confirm signal from target radio after he send a private call
        private bool _IsEmergencyAlarmAck;//Emergency Alarm ACK
        //用户数据调用确认
        private bool _IsDataCallConfirmed;//if the user data call confirm is enable
        private bool _IsAllowInterrupt;//if allow others to interrupt, Check if you let the other users interrupt you
        private bool _IsInCallSendInterrupt;//Select in-Call to send to break in on the current call
        private bool _IsIDNOMatchCall;//According to the settings of the compound machine, the compound will reject all different ID calls.
        private bool _IsCCNOMatchCall;//不同CC时
        private bool _IsDualCapacityDirect;//双容量直放台
        private bool _IsCloseAlarmDisplay;//关闭告警显示
        /// <summary>
        /// Although the name reads like a flag, this is an int, so callers must compare it against
        /// the privacy levels instead of treating it as true or false.
        /// </summary>
        private int _IsPrivacy;//if privacy enable 0 for disable,1 for normal privacy,2 for enhnceed privacy
        //privacyalgorithm
        private int _PrivacyAlgorithm;
        private int _PrivacyGroupIndex;
        private int _EmergencySystemIndex;//emergency system index
        private int _TxContactIndex;//Contact index
        private int _RxGroupListIndex;//Group list index
        private int _RxColorCode;//receiving color code
        private int _TxColorCode;//sending color code
        /// <summary>
        /// ColorCode and _IsSpecialColorCode are kept apart from the Rx and Tx pairs; setting one
        /// never updates the others.
        /// </summary>
        private int _ColorCode;
        private bool _RxIsSpecialColorCode;
        private bool _TxIsSpecialColorCode;
        private bool _IsSpecialColorCode;
        private int _RepeaterSlot;//Repeater slot
        private int _BandWidth;
        private int _RxCTCSS_CDCSS_Type;//receiving CTC CDC type,Off,CTC,CDC Normal,CDC Reverse
        private int _TxCTCSS_CDCSS_Type;//sending CTC CDC type,Off,CTC,CDC Normal,CDC Reverse
        private int _RxCTCSS_CDCSS_Dec;//receiving CTC CDC step type
        private int _TxCTCSS_CDCSS_Enc;//sending CTC CDC step type
       
        private List<ComoboxItem> _TxSubvioce_List;//send subvoice setting,move us text box
        private List<ComoboxItem> _RxSubvioce_List;//receive subvoice setting
        
        
        private int _RxSignaling;//receiving signal type,SN,EU
        private int _TxSignaling;//sending signal type,SN,EU
        private int _PTTIDMode;//ptt id mode,BOT,EOT,Both,Off
        /// <summary>
        /// This unsigned squelch value is separate from the int _Channel_SqLevel above, and the two
        /// are not synchronized.
        /// </summary>
        private uint _CH_SqLevel;//channel squelch value
        /// <summary>
        /// Leaves ChannelType at 0, which under the numbering used by the other constructor reads
        /// as analog.
        /// </summary>
        public RadioChannel_Model()
        {
        }

        /// <summary>
        /// 新建数字或模拟信道（ChannelType 1 数字，0 模拟）
        /// </summary>
        public RadioChannel_Model(OrderStatus_en type)
        {
            // Only OrderStatus_en.Digital yields 1. Every other enum value, including any added
            // later, falls to 0. For example, Digital gives ChannelType 1 and a non-Digital status
            // gives 0.
            ChannelType = type == OrderStatus_en.Digital ? 1 : 0;
        }

        /// <summary>
        /// 是否显示在信道列表中
        /// </summary>
        public bool isShow { get; set; } = true;

        public int ChannelNum
        {
            get { return _ChannelNum; }
            // This setter and all the ones below it store the value without raising a change
            // notification, unlike ChannelName.
            set { this._ChannelNum = value; }
        }
        public int ChannelType
        {
            get { return _ChannelType; }
            set { this._ChannelType = value; }
        }
        public int ScanListIndex
        {
            get { return _ScanListIndex; }
            set { this._ScanListIndex = value; }
        }
        public int Channel_SqLevel
        {
            get { return _Channel_SqLevel; }
            set { this._Channel_SqLevel = value; }
        }
        public int Channel_TOT
        {
            // The value is returned as stored; nothing here limits it to the time range named on
            // its field.
            get { return _Channel_TOT; }
            set { this._Channel_TOT = value; }
        }
        public string Channel_TOTRekeyDelay
        {
            // The rekey delay is kept as text, so any numeric use needs parsing by the caller, and
            // it is null until set.
            get { return _Channel_TOTRekeyDelay; }
            set { this._Channel_TOTRekeyDelay = value; }
        }

        public uint Channel_MaxFreqPoint
        {
            get { return _Channel_MaxFreqPoint; }
            set { this._Channel_MaxFreqPoint = value; }
        }
        public uint Channel_MinFreqPoint
        {
            get { return _Channel_MinFreqPoint; }
            set { this._Channel_MinFreqPoint = value; }
        }
        public string Rx_FreqPoint
        {
            // The Rx and Tx frequencies are strings with no format check; whatever the caller
            // supplies is kept verbatim.
            get { return _Rx_FreqPoint; }
            set { this._Rx_FreqPoint = value; }
        }
        public string Tx_FreqPoint
        {
            get { return _Tx_FreqPoint; }
            set { this._Tx_FreqPoint = value; }
        }
        

        //Power Setting
        public int Tx_Power
        {
            get { return _Tx_Power; }
            set { this._Tx_Power = value; }
        }
        public int AdmitCriteria
        {
            get { return _AdmitCriteria; }
            set { this._AdmitCriteria = value; }
        }
        public List<ComoboxItem> Tx_AdmitCriteria_List
        {
            // Returns the same list instance that was last assigned, or null if none was, so
            // callers adding items must handle the null case.
            get { return _Tx_AdmitCriteria_List; }
            set { this._Tx_AdmitCriteria_List = value; }
        }
        //scan-enable
        public bool IsAutoScan
        {
            get { return _IsAutoScan; }
            set { this._IsAutoScan = value; }
        }
        //RX Only
        public bool IsRxOnly
        {
            get { return _IsRxOnly; }
            set { this._IsRxOnly = value; }
        }
        //OpenLoneWorker
        public bool IsOpenLoneWorker
        {
            get { return _IsOpenLoneWorker; }
            set { this._IsOpenLoneWorker = value; }
        }
        public bool IsOpenVox
        {
            get { return _IsOpenVox; }
            set { this._IsOpenVox = value; }
        }
        

        //Repeater Setting
        public bool IsTalkaround
        {
            get { return _IsTalkaround; }
            set { this._IsTalkaround = value; }
        }
        public bool IsPrivateCallConfirmed
        {
            get { return _IsPrivateCallConfirmed; }
            set { this._IsPrivateCallConfirmed = value; }
        }
        public bool IsEmergencyAlarmAck
        {
            get { return _IsEmergencyAlarmAck; }
            set { this._IsEmergencyAlarmAck = value; }
        }
        public bool IsDataCallConfirmed
        {
            get { return _IsDataCallConfirmed; }
            set { this._IsDataCallConfirmed = value; }
        }
        public bool IsAllowInterrupt
        {
            get { return _IsAllowInterrupt; }
            set { this._IsAllowInterrupt = value; }
        }
        public bool IsInCallSendInterrupt
        {
            get { return _IsInCallSendInterrupt; }
            set { this._IsInCallSendInterrupt = value; }
        }
        public bool IsIDNOMatchCall
        {
            get { return _IsIDNOMatchCall; }
            set { this._IsIDNOMatchCall = value; }
        }
        public bool IsCCNOMatchCall
        {
            get { return _IsCCNOMatchCall; }
            set { this._IsCCNOMatchCall = value; }
        }
        public bool IsDualCapacityDirect
        {
            get { return _IsDualCapacityDirect; }
            set { this._IsDualCapacityDirect = value; }
        }
        public bool IsCloseAlarmDisplay
        {
            get { return _IsCloseAlarmDisplay; }
            set { this._IsCloseAlarmDisplay = value; }
        }
        /// <summary>
        /// Values other than the levels listed on its field are accepted and stored as given.
        /// </summary>
        public int IsPrivacy
        {
            get { return _IsPrivacy; }
            set { this._IsPrivacy = value; }
        }
        
        
        public int PrivacyAlgorithm
        {
            get { return _PrivacyAlgorithm; }
            set { this._PrivacyAlgorithm = value; }
        }
        public int PrivacyGroupIndex
        {
            get { return _PrivacyGroupIndex; }
            set { this._PrivacyGroupIndex = value; }
        }
        public int EmergencySystemIndex
        {
            get { return _EmergencySystemIndex; }
            set { this._EmergencySystemIndex = value; }
        }
        public int TxContactIndex
        {
            get { return _TxContactIndex; }
            set { this._TxContactIndex = value; }
        }
        public int RxGroupListIndex
        {
            get { return _RxGroupListIndex; }
            set { this._RxGroupListIndex = value; }
        }
        public int RxColorCode
        {
            get { return _RxColorCode; }
            set { this._RxColorCode = value; }
        }
        public int TxColorCode
        {
            get { return _TxColorCode; }
            set { this._TxColorCode = value; }
        }
        /// <summary>
        /// ColorCode is stored independently of RxColorCode and TxColorCode, so code that uses it
        /// must set it separately.
        /// </summary>
        public int ColorCode
        {
            get { return _ColorCode; }
            set { this._ColorCode = value; }
        }
        public bool RxIsSpecialColorCode
        {
            get { return _RxIsSpecialColorCode; }
            set { this._RxIsSpecialColorCode = value; }
        }
        public bool TxIsSpecialColorCode
        {
            get { return _TxIsSpecialColorCode; }
            set { this._TxIsSpecialColorCode = value; }
        }
        public bool IsSpecialColorCode
        {
            get { return _IsSpecialColorCode; }
            set { this._IsSpecialColorCode = value; }
        }
        public int RepeaterSlot
        {
            get { return _RepeaterSlot; }
            set { this._RepeaterSlot = value; }
        }
        public int BandWidth
        {
            get { return _BandWidth; }
            set { this._BandWidth = value; }
        }
        
		
        public int RxCTCSS_CDCSS_Type
        {
            get { return _RxCTCSS_CDCSS_Type; }
            set { this._RxCTCSS_CDCSS_Type = value; }
        }
        public int TxCTCSS_CDCSS_Type
        {
            get { return _TxCTCSS_CDCSS_Type; }
            set { this._TxCTCSS_CDCSS_Type = value; }
        }
        public int RxCTCSS_CDCSS_Dec
        {
            get { return _RxCTCSS_CDCSS_Dec; }
            set { this._RxCTCSS_CDCSS_Dec = value; }
        }
        public int TxCTCSS_CDCSS_Enc
        {
            get { return _TxCTCSS_CDCSS_Enc; }
            set { this._TxCTCSS_CDCSS_Enc = value; }
        }

        public List<ComoboxItem> TxSubvioce_List
        {
            // Like the other list properties, both subvoice lists hand out the stored reference,
            // so a caller editing the returned list edits this model's list.
            get { return _TxSubvioce_List; }
            set { this._TxSubvioce_List = value; }
        }
        public List<ComoboxItem> RxSubvioce_List
        {
            get { return _RxSubvioce_List; }
            set { this._RxSubvioce_List = value; }
        }
        
        public int RxSignaling
        {
            get { return _RxSignaling; }
            set { this._RxSignaling = value; }
        }
        public int TxSignaling
        {
            get { return _TxSignaling; }
            set { this._TxSignaling = value; }
        }
        
        /// <summary>
        /// The PTT ID mode is a plain int; the meaning of each number lives in whatever code fills
        /// or reads it.
        /// </summary>
        public int PTTIDMode
        {
            get { return _PTTIDMode; }
            set { this._PTTIDMode = value; }
        }
        public uint CH_SqLevel
        {
            // Kept as uint, so callers moving values between this and the int Channel_SqLevel must
            // convert explicitly.
            get { return _CH_SqLevel; }
            set { this._CH_SqLevel = value; }
        }

        

    }
}
