/*
 * Holds the show/hide switches, a few on/off flags and three strings that a WPF radio-programming
 * view binds to when it lays out its menus, setting panels, channel list, tuner controls and
 * update tools. Each public property wraps one private field, and that field's initialiser is the
 * value every reader sees until some caller writes a new one. Most values are
 * System.Windows.Visibility: Visible shows the bound element, and Collapsed hides it and frees its
 * layout space. The class derives from Prism's NotificationObject, but no setter raises a change
 * notification. A bound control therefore shows a new value only when its binding reads the
 * property again, so values are best written before the view binds to this object. No setter
 * checks its input, and no property reads or updates another, so keeping related switches in step
 * is up to the code that writes them.
 */
using System.Windows;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;

namespace WRFrqTool_WpfApp.ViewModels
{
    /// <summary>
    /// Has no constructor and no methods, so nothing here derives one value from another or
    /// restores the defaults below; replacing the whole object is the only way back to them.
    /// </summary>
    public class VisibilityContrl_ViewModel : NotificationObject
    {
        /// <summary>
        /// Starts false; it is read and written only through IsEN_USB, and nothing in this class
        /// acts on it.
        /// </summary>
        private bool _IsEN_USB = false;

        /// <summary>
        /// Starts at 0 and takes any int through USBLibSW; no range is enforced here, so callers
        /// must agree on what each value selects.
        /// </summary>
        private int _USBLibSW    =0;


        /// <summary>
        /// Help starts shown and the toolbar hidden, so until a caller changes them the window has
        /// a help entry but no toolbar strip.
        /// </summary>
        private Visibility _IsHelpDisplay = Visibility.Visible ;//帮助菜单
        private Visibility _IsToolbarDisplay = Visibility.Collapsed;//编程软件工具栏栏

        /// <summary>
        /// Both start Collapsed, so the radio settings content and the serial-port choice stay
        /// hidden until a caller makes them Visible.
        /// </summary>
        private Visibility _IsRadioSetDisplay = Visibility.Collapsed ;//电台编程设置内容
        private Visibility _IsCOMBaudrateDisplay = Visibility.Collapsed ;//是否显示串口选择菜单
        /// <summary>
        /// A bool rather than a Visibility; it starts false and is exposed as IsRadioModeNameJudge.
        /// </summary>
        private bool _IsRadioModeNameJudge  = false;//显示型号的控件是否获取焦点


        /// <summary>
        /// Of the frequency-range panels, only the user-configured one starts Visible and every
        /// fixed range starts Collapsed. Nothing stops a caller from showing more than one at a
        /// time, so switching ranges means writing the old one back to Collapsed as well.
        /// </summary>
        private Visibility _IsRadioFrqRangeUsrConfig_Display = Visibility.Visible;
        private Visibility _IsRadioFrqRange2Display = Visibility.Collapsed;
        private Visibility _IsRadioFrqRange136_174_Display = Visibility.Collapsed;
        private Visibility _IsRadioFrqRange320_400_Display = Visibility.Collapsed;
        /// <summary>
        /// The trailing comments on this line and the next two give the range code each panel goes
        /// with (2, 3 and 4); the region headers further down give 1 for 136-174 and 6 for 320-400.
        /// </summary>
        private Visibility _IsRadioFrqRange400_470_Display = Visibility.Collapsed;		///UV段频率范围选择为(==2)400-470MHz模式
        private Visibility _IsRadioFrqRange400_480_Display = Visibility.Collapsed;		///UV段频率范围选择为(==3)400-480MHz模式
        private Visibility _IsRadioFrqRange400_520_Display = Visibility.Collapsed;		///UV段频率范围选择为(==4)400-520MHz模式


        /// <summary>
        /// Both start Visible, so the shared print control and the channel display-mode control
        /// show unless a caller hides them.
        /// </summary>
        private Visibility _CommonsPrintfDisplay = Visibility.Visible;//通用打印控件
        private Visibility _RadioCHDisplayModeDisplay = Visibility.Visible;//在按普通模式显示是锁定该控件不可用



        /// <summary>
        /// The language switch starts shown while all three language options start hidden, so a
        /// caller has to pick which of them to reveal.
        /// </summary>
        private Visibility _LanguageSwDisplay = Visibility.Visible;//电台显示语言开关
        private Visibility _LanguageSet_ChineseDisplay = Visibility.Collapsed;//电台显示语言为汉语
        private Visibility _LanguageSet_EnglishDisplay = Visibility.Collapsed;//电台显示语言为英语
        private Visibility _LanguageSet_KoreaDisplay = Visibility.Collapsed;//电台显示语言为韩语


        /// <summary>
        /// VOX, TOT and mic-level controls all start Visible.
        /// </summary>
        private Visibility _RadioVoxDisplay    =Visibility.Visible;//电台VOX开关
        private Visibility _RadioTOTDisplay = Visibility.Visible;//电台发射超时时间

        private Visibility _RadioMicLevelDisplay    = Visibility.Visible;//电台话筒增益电平
        /// <summary>
        /// Starts false. Being a bool, it fits an element's bool-typed properties such as
        /// IsEnabled; binding it to Visibility would need a converter.
        /// </summary>
        private bool _IsRadioMicLevelSetEnable = false;


        /// <summary>
        /// The backlight control group starts shown, but both of its sub-settings (level and off)
        /// start Collapsed.
        /// </summary>
        private Visibility _RadioBackLightContrlDisplay = Visibility.Visible;//电台背景灯亮度</param>
        private Visibility _RadioBackLightLevelDisplay = Visibility.Collapsed;//电台背景亮度
        private Visibility _RadioBackLight_OFF_Display = Visibility.Collapsed;//电台关闭背景灯亮度


        /// <summary>
        /// All four channel display-mode choices start Collapsed, so none shows until a caller
        /// makes one Visible.
        /// </summary>
        private Visibility _RadioCHDisplay_MRFrqMode = Visibility.Collapsed;//电台显示信道频率模式（默认）
        private Visibility _RadioCHDisplay_MRNameMode = Visibility.Collapsed;//电台显示信道名称模式
        private Visibility _RadioCHDisplay_VFOMode = Visibility.Collapsed;//电台显示VFO模式
        private Visibility _RadioCHDisplay_ZoneCHNumMode = Visibility.Collapsed;//电台显示区域信道+信道号模式



        /// <summary>
        /// Calling-interface and read/write-lock controls both start Visible.
        /// </summary>
        private Visibility _RadioCallingInterfaceDisplay = Visibility.Visible;//电台初始呼叫界面控件，包括（预留）


        private Visibility _RadioRWLockDisplay = Visibility.Visible;//电台读写锁控件



        /// <summary>
        /// Starts false and is exposed through IsPC_ProgramPassWord_Lock; it is stored separately
        /// from the password string, and no code here connects the two.
        /// </summary>
        private bool _IsPC_ProgramPassWord_Lock = false;//电台PC编程密码是否被锁

        /// <summary>
        /// 电台PC编程密码
        /// </summary>
        private string _PC_ProgramPassWord = "";


        /// <summary>
        /// The all-channel maximum power control starts Visible.
        /// </summary>
        private Visibility _RadioALLCHTxPowerDisplay = Visibility.Visible;//电台全信道最大功率显示



        ///
        ///基本参数区域的其他功能控件显示
        ///
        private Visibility _Radio_OtherBasicConfigDisplay = Visibility.Visible;//电台“基本其他功能设置”组件
        /// <summary>
        /// The dual-capacity direct control starts Visible, while the flag on the next line starts
        /// false; the two are stored independently.
        /// </summary>
        private Visibility _Other_DualCapacityDirectDisplay = Visibility.Visible;//双容量直通
        private bool _IsDoubleSlotEnable = false;//双容量直通时，通道是否可用
        /// <summary>
        /// These three extra basic-setting switches all start Collapsed and appear only after a
        /// caller sets them to Visible.
        /// </summary>
        private Visibility _IsEnableLoneWorker = Visibility.Collapsed;//是否显示单独操作者功能，C6600专用
        private Visibility _IsEnPresetCHDisp = Visibility.Collapsed;//是否显示 预设值信道 功能的开关， C6600专用
        private Visibility _IsCHHangTimesDisp = Visibility.Collapsed;//是否显示 信道呼叫保持时间 功能的开关， C6600专用



        /// <summary>
        /// Power-save, double-standby, one-touch-call and quick-contacts controls all start
        /// Visible.
        /// </summary>
        private Visibility _RadioSavePowerModeDisplay = Visibility.Visible;//电台省电模式
        private Visibility _RadioIsDoubleStandbyDisplay =Visibility.Visible ;//电台双待机

        private Visibility _OneTouchCallDisplay = Visibility.Visible;//单触呼叫

        private Visibility _QuicklyAccessContactsDisplay = Visibility.Visible;//快捷通讯录开关</param>




        

        /// <summary>
        /// The key picture and all nine key-setting switches after it start Visible; each key has
        /// its own field, so hiding a key means collapsing its own property.
        /// </summary>
        private Visibility _RadioKeyImageDisplay = Visibility.Visible;//电台按键图片控件，包括C5、C6、C7

        private Visibility _RadioKeySK1Display = Visibility.Visible;//电台按键SK1设置控件
        private Visibility _RadioKeySK2Display = Visibility.Visible;//电台按键SK2设置控件
        private Visibility _RadioKeySK3Display = Visibility.Visible;//电台按键SK3设置控件
        private Visibility _RadioKeySK4Display = Visibility.Visible;//电台按键SK3设置控件
        private Visibility _RadioKeySK5Display = Visibility.Visible;//电台按键SK3设置控件
        private Visibility _RadioKeySK6Display = Visibility.Visible;//电台按键SK3设置控件
        private Visibility _RadioKeySK7Display = Visibility.Visible;//电台按键SK3设置控件
        private Visibility _RadioKeySK8Display = Visibility.Visible;//电台按键SK3设置控件
        private Visibility _RadioKeySK9Display = Visibility.Visible;//电台按键SK3设置控件
        

        ///
        /// 所有声音设置项
        ///
        private Visibility _IsAllToneDisplay = Visibility.Visible;//总按键音
        /// <summary>
        /// Apart from the overall tone (above) and voice announcements, every tone and volume
        /// control in this group starts Collapsed.
        /// </summary>
        private Visibility _IsAllToneVolumeDisplay = Visibility.Collapsed;//总按键音量
        private Visibility _IsVoiceAnnouncementsDisplay = Visibility.Visible ;//语音播报
        private Visibility _IsKEYPADToneDisplay = Visibility.Collapsed;//按键音开关
        private Visibility _IsKEYPADToneVolumeDisplay = Visibility.Collapsed;//按键音量
        private Visibility _IsMSGTONEDisplay  =Visibility.Collapsed ;//提示音开关
        private Visibility _IsMSGTONEVolumeDisplay = Visibility.Collapsed ;//提示音量

        
        /// <summary>
        /// The DTMF selector starts Visible while both DTMF lists start Collapsed, so a list shows
        /// only after a caller reveals it.
        /// </summary>
        private Visibility _RadioDigitalDTMFToneDisplay = Visibility.Visible;//电台DTMF功能选择显示组件
        private Visibility _DTMFCode_ListDisplay  = Visibility.Collapsed;//DTMF列表
        private Visibility _OtherDTMFSystem_ListDisplay = Visibility.Collapsed;//其他DTMF列表

        

        /// <summary>
        /// The Tx LED switch starts Visible.
        /// </summary>
        private Visibility _RadioTxLEDDisplay = Visibility.Visible;//电台Tx闪灯开关



        
        /// <summary>
        /// These monitor and digital-menu entries all start Collapsed.
        /// </summary>
        private Visibility _IsAnalogMonitorDisplay =Visibility.Collapsed;//模拟监听
        
        private Visibility _IsDIgitalContactMenuDisplay  =Visibility.Collapsed;//数字通讯录
        private Visibility _IsScanMenuDisplay = Visibility.Collapsed;//扫描
        private Visibility _IsMessageMenuDisplay  =Visibility.Collapsed;//数字短信
        private Visibility _IsCallLogMenuDisplay  =Visibility.Collapsed;//通话记录
        private Visibility _IsGPSMenuDisplay =Visibility.Collapsed;//GPS
        private Visibility _IsDContactExtdFuncMenuDisplay  =Visibility.Collapsed;//数字通讯扩展功能



        /// <summary>
        /// The setting menu and its first four entries start Visible; language is the first entry
        /// that starts Collapsed.
        /// </summary>
        private Visibility _IsSettingMenuDisplay = Visibility.Visible;//设置菜单，包含C5、C6、C7

