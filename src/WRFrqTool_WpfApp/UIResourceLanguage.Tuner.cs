/*
 * Tuner-page strings. The first one is looked up through TextManage; the other three are fixed and
 * stay the same in every language. GlobalConstants holds the command parameter that tuner input
 * boxes carry.
 */
namespace WRFrqTool_WpfApp
{
    /// <summary>
    /// XAML 中 x:Static 引用的界面文字：校准工具
    /// </summary>
    public static partial class UIResourceLanguage
    {
        /// <summary>
        /// The resource key differs from the property name, so renaming either one does not rename
        /// the other.
        /// </summary>
        public static string Tuner_TxAnalogMod_text { get { return TextManage.FindValue("TunerTree_T_AnalogTXMOD"); } }
        public static string UserControl_Tuner_TxAnalogMod_Text25 { get { return "25K"; } }
        public static string UserControl_Tuner_TxAnalogMod_Text12_5 { get { return "12.5K"; } }
        public static string kHz_text { get { return "kHz"; } }
    }

    public static class GlobalConstants
    {
        /// <summary>
        /// 校准工具页面中输入框的命令参数
        /// </summary>
        public const string CommandParameter_TunerTool = "TunerTool";
    }
}
