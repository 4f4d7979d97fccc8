/*
 * Declares nested enums whose members name tree-view nodes, list indexes and right-click menu
 * items. There are three sets: a default one, one under ZENMEREL730EnumlRadioChildrenListTree and
 * one under TA620EnumlRadioChildrenListTree. No member has an explicit value, so each enum numbers
 * its members from zero in declaration order. The same member name can therefore carry different
 * numbers in different enums, and inserting or reordering a member shifts every later value.
 */
namespace WRFrqTool_WpfApp
{
    public class DefaultTreeView_ENUM
    {
        /// <summary>
        /// 数字对讲机信息列表
        /// </summary>
        public enum e_DigitalRadioChildrenListTree
        {
            /// <summary>
            /// RadioInfo is 0 and each following member adds 1, so VFO_List ends at 7.
            /// </summary>
            RadioInfo,
            BasicSettings,
            CH_Zone,
            Channel,
            DigitalServices,
            Scan_List,
            SignalSystem,
            VFO_List,
        }
        public enum e_SignalSystemlChildrenListTree
        {
            Emergency,
        }
        /// <summary>
        /// 基本设置列表
        /// </summary>
        public enum e_BasicSettingsChildrenListTree
        {
            BasicSet,
            ButtonSet,
            TONE_LEDSet,
            MenuItemSet
        }
        /// <summary>
        /// Only the default class declares this enum. Its DigitalRXGroupCallList is 2, while the
        /// member of that name in e_BasicDigitalServicesListTree is 3, so casting a value from one
        /// enum to the other maps by position, not by name.
        /// </summary>
        public enum e_List_UpdateIndex
        {
            CH_Zone_List,
            Channel_List,
            DigitalRXGroupCallList,
            Scan_List,
            Emergency_List,
            VFO_List
        }
        /// <summary>
        /// 数字业务信息列表
        /// </summary>
        public enum e_BasicDigitalServicesListTree
        {
            DigitalSer_DigitalSet,
            DigitalSer_MessageSet,
            RadioContact,
            DigitalRXGroupCallList,
            DigitalSer_PrivacySet,
        }
        /// <summary>
        /// 通道信息列表
        /// </summary>
        public enum e_ChannelChildrenListTree
        {
            Digital_CH,
            Analog_CH,
            Mixed_CH
        }
        public enum e_ChannelRightMenu
        {
            ADD,
            COPY,
            PAST,
            DEL,
        }
    }
    /// <summary>
    /// Repeats the default class's enums with two differences: e_DigitalRadioChildrenListTree stops
    /// at SignalSystem (6) with no VFO_List, and there is no e_List_UpdateIndex.
    /// </summary>
    public class ZENMEREL730EnumlRadioChildrenListTree
    {
        /// <summary>
        /// 数字对讲机信息列表
        /// </summary>
        public enum e_DigitalRadioChildrenListTree
        {
            RadioInfo,
            BasicSettings,
            CH_Zone,
            Channel,
            DigitalServices,
            Scan_List,
            SignalSystem,
        }
        public enum e_SignalSystemlChildrenListTree
        {
            Emergency,
        }
        /// <summary>
        /// 基本设置列表
        /// </summary>
        public enum e_BasicSettingsChildrenListTree
        {
            BasicSet,
            ButtonSet,
            TONE_LEDSet,
            MenuItemSet
        }
        /// <summary>
        /// 数字业务信息列表
        /// </summary>
        public enum e_BasicDigitalServicesListTree
        {
            DigitalSer_DigitalSet,
            DigitalSer_MessageSet,
            RadioContact,
            DigitalRXGroupCallList,
            DigitalSer_PrivacySet,
        }
        /// <summary>
        /// 通道信息列表
        /// </summary>
        public enum e_ChannelChildrenListTree
        {
            Digital_CH,
            Analog_CH,
            Mixed_CH
        }
        public enum e_ChannelRightMenu
        {
            ADD,
            COPY,
            PAST,
            DEL,
        }
    }
    
    /// <summary>
    /// RadioContact (1) and DigitalRXGroupCallList (4) sit in this top-level enum, which moves
    /// BasicSettings to 2 and Channel to 6, where the other two classes have 1 and 3.
    /// </summary>
    public class TA620EnumlRadioChildrenListTree
    {
        /// <summary>
        /// 数字对讲机信息列表
        /// </summary>
        public enum e_DigitalRadioChildrenListTree
        {
            RadioInfo,
            RadioContact,
            BasicSettings,
            DigitalServices,
            DigitalRXGroupCallList,
            CH_Zone,
            Channel,
            Scan_List,
            SignalSystem,
        }
        public enum e_SignalSystemlChildrenListTree
        {
            Emergency,
        }
        /// <summary>
        /// 基本设置列表
        /// </summary>
        public enum e_BasicSettingsChildrenListTree
        {
            BasicSet,
            ButtonSet,
            TONE_LEDSet,
            MenuItemSet
        }
        /// <summary>
        /// 数字业务信息列表
        /// </summary>
        public enum e_BasicDigitalServicesListTree
        {
            /// <summary>
            /// With RadioContact and DigitalRXGroupCallList moved to the top-level enum,
            /// DigitalSer_PrivacySet is 2 here instead of 4.
            /// </summary>
            DigitalSer_DigitalSet,
            DigitalSer_MessageSet,
            DigitalSer_PrivacySet,
        }
        /// <summary>
        /// 通道信息列表
        /// </summary>
        public enum e_ChannelChildrenListTree
        {
            Digital_CH,
            Analog_CH,
            Mixed_CH
        }
        public enum e_ChannelRightMenu
        {
            ADD,
            COPY,
            PAST,
            DEL,
        }
    }
}
