/*
 * Stores a radio's menu configuration as plain values. These are a menu-exit countdown number, one
 * boolean per top-level and second-level menu entry, and a block of integer settings plus a
 * password string. Every boolean field is initialised to true, so a new instance has all entries
 * switched on until a caller clears some; the integers start at 0 and RadioPass at null. Each
 * property passes straight through to its private field and performs no validation or conversion.
 * None raises PropertyChanged, although the class derives from NotificationObject. Because the
 * class is [Serializable], formatter serialization records the private fields by name, so renaming
 * one changes how stored data maps back.
 */
using Microsoft.Practices.Prism.ViewModel;
using System;

namespace WRFrqTool_WpfApp.Models.RadioInfo
{
    /// <summary>
    /// 电台菜单显示与隐藏修改模型
    /// </summary>
    [Serializable]
    public class RadioMenuItems_Model : NotificationObject
    {
        #region 菜单退出倒计时

        /// <summary>
        /// No initializer, so a new instance holds 0 here. It is a number, unlike the boolean
        /// switches further down, and no unit or range is enforced in this class.
        /// </summary>
        private int _MenuSuspendTimes;
        /// <summary>
        /// Unrelated in code to IsMenuSuspendTime_Menu. Setting that flag to false leaves this
        /// number as it was, and writing a number here does not turn the flag back on. Callers must
        /// keep the two consistent themselves.
        /// </summary>
        public int MenuSuspendTimes
        {
            get { return _MenuSuspendTimes; }
            set
            {
                // Accepts any int, including 0 and negative values, with no clamping and no change
                // notification.
                _MenuSuspendTimes = value;
            }
        }

        #endregion

        #region 顶级菜单

        /// <summary>
        /// 联系人
        /// </summary>
        private bool _IsLinkMan_Menu = true;
        /// <summary>
        /// 消息
        /// </summary>
        private bool _IsMessage_Menu = true;
        /// <summary>
        /// 通话记录
        /// </summary>
        private bool _IsCallLog_Menu = true;
        /// <summary>
        /// 信道
        /// </summary>
        private bool _IsZone_Menu = true;
        /// <summary>
        /// 设置
        /// </summary>
        private bool _IsSetting_Menu = true;

        /// <summary>
        /// 联系人
        /// </summary>
        public bool IsLinkMan_Menu
        {
            // A new instance returns true from the field initializer. After formatter
            // deserialization it returns the stored value instead, because the stored field value
            // overwrites it.
            get { return _IsLinkMan_Menu; }
            set
            {
                // Changing this top-level flag does not cascade. With IsLinkMan_Menu set to false,
                // IsLinkManList_Menu, IsCreateLinkMan_Menu and the other contact entries still
                // read true unless each one is cleared separately.
                _IsLinkMan_Menu = value;
            }
        }
        /// <summary>
        /// 消息
        /// </summary>
        public bool IsMessage_Menu
        {
            // Switching this off leaves IsNewMsg_Menu, IsComMsg_Menu, IsInboxMsg_Menu,
            // IsOutboxMsg_Menu and IsDraftxboxMsg_Menu untouched. Any rule that a hidden parent
            // hides its children has to be applied by whoever reads the model.
            get { return _IsMessage_Menu; }
            set
            {
                _IsMessage_Menu = value;
            }
        }
        /// <summary>
        /// 通话记录
        /// </summary>
        public bool IsCallLog_Menu
        {
            // The call-log children IsDialedCalls_Menu, IsReceivedCalls_Menu, IsMissedCalls_Menu
            // and IsRecordList_Menu each keep their own value whatever this flag holds.
            get { return _IsCallLog_Menu; }
            set
            {
                _IsCallLog_Menu = value;
            }
        }
        /// <summary>
        /// 信 道
        /// </summary>
        public bool IsZone_Menu
        {
            // Independent of the channel-related second-level flags such as IsChannelSetting_Menu,
            // IsCreateCH_Menu and IsEditCHName_Menu. Clearing IsZone_Menu changes none of them.
            get { return _IsZone_Menu; }
            set
            {
                // Plain assignment with no notification. A view bound to this property keeps
                // showing the old state until its binding is re-evaluated.
                _IsZone_Menu = value;
            }
        }
        /// <summary>
        /// 设 置
        /// </summary>
        public bool IsSetting_Menu
        {
            // IsBasicSetting_Menu, IsRadioInfo_Menu and IsChannelSetting_Menu are separate fields.
            // The model can therefore hold IsSetting_Menu false while all three still read true.
            get { return _IsSetting_Menu; }
            set
            {
                // Like every setter in this class, it stores the value directly with no guard, so
                // setting the same value twice has no further effect.
                _IsSetting_Menu = value;
            }
        }

        #endregion

        #region 二级菜单

