/*
 * A TextBox that keeps its content as a hexadecimal value between MinValue and MaxValue, shown as
 * 0x followed by at least four uppercase hex digits. NumbericTextBoxTextChanged passes TextChanged
 * arguments to OnPreviewTextChanged. That method first raises PreviewTextChanged, then strips the
 * prefix and checks the digits with JudgetextToHex. It then either reformats the value or puts
 * back lastLegalText. lastLegalText is the state carried from one change to the next: accepted,
 * clamped and short below-minimum values are stored there, so a later rejected edit can fall back
 * to them.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Text.RegularExpressions;

namespace WRFrqTool_WpfApp.Resources.MyUserControl.MyTextBoxControl
{
    /// <summary>
    /// WPF 循环数字文本框控件（支持用户设置成0~9，A~F等循环内的数字）
    /// </summary>
    public class HexToTextbox : TextBox
    {
        #region 自定义事件
        /// <summary>
        /// 文本改变即将发生事件
        /// </summary>
        public event EventHandler<TextChangedEventArgs> PreviewTextChanged;
        #endregion

        #region 依赖属性
        /// <summary>
        /// 设置循环数字文本框的最大值的一般性依赖属性
        /// </summary>
        private static readonly DependencyProperty MaxValueProperty = DependencyProperty.Register(
                                                                                                    "MaxValue",
                                                                                                    typeof(uint),
                                                                                                    typeof(HexToTextbox),
                                                                                                    new PropertyMetadata(uint.MaxValue));

        /// <summary>
        /// 设置循环数字文本框的最小值的一般性依赖属性
        /// </summary>
        private static readonly DependencyProperty MinValueProperty = DependencyProperty.Register(
                                                                                                   "MinValue",
                                                                                                   typeof(uint),
                                                                                                   typeof(HexToTextbox),
                                                                                                   new PropertyMetadata((uint)0));

        /// <summary>
        /// 最后一次合法的文本
        /// </summary>
        private string lastLegalText;

        /// <summary>
        /// 支持绑定的最大值属性
        /// 注：使用 get/set 进行了DependencyProperty的封装
        /// </summary>
        public uint MaxValue
        {
            // Defaults to uint.MaxValue, so with no MaxValue set only the eight-digit pattern
            // limits the value.
            get { return (uint)this.GetValue(MaxValueProperty); }
            set { this.SetValue(MaxValueProperty, value); }
        }

        /// <summary>
        /// 支持绑定的最小值属性
        /// 注：使用 get/set 进行了DependencyProperty的封装
        /// </summary>
        public uint MinValue
        {
            // Defaults to 0, so with no MinValue set every value that passes the pattern also
            // meets the minimum.
            get { return (uint)this.GetValue(MinValueProperty); }
            set { this.SetValue(MinValueProperty, value); }
        }

        /// <summary>
        /// 如果输入的字母不符合Hex，则提示用户
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public bool JudgetextToHex(string str)
        {
            // An empty string matches (its value is 0); more than 8 digits do not fit a uint.
            string pattern = "^[0-9a-fA-F]{0,8}$";
            // The pattern is anchored at both ends, so one character outside 0-9, a-f and A-F,
            // such as a leftover X or a space, fails the whole text.
            Regex regex = new Regex(pattern);
            Match m = regex.Match(str);
            return m.Success;
        }

        #endregion

        #region 构造 + 加载

        public HexToTextbox()
        {


        }


        #endregion

        #region 添加处理的实际函数
        /// <summary>
        /// 自定义事件
        /// </summary>
        public void NumbericTextBoxLoaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// 处理文本即将改变事件
        /// </summary>
        /// <param name="e">文本改变事件的参数</param>
        protected virtual void OnPreviewTextChanged(TextChangedEventArgs e)
        {
            // An event with no recorded change is dropped before PreviewTextChanged subscribers
            // hear of it.
            if (e.Changes.Count <= 0)
                return;

            if (PreviewTextChanged != null)
            {
                // Subscribers get the same arguments before any validation, so they see the text
                // as typed, not yet reformatted.
                PreviewTextChanged(this, e);
            }

            UInt32 iNewValue = 0;
            string strTextBoxContent = this.Text;
            // Only the lowercase prefix is stripped; an uppercase 0X leaves an X behind, which the
            // pattern check rejects, and lastLegalText is restored.
            if (strTextBoxContent.Contains("0x"))
            {
                strTextBoxContent = strTextBoxContent.Replace("0x", "");
            }

            /*限制输入必须合法*/
            if (!JudgetextToHex(strTextBoxContent))
            {
                // 不合法的输入（非Hex、超过8位）被抛弃，恢复最后一次合法的文本
                this.Text = lastLegalText;
                return;
            }
            else if (strTextBoxContent.Length > 0)
            {
                // With at most eight digits the base-16 conversion fits a uint, e.g. FFFFFFFF
                // gives 4294967295; empty text skips the conversion and leaves the value at 0.
                iNewValue = Convert.ToUInt32(strTextBoxContent, 16);
            }

            // Only the first change is inspected. For an insertion, e.g. typing 1 at the end of
            // 0x0012, the stripped text 00121 parses to 0x121 (289), and if that lies in range the
            // box shows 0x0121.
            if (e.Changes.ElementAt(0).AddedLength > 0 && this.Text.Length > 0)
            {

                // A value above MaxValue undoes the insertion by restoring the previous legal
                // text.
                if (iNewValue > MaxValue)
                {
                    //新值不符合制定的范围，抛弃该值
                    this.Text = lastLegalText;
                }
                else if (iNewValue >= MinValue && iNewValue <= MaxValue)
                {
                    //在制定的范围内
                    this.Text = "0x" + iNewValue.ToString("X4");
                    
                    // X4 pads to at least four digits, and longer values keep all their digits,
                    // e.g. 0x12345.
                    lastLegalText = "0x" + iNewValue.ToString("X4");
                }
                else if (iNewValue < MinValue && strTextBoxContent.Length == 4)
                {
                    //小于最小值的情况  
                    this.Text = "0x" + MinValue.ToString("X4");
                    
                    lastLegalText = "0x" + MinValue.ToString("X4");
                }
                else if (iNewValue < MinValue)
                {
                    // Below MinValue with other than four digits, the text stays as typed and its
                    // value becomes lastLegalText, so entry can go on; a four-digit value below
                    // the minimum is raised to MinValue instead.
                    lastLegalText = "0x" + iNewValue.ToString("X4");
                }

                // Puts the caret after the rewritten text, so typing continues at the end of the
                // reformatted value.
                this.SelectionStart = this.Text.Length;
            }

            // A deletion such as backspacing 0x0121 to 0x012 parses 0x12 and, if in range, shows
            // 0x0012; emptying the box refills it with MinValue.
            if (e.Changes.ElementAt(0).RemovedLength > 0)
            {
                if (this.Text.Length == 0)
                {
                    this.Text = MinValue.ToString("X4");
                    lastLegalText = "0x" + MinValue.ToString("X4");
                }
                else
                {
                    if (iNewValue >= MinValue && iNewValue <= MaxValue)
                    {
                        //在制定的范围内
                        this.Text = "0x" + iNewValue.ToString("X4");
                        
                        lastLegalText = "0x" + iNewValue.ToString("X4");
                    }
                    else if (iNewValue < MinValue && strTextBoxContent.Length == 4)
                    {
                        //小于最小值的情况  
                        this.Text = "0x" + MinValue.ToString("X4");
                        
                        lastLegalText = "0x" + MinValue.ToString("X4");
                    }
                    else if (iNewValue < MinValue)
                    {
                        lastLegalText = "0x" + iNewValue.ToString("X4");
                    }

                    this.SelectionStart = this.Text.Length;
                }
            }
        }

        /// <summary>
        /// Event handler for PreviewTextInput
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void NumbericTextBoxPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            
        }

        /// <summary>
        /// 自定义的处理文本改变的事件
        /// </summary>
        public void NumbericTextBoxTextChanged(object sender, TextChangedEventArgs e)
        {
            // Forwards to the virtual OnPreviewTextChanged, so a subclass that overrides it
            // replaces the whole check.
            OnPreviewTextChanged(e);
        }

        /// <summary>
        /// 文本框失去焦点事件
        /// </summary>
        public void NumbericTextBoxLostFocus(object sender, RoutedEventArgs e)
        {
            
        }

        #endregion


    }
}
