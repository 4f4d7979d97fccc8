/*
 * Privacy-page strings. Each getter calls TextManage.FindValue when it is read, so the text is in
 * whatever language is active at that moment.
 */
namespace WRFrqTool_WpfApp
{
    /// <summary>
    /// XAML 中 x:Static 引用的界面文字：隐私设置
    /// </summary>
    public static partial class UIResourceLanguage
    {
        public static string OneTouch_SerialNumberText { get { return TextManage.FindValue("OneTouch_SerialNumberText"); } }
        public static string PrivacyValue_Text { get { return TextManage.FindValue("PrivacyValue_Text"); } }
    }
}
