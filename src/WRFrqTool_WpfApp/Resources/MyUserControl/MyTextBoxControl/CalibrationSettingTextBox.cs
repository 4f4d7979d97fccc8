/*
 * A text box limited to KeyLength characters that rejects typed input containing non-hex
 * characters. A static check tells whether a string is a complete key.
 */
using System.Text.RegularExpressions;
using System.Windows.Controls;
using System.Windows.Input;

namespace WRFrqTool_WpfApp.Resources.MyUserControl.MyTextBoxControl
{
    /// <summary>
    /// 校准/密钥设置文本框：只接受十六进制字符，长度为 KeyLength
    /// </summary>
    public class CalibrationSettingTextBox : TextBox
    {
        /// <summary>
        /// 一个密钥的十六进制位数
        /// </summary>
        public const int KeyLength = 4;

        public CalibrationSettingTextBox()
        {
            MaxLength = KeyLength;
            PreviewTextInput += (s, e) => e.Handled = !Regex.IsMatch(e.Text, "^[0-9A-Fa-f]*$");
        }

        /// <summary>
        /// 是否为 KeyLength 位十六进制密钥
        /// </summary>
        public static bool IsHexKey(string text)
        {
            // Needs exactly four hex digits of either case: "1A2f" passes, while "1A2" and null
            // fail.
            return text != null && Regex.IsMatch(text, "^[0-9A-Fa-f]{" + KeyLength + "}$");
        }
    }
}
