/*
 * Backs the window that names a run of channels and then moves the letter-tail selection on for
 * the next run. The zone-list routine reads the name's last character and the End and NumTail
 * fields. It adjusts the result by the step mode, by each side's display mode in
 * Globals.VP_RadioInformation_Model.Factory and by zone 0's channel count, then maps it back to an
 * index in the letter list. Losing keyboard focus on the name field can swap its last character
 * for a zero-padded number tail. Closing the window re-enables the owning MainWindow and has it
 * recheck its channel list for errors.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using WRFrqTool_WpfApp.ViewModels;
using WRFrqTool_WpfApp.Resources.MyUserControl.MyTextBoxControl;
using WRFrqTool_WpfApp.Models;

using System.Windows.Threading;

using System.IO.Ports;
using System.Runtime.Serialization.Formatters.Binary;


using WRFrqTool_WpfApp.Models.RadioInfo;
using WRFrqTool_WpfApp.ViewModels.AUTOSET;
using System.Linq;
using WRFrqTool_WpfApp.Models.Serial_Models;
using LibUsbDotNet;
using LibUsbDotNet.Main;
using System.Windows.Markup;

namespace WRFrqTool_WpfApp.Resources.Windows
{
    /// <summary>
    /// ChannelNameAuto_Window.xaml 的交互逻辑
    /// </summary>
    public partial class ChannelNameAuto_Window : Window, IComponentConnector
    {

        /* 标记信道名自动配置确认框中的信道名控件是否丢失了按键焦点 */
        private int ChannemNameLostKeyboardFocus_flag;

        /// <summary>
        /// Both constructors load the XAML and the tail steps 1..5. The MainWindow argument is not
        /// kept: MainWindow.ShowChannelAutoSet gives the window its owner and its
        /// ToolChannelAuto_ViewModel.
        /// </summary>
        public ChannelNameAuto_Window()
        {
            // The named controls exist only after InitializeComponent, so the step list can be
            // filled only after it.
            this.InitializeComponent();
            // The step list shows 1..5 at indices 0..4. The zone-list routine tests SelectedIndex,
            // and index 0 (step 1) keeps zoneStep at 1.
            ComboBox_ChannelList_SetStep.ItemsSource = Enumerable.Range(1, 5).ToList();
        }

        public ChannelNameAuto_Window(MainWindow main_Window) : this()
        {
        }

        /// <summary>
        /// Owner must be a MainWindow. With another owner type the cast throws
        /// InvalidCastException, and with no owner the call throws NullReferenceException.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            ((MainWindow)Owner).EnableWindow();
            ((MainWindow)Owner).Radio_CheckChannelListDataErroStatus();
        }

        private void Button_ZoneListChSet_Click(object sender, RoutedEventArgs e)
        {
            // Takes the character code of the last name character. An empty name, or End or NumTail
            // text that is no number, leaves the letter tail as it is.
            int end, numTail;
            if (TextBox_ChannelName.Text.Length == 0 || !int.TryParse(TextBox_EndChannel.Text, out end) || !int.TryParse(TextBox_NumTail.Text, out numTail))
                return;
            // A one-element array; originchar[0] is the character code, for example 65 for a last
            // character 'A'.
            int[] originchar = new int[]{(TextBox_ChannelName.Text.ToCharArray())[TextBox_ChannelName.Text.ToCharArray().Length-1]};

            // letterCode starts as End + (NumTail − last char code). For example, End 10, NumTail 66 and
            // last char 'A' (65) give 11.
            int letterCode = end + (numTail - originchar[0]);

            // The name is rewritten and the letter list moved only when a letter is selected and
            // Letter Tail is checked. Otherwise zoneStep and letterCode are still worked out, but
            // nothing on screen changes.
            if (ComboBox_Radio_LetterList.SelectedIndex >= 0 && CheckBox_IsLetterTail.IsChecked == true)
            {
                // Swaps the name's last character for the selected letter's info text, so "CH1"
                // with "B" selected becomes "CHB". The remainder calculations below read this new
                // last character, not the one kept in originchar.
                TextBox_ChannelName.Text = TextBox_ChannelName.Text.Substring(0, TextBox_ChannelName.Text.Length - 1) + ((ComoboxItem)ComboBox_Radio_LetterList.Items[ComboBox_Radio_LetterList.SelectedIndex]).info;

                /* 自动步长非1时 */
                if (ComboBox_ChannelList_SetStep.SelectedIndex != 0 && CheckBox_IsLetterTail.IsChecked != false)
                {
                    /* A-Z,a-z*/
                    /* 跳过该两个字符范围之间的字符 */
                    /* 65 ~ 90  97 ~ 122 */
                    /* 90 -65 + 1 + 122 -97 + 1 ;  
                             25   + 1  +  25  + 1
                                   27         + 27
                                         54 */
                    if((letterCode + 1) >= (65+ 123 - 58) )
                    {
                        // A letterCode of 129 or more loses 26, so 129 becomes 103.
                        letterCode = letterCode - 122 + 96;
                    }
                    else if ((letterCode - 1) <= (90 - 32))
                    {
                        // A letterCode of 59 or less gains 58. Continuing the example above, 11
                        // becomes 69 ('E').
                        letterCode = letterCode - 58 + 116;
                    }else if(letterCode == 96) /* 到 a - 1 */
                    {
                        // 96, one below 'a', becomes 91.
                        letterCode = 91;
                    }
                }
            }

            // zoneStep holds the per-zone step. It is half of zone 0's channel count in every step mode,
            // so 16 channels give 8, and at least 1. The B-side branches also use zone 0's count.
            int[] zoneStep = new int[]{ 1 };
            // The branches are tried in order and the first match wins. Index 1 needs side A in
            // digital or analog mode, index 2 needs the same of side B, and indices 3 and 4 need
            // the listed pair of modes. Any other combination leaves zoneStep at 1 and letterCode
            // as it was.
            if (ComboBox_ChannelList_SetStep.SelectedIndex == 0)
            {
                zoneStep = new int[]{ 1 };
            }
            /* 只有工程机模式时才有效[DIGITAL_CH: 0/1/2] ,独立选择A,B */
            else if ( Globals.VP_RadioInformation_Model.Factory.ChannelSet[0].CHDisplayMode == (int)CHDisplayModeEnum.DIGITAL_CH
                && ComboBox_ChannelList_SetStep.SelectedIndex == 1 ) /* A区数字信道 */
            {
                zoneStep = new int[]{ Math.Max(1, Convert.ToInt32(Globals.NVConfigModel.RadioChannelZone[0].ChannelNumCount) / 2) };
                // remainder = char code mod zoneStep is always below zoneStep, so only the first branch can run.
                int remainder = ((int)(TextBox_ChannelName.Text.ToCharArray()[TextBox_ChannelName.Text.ToCharArray().Length-1])) % zoneStep[0];

                if(remainder <= zoneStep[0])
                {
                    // For example, with zoneStep 8 and a last character 'B' (66), the remainder is
                    // 2, so letterCode grows by 8 − 2 − 1 = 5.
                    letterCode = letterCode +  (zoneStep[0] - remainder) - 1;
                }
                else if(remainder > zoneStep[0])
                {
                    letterCode = letterCode + (zoneStep[0] + ( Convert.ToInt32(Globals.NVConfigModel.RadioChannelZone[0].ChannelNumCount) - remainder) ) - 1;
                }
            }
            else if(Globals.VP_RadioInformation_Model.Factory.ChannelSet[0].CHDisplayMode == (int)CHDisplayModeEnum.ANALOG_CH
              && ComboBox_ChannelList_SetStep.SelectedIndex == 1 ) /* A区模拟信道 */
            {
                // The arithmetic matches the digital branch above; the analog and B-side branches
                // differ only in the test that selects them.
                zoneStep = new int[]{ Math.Max(1, Convert.ToInt32(Globals.NVConfigModel.RadioChannelZone[0].ChannelNumCount) / 2) };
                int remainder = ((int)(TextBox_ChannelName.Text.ToCharArray()[TextBox_ChannelName.Text.ToCharArray().Length-1])) % zoneStep[0];

                if(remainder <= zoneStep[0])
                {
                    letterCode = letterCode +  (zoneStep[0] - remainder) - 1;
                }
                else if(remainder > zoneStep[0])
                {
                    letterCode = letterCode + (zoneStep[0] + ( Convert.ToInt32(Globals.NVConfigModel.RadioChannelZone[0].ChannelNumCount) - remainder) ) - 1;
                }
            }
            else if (Globals.VP_RadioInformation_Model.Factory.ChannelSet[1].CHDisplayMode == (int)CHDisplayModeEnum.DIGITAL_CH
              && ComboBox_ChannelList_SetStep.SelectedIndex == 2 ) /* B区数字信道 */
            {
                zoneStep = new int[]{ Math.Max(1, Convert.ToInt32(Globals.NVConfigModel.RadioChannelZone[0].ChannelNumCount) / 2) };

                int remainder = ((int)(TextBox_ChannelName.Text.ToCharArray()[TextBox_ChannelName.Text.ToCharArray().Length-1])) % zoneStep[0];

                if(remainder <= zoneStep[0])
                {
                    letterCode = letterCode +  (zoneStep[0] - remainder) - 1;
                }
                else if(remainder > zoneStep[0])
                {
                    letterCode = letterCode + (zoneStep[0] + ( Convert.ToInt32(Globals.NVConfigModel.RadioChannelZone[0].ChannelNumCount) - remainder) ) - 1;
                }
            }
            else if( Globals.VP_RadioInformation_Model.Factory.ChannelSet[1].CHDisplayMode == (int)CHDisplayModeEnum.ANALOG_CH
              && ComboBox_ChannelList_SetStep.SelectedIndex == 2 ) /* B区模拟信道 */
            {
                zoneStep = new int[]{ Math.Max(1, Convert.ToInt32(Globals.NVConfigModel.RadioChannelZone[0].ChannelNumCount) / 2) };

                int remainder = ((int)(TextBox_ChannelName.Text.ToCharArray()[TextBox_ChannelName.Text.ToCharArray().Length-1])) % zoneStep[0];

                if(remainder <= zoneStep[0])
                {
                    letterCode = letterCode +  (zoneStep[0] - remainder) - 1;
                }
                else if(remainder > zoneStep[0])
                {
                    letterCode = letterCode + (zoneStep[0] + ( Convert.ToInt32(Globals.NVConfigModel.RadioChannelZone[0].ChannelNumCount) - remainder) ) - 1;
                }
            }
            else if (Globals.VP_RadioInformation_Model.Factory.ChannelSet[0].CHDisplayMode == (int)CHDisplayModeEnum.DIGITAL_CH
            && Globals.VP_RadioInformation_Model.Factory.ChannelSet[1].CHDisplayMode == (int)CHDisplayModeEnum.ANALOG_CH
              && ComboBox_ChannelList_SetStep.SelectedIndex == 3 ) /* A区数字信道,B区模拟信道 */
            {
                zoneStep = new int[]{
                    Math.Max(1, Convert.ToInt32(Globals.NVConfigModel.RadioChannelZone[0].ChannelNumCount) / 2),
                    Math.Max(1, Convert.ToInt32(Globals.NVConfigModel.RadioChannelZone[0].ChannelNumCount) / 2) };

                // With two halves the divisor is zoneStep[0]+zoneStep[1]. For example, 16 channels give 16, and
                // 'A' (65) leaves remainder 1, which falls in the first half.
                int remainder = ((int)(TextBox_ChannelName.Text.ToCharArray()[TextBox_ChannelName.Text.ToCharArray().Length-1])) % (zoneStep[0]+zoneStep[1]);                
                if(remainder <= zoneStep[0]) /* A区数字的范围 */
                {
                    // For example, with 16 channels (zoneStep 8 each) and a last character 'A'
                    // (65), the remainder is 1, so letterCode grows by 8 − 1 − 1 = 6.
                    letterCode = letterCode + (zoneStep[0] - remainder) - 1;
                }
                else /* B区模拟的范围 */
                {

                    // Remainders 9..15 land here. With 16 channels and a remainder of 10,
                    // letterCode grows by 8 + 8 + (16 − 10) − 1 = 21.
                    letterCode = letterCode + (zoneStep[0] + zoneStep[1] + ( Convert.ToInt32(Globals.NVConfigModel.RadioChannelZone[0].ChannelNumCount) - remainder) ) - 1;
                }

            }
            else if(Globals.VP_RadioInformation_Model.Factory.ChannelSet[0].CHDisplayMode == (int)CHDisplayModeEnum.ANALOG_CH
            && Globals.VP_RadioInformation_Model.Factory.ChannelSet[1].CHDisplayMode == (int)CHDisplayModeEnum.DIGITAL_CH
              && ComboBox_ChannelList_SetStep.SelectedIndex == 4 ) /* A区模拟信道，B区数字信道 */
            {
                zoneStep = new int[]{
                    Math.Max(1, Convert.ToInt32(Globals.NVConfigModel.RadioChannelZone[0].ChannelNumCount) / 2),
                    Math.Max(1, Convert.ToInt32(Globals.NVConfigModel.RadioChannelZone[0].ChannelNumCount) / 2) };

                // Same as the previous branch with the two sides' modes swapped; the arithmetic is
                // identical.
                int remainder = ((int)(TextBox_ChannelName.Text.ToCharArray()[TextBox_ChannelName.Text.ToCharArray().Length-1])) % (zoneStep[0]+zoneStep[1]);                
                if(remainder <= zoneStep[0]) /* A区模拟的范围 */
                {
                    letterCode = letterCode + (zoneStep[0] - remainder) - 1;
                }
                else /* B区数字的范围 */
                {
                    letterCode = letterCode + (zoneStep[0] + zoneStep[1] + ( Convert.ToInt32(Globals.NVConfigModel.RadioChannelZone[0].ChannelNumCount) - remainder) ) - 1;
                }
            }


            if (ComboBox_Radio_LetterList.SelectedIndex >= 0 && CheckBox_IsLetterTail.IsChecked == true)
            {

                if (ComboBox_ChannelList_SetStep.SelectedIndex == 0)
                {
                    // Step mode 0 moves on by one here; the other modes already added their step
                    // in the zone branches above.
                    letterCode = letterCode + 1;
                }

                // Increase and Reduction act only when exactly one of them is checked. With both
                // checked, neither checked, or either indeterminate, the selection stays where it
                // is.
                if (CheckBox_IsIndexIncrease.IsChecked == true && CheckBox_IsIndexReduction.IsChecked == false)
                {
                    // Codes 91..96 lie between 'Z' and 'a'. In step mode 0 they gain 5, so 92
                    // becomes 97 ('a'); in the other modes they gain 6, so 91 becomes 97.
                    if (letterCode > 90 && letterCode < 97)
                    {
                        /* 跳过该范围之间的字符 */
                        if (ComboBox_ChannelList_SetStep.SelectedIndex == 0)
                        {
                            letterCode = letterCode + (97 - 91) - 1;
                        } else {
                            letterCode = letterCode + (97 - 91);
                        }
                    }

                    if (letterCode > 122)
                    {
                        if (ComboBox_ChannelList_SetStep.SelectedIndex == 0)
                        {
                            // 123, one past 'z', gives 1 % 97 + 64 = 65 ('A').
                            letterCode = letterCode % 122 % 97 + 65 - 1;
                        }
                        else
                        {
                            // For example, with zoneStep 8, a letterCode of 130 gives 8 + 65 = 73
                            // here, and the next line turns that into 73 % 123 % 65 + 65 + 7 = 80.
                            letterCode = (letterCode % 122 % 97) + ((65 + (letterCode - 122) / 16) % 122 % 97);
                            letterCode = letterCode % 123 % 65 + 65 + (zoneStep[0] - 1);
                        }
                    }
                    else if (letterCode == 91)
                    {
                        if (ComboBox_ChannelList_SetStep.SelectedIndex == 0)
                        {
                            letterCode = 65;
                        }
                        else
                        {
                            letterCode = (letterCode % 97) + 65 + (zoneStep[0] - 1);
                        }

                    }
                    else if (letterCode < 97 && letterCode > 91)
                    {
                        letterCode = letterCode - 91 + 65 - 1;
                    }
                    // The letter list holds A..Z then a..z, so 'A' (65) is index 0 and 'a' (97) is
                    // index 26. A letterCode outside the letters (End and NumTail small beside the
                    // name's last character code, as with "CH", 16 and 1) leaves the letter as it
                    // is: an index below -1 would throw.
                    int letterIndex = letterCode < 91 ? letterCode - 65 : letterCode - 71;
                    if (letterIndex >= 0 && letterIndex < ComboBox_Radio_LetterList.Items.Count)
                        ComboBox_Radio_LetterList.SelectedIndex = letterIndex;
                }
                else if (CheckBox_IsIndexIncrease.IsChecked == false && CheckBox_IsIndexReduction.IsChecked == true)
                {
                    /* 跳过数字信道字符范围之间的字符 */
                    if (letterCode < 97 && letterCode > 64)
                    {
                        // Both step modes add 27, moving 65..96 to 92..123; for example 'A' (65)
                        // becomes 92.
                        if (ComboBox_ChannelList_SetStep.SelectedIndex == 0)
                        {
                            letterCode = letterCode - 64 + 91;
                        }
                        else
                        {
                            letterCode = letterCode - 64 + 91;
                        }
                    }

                    if (letterCode < 65)
                    {
                        if (ComboBox_ChannelList_SetStep.SelectedIndex == 0)
                        {
                            // In step mode 0, 60 becomes 86.
                            letterCode = letterCode + 26;
                        }
                        else
                        {
                            // The other modes subtract 39, then wrap with % 65 % 97 and add 97
                            // plus zoneStep − 1. With zoneStep 8, 40 becomes 1 and then 105 ('i').
                            letterCode = letterCode - 65 + 27 - 1;
                            letterCode = letterCode % 65 % 97 + 97 + (zoneStep[0] - 1);
                        }
                    }
                    else if (letterCode == 97)
                    {
                        if (ComboBox_ChannelList_SetStep.SelectedIndex == 0)
                        {
                            // 96 gives index 96 − 71 = 25, which selects 'Z', the entry just
                            // before 'a' in the list.
                            letterCode = 96;
                        }
                        else
                        {
                            /* 数字信道数量步长 + 65 - 1 */
                            letterCode = 65 + zoneStep[0] - 1;
                        }
                    }

                    int letterIndex = letterCode < 91 ? letterCode - 65 : letterCode - 71;
                    if (letterIndex >= 0 && letterIndex < ComboBox_Radio_LetterList.Items.Count)
                        ComboBox_Radio_LetterList.SelectedIndex = letterIndex;

                }
            }
        }

        /// <summary>
        /// A flag of -1 is reset to 0. At 0, with Number Tail checked, the last name character (if
        /// any) is replaced by NumTail left-padded with zeros to 8 digits: "12" becomes "00000012".
        /// NumTail longer than 8 characters keeps its last 8.
        /// </summary>
        private void TextBox_ChannelName_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            /* 丢失焦点 -1 */
            if (this.ChannemNameLostKeyboardFocus_flag == -1)
            {
                this.ChannemNameLostKeyboardFocus_flag = 0;
            }
            /* 无输入 == 0 */
            else if (this.ChannemNameLostKeyboardFocus_flag == 0 && CheckBox_IsNumTail.IsChecked == true)
            {
                string text = "00000000";
                text = text + this.TextBox_NumTail.Text;
                text = text.Substring(this.TextBox_NumTail.Text.Length, text.Length - this.TextBox_NumTail.Text.Length);
                // Math.Max keeps an empty name from giving Substring a negative length; in that
                // case the padded tail becomes the whole name.
                TextBox_ChannelName.Text = TextBox_ChannelName.Text.Substring(0, Math.Max(0, TextBox_ChannelName.Text.Length - 1)) + text;
            }
        }

        /// <summary>
        /// Clicking Set names the channels of the range, then runs the zone-list routine, which
        /// moves the letter tail on for the next range.
        /// </summary>
        private void Button_CHListChSet_Click(object sender, RoutedEventArgs e)
        {
            // DataContext must be a ToolChannelAuto_ViewModel, or the cast throws. The names are
            // set before the letter selection moves on.
            ToolChannelAuto_ViewModel.SetChannelNames(((ToolChannelAuto_ViewModel)DataContext).Channel_NameAutoSet);
            Button_ZoneListChSet_Click(this, e);
        }
    }
}
