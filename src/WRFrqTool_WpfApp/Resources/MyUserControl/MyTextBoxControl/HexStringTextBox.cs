/*
 * Provides a TextBox whose typed input is filtered, in a PreviewTextInput handler wired by the
 * constructor, so that only hex digits get in. It registers dependency properties for a
 * byte-length limit, a hex string that binds two-way and a style, each wrapped by a plain CLR
 * property. JudgetextToHexstring is a separate check that callers run on any string, for groups of
 * hex digits split by spaces. OnPreviewTextChanged raises the extra PreviewTextChanged event for
 * subscribers.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Text.RegularExpressions;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Security.Permissions;

using WRFrqTool_WpfApp.Models;
using System.Windows.Automation;

namespace WRFrqTool_WpfApp.Resources.MyUserControl.MyTextBoxControl
{
    /// <summary>
    /// A text box with a byte-length limit that defaults to int.MaxValue. Typed input is limited to
    /// hex digits; its TextChanged and LostFocus handlers are empty.
    /// </summary>
    public class HexStringTextBox : TextBox
    {

        /// <summary>
        /// 十六进制字符串限制长度
        /// </summary>

        private static readonly DependencyProperty MaxByteLengthProperty = 
            DependencyProperty.Register("MaxByteLength", typeof(int),
            typeof(HexStringTextBox), new PropertyMetadata(int.MaxValue));

        private string lastLegalText;

        /// <summary>
        /// 十六进制字符串限制长度
        /// </summary>
        public int MaxByteLength
        {
            get
            {
                // GetValue returns the registered default, int.MaxValue, until a value is set in
                // code, XAML or a style.
                return (int)GetValue(MaxByteLengthProperty);
            }
            set
            {
                SetValue(MaxByteLengthProperty, value);
            }
        }

        /// <summary>
        /// 键盘序号（隐私密钥框为 KeyBoardIndexStatic2099）
        /// </summary>
        public static int KeyBoardIndexStatic2099 = 2099;

        public object KeyBoardIndex { get; set; }

        /// <summary>
        /// 最近按下的键，初值 Key.None
        /// </summary>
        public Key IsKeyDown { get; set; }

        /// <summary>
        /// 供 USB 发送的十六进制文字
        /// </summary>
        public static readonly DependencyProperty ToHexValueUSBProperty = DependencyProperty.Register(
            "ToHexValueUSB", typeof(string), typeof(HexStringTextBox), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// The property binds two-way by default, so a binding that gives no Mode writes edits back
        /// to its source.
        /// </summary>
        public string ToHexValueUSB
        {
            get { return (string)GetValue(ToHexValueUSBProperty); }
            set { SetValue(ToHexValueUSBProperty, value); }
        }

        /// <summary>
        /// 文本框的样式，由 XAML 的 Style Setter 设置
        /// </summary>
        public static readonly DependencyProperty MyTextBoxStyleProperty = DependencyProperty.Register(
            "MyTextBoxStyle", typeof(Style), typeof(HexStringTextBox), new PropertyMetadata(null));

        public Style MyTextBoxStyle
        {
            get { return (Style)GetValue(MyTextBoxStyleProperty); }
            set { SetValue(MyTextBoxStyleProperty, value); }
        }

        public HexStringTextBox()
        {
            // Only text that arrives through PreviewTextInput is filtered; setting Text in code
            // bypasses the check.
            PreviewTextInput += NumbericTextBoxPreviewTextInput;
        }

        /// <summary>
        /// 十六进制字符串格式检查
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public bool JudgetextToHexstring(string str) 
        {

            // A null str throws at str.Length before any check runs.
            byte[] BufferStr = new byte[str.Length];  //定义一个字节数组 
            int j = 0;
            // The split is on single spaces, so a double space yields an empty group, which fails
            // the pattern. Every group must also be as long as the first. For example, "0A 1B 2C"
            // passes, "0A 1B2" fails on length, "0G" fails on the pattern, and an empty string
            // fails because its only group is empty.
            string[] StingArray = Regex.Split(str, " ");//以空格连接符分成数组形式 
            int EachtextLenth = StingArray[0].Length;
            for (int i = 0; i < StingArray.Length; i++)
            {
                if (StingArray[i].Length != EachtextLenth || !Regex.IsMatch(StingArray[i], "^[0-9A-Fa-f]{1,4}$"))   //如果各段长度不一致或不是十六进制，则不输出 
                {
                    return false;
                }
                else
                {
                    BufferStr[j] = (byte)Convert.ToInt16(StingArray[i], 16);
                    j = j + 1;
                }
            }

            return true;
        }

        public void NumbericTextBoxLoaded(object sender, RoutedEventArgs e)
        {
            
        }

        public event EventHandler<TextChangedEventArgs> PreviewTextChanged;

        protected virtual void OnPreviewTextChanged(TextChangedEventArgs e)
        {
            // The event is copied to a local before the null check, so a handler that unsubscribes
            // between the check and the call cannot cause a NullReferenceException.
            var handle = this.PreviewTextChanged;
            if (handle != null)
            {
                handle(this, e);
            }
        }

        /// <summary>
        ///键盘输入限制
        /// </summary>
        /// <param name="sender">当前NumericTextBox</param>
        /// <param name="e">事件</param>
        public void NumbericTextBoxPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Setting Handled drops the input. A composition of several characters is rejected
            // whole if any one of them is not a hex digit, for example "1G". The pattern also
            // accepts an empty composition.
            e.Handled = !Regex.IsMatch(e.Text, "^[0-9A-Fa-f]*$");
        }

        /// <summary>
        ///值变化事件
        /// </summary>
        /// <param name="sender">当前NumericTextBox</param>
        /// <param name="e">事件</param>
        public void NumbericTextBoxTextChanged(object sender, TextChangedEventArgs e)
        {
            
        }

        /// <summary>
        /// 焦点丢失事件
        /// </summary>
        /// <param name="sender">当前NumericTextBox</param>
        /// <param name="e">事件</param>
        public void NumbericTextBoxLostFocus(object sender, RoutedEventArgs e)
        {

        }
    }
}