        /// <summary>
        /// 扫描设置
        /// </summary>
        private bool _IsScanSetting_Menu = true;
        /// <summary>
        /// GPS设置
        /// </summary>
        private bool _IsGPSSetting_Menu = true;
        /// <summary>
        /// 联系人列表
        /// </summary>
        private bool _IsLinkManList_Menu = true;
        /// <summary>
        ///  建立联系人
        /// </summary>
        private bool _IsCreateLinkMan_Menu = true;
        /// <summary>
        /// 手动拨号
        /// </summary>
        private bool _IsManualDialing_Menu = true;
        /// <summary>
        /// 查看详情
        /// </summary>
        private bool _IsViewContactInfo_Menu = true;
        /// <summary>
        /// 编辑联系人
        /// </summary>
        private bool _IsEditContact_Menu = true;
        /// <summary>
        /// 编辑联系人名称
        /// </summary>
        private bool _IsEditContactName_Menu = true;
        /// <summary>
        /// 编辑联系人ID
        /// </summary>
        private bool _IsEditContactID_Menu = true;
        /// <summary>
        /// 快捷键跳转到联系人
        /// </summary>
        private bool _IsKeyJumpToContact_Menu = true;
        /// <summary>
        /// 联系人的其他控制功能
        /// </summary>
        private bool _IsContactOtherContrlFunc_Menu = true;
        /// <summary>
        /// 遥毙唤醒
        /// </summary>
        private bool _IsRemoteCheck_Menu = true;
        /// <summary>
        /// 呼叫提醒
        /// </summary>
        private bool _IsCallReminder_Menu = true;
        /// <summary>
        /// 遥控监听
        /// </summary>
        private bool _IsRemoteMonitor_Menu = true;
        /// <summary>
        /// 遥控禁听
        /// </summary>
        private bool _IsRadioDisable_Menu = true;
        /// <summary>
        /// 遥控发声
        /// </summary>
        private bool _IsRemoteEnable_Menu = true;
        /// <summary>
        /// 获取GPS信息
        /// </summary>
        private bool _IsGetGPSInfo_Menu = true;
        /// <summary>
        /// 新信息
        /// </summary>
        private bool _IsNewMsg_Menu = true;
        /// <summary>
        /// 常用信息
        /// </summary>
        private bool _IsComMsg_Menu = true;
        /// <summary>
        /// 收件箱
        /// </summary>
        private bool _IsInboxMsg_Menu = true;
        /// <summary>
        /// 发件箱
        /// </summary>
        private bool _IsOutboxMsg_Menu = true;
        /// <summary>
        /// 草稿箱
        /// </summary>
        private bool _IsDraftxboxMsg_Menu = true;
        /// <summary>
        /// 已拨电话
        /// </summary>
        private bool _IsDialedCalls_Menu = true;
        /// <summary>
        /// 已接电话
        /// </summary>
        private bool _IsReceivedCalls_Menu = true;
        /// <summary>
        /// 未接电话
        /// </summary>
        private bool _IsMissedCalls_Menu = true;
        /// <summary>
        /// 全部记录
        /// </summary>
        private bool _IsRecordList_Menu = true;
        /// <summary>
        ///  基本设 置
        /// </summary>
        private bool _IsBasicSetting_Menu = true;
        /// <summary>
        ///  电台信息
        /// </summary>
        private bool _IsRadioInfo_Menu = true;
        /// <summary>
        ///  信道设 置
        /// </summary>
        private bool _IsChannelSetting_Menu = true;
        /// <summary>
        ///  提示音
        /// </summary>
        private bool _IsTone_Menu = true;
        /// <summary>
        ///  语 言
        /// </summary>
        private bool _IsLanguage_Menu = true;
        /// <summary>
        ///  时钟设 置
        /// </summary>
        private bool _IsClockSetting_Menu = true;
        /// <summary>
        ///  背 光
        /// </summary>
        private bool _IsBackLight_Menu = true;
        /// <summary>
        ///  键盘锁
        /// </summary>
        private bool _IsKeyLock_Menu = true;
        /// <summary>
        ///  负 灯
        /// </summary>
        private bool _IsLEDSetting_Menu = true;
        /// <summary>
        ///  话筒灵 敏
        /// </summary>
        private bool _IsMICLevel_Menu = true;
        /// <summary>
        ///  声控延 时
        /// </summary>
        private bool _IsVoxSetting_Menu = true;
        /// <summary>
        ///  开机轮 询
        /// </summary>
        private bool _IsPowerOnDipSelect_Menu = true;
        /// <summary>
        ///  录音开 关
        /// </summary>
        private bool _IsRecordSwitch_Menu = true;
        /// <summary>
        ///  省 电
        /// </summary>
        private bool _IsPowerSave_Menu = true;
        /// <summary>
        ///  自定义按键
        /// </summary>
        private bool _IsKeyFunction_Menu = true;
        /// <summary>
        ///  复 位
        /// </summary>
        private bool _IsResFactory_Menu = true;
        /// <summary>
        ///  双待机
        /// </summary>
        private bool _IsDoubleStandby_Menu = true;
        /// <summary>
        ///  射频功 率
        /// </summary>
        private bool _IsRadioTxPower_Menu = true;
        /// <summary>
        ///  射频超时
        /// </summary>
        private bool _IsRadioTOT_Menu = true;
        /// <summary>
        ///  低压报 警
        /// </summary>
        private bool _IsBatRateSet_Menu = true;