        private Visibility _IsBasicSetMenuDisplay = Visibility.Visible;//基础设置
        private Visibility _IsRadioInfoMenuDisplay =Visibility.Visible ;//电台信息
        private Visibility _IsChanelSetMenuDisplay = Visibility.Visible;//信道设置
        private Visibility _IsToneMenuDisplay = Visibility.Visible;//声音
        private Visibility _IsLanguageMenuDisplay  =Visibility.Collapsed;//语言

        /// <summary>
        /// Every entry from clock setting through battery saver starts Collapsed.
        /// </summary>
        private Visibility _IsClockSetMenuDisplay =Visibility.Collapsed ;//时钟设置
        private Visibility _IsBacklightMenuDisplay = Visibility.Collapsed;//背光灯
        private Visibility _IsBasicTxPowerMenuDisplay = Visibility.Collapsed;//发射功率
        private Visibility _IsKeyLockMenuDisplay = Visibility.Collapsed;//按键锁
        private Visibility _IsLEDMenuDisplay  =Visibility.Collapsed;//LED
        private Visibility _IsMicLevelMenuDisplay = Visibility.Collapsed;//麦克风增益
        private Visibility _IsVOXSetMenuDisplay = Visibility.Collapsed;//VOX
        private Visibility _IsBasicTOTMenuDisplay = Visibility.Collapsed;//发射超时
        private Visibility _IsSavePowerMenuDisplay =Visibility.Collapsed ;//省电
        private Visibility _IsBatFlashMenuDisplay =Visibility.Collapsed ;//电池节能器


        /// <summary>
        /// Factory reset and double-standby menu entries start Collapsed.
        /// </summary>
        private Visibility _IsFactoryResetMenuDisplay = Visibility.Collapsed;//恢复出厂设置
        private Visibility _IsDoubleStandbyMenuDisplay =Visibility.Collapsed ;//双待机


        /// <summary>
        /// All channel-menu entries from here down to channel name editing start Collapsed; none is
        /// linked to IsChanelSetMenuDisplay, so each must be shown on its own.
        /// </summary>
        private Visibility _IsBasicScanMenuDisplay = Visibility.Collapsed;//扫描
        private Visibility _IsRXTXFreqMenuDisplay = Visibility.Collapsed;//开机信道RT发射频率
        private Visibility _IsCHTxPowerMenuDisplay = Visibility.Collapsed;//发射功率
        private Visibility _IsCHVOXSwitchMenuDisplay  =Visibility.Collapsed;//声控开关
        private Visibility _IsCHSQLevelMenuDisplay = Visibility.Collapsed;//静噪级别
        private Visibility _IsTalkAroundMenuDisplay  =Visibility.Collapsed;//中继away Talk
        private Visibility _IsColorCodeMenuDisplay  =Visibility.Collapsed;//色码
        private Visibility _IsRepeaterSlotMenuDisplay  =Visibility.Collapsed;//中继器时隙
        private Visibility _IsCHTOTMenuDisplay = Visibility.Collapsed;// 发射超时时间
        private Visibility _IsCTC_DCSMenuDisplay =Visibility.Collapsed ;//亚音频
        private Visibility _IsTxContactMenuDisplay  =Visibility.Collapsed;//发射联系人
        private Visibility _IsRxGroupListMenuDisplay = Visibility.Collapsed;//接收群组列表
        private Visibility _IsCHDisplayModeMenuDisplay = Visibility.Collapsed;// 信道显示模式
        private Visibility _IsEditCHNameMenuDisplay = Visibility.Collapsed;// 编辑信道名称


        /// <summary>
        /// Every per-channel option field from here through the emergency-system switch starts
        /// Collapsed.
        /// </summary>
        private Visibility _CHScanListDisplay  =Visibility.Collapsed;//频道选择列表
        private Visibility _CHTxPowerDisplay = Visibility.Collapsed;//频道发射功率
        private Visibility _CHTOTDisplay = Visibility.Collapsed;//频道发射超时时间
        private Visibility _CHTxAdmitCriteriaDisplay = Visibility.Collapsed;//频道发射允许标准
        private Visibility _CHTalkAroudDisplay = Visibility.Collapsed;//频道联络away
        private Visibility _CHAutoScanDisplay = Visibility.Collapsed;//自动扫描
        private Visibility _CHRxOnlyDisplay  =Visibility.Collapsed;//仅接收
        private Visibility _CHVoxDisplay  =Visibility.Collapsed;//VOX功能

        /// <summary>
        /// Call-handling options such as private-call confirmation and interrupt permissions start
        /// Collapsed, like the group above.
        /// </summary>
        private Visibility _CHIsPrivateCallConfirmedDisplay = Visibility.Collapsed;//频道私密呼叫确认
        private Visibility _CHIsDualCapacityDirectDisplay  =Visibility.Collapsed;//双容量直通
        private Visibility _CHIsAllowInterruptDisplay = Visibility.Collapsed;//频道允许插入
        private Visibility _CHIsAllowInCallSendInterruptDisplay = Visibility.Collapsed;//通话中允许发送插入
        private Visibility _CHIsIDNOMatchCallDisplay = Visibility.Collapsed;//频道ID不匹配呼叫
        private Visibility _CHIsCCNOMatchCallDisplay = Visibility.Collapsed;//频道CC不匹配呼叫

        /// <summary>
        /// Privacy algorithm, privacy group and emergency system controls start Collapsed.
        /// </summary>
        private Visibility _CHPrivacyAlgorithmDisplay = Visibility.Collapsed;//信道保密算法
        private Visibility _CHPrivacyGroupDisplay = Visibility.Collapsed;//SMS解密组名
        private Visibility _CHEmergencySystemDisplay = Visibility.Collapsed;//紧急系统




        /// <summary>
        /// The common color code control starts Visible, while the Rx/Tx and Tx-only color code
        /// controls below start Collapsed; switching layouts means writing all three.
        /// </summary>
        private Visibility _IsUseCommonColorCode = Visibility.Visible;//使用通用的色码值，新的跳线色码显示

        private Visibility _IsUseRxTxColorCodeDisp = Visibility.Collapsed;//使用RxTx的色码配置
        private Visibility _IsUseTxColorCodeDisp =  Visibility.Collapsed;//使用Tx的色码显示


        /// <summary>
        /// Both bandwidth controls, the signaling system selector and the Tx subaudio control start
        /// Collapsed.
        /// </summary>
        private Visibility _IsUseBand12_5KDisp =Visibility.Collapsed ;//使用12.5KHz带宽
        private Visibility _IsUseBand25KDisp =   Visibility.Collapsed;//使用25KHz带宽
        private Visibility _SignalingSystemDisplay = Visibility.Collapsed;//信令模式，CTC-DTC-pilot-DCS
        private Visibility _IsUseTxSubaudioDisp = Visibility.Collapsed;//使用发射亚音频值

        /// <summary>
        /// Zone channel-add and every channel-list tool button (export, import and the four
        /// auto-fill buttons) start Collapsed.
        /// </summary>
        private Visibility _IsEnableZoneChannelAdd = Visibility.Collapsed;//是否启用区域下的信道添加功能
        private Visibility _IsCHList_ExportButtonDisplay = Visibility.Collapsed;//信道列表-导出按钮显隐
        private Visibility _IsCHList_ImportButtonDisplay = Visibility.Collapsed;//信道列表-导入按钮显隐
        private Visibility _IsCHList_FrequencyAutoButtonDisplay = Visibility.Collapsed;//信道列表-频率自动填充按钮显隐
        private Visibility _IsCHList_ColorCodeAutoButtonDisplay = Visibility.Collapsed;//信道列表-色码自动填充按钮显隐
        private Visibility _IsCHList_ChannelNameAutoButtonDisplay = Visibility.Collapsed;//信道列表-信道名自动填充按钮显隐
        private Visibility _IsCHList_SubvioceAutoButtonDisplay = Visibility.Collapsed;//信道列表-亚音自动填充按钮显隐

        /// <summary>
        /// Every digital-service timing, retry and decode control in this block starts Collapsed.
        /// </summary>
        private Visibility _DService_CallHangTimesDisplay  =Visibility.Collapsed ;//数字呼叫保持时间
        private Visibility _DService_RemoteMonitorTimesDisplay = Visibility.Collapsed;//遥控时时间
        private Visibility _DService_TxPremblesDisplay = Visibility.Collapsed;//TX语音报P时间
        private Visibility _DService_TxCSBKRetriesDisplay = Visibility.Collapsed;//发射CSBK重试次数 C6600专用
        private Visibility _DService_TxMSGRetriesDisplay = Visibility.Collapsed;//发射字符报重试次数 C6600专用
        private Visibility _MsgContrlDisplay  =Visibility.Collapsed ;//短讯控制
        private Visibility _DService_DisRadioDecDisplay = Visibility.Collapsed;//无线电禁止解码，C6600
        private Visibility _DService_EnRadioDecDisplay = Visibility.Collapsed;//无线电能的解码，C6600
        private Visibility _DService_RemoteMonitorDecDisplay = Visibility.Collapsed;//遥控屏蔽解码
        private Visibility _DService_RemoteCheckDecDisplay = Visibility.Collapsed;//遥控核查解码
        private Visibility _DService_IDNOMatchCallDisplay = Visibility.Collapsed;//ID不匹配呼叫，C6600
        private Visibility _DService_CCNOMatchCallDisplay = Visibility.Collapsed;//CC不匹配呼叫，C6600


        /// <summary>
        /// The B-zone section starts Visible, and the A-zone column span starts at 0; the span is a
        /// plain int with no range check.
        /// </summary>
        private Visibility _Zone_B_Section_Display = Visibility.Visible;//B区域的显示开关
        private int _Zone_A_Section_ColumnSpan = 0;//A区域的组件跨列



        /// <summary>
        /// CSV contacts, DTMF ID and DTMF Tx delay controls start Visible.
        /// </summary>
        private Visibility _IsCSVContactFunctionDisplay = Visibility.Visible;//"CSV通讯录功能"，跟其他区域DTMf好像冲突

        private Visibility _IsDTMF_IDDisplay = Visibility.Visible;//DTMF的ID
        private Visibility _IsTXDTMFDelayDisplay = Visibility.Visible;//DTMF发射时延



        /// <summary>
        /// VFO name editing starts false, the 2.5K step control starts Visible and the other-step
        /// control starts Collapsed.
        /// </summary>
        private bool _IsVFOEditChannelName = false;//是否编辑VFO的信信道名称
        private Visibility _VFOStep_2_5KDisplay = Visibility.Visible;//VFO频率间隔2.5K
        private Visibility _VFO_OtherStepDisplay  =Visibility.Collapsed;//其它带宽的频率间隔，
        

        /// <summary>
        /// The read-lock control starts Collapsed and the cipher control starts Visible.
        /// </summary>
        private Visibility _IsEn_PCReadLockDisplay = Visibility.Collapsed;//关闭PC的读控制锁和代码保护
        private Visibility _Is_PCReadCIPHERDisplay   =Visibility.Visible;//需要发送代码


        /// <summary>
        /// Both auto-send flags start false and are stored independently of the password field and
        /// the lock flag.
        /// </summary>
        private bool _Is_AutoSendProgramCode = false;//自动发送PC编程密码
        private bool _Is_AutoSendReadCode = false;//自动发送PC读控制密码

        /// <summary>
        /// The test-function button starts Collapsed.
        /// </summary>
        private Visibility _MYTestFuncDisplay = Visibility.Collapsed;//显示BT3243测试界面的按钮地址



        /// <summary>
        /// The title starts as an empty string, and the setter also stores null unchanged, so a
        /// bound title shows whatever was last written.
        /// </summary>
        private string _MainWindowTitle = "";//编程软件标题名
        /// <summary>
        /// Of the three menu language entries, only the English one starts Visible.
        /// </summary>
        private Visibility _MenuLanguageCHDisplay   =Visibility.Collapsed ;//切换到中文
        private Visibility _MenuLanguageEnglishDisplay = Visibility.Visible;//切换到英语显示
        private Visibility _MenuLanguageKoreanDisplay  =Visibility.Collapsed ;//切换到韩语显示
        /// <summary>
        /// Tool and help menus start Visible, and so does the model-name element on the line after
        /// them.
        /// </summary>
        private Visibility _MenuToolDisplay = Visibility.Visible;//工具菜单
        private Visibility _MenuHelpDisplay= Visibility.Visible ;//帮助菜单
        private Visibility _VirtualModeNameDisplay = Visibility.Visible;//禁用电台型号编辑信息


