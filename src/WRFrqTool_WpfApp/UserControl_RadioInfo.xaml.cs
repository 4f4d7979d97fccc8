using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WRFrqTool_WpfApp.Models;
using WRFrqTool_WpfApp.Windows;

namespace WRFrqTool_WpfApp
{
    /// <summary>
    /// UserControl_RadioInfo.xaml 的交互逻辑
    /// </summary>
    public partial class UserControl_RadioInfo : UserControl
    {
        /// <summary>
        /// Parameterless constructor for the XAML designer and default construction; it only loads
        /// the markup.
        /// </summary>
        public UserControl_RadioInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The window argument is not stored; its radio information is what the page shows.
        /// </summary>
        public UserControl_RadioInfo(MainWindow main_Window)
        {
            InitializeComponent();
            DataContext = main_Window.MainViewModel.RadioObj;
        }
        /// <summary>
        /// 限制按键（普通按键）输入
        /// </summary>
        private void PreviewTextInputLimit(object sender, TextCompositionEventArgs e)
        {
            // Meant for TextBox senders only; any other sender gives null and the Text access
            // throws.
            TextBox textBox = sender as TextBox;
            //限制字符输入
            if (textBox.Text.Length >= 2)
            {
                // With two or more characters and nothing selected the keystroke is rejected,
                // since it could only lengthen the text.
                if (textBox.SelectedText == "")
                {
                    e.Handled = true;
                }
            }
            //限制范围
            if (textBox.Text.Length >= 0)
            {
                // Checks the text as it would be with the new input in place of the selection.
                var currentText = textBox.Text.Remove(textBox.SelectionStart, textBox.SelectionLength).Insert(textBox.SelectionStart, e.Text);
                int currentInteger = 0;
                // Non-numeric input such as letters or a minus sign fails to parse and is
                // rejected.
                if (!int.TryParse(currentText, out currentInteger))
                {
                    e.Handled = true;
                    return;
                }
                // Only results from 0 to 10 are allowed: "1" then "0" gives 10 and passes, "1"
                // then "1" gives 11 and is rejected.
                if (currentInteger > 10 || currentInteger < 0)
                {
                    e.Handled = true;
                    return;
                }
            }
        } 

        /// <summary>
        /// The first range's limits reach the model as they are typed, not only on leaving the box.
        /// </summary>
        private void TextBox_Frequency_Range1_MinChanged(object sender, TextChangedEventArgs e)
        {
            TextBox_Frequency_Range1_Min.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();
        }

        private void TextBox_Frequency_Range1_MaxChanged(object sender, TextChangedEventArgs e)
        {
            TextBox_Frequency_Range1_Max.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();
        }

        private void FrequencyComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void Frequency2ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }
    }
}