        /// <summary>
        ///  DTMF自动识别
        /// </summary>
        private bool _IsD_TXDTMF_Menu = true;
        /// <summary>
        /// 信道发射模式设置
        /// </summary>
        private bool _IsTxMode_Menu = true;
        /// <summary>
        /// 信道显示模式
        /// </summary>
        private bool _IsCHDisplay_Menu = true;
        /// <summary>
        /// 开机密码
        /// </summary>
        private bool _IsPowerOnPassword_Menu = true;
        /// <summary>
        /// 呼叫配置匹配
        /// </summary>
        private bool _IsCallMatchConfig_Menu = true;
        /// <summary>
        /// 菜单退出时间
        /// </summary>
        private bool _IsMenuSuspendTime_Menu = true;
        /// <summary>
        /// 信道收发频率
        /// </summary>
        private bool _IsRXTXFreq_Menu = true;
        /// <summary>
        /// 信道功率设置
        /// </summary>
        private bool _IsPowerSetting_Menu = true;
        /// <summary>
        /// 声控发射开关
        /// </summary>
        private bool _IsVoxSW_Menu = true;
        /// <summary>
        /// 信号门限
        /// </summary>
        private bool _IsSQLevel_Menu = true;
        /// <summary>
        /// 直放中继
        /// </summary>
        private bool _IsTalkaround_Menu = true;
        /// <summary>
        /// DMR-色码
        /// </summary>
        private bool _IsColorCode_Menu = true;
        /// <summary>
        /// DMR-时隙选择
        /// </summary>
        private bool _IsSoltSelecte_Menu = true;
        /// <summary>
        /// DMR-发射超时T.O.T
        /// </summary>
        private bool _IsTOTSetting_Menu = true;
        /// <summary>
        /// DMR-语音增强
        /// </summary>
        private bool _IsSubvoiceSetting_Menu = true;
        /// <summary>
        /// DMR-发射联系人
        /// </summary>
        private bool _IsTxContact_Menu = true;
        /// <summary>
        /// DMR-组列表
        /// </summary>
        private bool _IsGroupListSelect_Menu = true;
        /// <summary>
        /// 编辑信道名称
        /// </summary>
        private bool _IsEditCHName_Menu = true;
        /// <summary>
        /// 建立信道
        /// </summary>
        private bool _IsCreateCH_Menu = true;
        /// <summary>
        /// DMR-接收呼叫匹配
        /// </summary>
        private bool _IsCHDigitalRxMatch_Menu = true;
        /// <summary>
        /// 电台本机ID设置
        /// </summary>
        private bool _IsRadioLocalID_Menu = true;
        /// <summary>
        /// 电台版本信息
        /// </summary>
        private bool _IsRadioVersionInfo_Menu = true;

        /// <summary>
        /// 扫 描设 置
        /// </summary>
        public bool IsScanSetting_Menu
        {
            // From here on the flags are second level. All of them start as true, and the model
            // puts no constraint between a child and its parent, so any mix of true and false
            // values can be stored and serialized.
            get { return _IsScanSetting_Menu; }
            set
            {
                _IsScanSetting_Menu = value;
            }
        }
        /// <summary>
        /// GPS 设 置
        /// </summary>
        public bool IsGPSSetting_Menu
        {
            // Separate from IsGetGPSInfo_Menu. Hiding the GPS settings entry does not hide the
            // GPS-info request entry, and the reverse is also true.
            get { return _IsGPSSetting_Menu; }
            set
            {
                _IsGPSSetting_Menu = value;
            }
        }
        /// <summary>
        /// 联系人列表
        /// </summary>
        public bool IsLinkManList_Menu
        {
            // Reads true on a new instance whether or not IsLinkMan_Menu has been cleared, because
            // neither getter looks at the other field.
            get { return _IsLinkManList_Menu; }
            set
            {
                _IsLinkManList_Menu = value;
            }
        }
        /// <summary>
        /// 建立联系人
        /// </summary>
        public bool IsCreateLinkMan_Menu
        {
            get { return _IsCreateLinkMan_Menu; }
            set
            {
                _IsCreateLinkMan_Menu = value;
            }
        }
        /// <summary>
        /// 手动拨 号
        /// </summary>
        public bool IsManualDialing_Menu
        {
            // Independent of the contact-list flags around it. Each contact entry is enabled or
            // disabled by its own field only.
            get { return _IsManualDialing_Menu; }
            set
            {
                _IsManualDialing_Menu = value;
            }
        }
        /// <summary>
        /// 查看详 情
        /// </summary>
        public bool IsViewContactInfo_Menu
        {
            get { return _IsViewContactInfo_Menu; }
            set
            {
                _IsViewContactInfo_Menu = value;
            }
        }
        /// <summary>
        /// 编辑联 系人
        /// </summary>
        public bool IsEditContact_Menu
        {
            // Does not gate the two finer edit flags below it. IsEditContact_Menu false with
            // IsEditContactName_Menu true is a state this model accepts as is.
            get { return _IsEditContact_Menu; }
            set
            {
                _IsEditContact_Menu = value;
            }
        }