        /// <summary>
        /// The model name starts as an empty string, and its edit element on the next line starts
        /// Collapsed.
        /// </summary>
        private string _VirtualModeName = "";//电台型号
        private Visibility _RadioModeNameDisplay  =Visibility.Collapsed;//电台型号编辑信息

        /// <summary>
        /// The seconds control starts Visible and the milliseconds control Collapsed; they are
        /// independent fields, so a caller switching units writes both.
        /// </summary>
        private Visibility _KEY_LONGKEYTIME_s_Display = Visibility.Visible;//时间设置按键长按时间为秒
        private Visibility _KEY_LONGKEYTIME_ms_Display  =Visibility.Collapsed;//时间设置按键长按时间为毫秒


        /// 当收到需要保存电台数据时，是否弹出提示框
        /// <param name="IsEN_SaveRemind"></param>
        /// <returns></returns>  
        private bool _IsEN_SaveRemind = false;


        /// 通过查询电台模拟参数是否修改来判断是否需要保存提示电台数据
        /// <returns></returns>
        private bool _IsNeed_SaveRemind = false;//是否需要弹出保存提示框


        /// 通过查询电台模拟参数是否修改来判断是否需要保存提示电台数据
        /// <returns></returns>
        private bool _IsTunerNeed_SaveRemind = false;//是否需要弹出保存提示框



        /// 如果是可升级区域信道，在加载完所有电台数据后，是否打开“区域信道A”
        /// <returns></returns>
        private bool _IsOpen_Zone1Display = false;



        /// <summary>
        /// All four update-tool entries start Visible.
        /// </summary>
        private Visibility _UpdateTool_BootloadDisp = Visibility.Visible;//升级工具：灌Bootload
        private Visibility _UpdateTool_FontUpdateDisp = Visibility.Visible;//升级工具：灌字体
        private Visibility _UpdateTool_ImageFileDisp = Visibility.Visible;//升级工具：灌开机
        private Visibility _UpdateTool_VoiceFileDisp = Visibility.Visible;//升级工具：灌语音





        /// <summary>
        /// 是否显示发射亚音频
        /// </summary>
        private Visibility _Tuner_TxSubVoiceMod_Disp = Visibility.Collapsed;


        /// <summary>
        /// 是否显示CTCSS列表
        /// </summary>
        private Visibility _Tuner_CTCSSListView_Disp  =Visibility.Visible;



        /// <summary>
        /// 发射亚音模量25K带宽的控件显示
        /// </summary>
        private Visibility _Tuner_TxSubVoiceMod_25KDisp = Visibility.Collapsed;


        /// <summary>
        /// 发射亚音模量12.5K带宽的控件显示
        /// </summary>
        private Visibility _Tuner_TxSubVoiceMod_12_5KDisp  =Visibility.Collapsed;


        /// <summary>
        /// 调试通用组件的显示
        /// </summary>
        private Visibility _Tuner_CommonConfig_Disp =Visibility.Collapsed ;


        /// <summary>
        /// 频率修正组件的显示
        /// </summary>
        private Visibility _Tuner_TxFreqAdjust_Disp  =Visibility.Collapsed ;


        /// <summary>
        /// 整机发射功率的显示
        /// </summary>
        private Visibility _Tuner_TX_Power_Disp = Visibility.Collapsed;


        /// <summary>
        /// 模拟信道发射模量的组件显示
        /// </summary>
        private Visibility _Tuner_TxDigitalMod_Disp = Visibility.Collapsed;


        /// <summary>
        /// 模拟信道发射模量的组件显示
        /// </summary>
        private Visibility _Tuner_TxAnalogMod_Disp =Visibility.Collapsed ;


        /// <summary>
        /// 亚音频发射模量25K带宽的控件显示
        /// </summary>
        private Visibility _Tuner_TxSubVoiceMod_25K_Disp  =Visibility.Collapsed;

        /// <summary>
        /// 亚音频发射模量12.5K模量的组件显示
        /// </summary>
        private Visibility _Tuner_TxSubVoiceMod_12_5K_Disp = Visibility.Collapsed;


        /// <summary>
        /// 模拟信道接收TVSET的组件显示
        /// </summary>
        private Visibility _Tuner_RX_TVSET_Disp  =Visibility.Collapsed ;

        /// <summary>
        /// 模拟信道接收SQ开启值25k的组件显示
        /// </summary>
        private Visibility _Tuner_SQ_25K_Disp = Visibility.Collapsed;


        /// <summary>
        /// 模拟信道接收SQ开启值12.5k的组件显示
        /// </summary>
        private Visibility _Tuner_SQ_12_5K_Disp = Visibility.Collapsed;

        /// <summary>
        /// Both factory-related tool-menu entries start Collapsed, so they stay hidden unless a
        /// caller reveals them.
        /// </summary>
        private Visibility _MenuToolFactorDisplay = Visibility.Collapsed;
        private Visibility _MenuToolFactorWirteDisplay = Visibility.Collapsed;

        #region ==========屏蔽USB功能 属性==========
        /// <summary>
        /// Returns and stores the flag as given, with no side effect.
        /// </summary>
        public bool IsEN_USB
        {
            get { return _IsEN_USB; }
            set { _IsEN_USB = value; }
        }
        #endregion

        #region ==========USB库选择属性==========
        /// <summary>
        /// Any int is accepted, including negative values; readers get back exactly what was
        /// written.
        /// </summary>
        public int USBLibSW
        {
            get { return (_USBLibSW); }
            set { _USBLibSW = value ; }
        }
        #endregion
        
        #region ==========帮助菜单==========
        /// <summary>
        /// Shares no state with MenuHelpDisplay; the two help switches are stored in different
        /// fields.
        /// </summary>
        public Visibility IsHelpDisplay//帮助菜单
        {
            get { return (_IsHelpDisplay); }
            set { _IsHelpDisplay = value ; }
        }


        #endregion


        #region ==========电台编程设置内容==========
        /// <summary>
        /// Setting this hides or shows only elements bound to it; inner switches such as the
        /// channel display modes keep their own values.
        /// </summary>
        public Visibility IsRadioSetDisplay        //电台编程设置内容
        {
            get { return (_IsRadioSetDisplay); }
            set { _IsRadioSetDisplay = value ; }
        }
        #endregion

        #region ==========编程软件工具栏栏==========
        /// <summary>
        /// Starts Collapsed; making it Visible has no effect on any other property.
        /// </summary>
        public Visibility IsToolbarDisplay//编程软件工具栏栏
        {
            get { return (_IsToolbarDisplay); }
            set { _IsToolbarDisplay = value ; }
        }
        #endregion


        #region ==========是否显示串口选择菜单==========
        /// <summary>
        /// 是否显示串口选择菜单
        /// </summary>
        public Visibility IsCOMBaudrateDisplay
        {
            // Returns the stored value, which stays Collapsed until a caller writes Visible.
            get { return (_IsCOMBaudrateDisplay); }
            set { _IsCOMBaudrateDisplay = value; }
        }
        #endregion


        #region ==========显示型号的控件是否获取焦点==========
        /// <summary>
        /// A bool; stored and returned as given, with no focus handling done here.
        /// </summary>
        public bool IsRadioModeNameJudge//显示型号的控件是否获取焦点
        {
            get { return (_IsRadioModeNameJudge); }
            set { _IsRadioModeNameJudge = value ; }
        }
        #endregion





        #region ==========UV段频率范围选择为用户配置的模式==========
        /// <summary>
        /// Starts Visible and stays that way when a fixed range is shown, because no property here
        /// clears the others.
        /// </summary>
        public Visibility IsRadioFrqRangeUsrConfig_Display//UV段频率范围选择为用户配置的模式
        {
            get { return (_IsRadioFrqRangeUsrConfig_Display); }
            set { _IsRadioFrqRangeUsrConfig_Display = value ; }
        }
        #endregion


        #region ==========UV段频率范围选择(==2)400-470MHz模式==========
        /// <summary>
        /// Kept in its own field, separate from IsRadioFrqRange400_470_Display, even though both
        /// carry code 2 in their comments; writing one leaves the other unchanged.
        /// </summary>
        public Visibility IsRadioFrqRange2Display          //UV段频率范围选择为(==2)模式
        {
            get { return (_IsRadioFrqRange2Display); }
            set { _IsRadioFrqRange2Display = value; }
        }
        #endregion

        #region ==========UV段频率范围选择(==1)136-174MHz模式==========
        /// <summary>
        /// Starts Collapsed; writing it does not touch the user-config or other range switches.
        /// </summary>
        public Visibility IsRadioFrqRange136_174_Display   //UV段频率范围选择为(==1)136-174MHz模式
        {
            get { return (_IsRadioFrqRange136_174_Display); }
            set { _IsRadioFrqRange136_174_Display = value; }
        }
        #endregion

        #region ==========UV段频率范围选择为(==6)320-400MHz模式==========
        /// <summary>
        /// Stored independently like the other range switches; range code 6 in the region header.
        /// </summary>
        public Visibility IsRadioFrqRange320_400_Display   //UV段频率范围选择为(==6)320-400MHz模式
        {
            get { return (_IsRadioFrqRange320_400_Display); }
            set { _IsRadioFrqRange320_400_Display = value; }
        }

        #endregion


        #region ==========UV段频率范围选择(==2)400-470MHz模式==========
        /// <summary>
        /// Independent field from IsRadioFrqRange2Display; reading one never reflects a write to
        /// the other.
        /// </summary>
        public Visibility IsRadioFrqRange400_470_Display   //UV段频率范围选择为(==2)400-470MHz模式
        {
            get { return (_IsRadioFrqRange400_470_Display); }
            set { _IsRadioFrqRange400_470_Display = value; }
        }


        #endregion

        #region ==========UV段频率范围选择(==3)400-480MHz模式==========
        /// <summary>
        /// Starts Collapsed; range code 3 in its comment.
        /// </summary>
        public Visibility IsRadioFrqRange400_480_Display   //UV段频率范围选择为(==3)400-480MHz模式
        {
            get { return (_IsRadioFrqRange400_480_Display); }
            set { _IsRadioFrqRange400_480_Display = value; }
        }


        #endregion

        #region ==========UV段频率范围选择(==4)400-520MHz模式==========
        /// <summary>
        /// Starts Collapsed; range code 4 in its comment.
        /// </summary>
        public Visibility IsRadioFrqRange400_520_Display   //UV段频率范围选择为(==4)400-520MHz模式
        {
            get { return (_IsRadioFrqRange400_520_Display); }
            set { _IsRadioFrqRange400_520_Display = value; }
        }
        #endregion

        #region ==========通用打印控件==========
        /// <summary>
        /// 通用打印控件
        /// </summary>
        public Visibility CommonsPrintfDisplay
        {
            // Returns the stored print-control visibility, Visible unless changed.
            get { return (_CommonsPrintfDisplay); }
            set { _CommonsPrintfDisplay = value; }
        }
        #endregion

        #region ==========在按普通模式显示是锁定该控件不可用==========
        /// <summary>
        /// 在按普通模式显示是锁定该控件不可用
        /// </summary>
        public Visibility RadioCHDisplayModeDisplay
        {
            // Starts Visible; no logic here ties it to the four RadioCHDisplay_* mode switches.
            get { return (_RadioCHDisplayModeDisplay); }
            set { _RadioCHDisplayModeDisplay = value; }
        }
        #endregion


        #region ==========电台显示语言开关==========
        /// <summary>
        /// 电台显示语言开关
        /// </summary>
        public Visibility LanguageSwDisplay
        {
            // Hiding this does not hide the three language-option switches; each keeps its own
            // value.
            get { return (_LanguageSwDisplay); }
            set { _LanguageSwDisplay = value; }
        }
        #endregion

        #region ==========电台显示语言为汉语==========
        /// <summary>
        /// Starts Collapsed, like the English and Korean options.
        /// </summary>
        public Visibility LanguageSet_ChineseDisplay
        {
            get { return (_LanguageSet_ChineseDisplay); }
            set { _LanguageSet_ChineseDisplay = value; }
        }
        #endregion

        #region ==========电台显示语言为英语==========
        
        /// <summary>
        /// Independent of LanguageSet_ChineseDisplay and LanguageSet_KoreaDisplay; showing one
        /// leaves the others as they were.
        /// </summary>
        public Visibility LanguageSet_EnglishDisplay
        {
            get { return (_LanguageSet_EnglishDisplay); }
            set { _LanguageSet_EnglishDisplay = value; }
        }
        #endregion

