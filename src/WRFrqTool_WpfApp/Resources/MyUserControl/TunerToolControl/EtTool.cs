/*
 * Small shared helpers in three namespaces: a test for digit and Backspace keys, a character
 * count, a warning message box and the default brush for input boxes.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace WRFrqTool_WpfApp
{
    /// <summary>
    /// 按键检查
    /// </summary>
    public static class RegularExoress
    {
        /// <summary>
        /// 数字键或退格键
        /// </summary>
        public static bool IsNumOrBackspace(Key key)
        {
            // Accepts top-row and numeric-keypad digits. Delete, arrow keys and Tab all return
            // false.
            return (key >= Key.D0 && key <= Key.D9) || (key >= Key.NumPad0 && key <= Key.NumPad9) || key == Key.Back;
        }
    }
}

namespace WRFrqTool_WpfApp.Public
{
    public static class EtTool
    {
        /// <summary>
        /// 文本的字符数
        /// </summary>
        public static int GetLengthConvert(string text)
        {
            // Counts UTF-16 code units, not encoded bytes; a null text throws
            // NullReferenceException.
            return text.Length;
        }
    }
}

namespace WRFrqTool_WpfApp.ET
{
    /// <summary>
    /// 输入有误的提示
    /// </summary>
    public static class ExWarning
    {
        public static void Show(string text)
        {
            // Shows a modal box with an empty title, a warning icon and an OK button only, and
            // blocks until it is closed.
            MessageBox.Show(text, "", MessageBoxButton.OK, MessageBoxImage.Warning);
        }
    }

    public static class ColorBrush
    {
        /// <summary>
        /// 输入框的默认颜色
        /// </summary>
        public static readonly Brush colorBoderDefalut = SystemColors.WindowBrush;
    }
}