        /// <summary>
        /// 编辑联系人名称
        /// </summary>
        public bool IsEditContactName_Menu
        {
            // Separate from IsEditContactID_Menu, so the name and ID editing entries can be turned
            // on or off one at a time.
            get { return _IsEditContactName_Menu; }
            set
            {
                _IsEditContactName_Menu = value;
            }
        }
        /// <summary>
        /// 编辑联系人 ID
        /// </summary>
        public bool IsEditContactID_Menu
        {
            get { return _IsEditContactID_Menu; }
            set
            {
                _IsEditContactID_Menu = value;
            }
        }
        /// <summary>
        /// 快捷键跳转到联系人
        /// </summary>
        public bool IsKeyJumpToContact_Menu
        {
            // A stored boolean only. Which key, if any, jumps to contacts is not held in this
            // model.
            get { return _IsKeyJumpToContact_Menu; }
            set
            {
                _IsKeyJumpToContact_Menu = value;
            }
        }
        /// <summary>
        /// 联系人的其他控制功能
        /// </summary>
        public bool IsContactOtherContrlFunc_Menu
        {
            // Not linked in code to the remote-operation flags that follow (IsRemoteCheck_Menu
            // through IsGetGPSInfo_Menu). Clearing this one leaves each of those at its own value.
            get { return _IsContactOtherContrlFunc_Menu; }
            set
            {
                _IsContactOtherContrlFunc_Menu = value;
            }
        }
        /// <summary>
        /// 遥毙唤醒
        /// </summary>
        public bool IsRemoteCheck_Menu
        {
            // One of the contact remote-operation switches. Like the others it defaults to true
            // and is read and written independently.
            get { return _IsRemoteCheck_Menu; }
            set
            {
                _IsRemoteCheck_Menu = value;
            }
        }
        /// <summary>
        /// 呼叫提醒
        /// </summary>
        public bool IsCallReminder_Menu
        {
            get { return _IsCallReminder_Menu; }
            set
            {
                _IsCallReminder_Menu = value;
            }
        }
        /// <summary>
        /// 遥控监听
        /// </summary>
        public bool IsRemoteMonitor_Menu
        {
            // IsRemoteMonitor_Menu, IsRadioDisable_Menu and IsRemoteEnable_Menu are three separate
            // fields with no mutual exclusion. All three may be true at the same time.
            get { return _IsRemoteMonitor_Menu; }
            set
            {
                _IsRemoteMonitor_Menu = value;
            }
        }
        /// <summary>
        /// 遥控禁听
        /// </summary>
        public bool IsRadioDisable_Menu
        {
            get { return _IsRadioDisable_Menu; }
            set
            {
                _IsRadioDisable_Menu = value;
            }
        }
        /// <summary>
        /// 遥控发声
        /// </summary>
        public bool IsRemoteEnable_Menu
        {
            get { return _IsRemoteEnable_Menu; }
            set
            {
                _IsRemoteEnable_Menu = value;
            }
        }
        /// <summary>
        /// 获取GPS信息
        /// </summary>
        public bool IsGetGPSInfo_Menu
        {
            get { return _IsGetGPSInfo_Menu; }
            set
            {
                _IsGetGPSInfo_Menu = value;
            }
        }
        /// <summary>
        /// 新信息
        /// </summary>
        public bool IsNewMsg_Menu
        {
            // New-message entry flag. It is unaffected by IsMessage_Menu and by the mailbox flags
            // that follow.
            get { return _IsNewMsg_Menu; }
            set
            {
                _IsNewMsg_Menu = value;
            }
        }
        /// <summary>
        /// 常用信息
        /// </summary>
        public bool IsComMsg_Menu
        {
            // Only controls the entry's visibility. The common-message texts themselves are not
            // stored in this class.
            get { return _IsComMsg_Menu; }
            set
            {
                _IsComMsg_Menu = value;
            }
        }
        /// <summary>
        /// 收件箱
        /// </summary>
        public bool IsInboxMsg_Menu
        {
            get { return _IsInboxMsg_Menu; }
            set
            {
                _IsInboxMsg_Menu = value;
            }
        }
        /// <summary>
        /// 发件箱
        /// </summary>
        public bool IsOutboxMsg_Menu
        {
            get { return _IsOutboxMsg_Menu; }
            set
            {
                _IsOutboxMsg_Menu = value;
            }
        }
        /// <summary>
        /// 草稿箱
        /// </summary>
        public bool IsDraftxboxMsg_Menu
        {
            // The property name keeps the spelling Draftx. Renaming it or its backing field
            // changes the public member name and the serialized field name.
            get { return _IsDraftxboxMsg_Menu; }
            set
            {
                _IsDraftxboxMsg_Menu = value;
            }
        }
        /// <summary>
        /// 已拨电话
        /// </summary>
        public bool IsDialedCalls_Menu
        {
            // The dialed, received and missed call flags are independent. Clearing all three still
            // leaves IsRecordList_Menu at whatever it was.
            get { return _IsDialedCalls_Menu; }
            set
            {
                _IsDialedCalls_Menu = value;
            }
        }
        /// <summary>
        ///  已接电话
        /// </summary>
        public bool IsReceivedCalls_Menu
        {
            get { return _IsReceivedCalls_Menu; }
            set
            {
                _IsReceivedCalls_Menu = value;
            }
        }
        /// <summary>
        /// 未接电话
        /// </summary>
        public bool IsMissedCalls_Menu
        {
            get { return _IsMissedCalls_Menu; }
            set
            {
                _IsMissedCalls_Menu = value;
            }
        }
        /// <summary>
        /// 全部记录
        /// </summary>
        public bool IsRecordList_Menu
        {
            get { return _IsRecordList_Menu; }
            set
            {
                _IsRecordList_Menu = value;
            }
        }
        /// <summary>
        /// 基 本设 置
        /// </summary>
        public bool IsBasicSetting_Menu
        {
            // Parent-like entry for many settings flags below (tone, language, clock, backlight
            // and so on). None of those getters consults this value.
            get { return _IsBasicSetting_Menu; }
            set
            {
                _IsBasicSetting_Menu = value;
            }
        }
        /// <summary>
        /// 电 台信 息
        /// </summary>
        public bool IsRadioInfo_Menu
        {
            // Shown separately from IsRadioLocalID_Menu and IsRadioVersionInfo_Menu. Each of the
            // three keeps its own state.
            get { return _IsRadioInfo_Menu; }
            set
            {
                _IsRadioInfo_Menu = value;
            }
        }
        /// <summary>
        /// 信 道设 置
        /// </summary>
        public bool IsChannelSetting_Menu
        {
            get { return _IsChannelSetting_Menu; }
            set
            {
                _IsChannelSetting_Menu = value;
            }
        }
        /// <summary>
        /// 提 示音
        /// </summary>
        public bool IsTone_Menu
        {
            // Settings-group switch that defaults to true, with no link to IsBasicSetting_Menu.
            get { return _IsTone_Menu; }
            set
            {
                _IsTone_Menu = value;
            }
        }
        /// <summary>
        /// 语 言
        /// </summary>
        public bool IsLanguage_Menu
        {
            get { return _IsLanguage_Menu; }
            set
            {
                _IsLanguage_Menu = value;
            }
        }
        /// <summary>
        /// 时 钟设 置
        /// </summary>
        public bool IsClockSetting_Menu
        {
            get { return _IsClockSetting_Menu; }
            set
            {
                _IsClockSetting_Menu = value;
            }
        }
        /// <summary>
        /// 背 光
        /// </summary>
        public bool IsBackLight_Menu
        {
            get { return _IsBackLight_Menu; }
            set
            {
                _IsBackLight_Menu = value;
            }
        }
        /// <summary>
        /// 键 盘锁
        /// </summary>
        public bool IsKeyLock_Menu
        {
            get { return _IsKeyLock_Menu; }
            set
            {
                _IsKeyLock_Menu = value;
            }
        }
        /// <summary>
        /// 负 灯
        /// </summary>
        public bool IsLEDSetting_Menu
        {
            // Keep the name IsLEDSetting_Menu as it is. It pairs with the backing field
            // _IsLEDSetting_Menu, and the two must stay matched for the serialized data.
            get { return _IsLEDSetting_Menu; }
            set
            {
                _IsLEDSetting_Menu = value;
            }
        }
        /// <summary>
        /// 话 筒灵 敏
        /// </summary>
        public bool IsMICLevel_Menu
        {
            get { return _IsMICLevel_Menu; }
            set
            {
                _IsMICLevel_Menu = value;
            }
        }
        /// <summary>
        /// 声 控延 时
        /// </summary>
        public bool IsVoxSetting_Menu
        {
            // Independent of IsVoxSW_Menu further down, so the delay entry and the on/off entry
            // can be shown or hidden separately.
            get { return _IsVoxSetting_Menu; }
            set
            {
                _IsVoxSetting_Menu = value;
            }
        }
        /// <summary>
        /// 开 机轮 询
        /// </summary>
        public bool IsPowerOnDipSelect_Menu
        {
            get { return _IsPowerOnDipSelect_Menu; }
            set
            {
                _IsPowerOnDipSelect_Menu = value;
            }
        }
        /// <summary>
        /// 录 音开 关
        /// </summary>
        public bool IsRecordSwitch_Menu
        {
            get { return _IsRecordSwitch_Menu; }
            set
            {
                _IsRecordSwitch_Menu = value;
            }
        }
        /// <summary>
        /// 省 电
        /// </summary>
        public bool IsPowerSave_Menu
        {
            // Stored boolean for the power-save entry. It holds no power-save level or timing.
            get { return _IsPowerSave_Menu; }
            set
            {
                _IsPowerSave_Menu = value;
            }
        }
        /// <summary>
        /// 自定义按键
        /// </summary>
        public bool IsKeyFunction_Menu
        {
            get { return _IsKeyFunction_Menu; }
            set
            {
                _IsKeyFunction_Menu = value;
            }
        }
        /// <summary>
        /// 复 位
        /// </summary>
        public bool IsResFactory_Menu
        {
            // Only shows or hides the reset entry. Nothing in this class performs or triggers a
            // reset.
            get { return _IsResFactory_Menu; }
            set
            {
                _IsResFactory_Menu = value;
            }
        }
        /// <summary>
        /// 双 待机
        /// </summary>
        public bool IsDoubleStandby_Menu
        {
            get { return _IsDoubleStandby_Menu; }
            set
            {
                _IsDoubleStandby_Menu = value;
            }
        }
        /// <summary>
        /// 射频功 率
        /// </summary>
        public bool IsRadioTxPower_Menu
        {
            // Independent of the per-channel IsPowerSetting_Menu. Hiding one leaves the other's
            // value unchanged.
            get { return _IsRadioTxPower_Menu; }
            set
            {
                _IsRadioTxPower_Menu = value;
            }
        }
        /// <summary>
        /// 射 频超 时
        /// </summary>
        public bool IsRadioTOT_Menu
        {
            // Independent of IsTOTSetting_Menu. The two timeout entries are held in separate
            // fields with no coupling.
            get { return _IsRadioTOT_Menu; }
            set
            {
                _IsRadioTOT_Menu = value;
            }
        }
        /// <summary>
        /// 低 压报 警
        /// </summary>
        public bool IsBatRateSet_Menu
        {
            get { return _IsBatRateSet_Menu; }
            set
            {
                _IsBatRateSet_Menu = value;
            }
        }
        /// <summary>
        /// DTMF自动识别
        /// </summary>
        public bool IsD_TXDTMF_Menu
        {
            // Name kept as IsD_TXDTMF_Menu, matching its field. Changing either one alters the
            // serialized member name.
            get { return _IsD_TXDTMF_Menu; }
            set
            {
                _IsD_TXDTMF_Menu = value;
            }
        }