        #region ==========电台显示语言为韩语==========
        /// <summary>
        /// Starts Collapsed; stored as given.
        /// </summary>
        public Visibility LanguageSet_KoreaDisplay
        {
            get { return (_LanguageSet_KoreaDisplay); }
            set { _LanguageSet_KoreaDisplay = value; }
        }
        #endregion


        #region ==========电台VOX开关==========
        /// <summary>
        /// 电台VOX开关
        /// </summary>
        public Visibility RadioVoxDisplay
        {
            // VOX here is the radio-wide control; the per-channel one is CHVoxDisplay, with its
            // own field.
            get { return (_RadioVoxDisplay); }
            set { _RadioVoxDisplay = value; }
        }
        #endregion

        #region ==========电台发射超时时间==========
        /// <summary>
        /// 电台发射超时时间
        /// </summary>
        public Visibility RadioTOTDisplay
        {
            // Radio-wide TOT; the channel-level counterpart is CHTOTDisplay.
            get { return (_RadioTOTDisplay); }
            set { _RadioTOTDisplay = value; }
        }
        #endregion


        #region ==========电台话筒增益电平==========
        /// <summary>
        /// 电台话筒增益电平
        /// </summary>
        public Visibility RadioMicLevelDisplay
        {
            // Visibility of the level control; whether it can be edited is held separately in
            // IsRadioMicLevelSetEnable.
            get { return (_RadioMicLevelDisplay); }
            set { _RadioMicLevelDisplay = value; }
        }
        #endregion

        #region ==========是否有权限修改话筒增益电平==========
        /// <summary>
        /// A bool that starts false; nothing here links it to RadioMicLevelDisplay, so a control
        /// can be visible yet unchanged by this flag.
        /// </summary>
        public bool IsRadioMicLevelSetEnable
        {
            get { return (_IsRadioMicLevelSetEnable); }
            set { _IsRadioMicLevelSetEnable = value; }
        }
        #endregion

        #region ==========电台背景灯亮度</param>==========
        /// <summary>
        /// 电台背景灯亮度</param>
        /// </summary> 
        public Visibility RadioBackLightContrlDisplay
        {
            // Starts Visible while its level and off sub-controls start Collapsed.
            get { return (_RadioBackLightContrlDisplay); }
            set { _RadioBackLightContrlDisplay = value; }
        }
        #endregion

        #region ==========电台背景亮度==========
        /// <summary>
        ///  电台背景亮度
        /// </summary>
        public Visibility RadioBackLightLevelDisplay
        {
            // Starts Collapsed; independent of RadioBackLight_OFF_Display.
            get { return (_RadioBackLightLevelDisplay); }
            set { _RadioBackLightLevelDisplay = value; }
        }
        #endregion

        #region ==========电台关闭背景灯亮度==========
        /// <summary>
        /// 电台关闭背景灯亮度
        /// </summary>
        public Visibility RadioBackLight_OFF_Display
        {
            // Starts Collapsed; stored as given.
            get { return (_RadioBackLight_OFF_Display); }
            set { _RadioBackLight_OFF_Display = value; }
        }
        #endregion

        #region ==========电台显示信道频率模式（默认）==========
        /// <summary>
        /// 电台显示信道频率模式（默认）
        /// </summary>
        public Visibility RadioCHDisplay_MRFrqMode
        {
            // Despite the "default" in its comment, the field starts Collapsed, like the other
            // three modes.
            get { return (_RadioCHDisplay_MRFrqMode); }
            set { _RadioCHDisplay_MRFrqMode = value; }
        }
        #endregion

        #region ==========电台显示信道名称模式==========
        /// <summary>
        /// 电台显示信道名称模式
        /// </summary>
        public Visibility RadioCHDisplay_MRNameMode        //电台显示信道名称模式
        {
            // Starts Collapsed; nothing clears the other modes when this is set.
            get { return (_RadioCHDisplay_MRNameMode); }
            set { _RadioCHDisplay_MRNameMode = value; }
        }
        #endregion

        #region ==========电台显示VFO模式==========
        /// <summary>
        /// 电台显示VFO模式
        /// </summary>
        public Visibility RadioCHDisplay_VFOMode
        {
            // Starts Collapsed and is independent of the VFO step switches.
            get { return (_RadioCHDisplay_VFOMode); }
            set { _RadioCHDisplay_VFOMode = value; }
        }
        #endregion

        
        #region ==========电台显示区域信道+信道号模式==========
        /// <summary>
        /// 电台显示区域信道+信道号模式
        /// </summary>
        public Visibility RadioCHDisplay_ZoneCHNumMode
        {
            // Starts Collapsed; stored as given.
            get { return (_RadioCHDisplay_ZoneCHNumMode); }
            set { _RadioCHDisplay_ZoneCHNumMode = value; }
        }
        #endregion

        #region ==========电台初始呼叫界面控件，包括（预留）==========
        /// <summary>
        /// 电台初始呼叫界面控件，包括（预留）
        /// </summary>
        public Visibility RadioCallingInterfaceDisplay
        {
            // Starts Visible; no dependent state.
            get { return (_RadioCallingInterfaceDisplay); }
            set { _RadioCallingInterfaceDisplay = value; }
        }
        #endregion

        #region ==========电台读写锁控件==========
        /// <summary>
        /// 电台读写锁控件
        /// </summary>
        public Visibility RadioRWLockDisplay
        {
            // Starts Visible; independent of the password lock flag and the read-lock switches.
            get { return (_RadioRWLockDisplay); }
            set { _RadioRWLockDisplay = value; }
        }
        #endregion


        #region ==========电台PC编程密码是否被锁==========
        /// <summary>
        /// 电台PC编程密码是否被锁
        /// </summary>
        public bool IsPC_ProgramPassWord_Lock
        {
            // Starts false; setting it changes no other value, including PC_ProgramPassWord.
            get { return (_IsPC_ProgramPassWord_Lock); }
            set { _IsPC_ProgramPassWord_Lock = value; }
        }
        #endregion

        #region ==========电台PC编程密码==========
        /// <summary>
        /// 电台PC编程密码
        /// </summary> 
        public string PC_ProgramPassWord
        {
            // Returns the stored string unchanged; it starts empty, and null is also accepted.
            get { return _PC_ProgramPassWord; }
            set { _PC_ProgramPassWord = value; }
        }
        #endregion

        #region ==========电台全信道最大功率显示==========
        /// <summary>
        /// 电台全信道最大功率显示
        /// </summary>
        public Visibility RadioALLCHTxPowerDisplay
        {
            // Starts Visible and is separate from the per-channel power switches.
            get { return (_RadioALLCHTxPowerDisplay); }
            set { _RadioALLCHTxPowerDisplay = value; }
        }
        #endregion


        #region ==========电台“基本其他功能设置”组件==========
        /// <summary>
        /// 电台“基本其他功能设置”组件
        /// </summary>
        public Visibility Radio_OtherBasicConfigDisplay
        {
            // Hiding this group leaves its inner switches (dual-capacity, lone worker and the
            // others) with their own values.
            get { return (_Radio_OtherBasicConfigDisplay); }
            set { _Radio_OtherBasicConfigDisplay = value; }
        }
        #endregion


        #region ==========双容量直通==========
        /// <summary>
        /// 双容量直通
        /// </summary>
        public Visibility Other_DualCapacityDirectDisplay
        {
            // Visibility of the radio-wide dual-capacity control; CHIsDualCapacityDirectDisplay is
            // the separate channel-level one.
            get { return (_Other_DualCapacityDirectDisplay); }
            set { _Other_DualCapacityDirectDisplay = value; }
        }
        #endregion

        #region ==========双容量直通时，通道是否可用==========
        /// <summary>
        /// 双容量直通时，通道是否可用
        /// </summary>
        public bool IsDoubleSlotEnable
        {
            // Starts false; stored independently of Other_DualCapacityDirectDisplay.
            get { return (_IsDoubleSlotEnable); }
            set { _IsDoubleSlotEnable = value; }
        }
        #endregion

        #region ==========是否显示单独操作者功能，C6600专用==========
        public Visibility IsEnableLoneWorker
        {
            // Starts Collapsed; stored as given.
            get { return (_IsEnableLoneWorker); }
            set { _IsEnableLoneWorker = value; }
        }
        #endregion

        #region ==========是否显示 预设值信道 功能的开关， C6600专用==========
        /// <summary>
        /// 是否显示 预设值信道 功能的开关， C6600专用
        /// </summary>
        public Visibility IsEnPresetCHDisp
        {
            // Starts Collapsed; stored as given.
            get { return (_IsEnPresetCHDisp); }
            set { _IsEnPresetCHDisp = value; }
        }
        #endregion
        #region ==========是否显示 信道呼叫保持时间 功能的开关， C6600专用==========
        /// <summary>
        /// 是否显示 信道呼叫保持时间 功能的开关， C6600专用
        /// </summary>
        public Visibility IsCHHangTimesDisp
        {
            // Starts Collapsed; separate from DService_CallHangTimesDisplay.
            get { return (_IsCHHangTimesDisp); }
            set { _IsCHHangTimesDisp = value; }
        }
        #endregion

        #region ==========电台省电模式==========
        public Visibility RadioSavePowerModeDisplay        //电台省电模式
        {
            // Starts Visible; separate from the menu entry IsSavePowerMenuDisplay.
            get { return (_RadioSavePowerModeDisplay); }
            set { _RadioSavePowerModeDisplay = value; }
        }
        #endregion

        #region ==========电台双待机==========
        /// <summary>
        /// 电台双待机
        /// </summary>
        public Visibility RadioIsDoubleStandbyDisplay
        {
            // Starts Visible; separate from the menu entry IsDoubleStandbyMenuDisplay.
            get { return (_RadioIsDoubleStandbyDisplay); }
            set { _RadioIsDoubleStandbyDisplay = value; }
        }
        #endregion

        #region ==========单触呼叫==========
        public Visibility OneTouchCallDisplay
        {
            // Starts Visible; no side effect.
            get { return (_OneTouchCallDisplay); }
            set { _OneTouchCallDisplay = value; }
        }
        #endregion

        #region ==========快捷通讯录开关==========
        /// <summary>
        /// 快捷通讯录开关
        /// </summary>
        public Visibility QuicklyAccessContactsDisplay
        {
            // Starts Visible; no side effect.
            get { return (_QuicklyAccessContactsDisplay); }
            set { _QuicklyAccessContactsDisplay = value; }
        }
        #endregion



        #region ==========电台按键图片控件，包括C5、C6、C7==========
        /// <summary>
        /// 电台按键图片控件，包括C5、C6、C7
        /// </summary>
        public Visibility RadioKeyImageDisplay
        {
            // Hiding the key picture does not hide any of the nine key-setting controls below.
            get { return (_RadioKeyImageDisplay); }
            set { _RadioKeyImageDisplay = value; }
        }
        #endregion


        #region ==========电台按键SK1设置控件==========
        /// <summary>
        /// 电台按键SK1设置控件
        /// </summary>
        public Visibility RadioKeySK1Display
        {
            // Each SK switch from here to SK9 has its own backing field and starts Visible; there
            // is no shared setting for all keys.
            get { return (_RadioKeySK1Display); }
            set { _RadioKeySK1Display = value; }
        }
        #endregion
        #region ==========电台按键SK2设置控件==========
        /// <summary>
        /// 电台按键SK2设置控件
        /// </summary>
        public Visibility RadioKeySK2Display
        {
            get { return (_RadioKeySK2Display); }
            // Stored as given, independent of the other keys.
            set { _RadioKeySK2Display = value; }
        }
        #endregion


        #region ==========电台按键SK3设置控件==========
        /// <summary>
        /// 电台按键SK3设置控件
        /// </summary>
        public Visibility RadioKeySK3Display
        {
            // Starts Visible.
            get { return (_RadioKeySK3Display); }
            set { _RadioKeySK3Display = value; }
        }
        #endregion
        #region ==========电台按键SK4设置控件==========
        /// <summary>
        /// 电台按键SK4设置控件
        /// </summary>
        public Visibility RadioKeySK4Display
        {
            // Starts Visible; independent field.
            get { return (_RadioKeySK4Display); }
            set { _RadioKeySK4Display = value; }
        }
        #endregion

