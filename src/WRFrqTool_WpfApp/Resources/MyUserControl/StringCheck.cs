/*
 * Frequency input helpers, meant to be attached as event handlers. TextInput filters characters
 * while the user types. FrqTextBoxCheck rewrites the box on focus loss through FrqStringCheck.
 * Both cast sender to TextBox, so both throw for any other sender.
 */
using System.Globalization;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;

namespace WRFrqTool_WpfApp.Resources.MyUserControl
{
    /// <summary>
    /// 频点文本的检查：频点以 MHz 计，写作 ###.#####
    /// </summary>
    public static class StringCheck
    {
        /// <summary>
        /// 规范频点文本为五位小数，如 "400.1" 为 "400.10000"；不是正数的文本返回空
        /// </summary>
        public static string FrqStringCheck(string text)
        {
            decimal value;
            // AllowDecimalPoint alone rejects signs, spaces and group separators. "0" and "" both
            // return "". Example: "400.123456" is rounded to "400.12346".
            if (!decimal.TryParse(text, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out value) || value <= 0)
            {
                return "";
            }
            return value.ToString("0.00000", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 频点输入框失去焦点：其文本换为规范的频点
        /// </summary>
        public static void FrqTextBoxCheck(object sender)
        {
            TextBox textbox = (TextBox)sender;
            textbox.Text = FrqStringCheck(textbox.Text);
        }

        /// <summary>
        /// 频点输入框只收数字和一个小数点
        /// </summary>
        public static void TextInput(object sender, TextCompositionEventArgs e)
        {
            string text = ((TextBox)sender).Text;
            // Every character in the composed input must be a digit, or a point while the box
            // holds none yet.
            e.Handled = !e.Text.All(c => char.IsDigit(c) || (c == '.' && !text.Contains(".")));
        }
    }
}