        /// <summary>
        /// 信道发射模式设置
        /// </summary>
        public bool IsTxMode_Menu
        {
            get { return _IsTxMode_Menu; }
            set
            {
                _IsTxMode_Menu = value;
            }
        }
        /// <summary>
        /// 信道显示模式
        /// </summary>
        public bool IsCHDisplay_Menu
        {
            get { return _IsCHDisplay_Menu; }
            set
            {
                _IsCHDisplay_Menu = value;
            }
        }
        /// <summary>
        /// 开机密码
        /// </summary>
        public bool IsPowerOnPassword_Menu
        {
            // Visibility of the power-on password entry only. The password value and its enable
            // switch are RadioPass and RadioPass_Enable further down, and this flag does not touch
            // them.
            get { return _IsPowerOnPassword_Menu; }
            set
            {
                _IsPowerOnPassword_Menu = value;
            }
        }
        /// <summary>
        /// 呼叫配置匹配
        /// </summary>
        public bool IsCallMatchConfig_Menu
        {
            get { return _IsCallMatchConfig_Menu; }
            set
            {
                _IsCallMatchConfig_Menu = value;
            }
        }

        /// <summary>
        /// 菜单退出时间
        /// </summary>
        public bool IsMenuSuspendTime_Menu
        {
            // A show/hide switch for the menu-exit-time entry. The time value itself is
            // MenuSuspendTimes, and the two are never synchronised here.
            get { return _IsMenuSuspendTime_Menu; }
            set
            {
                _IsMenuSuspendTime_Menu = value;
            }
        }
        /// <summary>
        /// 信道收发频率
        /// </summary>
        public bool IsRXTXFreq_Menu
        {
            // Channel-level flag that defaults to true. Like the channel flags after it, it does
            // not depend on IsZone_Menu or IsChannelSetting_Menu.
            get { return _IsRXTXFreq_Menu; }
            set
            {
                _IsRXTXFreq_Menu = value;
            }
        }
        /// <summary>
        /// 信道功率设置
        /// </summary>
        public bool IsPowerSetting_Menu
        {
            get { return _IsPowerSetting_Menu; }
            set
            {
                _IsPowerSetting_Menu = value;
            }
        }
        /// <summary>
        /// 声控发射开关
        /// </summary>
        public bool IsVoxSW_Menu
        {
            get { return _IsVoxSW_Menu; }
            set
            {
                _IsVoxSW_Menu = value;
            }
        }
        /// <summary>
        /// 信号门限
        /// </summary>
        public bool IsSQLevel_Menu
        {
            get { return _IsSQLevel_Menu; }
            set
            {
                _IsSQLevel_Menu = value;
            }
        }
        /// <summary>
        /// 直放中继
        /// </summary>
        public bool IsTalkaround_Menu
        {
            get { return _IsTalkaround_Menu; }
            set
            {
                _IsTalkaround_Menu = value;
            }
        }
        /// <summary>
        /// DMR-色码
        /// </summary>
        public bool IsColorCode_Menu
        {
            // The DMR-labelled flags from here to IsGroupListSelect_Menu are stored regardless of
            // any channel mode. The model never checks whether a channel is digital before holding
            // them true.
            get { return _IsColorCode_Menu; }
            set
            {
                _IsColorCode_Menu = value;
            }
        }
        /// <summary>
        /// DMR-时隙选择
        /// </summary>
        public bool IsSoltSelecte_Menu
        {
            // Name kept as IsSoltSelecte_Menu, matching its field _IsSoltSelecte_Menu.
            get { return _IsSoltSelecte_Menu; }
            set
            {
                _IsSoltSelecte_Menu = value;
            }
        }
        /// <summary>
        /// DMR-发射超时T.O.T
        /// </summary>
        public bool IsTOTSetting_Menu
        {
            get { return _IsTOTSetting_Menu; }
            set
            {
                _IsTOTSetting_Menu = value;
            }
        }
        /// <summary>
        /// DMR-语音增强
        /// </summary>
        public bool IsSubvoiceSetting_Menu
        {
            get { return _IsSubvoiceSetting_Menu; }
            set
            {
                _IsSubvoiceSetting_Menu = value;
            }
        }
        /// <summary>
        /// DMR-发射联系人
        /// </summary>
        public bool IsTxContact_Menu
        {
            // Only controls visibility of the transmit-contact entry. Which contact is chosen is
            // not kept in this model.
            get { return _IsTxContact_Menu; }
            set
            {
                _IsTxContact_Menu = value;
            }
        }
        /// <summary>
        /// DMR-组列表
        /// </summary>
        public bool IsGroupListSelect_Menu
        {
            get { return _IsGroupListSelect_Menu; }
            set
            {
                _IsGroupListSelect_Menu = value;
            }
        }