        #region ==========电台按键SK5设置控件==========
        /// <summary>
        /// 电台按键SK5设置控件
        /// </summary>
        public Visibility RadioKeySK5Display
        {
            // Starts Visible.
            get { return (_RadioKeySK5Display); }
            set { _RadioKeySK5Display = value; }
        }
        #endregion
        #region ==========电台按键SK6设置控件==========
        /// <summary>
        /// 电台按键SK6设置控件
        /// </summary>
        public Visibility RadioKeySK6Display
        {
            // Starts Visible; independent field.
            get { return (_RadioKeySK6Display); }
            set { _RadioKeySK6Display = value; }
        }
        #endregion

        #region ==========电台按键SK7设置控件==========
        /// <summary>
        /// 电台按键SK7设置控件
        /// </summary>
        public Visibility RadioKeySK7Display
        {
            // Starts Visible.
            get { return (_RadioKeySK7Display); }
            set { _RadioKeySK7Display = value; }
        }
        #endregion
        #region ==========电台按键SK8设置控件==========
        /// <summary>
        /// 电台按键SK8设置控件
        /// </summary>
        public Visibility RadioKeySK8Display
        {
            // Starts Visible; independent field.
            get { return (_RadioKeySK8Display); }
            set { _RadioKeySK8Display = value; }
        }
        #endregion

        #region ==========电台按键SK9设置控件==========
        /// <summary>
        /// 电台按键SK9设置控件
        /// </summary>
        public Visibility RadioKeySK9Display
        {
            // Last of the nine key switches; starts Visible.
            get { return (_RadioKeySK9Display); }
            set { _RadioKeySK9Display = value; }
        }
        #endregion



        #region ==========总按键音==========
        public Visibility IsAllToneDisplay
        {
            // Starts Visible, while its volume companion starts Collapsed.
            get { return (_IsAllToneDisplay); }
            set { _IsAllToneDisplay = value; }
        }
        #endregion

        #region ==========总按键音量==========
        public Visibility IsAllToneVolumeDisplay
        {
            // Starts Collapsed; setting IsAllToneDisplay does not change it.
            get { return (_IsAllToneVolumeDisplay); }
            set { _IsAllToneVolumeDisplay = value; }
        }
        #endregion

        #region ==========语音播报==========
        /// <summary>
        /// 语音播报
        /// </summary>
        public Visibility IsVoiceAnnouncementsDisplay
        {
            // Starts Visible.
            get { return (_IsVoiceAnnouncementsDisplay); }
            set { _IsVoiceAnnouncementsDisplay = value; }
        }
        #endregion

        #region ==========按键音开关==========
        /// <summary>
        /// 按键音开关
        /// </summary>
        public Visibility IsKEYPADToneDisplay
        {
            // Starts Collapsed, separate from its volume control below.
            get { return (_IsKEYPADToneDisplay); }
            set { _IsKEYPADToneDisplay = value; }
        }
        #endregion
        #region ==========按键音量==========
        /// <summary>
        /// 按键音量
        /// </summary>
        public Visibility IsKEYPADToneVolumeDisplay        //按键音量
        {
            // Starts Collapsed; stored as given.
            get { return (_IsKEYPADToneVolumeDisplay); }
            set { _IsKEYPADToneVolumeDisplay = value; }
        }
        #endregion


        #region ==========提示音开关==========
        public Visibility IsMSGTONEDisplay
        {
            // Starts Collapsed; separate from the volume control below.
            get { return (_IsMSGTONEDisplay); }
            set { _IsMSGTONEDisplay = value; }
        }
        #endregion
        #region ==========提示音量==========
        public Visibility IsMSGTONEVolumeDisplay
        {
            // Starts Collapsed.
            get { return (_IsMSGTONEVolumeDisplay); }
            set { _IsMSGTONEVolumeDisplay = value; }
        }
        #endregion



        #region ==========电台DTMF功能选择显示组件==========
        /// <summary>
        /// 电台DTMF功能选择显示组件
        /// </summary>
        public Visibility RadioDigitalDTMFToneDisplay
        {
            // Starts Visible; hiding it leaves both list switches unchanged.
            get { return (_RadioDigitalDTMFToneDisplay); }
            set { _RadioDigitalDTMFToneDisplay = value; }
        }
        #endregion

        #region ==========DTMF列表==========
        /// <summary>
        /// DTMF列表
        /// </summary>
        public Visibility DTMFCode_ListDisplay
        {
            // Starts Collapsed; independent of OtherDTMFSystem_ListDisplay.
            get { return (_DTMFCode_ListDisplay); }
            set { _DTMFCode_ListDisplay = value; }
        }
        #endregion

        #region ==========其他DTMF列表==========
        /// <summary>
        /// 其他DTMF列表
        /// </summary>
        public Visibility OtherDTMFSystem_ListDisplay
        {
            // Starts Collapsed.
            get { return (_OtherDTMFSystem_ListDisplay); }
            set { _OtherDTMFSystem_ListDisplay = value; }
        }
        #endregion





        #region ==========电台Tx闪灯开关==========
        public Visibility RadioTxLEDDisplay
        {
            // Starts Visible; separate from the menu entry IsLEDMenuDisplay.
            get { return (_RadioTxLEDDisplay); }
            set { _RadioTxLEDDisplay = value; }
        }
        #endregion


        #region ==========模拟监听==========
        public Visibility IsAnalogMonitorDisplay
        {
            // Starts Collapsed.
            get { return (_IsAnalogMonitorDisplay); }
            set { _IsAnalogMonitorDisplay = value; }
        }
        #endregion

        #region ==========数字通讯录==========
        public Visibility IsDIgitalContactMenuDisplay
        {
            // Starts Collapsed; stored as given.
            get { return (_IsDIgitalContactMenuDisplay); }
            set { _IsDIgitalContactMenuDisplay = value; }
        }
        #endregion
        #region ==========扫描==========
        /// <summary>
        /// 扫描
        /// </summary>
        public Visibility IsScanMenuDisplay
        {
            // Menu-level scan entry, separate from IsBasicScanMenuDisplay and CHScanListDisplay.
            get { return (_IsScanMenuDisplay); }
            set { _IsScanMenuDisplay = value; }
        }
        #endregion

        #region ==========数字短信==========
        /// <summary>
        /// 数字短信
        /// </summary>
        public Visibility IsMessageMenuDisplay
        {
            // Starts Collapsed.
            get { return (_IsMessageMenuDisplay); }
            set { _IsMessageMenuDisplay = value; }
        }
        #endregion

        #region ==========通话记录==========
        /// <summary>
        /// 通话记录
        /// </summary>
        public Visibility IsCallLogMenuDisplay
        {
            // Starts Collapsed.
            get { return (_IsCallLogMenuDisplay); }
            set { _IsCallLogMenuDisplay = value; }
        }
        #endregion

        #region ==========GPS==========
        /// <summary>
        /// GPS
        /// </summary>
        public Visibility IsGPSMenuDisplay
        {
            // Starts Collapsed.
            get { return (_IsGPSMenuDisplay); }
            set { _IsGPSMenuDisplay = value; }
        }
        #endregion

        #region ==========数字通讯扩展功能==========
        /// <summary>
        /// 数字通讯扩展功能
        /// </summary>
        public Visibility IsDContactExtdFuncMenuDisplay
        {
            // Starts Collapsed.
            get { return (_IsDContactExtdFuncMenuDisplay); }
            set { _IsDContactExtdFuncMenuDisplay = value; }
        }
        #endregion


        #region ==========设置菜单，包含C5、C6、C7==========
        /// <summary>
        /// 设置菜单，包含C5、C6、C7
        /// </summary>
        public Visibility IsSettingMenuDisplay
        {
            // Starts Visible; hiding it does not change the entry switches beneath it.
            get { return (_IsSettingMenuDisplay); }
            set { _IsSettingMenuDisplay = value; }
        }
        #endregion

        #region ==========基础设置==========
        public Visibility IsBasicSetMenuDisplay
        {
            // Starts Visible.
            get { return (_IsBasicSetMenuDisplay); }
            set { _IsBasicSetMenuDisplay = value; }
        }
        #endregion


        #region ==========电台信息==========
        public Visibility IsRadioInfoMenuDisplay
        {
            // Starts Visible.
            get { return (_IsRadioInfoMenuDisplay); }
            set { _IsRadioInfoMenuDisplay = value; }
        }
        #endregion

        #region ==========信道设置==========
        public Visibility IsChanelSetMenuDisplay
        {
            // Starts Visible; the channel-menu entries from IsBasicScanMenuDisplay onward start
            // Collapsed regardless.
            get { return (_IsChanelSetMenuDisplay); }
            set { _IsChanelSetMenuDisplay = value; }
        }
        #endregion

        #region ==========声音==========
        public Visibility IsToneMenuDisplay
        {
            // Starts Visible.
            get { return (_IsToneMenuDisplay); }
            set { _IsToneMenuDisplay = value; }
        }
        #endregion

        #region ==========语言==========
        public Visibility IsLanguageMenuDisplay
        {
            // Starts Collapsed; separate from the three MenuLanguage* switches.
            get { return (_IsLanguageMenuDisplay); }
            set { _IsLanguageMenuDisplay = value; }
        }
        #endregion

        #region ==========时钟设置==========
        public Visibility IsClockSetMenuDisplay
        {
            // Starts Collapsed.
            get { return (_IsClockSetMenuDisplay); }
            set { _IsClockSetMenuDisplay = value; }
        }
        #endregion

        #region ==========背光灯==========
        /// <summary>
        /// 背光灯
        /// </summary>
        public Visibility IsBacklightMenuDisplay
        {
            // Starts Collapsed; separate from the radio backlight controls.
            get { return (_IsBacklightMenuDisplay); }
            set { _IsBacklightMenuDisplay = value; }
        }
        #endregion
        
        #region ==========发射功率==========
        /// <summary>
        /// 发射功率
        /// </summary>
        public Visibility IsBasicTxPowerMenuDisplay
        {
            // Menu entry for basic Tx power; IsCHTxPowerMenuDisplay is the separate channel one.
            get { return (_IsBasicTxPowerMenuDisplay); }
            set { _IsBasicTxPowerMenuDisplay = value; }
        }
        #endregion

        #region ==========按键锁==========
        public Visibility IsKeyLockMenuDisplay
        {
            // Starts Collapsed.
            get { return (_IsKeyLockMenuDisplay); }
            set { _IsKeyLockMenuDisplay = value; }
        }
        #endregion

        #region ==========LED==========
        public Visibility IsLEDMenuDisplay
        {
            // Starts Collapsed.
            get { return (_IsLEDMenuDisplay); }
            set { _IsLEDMenuDisplay = value; }
        }
        #endregion

        #region ==========麦克风增益==========
        /// <summary>
        /// 麦克风增益
        /// </summary>
        public Visibility IsMicLevelMenuDisplay
        {
            // Starts Collapsed; separate from RadioMicLevelDisplay.
            get { return (_IsMicLevelMenuDisplay); }
            set { _IsMicLevelMenuDisplay = value; }
        }
        #endregion
        #region ==========VOX==========
        /// <summary>
        /// VOX
        /// </summary>
        public Visibility IsVOXSetMenuDisplay
        {
            // Starts Collapsed; separate from IsCHVOXSwitchMenuDisplay and RadioVoxDisplay.
            get { return (_IsVOXSetMenuDisplay); }
            set { _IsVOXSetMenuDisplay = value; }
        }
        #endregion

        #region ==========发射超时==========
        /// <summary>
        /// 发射超时
        /// </summary>
        public Visibility IsBasicTOTMenuDisplay
        {
            // Starts Collapsed; IsCHTOTMenuDisplay is the channel-level entry.
            get { return (_IsBasicTOTMenuDisplay); }
            set { _IsBasicTOTMenuDisplay = value; }
        }
        #endregion

        #region ==========省电==========
        public Visibility IsSavePowerMenuDisplay
        {
            // Starts Collapsed.
            get { return (_IsSavePowerMenuDisplay); }
            set { _IsSavePowerMenuDisplay = value; }
        }
        #endregion
        #region ==========电池节能器==========
        public Visibility IsBatFlashMenuDisplay
        {
            // Starts Collapsed.
            get { return (_IsBatFlashMenuDisplay); }
            set { _IsBatFlashMenuDisplay = value; }
        }
        #endregion



