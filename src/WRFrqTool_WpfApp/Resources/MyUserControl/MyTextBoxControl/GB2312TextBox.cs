/*
 * Caps the text by its length in GB2312 bytes rather than in characters. One TextChanged handler,
 * attached in the constructor, does all the work. If the encoded text fits within MaxByteLength,
 * it is recorded as the last legal text. Otherwise the text is put back to that recorded text. In
 * both cases the change is then passed on through PreviewTextChanged, so subscribers see text that
 * has already been checked against the cap.
 */
using System;
using System.Text;

using System.Windows;
using System.Windows.Controls;


namespace WRFrqTool_WpfApp.Resources.MyUserControl.MyTextBoxControl
{
    public class GB2312TextBox : TextBox
    {
        public event EventHandler<TextChangedEventArgs> PreviewTextChanged;

        /// <summary>
        /// The latest text whose GB2312 byte count fitted within MaxByteLength; it is what an
        /// overflowing edit is rolled back to.
        /// </summary>
        private string lastLegalText;

        /// <summary>
        /// The default of Int32.MaxValue means no cap in practice, so every edit is accepted until
        /// a smaller value is set.
        /// </summary>
        private static readonly DependencyProperty MaxByteLengthProperty
                    = DependencyProperty.Register("MaxByteLength", typeof(int), typeof(GB2312TextBox), new PropertyMetadata(Int32.MaxValue));
        /// <summary>
        /// 分配的最大长度，超出该长度截断
        /// </summary>
        public int MaxByteLength
        {
            get { return (int)GetValue(MaxByteLengthProperty); }
            set { SetValue(MaxByteLengthProperty, value); }
        }

        private static readonly DependencyProperty AppLanguageProperty = DependencyProperty.Register("LanguageSelect", typeof(string), typeof (GB2312TextBox), new PropertyMetadata("CH"));

        public string LanguageSelect
        {
            get { return (string)GetValue(AppLanguageProperty); }
            set { SetValue(AppLanguageProperty, value); }
        }

        /// <summary>
        /// 提示文字，显示为 ToolTip
        /// </summary>
        public static readonly DependencyProperty HintTextProperty = DependencyProperty.Register(
            "HintText", typeof(string), typeof(GB2312TextBox), new PropertyMetadata(null, (d, e) => ((GB2312TextBox)d).ToolTip = e.NewValue));

        /// <summary>
        /// The registered change callback copies each new value into ToolTip, so the ToolTip
        /// follows this property.
        /// </summary>
        public string HintText
        {
            get { return (string)GetValue(HintTextProperty); }
            set { SetValue(HintTextProperty, value); }
        }

        public GB2312TextBox()
        {
            // Checking on TextChanged rather than on input preview means pasted text and text set
            // from code are held to the cap as well.
            TextChanged += new TextChangedEventHandler(NumbericTextBoxTextChanged);
        }


        /// <summary>
        /// TextBox加载事件处理函数
        /// </summary>
        public void NumbericTextBoxLoaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// TextChanged事件处理函数
        /// </summary>
        protected virtual void OnPreviewTextChanged(TextChangedEventArgs e)
        {
            PreviewTextChanged?.Invoke(this, e);
        }

        /// <summary>
        /// TextBox内容改变事件处理函数
        /// </summary>
        public void NumbericTextBoxTextChanged(object sender, TextChangedEventArgs e)
        {
            //验证数据字节累计
            if (Encoding.GetEncoding("GB2312").GetBytes(Text).Length <= MaxByteLength)
            {
                //验证通过, 记录
                lastLegalText = Text;
            }
            else
            {
                //数据超限制, 用最后一个合法的数据去填充TextBox
                Text = lastLegalText;
                //重新设置光标位置
                SelectionStart = Text.Length;
            }

            // Example with MaxByteLength 4: "ab中" is 1+1+2 = 4 bytes and is kept. Typing "c" makes
            // 5 bytes, so the text reverts to "ab中" and the caret moves to the end. On a revert,
            // assigning Text fires TextChanged again, so this handler runs a second time, nested,
            // for the restored text before the outer call reaches this line.
            this.OnPreviewTextChanged(e);
        }
    }

}