        /// <summary>
        /// 编辑信道名称
        /// </summary>
        public bool IsEditCHName_Menu
        {
            get { return _IsEditCHName_Menu; }
            set
            {
                _IsEditCHName_Menu = value;
            }
        }
        /// <summary>
        /// 建立信道
        /// </summary>
        public bool IsCreateCH_Menu
        {
            // Independent of IsEditCHName_Menu, so channel creation and channel renaming can be
            // offered separately.
            get { return _IsCreateCH_Menu; }
            set
            {
                _IsCreateCH_Menu = value;
            }
        }
        /// <summary>
        /// DMR-接收呼叫匹配
        /// </summary>
        public bool IsCHDigitalRxMatch_Menu
        {
            get { return _IsCHDigitalRxMatch_Menu; }
            set
            {
                _IsCHDigitalRxMatch_Menu = value;
            }
        }
        /// <summary>
        /// 电台本机ID设置
        /// </summary>
        public bool IsRadioLocalID_Menu
        {
            // Visibility flag for the local ID entry. The ID value is not a member of this class.
            get { return _IsRadioLocalID_Menu; }
            set
            {
                _IsRadioLocalID_Menu = value;
            }
        }
        /// <summary>
        /// 电台版本信息
        /// </summary>
        public bool IsRadioVersionInfo_Menu
        {
            get { return _IsRadioVersionInfo_Menu; }
            set
            {
                // This is the last switch in the second-level block. Like all the others it is a
                // plain assignment without notification.
                _IsRadioVersionInfo_Menu = value;
            }
        }

        #endregion

        #region 写入电台的菜单设置页