        #region ==========恢复出厂设置==========
        /// <summary>
        /// 恢复出厂设置
        /// </summary>
        public Visibility IsFactoryResetMenuDisplay
        {
            // Starts Collapsed.
            get { return (_IsFactoryResetMenuDisplay); }
            set { _IsFactoryResetMenuDisplay = value; }
        }
        #endregion
        #region ==========双待机==========
        /// <summary>
        /// 双待机
        /// </summary>
        public Visibility IsDoubleStandbyMenuDisplay       //双待机
        {
            // Starts Collapsed.
            get { return (_IsDoubleStandbyMenuDisplay); }
            set { _IsDoubleStandbyMenuDisplay = value; }
        }
        #endregion



        #region ==========扫描==========
        /// <summary>
        /// 扫描
        /// </summary>
        public Visibility IsBasicScanMenuDisplay
        {
            // Starts Collapsed; distinct from IsScanMenuDisplay.
            get { return (_IsBasicScanMenuDisplay); }
            set { _IsBasicScanMenuDisplay = value; }
        }
        #endregion

        #region ==========开机信道RT发射频率==========
        public Visibility IsRXTXFreqMenuDisplay
        {
            // Starts Collapsed.
            get { return (_IsRXTXFreqMenuDisplay); }
            set { _IsRXTXFreqMenuDisplay = value; }
        }
        #endregion

        #region ==========发射功率==========
        public Visibility IsCHTxPowerMenuDisplay
        {
            // Starts Collapsed.
            get { return (_IsCHTxPowerMenuDisplay); }
            set { _IsCHTxPowerMenuDisplay = value; }
        }
        #endregion

        #region ==========声控开关==========
        public Visibility IsCHVOXSwitchMenuDisplay
        {
            // Starts Collapsed.
            get { return (_IsCHVOXSwitchMenuDisplay); }
            set { _IsCHVOXSwitchMenuDisplay = value; }
        }
        #endregion



        #region ==========静噪级别==========
        /// <summary>
        /// 静噪级别
        /// </summary>
        public Visibility IsCHSQLevelMenuDisplay
        {
            // Starts Collapsed.
            get { return (_IsCHSQLevelMenuDisplay); }
            set { _IsCHSQLevelMenuDisplay = value; }
        }
        #endregion
        #region ==========中继away Talk==========
        /// <summary>
        /// 中继away Talk
        /// </summary>
        public Visibility IsTalkAroundMenuDisplay
        {
            // Starts Collapsed; CHTalkAroudDisplay is the separate channel-option switch.
            get { return (_IsTalkAroundMenuDisplay); }
            set { _IsTalkAroundMenuDisplay = value; }
        }
        #endregion

        #region ==========色码==========
        public Visibility IsColorCodeMenuDisplay
        {
            // Starts Collapsed; independent of the color-code layout switches.
            get { return (_IsColorCodeMenuDisplay); }
            set { _IsColorCodeMenuDisplay = value; }
        }
        #endregion

        #region ==========中继器时隙==========
        public Visibility IsRepeaterSlotMenuDisplay
        {
            // Starts Collapsed.
            get { return (_IsRepeaterSlotMenuDisplay); }
            set { _IsRepeaterSlotMenuDisplay = value; }
        }
        #endregion

        #region ==========发射超时时间==========
        public Visibility IsCHTOTMenuDisplay
        {
            // Starts Collapsed.
            get { return (_IsCHTOTMenuDisplay); }
            set { _IsCHTOTMenuDisplay = value; }
        }
        #endregion

        #region ==========亚音频==========
        /// <summary>
        /// 亚音频
        /// </summary>
        public Visibility IsCTC_DCSMenuDisplay
        {
            // Starts Collapsed.
            get { return (_IsCTC_DCSMenuDisplay); }
            set { _IsCTC_DCSMenuDisplay = value; }
        }
        #endregion

        #region ==========发射联系人==========
        public Visibility IsTxContactMenuDisplay
        {
            // Starts Collapsed.
            get { return (_IsTxContactMenuDisplay); }
            set { _IsTxContactMenuDisplay = value; }
        }
        #endregion

        #region ==========接收群组列表==========
        public Visibility IsRxGroupListMenuDisplay
        {
            // Starts Collapsed.
            get { return (_IsRxGroupListMenuDisplay); }
            set { _IsRxGroupListMenuDisplay = value; }
        }
        #endregion

        #region ==========信道显示模式==========
        public Visibility IsCHDisplayModeMenuDisplay
        {
            // Starts Collapsed; separate from RadioCHDisplayModeDisplay.
            get { return (_IsCHDisplayModeMenuDisplay); }
            set { _IsCHDisplayModeMenuDisplay = value; }
        }
        #endregion

        #region ==========编辑信道名称==========
        public Visibility IsEditCHNameMenuDisplay
        {
            // Starts Collapsed.
            get { return (_IsEditCHNameMenuDisplay); }
            set { _IsEditCHNameMenuDisplay = value; }
        }
        #endregion


        #region ==========频道选择列表==========
        /// <summary>
        /// 频道选择列表
        /// </summary>
        public Visibility CHScanListDisplay
        {
            // Starts Collapsed; stored as given.
            get { return (_CHScanListDisplay ); }
            set { _CHScanListDisplay  = value; }
        }
        #endregion

        #region ==========频道发射功率==========
        /// <summary>
        /// 频道发射功率
        /// </summary>
        public Visibility CHTxPowerDisplay
        {
            // Starts Collapsed.
            get { return (_CHTxPowerDisplay); }
            set { _CHTxPowerDisplay = value; }
        }
        #endregion

        #region ==========频道发射超时时间==========
        /// <summary>
        /// 频道发射超时时间
        /// </summary>
        public Visibility CHTOTDisplay
        {
            // Starts Collapsed.
            get { return (_CHTOTDisplay); }
            set { _CHTOTDisplay = value; }
        }
        #endregion

        #region ==========频道发射允许标准==========
        /// <summary>
        /// 频道发射允许标准
        /// </summary>
        public Visibility CHTxAdmitCriteriaDisplay
        {
            // Starts Collapsed.
            get { return (_CHTxAdmitCriteriaDisplay); }
            set { _CHTxAdmitCriteriaDisplay = value; }
        }
        #endregion

        #region ==========频道联络away==========
        /// <summary>
        /// 频道联络away
        /// </summary>
        public Visibility CHTalkAroudDisplay
        {
            // Starts Collapsed.
            get { return (_CHTalkAroudDisplay); }
            set { _CHTalkAroudDisplay = value; }
        }
        #endregion


        #region ==========自动扫描==========
        /// <summary>
        /// 自动扫描
        /// </summary>
        public Visibility CHAutoScanDisplay
        {
            // Starts Collapsed.
            get { return (_CHAutoScanDisplay); }
            set { _CHAutoScanDisplay = value; }
        }
        #endregion

        #region ==========仅接收==========
        /// <summary>
        /// 仅接收
        /// </summary>
        public Visibility CHRxOnlyDisplay
        {
            // Starts Collapsed.
            get { return (_CHRxOnlyDisplay); }
            set { _CHRxOnlyDisplay = value; }
        }
        #endregion

        #region ==========VOX功能==========
        /// <summary>
        /// VOX功能
        /// </summary>
        public Visibility CHVoxDisplay
        {
            // Starts Collapsed.
            get { return (_CHVoxDisplay); }
            set { _CHVoxDisplay = value; }
        }
        #endregion

        #region ==========频道私密呼叫确认==========
        public Visibility CHIsPrivateCallConfirmedDisplay
        {
            // Starts Collapsed.
            get { return (_CHIsPrivateCallConfirmedDisplay); }
            set { _CHIsPrivateCallConfirmedDisplay = value; }
        }
        #endregion

        #region ==========双容量直通==========
        /// <summary>
        /// 双容量直通
        /// </summary>
        public Visibility CHIsDualCapacityDirectDisplay
        {
            // Starts Collapsed; Other_DualCapacityDirectDisplay and IsDoubleSlotEnable hold the
            // radio-wide values.
            get { return (_CHIsDualCapacityDirectDisplay); }
            set { _CHIsDualCapacityDirectDisplay = value; }
        }
        #endregion

        #region ==========频道允许插入==========
        /// <summary>
        /// 频道允许插入
        /// </summary>
        public Visibility CHIsAllowInterruptDisplay
        {
            // Starts Collapsed.
            get { return (_CHIsAllowInterruptDisplay); }
            set { _CHIsAllowInterruptDisplay = value; }
        }
        #endregion

        #region ==========通话中允许发送插入==========
        /// <summary>
        /// 通话中允许发送插入
        /// </summary>
        public Visibility CHIsAllowInCallSendInterruptDisplay
        {
            // Starts Collapsed.
            get { return (_CHIsAllowInCallSendInterruptDisplay); }
            set { _CHIsAllowInCallSendInterruptDisplay = value; }
        }
        #endregion

        #region ==========频道ID不匹配呼叫==========
        /// <summary>
        /// 频道ID不匹配呼叫
        /// </summary>
        public Visibility CHIsIDNOMatchCallDisplay
        {
            // Channel-level switch, separate from DService_IDNOMatchCallDisplay.
            get { return (_CHIsIDNOMatchCallDisplay); }
            set { _CHIsIDNOMatchCallDisplay = value; }
        }
        #endregion

        #region ==========频道CC不匹配呼叫==========
        /// <summary>
        /// 频道CC不匹配呼叫
        /// </summary>
        public Visibility CHIsCCNOMatchCallDisplay
        {
            // Channel-level switch, separate from DService_CCNOMatchCallDisplay.
            get { return (_CHIsCCNOMatchCallDisplay); }
            set { _CHIsCCNOMatchCallDisplay = value; }
        }
        #endregion


        #region ==========信道保密算法==========
        /// <summary>
        /// 信道保密算法
        /// </summary>
        public Visibility CHPrivacyAlgorithmDisplay
        {
            // Starts Collapsed.
            get { return (_CHPrivacyAlgorithmDisplay); }
            set { _CHPrivacyAlgorithmDisplay = value; }
        }
        #endregion
        #region ==========SMS解密组名==========
        /// <summary>
        /// SMS解密组名
        /// </summary>
        public Visibility CHPrivacyGroupDisplay
        {
            // Starts Collapsed.
            get { return (_CHPrivacyGroupDisplay); }
            set { _CHPrivacyGroupDisplay = value; }
        }
        #endregion

        #region ==========紧急系统==========
        public Visibility CHEmergencySystemDisplay
        {
            // Starts Collapsed.
            get { return (_CHEmergencySystemDisplay); }
            set { _CHEmergencySystemDisplay = value; }
        }
        #endregion


        
        #region ==========使用通用的色码值，新的跳线色码显示==========
        /// <summary>
        /// 使用通用的色码值，新的跳线色码显示
        /// </summary>
        public Visibility IsUseCommonColorCode
        {
            // Starts Visible while both alternative color-code layouts start Collapsed; a caller
            // switching layouts writes all three.
            get { return (_IsUseCommonColorCode); }
            set { _IsUseCommonColorCode = value; }
        }
        #endregion

        #region ==========使用RxTx的色码配置==========
        /// <summary>
        /// 使用RxTx的色码配置
        /// </summary>
        public Visibility IsUseRxTxColorCodeDisp
        {
            // Starts Collapsed.
            get { return (_IsUseRxTxColorCodeDisp); }
            set { _IsUseRxTxColorCodeDisp = value; }
        }
        #endregion
        #region ==========使用Tx的色码显示==========
        /// <summary>
        /// 使用Tx的色码显示
        /// </summary>
        public Visibility IsUseTxColorCodeDisp
        {
            // Starts Collapsed.
            get { return (_IsUseTxColorCodeDisp); }
            set { _IsUseTxColorCodeDisp = value; }
        }
        #endregion


        #region ==========使用12.5KHz带宽==========
        /// <summary>
        /// 使用12.5KHz带宽
        /// </summary>
        public Visibility IsUseBand12_5KDisp
        {
            // Starts Collapsed; independent of IsUseBand25KDisp, so both, one or neither can be
            // shown.
            get { return (_IsUseBand12_5KDisp); }
            set { _IsUseBand12_5KDisp = value; }
        }
        #endregion
        #region ==========使用25KHz带宽==========
        /// <summary>
        /// 使用25KHz带宽
        /// </summary>
        public Visibility IsUseBand25KDisp
        {
            // Starts Collapsed.
            get { return (_IsUseBand25KDisp); }
            set { _IsUseBand25KDisp = value; }
        }
        #endregion
        #region ==========信令模式，CTC-DTC-pilot-DCS==========
        /// <summary>
        /// 信令模式，CTC-DTC-pilot-DCS
        /// </summary>
        public Visibility SignalingSystemDisplay
        {
            // Starts Collapsed.
            get { return (_SignalingSystemDisplay); }
            set { _SignalingSystemDisplay = value; }
        }
        #endregion
        #region ==========使用发射亚音频值==========
        /// <summary>
        /// 使用发射亚音频值
        /// </summary>
        public Visibility IsUseTxSubaudioDisp
        {
            // Starts Collapsed.
            get { return (_IsUseTxSubaudioDisp); }
            set { _IsUseTxSubaudioDisp = value; }
        }
        #endregion

