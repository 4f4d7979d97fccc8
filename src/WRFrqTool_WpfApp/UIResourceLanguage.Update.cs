/*
 * Update-tool strings. Each getter looks its text up through TextManage every time it is read, so
 * it follows the current language. Most use their own name as the key. The COM port, open-file and
 * update texts use the menu keys instead, so they show the same wording as the menu. A key missing
 * from the dictionary shows as the key itself.
 */
namespace WRFrqTool_WpfApp
{
    /// <summary>
    /// XAML 中 x:Static 引用的界面文字：升级工具
    /// </summary>
    public static partial class UIResourceLanguage
    {
        public static string UpdateTooltext { get { return TextManage.FindValue("UpdateTooltext"); } }
        /// <summary>
        /// The key Menu_COM is shared with the menu.
        /// </summary>
        public static string tb_Comporttext { get { return TextManage.FindValue("Menu_COM"); } }
        public static string Readytext { get { return TextManage.FindValue("Readytext"); } }
        public static string BootUpdatetext { get { return TextManage.FindValue("BootUpdatetext"); } }
        public static string APPUpdatetext { get { return TextManage.FindValue("APPUpdatetext"); } }
        public static string OpenFiletext { get { return TextManage.FindValue("Menu_Open"); } }
        public static string Updatetext { get { return TextManage.FindValue("Menu_Update"); } }
        public static string Boottext { get { return TextManage.FindValue("Boottext"); } }
        public static string APPtext { get { return TextManage.FindValue("APPtext"); } }
        public static string LCDtext { get { return TextManage.FindValue("LCDtext"); } }
        public static string Picturetext { get { return TextManage.FindValue("Picturetext"); } }
        public static string PowerOnAudiotext { get { return TextManage.FindValue("PowerOnAudiotext"); } }
    }
}