        /// <summary>
        /// 菜单设置页中本模型其余成员没有的项，两个密码以外各占一字节；与上面的开关一样不发出变更通知
        /// </summary>
        private int _ProperyChn;
        /// <summary>
        /// No initializers in this block, so every int field starts at 0 and _RadioPass at null. A
        /// freshly constructed model therefore carries all-zero settings until callers load real
        /// values.
        /// </summary>
        private int _HomeChn;
        private int _GroupNameShow;
        private int _AnalogChDispMode;
        private int _DigitalChDispMode;
        private int _DisplayTimeSett;
        private int _EncyDispMode;
        private int _ConnDisp;
        private int _CallDispMode;
        private int _MicGainDTMF;
        private int _TxDelayTime;
        private int _IntroPicture;
        private int _T_EndDelay;
        private int _T_EndTransmit;
        private int _Mobile_PTT_ID_Rx_Delay;
        private int _Mobile_PTT_ID_Rx_DecodingResponse;
        private int _Mobile_PTT_ID_Tx_Delay;
        private int _Mobile_PTT_ID_Tx_Type;
        private int _Mobile_PTT_ID_Tx_Data;
        private int _Radio_Kill_Revive_Mode;
        private int _Radio_Kill_Revive_Answer_Back;
        /// <summary>
        /// The size field and the six code fields that follow are stored separately. Nothing here
        /// links the size to how many code slots are in use.
        /// </summary>
        private int _Kill_reviveID_DigitalEncodeForASCII_Size;
        private int _Kill_reviveID_DigitalEncodeForASCII_ASCII1;
        private int _Kill_reviveID_DigitalEncodeForASCII_ASCII2;
        private int _Kill_reviveID_DigitalEncodeForASCII_ASCII3;
        private int _Kill_reviveID_DigitalEncodeForASCII_ASCII4;
        private int _Kill_reviveID_DigitalEncodeForASCII_ASCII5;
        private int _Kill_reviveID_DigitalEncodeForASCII_ASCII6;
        private int _Radio_Check_Process_Mode;
        private int _Radio_Check_Process_Answer_Back;
        /// <summary>
        /// Same layout as the kill/revive group: a size field plus six separate code fields, each
        /// an int with no bound.
        /// </summary>
        private int _checkprocessID_DigitalEncodeForASCII_Size;
        private int _checkprocessID_DigitalEncodeForASCII_ASCII1;
        private int _checkprocessID_DigitalEncodeForASCII_ASCII2;
        private int _checkprocessID_DigitalEncodeForASCII_ASCII3;
        private int _checkprocessID_DigitalEncodeForASCII_ASCII4;
        private int _checkprocessID_DigitalEncodeForASCII_ASCII5;
        private int _checkprocessID_DigitalEncodeForASCII_ASCII6;
        private int _Silence_Enable;
        private int _Silence_Period;
        /// <summary>
        /// The enable value is held apart from the _RadioPass text, and neither field reads or
        /// changes the other.
        /// </summary>
        private int _RadioPass_Enable;
        private string _RadioPass;