        #region ==========是否启用区域下的信道添加功能==========
        /// <summary>
        /// 是否启用区域下的信道添加功能
        /// </summary>
        public Visibility IsEnableZoneChannelAdd
        {
            // Starts Collapsed.
            get { return (_IsEnableZoneChannelAdd); }
            set { _IsEnableZoneChannelAdd = value; }
        }
        #endregion
        #region ==========信道列表-导出按钮显隐==========
        public Visibility IsCHList_ExportButtonDisplay
        {
            // This and the five channel-list button switches after it start Collapsed and are set
            // one by one.
            get { return (_IsCHList_ExportButtonDisplay); }
            set { _IsCHList_ExportButtonDisplay = value; }
        }
        #endregion
        #region ==========信道列表-导入按钮显隐==========
        public Visibility IsCHList_ImportButtonDisplay
        {
            // Starts Collapsed.
            get { return (_IsCHList_ImportButtonDisplay); }
            set { _IsCHList_ImportButtonDisplay = value; }
        }
        #endregion
        #region ==========信道列表-频率自动填充按钮显隐==========
        public Visibility IsCHList_FrequencyAutoButtonDisplay
        {
            // Starts Collapsed.
            get { return (_IsCHList_FrequencyAutoButtonDisplay); }
            set { _IsCHList_FrequencyAutoButtonDisplay = value; }
        }
        #endregion
        #region ==========信道列表-色码自动填充按钮显隐==========
        public Visibility IsCHList_ColorCodeAutoButtonDisplay
        {
            // Starts Collapsed.
            get { return (_IsCHList_ColorCodeAutoButtonDisplay); }
            set { _IsCHList_ColorCodeAutoButtonDisplay = value; }
        }
        #endregion
        #region ==========信道列表-信道名自动填充按钮显隐==========
        public Visibility IsCHList_ChannelNameAutoButtonDisplay
        {
            // Starts Collapsed.
            get { return (_IsCHList_ChannelNameAutoButtonDisplay); }
            set { _IsCHList_ChannelNameAutoButtonDisplay = value; }
        }
        #endregion
        #region ==========信道列表-亚音自动填充按钮显隐==========
        public Visibility IsCHList_SubvioceAutoButtonDisplay
        {
            // Starts Collapsed.
            get { return (_IsCHList_SubvioceAutoButtonDisplay); }
            set { _IsCHList_SubvioceAutoButtonDisplay = value; }
        }
        #endregion

        #region ==========数字呼叫保持时间==========
        /// <summary>
        /// 数字呼叫保持时间
        /// </summary>
        public Visibility DService_CallHangTimesDisplay
        {
            // Starts Collapsed; separate from IsCHHangTimesDisp.
            get { return (_DService_CallHangTimesDisplay); }
            set { _DService_CallHangTimesDisplay = value; }
        }
        #endregion


        #region ==========遥控时时间==========
        /// <summary>
        /// 遥控时时间
        /// </summary>

        public Visibility DService_RemoteMonitorTimesDisplay
        {
            // Starts Collapsed; separate from the decode switch DService_RemoteMonitorDecDisplay.
            get { return (_DService_RemoteMonitorTimesDisplay); }
            set { _DService_RemoteMonitorTimesDisplay = value; }
        }
        #endregion


        #region ==========TX语音报P时间==========
        /// <summary>
        /// TX语音报P时间
        /// </summary>
        public Visibility DService_TxPremblesDisplay
        {
            // Starts Collapsed.
            get { return (_DService_TxPremblesDisplay); }
            set { _DService_TxPremblesDisplay = value; }
        }
        #endregion

        #region ==========发射CSBK重试次数 C6600专用==========
        /// <summary>
        /// 发射CSBK重试次数 C6600专用
        /// </summary>
        public Visibility DService_TxCSBKRetriesDisplay
        {
            // Starts Collapsed.
            get { return (_DService_TxCSBKRetriesDisplay); }
            set { _DService_TxCSBKRetriesDisplay = value; }
        }
        #endregion
        #region ==========发射字符报重试次数 C6600专用==========
        /// <summary>
        /// 发射字符报重试次数 C6600专用
        /// </summary>
        public Visibility DService_TxMSGRetriesDisplay
        {
            // Starts Collapsed.
            get { return (_DService_TxMSGRetriesDisplay); }
            set { _DService_TxMSGRetriesDisplay = value; }
        }
        #endregion

        #region ==========短讯控制==========
        /// <summary>
        /// 短讯控制
        /// </summary>
        public Visibility MsgContrlDisplay
        {
            // Starts Collapsed.
            get { return (_MsgContrlDisplay); }
            set { _MsgContrlDisplay = value; }
        }
        #endregion


        #region ==========无线电禁止解码，C6600==========
        /// <summary>
        /// 无线电禁止解码，C6600
        /// </summary>
        public Visibility DService_DisRadioDecDisplay
        {
            // Starts Collapsed; independent of DService_EnRadioDecDisplay.
            get { return (_DService_DisRadioDecDisplay); }
            set { _DService_DisRadioDecDisplay = value; }
        }
        #endregion

        #region ==========无线电能的解码，C6600==========
        /// <summary>
        /// 无线电能的解码，C6600
        /// </summary>
        public Visibility DService_EnRadioDecDisplay
        {
            // Starts Collapsed.
            get { return (_DService_EnRadioDecDisplay); }
            set { _DService_EnRadioDecDisplay = value; }
        }
        #endregion

        #region ==========遥控屏蔽解码==========
        /// <summary>
        /// 遥控屏蔽解码
        /// </summary>
        public Visibility DService_RemoteMonitorDecDisplay
        {
            // Starts Collapsed.
            get { return (_DService_RemoteMonitorDecDisplay); }
            set { _DService_RemoteMonitorDecDisplay = value; }
        }
        #endregion

        #region ==========遥控核查解码==========
        /// <summary>
        /// 遥控核查解码
        /// </summary>
        public Visibility DService_RemoteCheckDecDisplay
        {
            // Starts Collapsed.
            get { return (_DService_RemoteCheckDecDisplay); }
            set { _DService_RemoteCheckDecDisplay = value; }
        }
        #endregion


        #region ==========ID不匹配呼叫，C6600==========
        /// <summary>
        /// ID不匹配呼叫，C6600
        /// </summary>
        public Visibility DService_IDNOMatchCallDisplay
        {
            // Starts Collapsed.
            get { return (_DService_IDNOMatchCallDisplay); }
            set { _DService_IDNOMatchCallDisplay = value; }
        }
        #endregion
        #region ==========CC不匹配呼叫，C6600==========
        /// <summary>
        /// CC不匹配呼叫，C6600
        /// </summary>
        public Visibility DService_CCNOMatchCallDisplay
        {
            // Starts Collapsed.
            get { return (_DService_CCNOMatchCallDisplay); }
            set { _DService_CCNOMatchCallDisplay = value; }
        }
        #endregion



        #region ==========B区域的显示开关==========
        public Visibility Zone_B_Section_Display
        {
            // Starts Visible; writing it does not change Zone_A_Section_ColumnSpan, so callers
            // that resize the A section do so separately.
            get { return (_Zone_B_Section_Display); }
            set { _Zone_B_Section_Display = value; }
        }
        #endregion
        #region ==========A区域的组件跨列==========
        public int Zone_A_Section_ColumnSpan
        {
            // Returns the stored int unchanged; it starts at 0, and negative or large values are
            // stored too.
            get { return (_Zone_A_Section_ColumnSpan); }
            set { _Zone_A_Section_ColumnSpan = value; }
        }
        #endregion





        #region =========="CSV通讯录功能"，跟其他区域DTMf好像冲突==========
        public Visibility IsCSVContactFunctionDisplay
        {
            // Starts Visible; no link to the DTMF switches is kept here.
            get { return (_IsCSVContactFunctionDisplay); }
            set { _IsCSVContactFunctionDisplay = value; }
        }
        #endregion


        #region ==========DTMF的ID==========
        /// <summary>
        /// DTMF的ID
        /// </summary>
        public Visibility IsDTMF_IDDisplay
        {
            // Starts Visible.
            get { return (_IsDTMF_IDDisplay); }
            set { _IsDTMF_IDDisplay = value; }
        }
        #endregion
        #region ==========DTMF发射时延==========
        /// <summary>
        /// DTMF发射时延
        /// </summary>
        public Visibility IsTXDTMFDelayDisplay
        {
            // Starts Visible.
            get { return (_IsTXDTMFDelayDisplay); }
            set { _IsTXDTMFDelayDisplay = value; }
        }
        #endregion


        
        #region ==========是否编辑VFO的信信道名称==========
        /// <summary>
        /// 是否编辑VFO的信信道名称
        /// </summary>
        public bool IsVFOEditChannelName
        {
            // A bool that starts false; stored as given.
            get { return (_IsVFOEditChannelName); }
            set { _IsVFOEditChannelName = value; }
        }
        #endregion
        #region ==========VFO频率间隔2.5K==========
        public Visibility VFOStep_2_5KDisplay
        {
            // Starts Visible; independent of VFO_OtherStepDisplay, so a caller changing step sets
            // write both.
            get { return (_VFOStep_2_5KDisplay); }
            set { _VFOStep_2_5KDisplay = value; }
        }

        #endregion
        #region ==========其它带宽的频率间隔，==========
        /// <summary>
        /// 其它带宽的频率间隔，
        /// </summary>
        public Visibility VFO_OtherStepDisplay
        {
            // Starts Collapsed.
            get { return (_VFO_OtherStepDisplay); }
            set { _VFO_OtherStepDisplay = value; }
        }
        #endregion

        
        #region ==========关闭PC的读控制锁和代码保护==========
        /// <summary>
        /// 关闭PC的读控制锁和代码保护
        /// </summary> 
        public Visibility IsEn_PCReadLockDisplay
        {
            // Starts Collapsed while the cipher switch below starts Visible; the two are not
            // linked.
            get { return (_IsEn_PCReadLockDisplay); }
            set { _IsEn_PCReadLockDisplay = value; }
        }
        #endregion

        #region ==========需要发送代码==========
        public Visibility Is_PCReadCIPHERDisplay
        {
            // Starts Visible.
            get { return (_Is_PCReadCIPHERDisplay); }
            set { _Is_PCReadCIPHERDisplay = value; }
        }
        #endregion


        #region ==========自动发送PC编程密码==========
        /// <summary>
        /// 自动发送PC编程密码
        /// </summary>
        public bool Is_AutoSendProgramCode
        {
            // Starts false; stored independently of PC_ProgramPassWord.
            get { return (_Is_AutoSendProgramCode); }
            set { _Is_AutoSendProgramCode = value; }
        }
        #endregion

        #region ==========自动发送PC读控制密码==========
        public bool Is_AutoSendReadCode
        {
            // Starts false; stored as given.
            get { return (_Is_AutoSendReadCode); }
            set { _Is_AutoSendReadCode = value; }
        }
        #endregion


        #region ==========显示BT3243测试界面的按钮地址==========
        /// <summary>
        /// 显示BT3243测试界面的按钮地址
        /// </summary>
        public Visibility MYTestFuncDisplay
        {
            // Starts Collapsed.
            get { return (_MYTestFuncDisplay); }
            set { _MYTestFuncDisplay = value; }
        }
        #endregion



