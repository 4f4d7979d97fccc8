/*
 * A numeric TextBox whose checks are split across four handlers attached in the constructor.
 * PreviewTextInput screens characters before they reach the text. LostFocus and the Up/Down key
 * handler both send the text through ClampText, so range and empty-text rules are enforced in a
 * single place. TextChanged rebuilds the ToolTip. Parsing and formatting in ClampText and the key
 * handler use the invariant culture, so '.' is the decimal separator no matter what the system
 * locale is.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace WRFrqTool_WpfApp.Resources.MyUserControl.MyTextBoxControl
{
    /// <summary>
    /// 数字文本框：只接受数字，失去焦点时把值限制在 MinimumValue..MaximumValue 之间；
    /// 上下方向键按步长 1 增减，并通知 ClickUpArrowCall / ClickDownArrowCall
    /// </summary>
    public class NumbericTextBox : TextBox
    {
        /// <summary>
        /// The keyboard path builds a MouseButtonEventArgs, for the left button on the primary
        /// mouse device, to fit this signature.
        /// </summary>
        public delegate void ClickingArrowHandle(object sender, MouseButtonEventArgs e);

        public event ClickingArrowHandle ClickUpArrowCall;

        public event ClickingArrowHandle ClickDownArrowCall;

        /// <summary>
        /// With the defaults 0 and double.MaxValue, both bounds are whole numbers, so a decimal
        /// point is refused unless one of the bounds is set to a value with a fraction.
        /// </summary>
        public static readonly DependencyProperty MinimumValueProperty = DependencyProperty.Register(
            "MinimumValue", typeof(double), typeof(NumbericTextBox), new PropertyMetadata(0.0));

        public static readonly DependencyProperty MaximumValueProperty = DependencyProperty.Register(
            "MaximumValue", typeof(double), typeof(NumbericTextBox), new PropertyMetadata(double.MaxValue));

        /// <summary>
        /// The change callback copies the value into TextBox.MaxLength, where 0 means no limit.
        /// </summary>
        public static readonly DependencyProperty DefaultLengthProperty = DependencyProperty.Register(
            "DefaultLength", typeof(int), typeof(NumbericTextBox), new PropertyMetadata(0, (d, e) => ((TextBox)d).MaxLength = (int)e.NewValue));

        /// <summary>
        /// With the default true, an empty box stays empty when it loses focus.
        /// </summary>
        public static readonly DependencyProperty IsNullProperty = DependencyProperty.Register(
            "IsNull", typeof(bool), typeof(NumbericTextBox), new PropertyMetadata(true));

        public static readonly DependencyProperty DynamicallyDisplayMaxLengthProperty = DependencyProperty.Register(
            "DynamicallyDisplayMaxLength", typeof(bool), typeof(NumbericTextBox), new PropertyMetadata(false));

        public static readonly DependencyProperty AmbientLettersOrTipsProperty = DependencyProperty.Register(
            "AmbientLettersOrTips", typeof(string), typeof(NumbericTextBox), new PropertyMetadata(null));

        public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register(
            "CommandParameter", typeof(object), typeof(NumbericTextBox), new PropertyMetadata(null));

        public double MinimumValue
        {
            get { return (double)GetValue(MinimumValueProperty); }
            set { SetValue(MinimumValueProperty, value); }
        }

        public double MaximumValue
        {
            get { return (double)GetValue(MaximumValueProperty); }
            set { SetValue(MaximumValueProperty, value); }
        }

        /// <summary>
        /// 最多可输入的字符数（0 不限制）
        /// </summary>
        public int DefaultLength
        {
            get { return (int)GetValue(DefaultLengthProperty); }
            set { SetValue(DefaultLengthProperty, value); }
        }

        /// <summary>
        /// 是否允许为空；不允许时空文本在失去焦点后填入最小值
        /// </summary>
        public bool IsNull
        {
            get { return (bool)GetValue(IsNullProperty); }
            set { SetValue(IsNullProperty, value); }
        }

        /// <summary>
        /// 在提示中显示已输入长度/最大长度
        /// </summary>
        public bool DynamicallyDisplayMaxLength
        {
            get { return (bool)GetValue(DynamicallyDisplayMaxLengthProperty); }
            set { SetValue(DynamicallyDisplayMaxLengthProperty, value); }
        }

        /// <summary>
        /// 提示文字
        /// </summary>
        public string AmbientLettersOrTips
        {
            get { return (string)GetValue(AmbientLettersOrTipsProperty); }
            set { SetValue(AmbientLettersOrTipsProperty, value); }
        }

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        /// <summary>
        /// 文本的整数值；不是整数时为 0
        /// </summary>
        public int Val
        {
            get
            {
                int value;
                // Parses with the current culture and integer style, so "12.5", an empty text and
                // values outside the int range all give 0.
                int.TryParse(Text, out value);
                return value;
            }
        }

        public NumbericTextBox()
        {
            PreviewTextInput += NumbericTextBoxPreviewTextInput;
            PreviewKeyDown += NumbericTextBoxPreviewKeyDown;
            LostFocus += NumbericTextBoxLostFocus;
            // The ToolTip is recomputed on every change so the length counter keeps up with
            // typing.
            TextChanged += (s, e) => ToolTip = Tips();
        }

        private string Tips()
        {
            string tips = AmbientLettersOrTips;
            // Example: tips "Freq", DefaultLength 8 and text "1234" give "Freq 4/8". With null
            // tips the format gives " 4/8", which Trim turns into "4/8".
            if (DynamicallyDisplayMaxLength && DefaultLength > 0)
                tips = string.Format("{0} {1}/{2}", tips, Text.Length, DefaultLength).Trim();
            // An empty result becomes null so that no blank ToolTip appears.
            return string.IsNullOrEmpty(tips) ? null : tips;
        }

        /// <summary>
        /// 只允许输入数字，范围允许小数时允许一个小数点
        /// </summary>
        private static bool IsNumberInput(string text, string input, double minimum, double maximum)
        {
            // Example: MaximumValue 999.5 allows a point, while 0..100 does not.
            // Floor(double.MaxValue) equals itself, so that default counts as whole.
            bool decimalAllowed = minimum != Math.Floor(minimum) || maximum != Math.Floor(maximum);
            foreach (char c in input)
            {
                // Each character of the input is checked, since a paste or an IME composition can
                // deliver several at once. A minus sign is never accepted, so a negative value can
                // appear only through ClampText or the Down key.
                if (!char.IsDigit(c) && !(c == '.' && decimalAllowed && !text.Contains(".")))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 把文本限制在范围内，返回限制后的文本；空文本按 IsNull 保留或取最小值
        /// </summary>
        private static string ClampText(string text, double minimum, double maximum, bool isNull)
        {
            double value;
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                return isNull && string.IsNullOrEmpty(text) ? text : minimum.ToString(CultureInfo.InvariantCulture);
            // Example with the range 0..100: "150" becomes "100" and "-3" becomes "0".
            value = Math.Min(Math.Max(value, minimum), maximum);
            // Formatting back from the double normalizes the text, so "007" becomes "7" and "5.50"
            // becomes "5.5".
            return value.ToString(CultureInfo.InvariantCulture);
        }

        public void NumbericTextBoxPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Setting Handled to true drops the typed text before it reaches the box.
            e.Handled = !IsNumberInput(Text, e.Text, MinimumValue, MaximumValue);
        }

        public void NumbericTextBoxLostFocus(object sender, RoutedEventArgs e)
        {
            Text = ClampText(Text, MinimumValue, MaximumValue, IsNull);
        }

        private void NumbericTextBoxPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Other keys pass through with Handled left false.
            if (e.Key != Key.Up && e.Key != Key.Down)
                return;
            double value;
            // If parsing fails, value stays 0, so Up on an empty box gives 1 before clamping.
            double.TryParse(Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
            // Example with the range 0..10 and text "10": Up gives "11", which is clamped back to
            // "10"; Down gives "9".
            Text = ClampText((value + (e.Key == Key.Up ? 1 : -1)).ToString(CultureInfo.InvariantCulture), MinimumValue, MaximumValue, IsNull);
            SelectionStart = Text.Length;
            MouseButtonEventArgs args = new MouseButtonEventArgs(Mouse.PrimaryDevice, e.Timestamp, MouseButton.Left);
            (e.Key == Key.Up ? ClickUpArrowCall : ClickDownArrowCall)?.Invoke(this, args);
            // Marking the key handled stops the TextBox from also moving the caret between lines.
            e.Handled = true;
        }
    }
}