        /// <summary>
        /// These one-line properties pass the int straight through. A value outside what the radio
        /// accepts, such as 300 or -1, is stored unchanged, and any limiting has to happen where
        /// the value is read or written.
        /// </summary>
        public int ProperyChn { get { return _ProperyChn; } set { _ProperyChn = value; } }
        public int HomeChn { get { return _HomeChn; } set { _HomeChn = value; } }
        public int GroupNameShow { get { return _GroupNameShow; } set { _GroupNameShow = value; } }
        public int AnalogChDispMode { get { return _AnalogChDispMode; } set { _AnalogChDispMode = value; } }
        public int DigitalChDispMode { get { return _DigitalChDispMode; } set { _DigitalChDispMode = value; } }
        public int DisplayTimeSett { get { return _DisplayTimeSett; } set { _DisplayTimeSett = value; } }
        public int EncyDispMode { get { return _EncyDispMode; } set { _EncyDispMode = value; } }
        public int ConnDisp { get { return _ConnDisp; } set { _ConnDisp = value; } }
        public int CallDispMode { get { return _CallDispMode; } set { _CallDispMode = value; } }
        public int MicGainDTMF { get { return _MicGainDTMF; } set { _MicGainDTMF = value; } }
        public int TxDelayTime { get { return _TxDelayTime; } set { _TxDelayTime = value; } }
        public int IntroPicture { get { return _IntroPicture; } set { _IntroPicture = value; } }
        public int T_EndDelay { get { return _T_EndDelay; } set { _T_EndDelay = value; } }
        public int T_EndTransmit { get { return _T_EndTransmit; } set { _T_EndTransmit = value; } }
        /// <summary>
        /// The Mobile_PTT_ID receive and transmit settings are five independent ints with no shared
        /// validation and no ordering between them.
        /// </summary>
        public int Mobile_PTT_ID_Rx_Delay { get { return _Mobile_PTT_ID_Rx_Delay; } set { _Mobile_PTT_ID_Rx_Delay = value; } }
        public int Mobile_PTT_ID_Rx_DecodingResponse { get { return _Mobile_PTT_ID_Rx_DecodingResponse; } set { _Mobile_PTT_ID_Rx_DecodingResponse = value; } }
        public int Mobile_PTT_ID_Tx_Delay { get { return _Mobile_PTT_ID_Tx_Delay; } set { _Mobile_PTT_ID_Tx_Delay = value; } }
        public int Mobile_PTT_ID_Tx_Type { get { return _Mobile_PTT_ID_Tx_Type; } set { _Mobile_PTT_ID_Tx_Type = value; } }
        public int Mobile_PTT_ID_Tx_Data { get { return _Mobile_PTT_ID_Tx_Data; } set { _Mobile_PTT_ID_Tx_Data = value; } }
        /// <summary>
        /// The mode and answer-back values are separate properties. Changing the mode leaves the
        /// answer-back value, and the ID code below it, as they were.
        /// </summary>
        public int Radio_Kill_Revive_Mode { get { return _Radio_Kill_Revive_Mode; } set { _Radio_Kill_Revive_Mode = value; } }
        public int Radio_Kill_Revive_Answer_Back { get { return _Radio_Kill_Revive_Answer_Back; } set { _Radio_Kill_Revive_Answer_Back = value; } }
        /// <summary>
        /// Setting a smaller size does not clear the higher slots. For example, with size 6 and
        /// ASCII1..ASCII6 filled, setting size to 3 leaves ASCII4..ASCII6 holding their old values.
        /// </summary>
        public int Kill_reviveID_DigitalEncodeForASCII_Size { get { return _Kill_reviveID_DigitalEncodeForASCII_Size; } set { _Kill_reviveID_DigitalEncodeForASCII_Size = value; } }
        /// <summary>
        /// Each slot accepts any int, not just character codes, and is read back exactly as
        /// written.
        /// </summary>
        public int Kill_reviveID_DigitalEncodeForASCII_ASCII1 { get { return _Kill_reviveID_DigitalEncodeForASCII_ASCII1; } set { _Kill_reviveID_DigitalEncodeForASCII_ASCII1 = value; } }
        public int Kill_reviveID_DigitalEncodeForASCII_ASCII2 { get { return _Kill_reviveID_DigitalEncodeForASCII_ASCII2; } set { _Kill_reviveID_DigitalEncodeForASCII_ASCII2 = value; } }
        public int Kill_reviveID_DigitalEncodeForASCII_ASCII3 { get { return _Kill_reviveID_DigitalEncodeForASCII_ASCII3; } set { _Kill_reviveID_DigitalEncodeForASCII_ASCII3 = value; } }
        public int Kill_reviveID_DigitalEncodeForASCII_ASCII4 { get { return _Kill_reviveID_DigitalEncodeForASCII_ASCII4; } set { _Kill_reviveID_DigitalEncodeForASCII_ASCII4 = value; } }
        public int Kill_reviveID_DigitalEncodeForASCII_ASCII5 { get { return _Kill_reviveID_DigitalEncodeForASCII_ASCII5; } set { _Kill_reviveID_DigitalEncodeForASCII_ASCII5 = value; } }
        public int Kill_reviveID_DigitalEncodeForASCII_ASCII6 { get { return _Kill_reviveID_DigitalEncodeForASCII_ASCII6; } set { _Kill_reviveID_DigitalEncodeForASCII_ASCII6 = value; } }
        /// <summary>
        /// Same pattern as the kill/revive properties, applied to the check-process settings.
        /// </summary>
        public int Radio_Check_Process_Mode { get { return _Radio_Check_Process_Mode; } set { _Radio_Check_Process_Mode = value; } }
        public int Radio_Check_Process_Answer_Back { get { return _Radio_Check_Process_Answer_Back; } set { _Radio_Check_Process_Answer_Back = value; } }
        /// <summary>
        /// The same size-versus-slots rule applies here. Reducing the size keeps the trailing
        /// checkprocessID ASCII values intact.
        /// </summary>
        public int checkprocessID_DigitalEncodeForASCII_Size { get { return _checkprocessID_DigitalEncodeForASCII_Size; } set { _checkprocessID_DigitalEncodeForASCII_Size = value; } }
        public int checkprocessID_DigitalEncodeForASCII_ASCII1 { get { return _checkprocessID_DigitalEncodeForASCII_ASCII1; } set { _checkprocessID_DigitalEncodeForASCII_ASCII1 = value; } }
        public int checkprocessID_DigitalEncodeForASCII_ASCII2 { get { return _checkprocessID_DigitalEncodeForASCII_ASCII2; } set { _checkprocessID_DigitalEncodeForASCII_ASCII2 = value; } }
        public int checkprocessID_DigitalEncodeForASCII_ASCII3 { get { return _checkprocessID_DigitalEncodeForASCII_ASCII3; } set { _checkprocessID_DigitalEncodeForASCII_ASCII3 = value; } }
        public int checkprocessID_DigitalEncodeForASCII_ASCII4 { get { return _checkprocessID_DigitalEncodeForASCII_ASCII4; } set { _checkprocessID_DigitalEncodeForASCII_ASCII4 = value; } }
        public int checkprocessID_DigitalEncodeForASCII_ASCII5 { get { return _checkprocessID_DigitalEncodeForASCII_ASCII5; } set { _checkprocessID_DigitalEncodeForASCII_ASCII5 = value; } }
        public int checkprocessID_DigitalEncodeForASCII_ASCII6 { get { return _checkprocessID_DigitalEncodeForASCII_ASCII6; } set { _checkprocessID_DigitalEncodeForASCII_ASCII6 = value; } }
        /// <summary>
        /// The enable flag and Silence_Period are independent. Setting Silence_Enable to 0 does not
        /// reset the period.
        /// </summary>
        public int Silence_Enable { get { return _Silence_Enable; } set { _Silence_Enable = value; } }
        public int Silence_Period { get { return _Silence_Period; } set { _Silence_Period = value; } }
        /// <summary>
        /// Held as an int rather than a bool, so any integer can be stored. Nothing in this model
        /// interprets it.
        /// </summary>
        public int RadioPass_Enable { get { return _RadioPass_Enable; } set { _RadioPass_Enable = value; } }
        /// <summary>
        /// Stays null until assigned. It is not cleared when RadioPass_Enable changes, and no
        /// length or character check is applied.
        /// </summary>
        public string RadioPass { get { return _RadioPass; } set { _RadioPass = value; } }

        #endregion
    }
}