        #region ==========编程软件标题名==========
        public string MainWindowTitle
        {
            // Starts as an empty string; a bound title shows that until a caller writes one, and
            // no notification is raised on later writes.
            get { return (_MainWindowTitle); }
            set { _MainWindowTitle = value; }
        }
        #endregion
        #region ==========切换到中文==========
        /// <summary>
        /// 切换到中文
        /// </summary>
        public Visibility MenuLanguageCHDisplay
        {
            // Starts Collapsed; the three menu-language switches are independent, so a caller
            // decides which ones are offered.
            get { return (_MenuLanguageCHDisplay); }
            set { _MenuLanguageCHDisplay = value; }
        }
        #endregion
        #region ==========切换到英语显示==========
        /// <summary>
        /// 切换到英语显示
        /// </summary>
        public Visibility MenuLanguageEnglishDisplay
        {
            // The only menu-language switch that starts Visible.
            get { return (_MenuLanguageEnglishDisplay); }
            set { _MenuLanguageEnglishDisplay = value; }
        }
        #endregion
        #region ==========切换到韩语显示==========
        /// <summary>
        /// 切换到韩语显示
        /// </summary>
        public Visibility MenuLanguageKoreanDisplay
        {
            // Starts Collapsed.
            get { return (_MenuLanguageKoreanDisplay); }
            set { _MenuLanguageKoreanDisplay = value; }
        }
        #endregion
        #region ==========工具菜单==========
        public Visibility MenuToolDisplay
        {
            // Starts Visible; hiding it leaves the two factory entries with their own values.
            get { return (_MenuToolDisplay); }
            set { _MenuToolDisplay = value; }
        }
        #endregion
        #region ==========帮助菜单==========
        public Visibility MenuHelpDisplay
        {
            // Separate field from IsHelpDisplay, though both start Visible.
            get { return (_MenuHelpDisplay); }
            set { _MenuHelpDisplay = value; }
        }
        #endregion
        #region ==========禁用电台型号编辑信息==========
        public Visibility VirtualModeNameDisplay
        {
            // Starts Visible, while RadioModeNameDisplay starts Collapsed; the two are set
            // independently.
            get { return (_VirtualModeNameDisplay); }
            set { _VirtualModeNameDisplay = value; }
        }
        #endregion

        #region ==========电台型号==========
        public string VirtualModeName
        {
            // Starts as an empty string; stored unchanged, including null.
            get { return (_VirtualModeName); }
            set { _VirtualModeName = value; }
        }
        #endregion
        #region ==========电台型号编辑信息==========
        public Visibility RadioModeNameDisplay
        {
            // Starts Collapsed.
            get { return (_RadioModeNameDisplay); }
            set { _RadioModeNameDisplay = value; }
        }
        #endregion

        #region ==========时间设置按键长按时间为秒==========
        public Visibility KEY_LONGKEYTIME_s_Display
        {
            // Starts Visible, while the milliseconds switch starts Collapsed.
            get { return (_KEY_LONGKEYTIME_s_Display); }
            set { _KEY_LONGKEYTIME_s_Display = value; }
        }
        #endregion
        #region ==========时间设置按键长按时间为毫秒==========
        public Visibility KEY_LONGKEYTIME_ms_Display
        {
            // Starts Collapsed.
            get { return (_KEY_LONGKEYTIME_ms_Display); }
            set { _KEY_LONGKEYTIME_ms_Display = value; }
        }
        #endregion




        #region ==========当收到需要保存电台数据时，是否弹出提示框==========
        /// <summary>
        /// 当收到需要保存电台数据时，是否弹出提示框
        /// </summary>
        /// <param name="IsEN_SaveRemind"></param>
        /// <returns></returns>
        public bool IsEN_SaveRemind
        {
            // Starts false. The three save-reminder flags are stored separately, and this class
            // does not combine them, so any rule joining them lives with the caller.
            get { return (_IsEN_SaveRemind); }
            set { _IsEN_SaveRemind = value; }
        }
        #endregion

        #region ==========通过查询电台模拟参数是否修改来判断是否需要保存提示电台数据==========
        /// <summary>
        /// 通过查询电台模拟参数是否修改来判断是否需要保存提示电台数据
        /// </summary>
        /// <returns></returns>
        public bool IsNeed_SaveRemind
        {
            // Starts false and is stored as given; nothing in this class sets it from radio data.
            get { return (_IsNeed_SaveRemind); }
            set { _IsNeed_SaveRemind = value; }
        }
        #endregion

        #region ==========通过查询电台模拟参数是否修改来判断是否需要保存提示电台数据==========
        /// <summary>
        /// 通过查询电台模拟参数是否修改来判断是否需要保存提示电台数据
        /// </summary>
        /// <returns></returns>
        public bool IsTunerNeed_SaveRemind
        {
            // A separate flag from IsNeed_SaveRemind that also starts false; writing one leaves
            // the other unchanged.
            get { return (_IsTunerNeed_SaveRemind); }
            set { _IsTunerNeed_SaveRemind = value; }
        }
        #endregion



        #region ==========如果是可升级区域信道，在加载完所有电台数据后，是否打开“区域信道A”==========
        /// <summary>
        /// 如果是可升级区域信道，在加载完所有电台数据后，是否打开“区域信道A”
        /// </summary>
        /// <returns></returns>
        public bool IsOpen_Zone1Display
        {
            // Starts false; stored as given, with no action taken here when it changes.
            get { return (_IsOpen_Zone1Display); }
            set { _IsOpen_Zone1Display = value; }
        }
        #endregion



        #region ==========升级工具：灌Bootload==========
        public Visibility UpdateTool_BootloadDisp
        {
            // All four update-tool switches start Visible and are independent.
            get { return (_UpdateTool_BootloadDisp); }
            set { _UpdateTool_BootloadDisp = value; }
        }
        #endregion
        #region ==========升级工具：灌字体==========
        public Visibility UpdateTool_FontUpdateDisp
        {
            // Starts Visible.
            get { return (_UpdateTool_FontUpdateDisp); }
            set { _UpdateTool_FontUpdateDisp = value; }
        }
        #endregion
        #region ==========升级工具：灌开机==========
        public Visibility UpdateTool_ImageFileDisp
        {
            // Starts Visible.
            get { return (_UpdateTool_ImageFileDisp); }
            set { _UpdateTool_ImageFileDisp = value; }
        }
        #endregion
        #region ==========升级工具：灌语音==========
        public Visibility UpdateTool_VoiceFileDisp
        {
            // Starts Visible.
            get { return (_UpdateTool_VoiceFileDisp); }
            set { _UpdateTool_VoiceFileDisp = value; }
        }
        #endregion



        #region ==========是否显示发射亚音频==========
        /// <summary>
        /// 是否显示发射亚音频
        /// </summary>
        public Visibility Tuner_TxSubVoiceMod_Disp
        {
            // Starts Collapsed; the CTCSS list switch below starts Visible.
            get { return (_Tuner_TxSubVoiceMod_Disp); }
            set { _Tuner_TxSubVoiceMod_Disp = value; }
        }
        #endregion
        #region ==========是否显示CTCSS列表==========
        /// <summary>
        /// 是否显示CTCSS列表
        /// </summary>
        public Visibility Tuner_CTCSSListView_Disp
        {
            // Starts Visible.
            get { return (_Tuner_CTCSSListView_Disp); }
            set { _Tuner_CTCSSListView_Disp = value; }
        }
        #endregion



        #region ==========发射亚音模量25K带宽的控件显示==========
        /// <summary>
        /// 发射亚音模量25K带宽的控件显示
        /// </summary>
        public Visibility Tuner_TxSubVoiceMod_25KDisp
        {
            // Separate field from Tuner_TxSubVoiceMod_25K_Disp, with a near-identical name;
            // writing one does not change the other.
            get { return (_Tuner_TxSubVoiceMod_25KDisp); }
            set { _Tuner_TxSubVoiceMod_25KDisp = value; }
        }
        #endregion


        #region ==========发射亚音模量12.5K带宽的控件显示==========
        /// <summary>
        /// 发射亚音模量12.5K带宽的控件显示
        /// </summary>
        public Visibility Tuner_TxSubVoiceMod_12_5KDisp
        {
            // Separate from Tuner_TxSubVoiceMod_12_5K_Disp; both start Collapsed.
            get { return (_Tuner_TxSubVoiceMod_12_5KDisp); }
            set { _Tuner_TxSubVoiceMod_12_5KDisp = value; }
        }
        #endregion



        #region ==========调试通用组件的显示==========
        /// <summary>
        /// 调试通用组件的显示
        /// </summary>
        public Visibility Tuner_CommonConfig_Disp
        {
            // Starts Collapsed.
            get { return (_Tuner_CommonConfig_Disp); }
            set { _Tuner_CommonConfig_Disp = value; }
        }
        #endregion


        #region ==========频率修正组件的显示==========
        /// <summary>
        /// 频率修正组件的显示
        /// </summary>
        public Visibility Tuner_TxFreqAdjust_Disp
        {
            // Starts Collapsed.
            get { return (_Tuner_TxFreqAdjust_Disp); }
            set { _Tuner_TxFreqAdjust_Disp = value; }
        }
        #endregion



        #region ==========整机发射功率的显示==========
        /// <summary>
        /// 整机发射功率的显示
        /// </summary>
        public Visibility Tuner_TX_Power_Disp
        {
            // Starts Collapsed.
            get { return (_Tuner_TX_Power_Disp); }
            set { _Tuner_TX_Power_Disp = value; }
        }
        #endregion


        #region ==========模拟信道发射模量的组件显示==========
        /// <summary>
        /// 模拟信道发射模量的组件显示
        /// </summary>
        public Visibility Tuner_TxDigitalMod_Disp
        {
            // Despite its analog-channel summary, the name refers to the digital one; it is stored
            // separately from Tuner_TxAnalogMod_Disp and starts Collapsed.
            get { return (_Tuner_TxDigitalMod_Disp); }
            set { _Tuner_TxDigitalMod_Disp = value; }
        }
        #endregion

        #region ==========模拟信道发射模量的组件显示==========
        /// <summary>
        /// 模拟信道发射模量的组件显示
        /// </summary>
        public Visibility Tuner_TxAnalogMod_Disp
        {
            // Starts Collapsed.
            get { return (_Tuner_TxAnalogMod_Disp); }
            set { _Tuner_TxAnalogMod_Disp = value; }
        }
        #endregion

        #region ==========亚音频发射模量25K带宽的控件显示==========
        /// <summary>
        /// 亚音频发射模量25K带宽的控件显示
        /// </summary>
        public Visibility Tuner_TxSubVoiceMod_25K_Disp
        {
            // Starts Collapsed.
            get { return (_Tuner_TxSubVoiceMod_25K_Disp); }
            set { _Tuner_TxSubVoiceMod_25K_Disp = value; }
        }
        #endregion
        #region ==========亚音频发射模量12.5K模量的组件显示==========
        /// <summary>
        /// 亚音频发射模量12.5K模量的组件显示
        /// </summary>
        public Visibility Tuner_TxSubVoiceMod_12_5K_Disp
        {
            // Starts Collapsed.
            get { return (_Tuner_TxSubVoiceMod_12_5K_Disp); }
            set { _Tuner_TxSubVoiceMod_12_5K_Disp = value; }
        }
        #endregion



        #region ==========模拟信道接收TVSET的组件显示==========
        /// <summary>
        /// 模拟信道接收TVSET的组件显示
        /// </summary>
        public Visibility Tuner_RX_TVSET_Disp
        {
            // Starts Collapsed.
            get { return (_Tuner_RX_TVSET_Disp); }
            set { _Tuner_RX_TVSET_Disp = value; }
        }
        #endregion

        #region ==========模拟信道接收SQ开启值25k的组件显示==========
        /// <summary>
        /// 模拟信道接收SQ开启值25k的组件显示
        /// </summary>
        public Visibility Tuner_SQ_25K_Disp
        {
            // Starts Collapsed; independent of the 12.5k squelch switch.
            get { return (_Tuner_SQ_25K_Disp); }
            set { _Tuner_SQ_25K_Disp = value; }
        }
        #endregion
        #region ==========模拟信道接收SQ开启值12.5k的组件显示==========
        /// <summary>
        /// 模拟信道接收SQ开启值12.5k的组件显示
        /// </summary>
        public Visibility Tuner_SQ_12_5K_Disp
        {
            // Starts Collapsed.
            get { return (_Tuner_SQ_12_5K_Disp); }
            set { _Tuner_SQ_12_5K_Disp = value; }
        }
        #endregion



        #region ==========工具菜单中的出厂设置菜单显示==========
        public Visibility MenuToolFactorDisplay
        {
            // Starts Collapsed; stays hidden even when MenuToolDisplay is Visible, until a caller
            // writes Visible here.
            get { return (_MenuToolFactorDisplay); }
            set { _MenuToolFactorDisplay = value; }
        }
        #endregion

        #region ==========工具菜单中的出厂参数写入菜单显示==========
        public Visibility MenuToolFactorWirteDisplay
        {
            // Starts Collapsed; independent of MenuToolFactorDisplay.
            get { return (_MenuToolFactorWirteDisplay); }
            set { _MenuToolFactorWirteDisplay = value; }
        }
        #endregion
    





    }
}
