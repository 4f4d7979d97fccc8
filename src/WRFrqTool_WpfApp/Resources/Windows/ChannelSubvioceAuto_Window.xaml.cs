/*
 * Applies one subvoice type, chosen in a combo box, to the receive side, the transmit side or both
 * for the analog channels in a zone range. It steps through the shared analog channel view in
 * Channel_ViewModel and can then move that view's selection. The subvoice combo also recolors the
 * code label. When the dialog closes, it re-enables its MainWindow owner and has it re-check the
 * channel list for data errors.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using WRFrqTool_WpfApp.Models;
using WRFrqTool_WpfApp.Models.ChannelModelsAutoSet;
using WRFrqTool_WpfApp.ViewModels;
using WRFrqTool_WpfApp.ViewModels.AUTOSET;

namespace WRFrqTool_WpfApp.Resources.Windows
{
    /// <summary>
    /// ChannelSubvioceAuto_Window.xaml 的交互逻辑
    /// </summary>
    public partial class ChannelSubvioceAuto_Window : Window
    {
        public ChannelSubvioceAuto_Window()
        {
            InitializeComponent();
        }
        public ChannelSubvioceAuto_Window(MainWindow main_Window)
        {
            InitializeComponent();
            // Owner must be the MainWindow for Window_Closed to re-enable it; the parameterless
            // constructor leaves Owner unset, so closing that window touches no other window.
            Owner = main_Window;
        }
        private void Button_ZoneListChSet_Click(object sender, RoutedEventArgs e)
        {
            // The analog channels of the range, the first one selected.
            ChannelSubvoiceAuto_Model model = ((ToolChannelAuto_ViewModel)DataContext).Channel_SubvoiceAutoSet;
            Channel_ViewModel.SetAnalogChannel_ListView(ToolChannelAuto_ViewModel.RangeChannels(model.CurrentZone, model.StartChannel_Index, model.EndChannel_Index));
            // A negative status stops the whole handler, so nothing is written and the selection
            // does not move. Otherwise the status is used as the view position of the starting
            // item.
            if (Channel_ViewModel.GetAnalogChannel_ListIstatus() >= 0)
            {
                int startindex = Channel_ViewModel.GetAnalogChannel_ListIndex_By_Channel_ID(
                    Channel_ViewModel.Analog_ChannelList_View[Channel_ViewModel.GetAnalogChannel_ListIstatus()]
                        .indexid);//获取信道列表对应的Index
                int count = Channel_ViewModel.Analog_ChannelList_View.Count;//获得信道的个数
                // The step is the combo's zero-based selection plus one, so the first entry steps
                // through every channel and the second through every other channel.
                int step = 1 + ComboBox_ChannelList_SetStep.SelectedIndex;
                // With start 4, step 2 and 9 channels this sets channels at view positions 4, 6
                // and 8, stopping at the end of the view.
                for (int i = 0; startindex + step*i < count; i++)
                {
                    // The item at each visited view position is mapped back through its indexid to
                    // a list index, and the item at that index is the one whose subvoice type is
                    // written.
                    int index = Channel_ViewModel.GetAnalogChannel_ListIndex_By_Channel_ID(
                        Channel_ViewModel.Analog_ChannelList_View[startindex + step*i]
                            .indexid); //设置
                    // Rx and Tx are set independently from the same combo value; with both boxes
                    // unchecked, the loop visits the channels but changes nothing.
                    if (model.IsSetRxSubvoice)
                        Channel_ViewModel.Analog_ChannelList_View[index].RxCTCSS_CDCSS_Type = ComboBox_AnalogChannel_SubvioceType.SelectedIndex;
                    if (model.IsSetTxSubvoice)
                        Channel_ViewModel.Analog_ChannelList_View[index].TxCTCSS_CDCSS_Type = ComboBox_AnalogChannel_SubvioceType.SelectedIndex;
                }
                // The two checkboxes are not exclusive. When both are checked, the decrease runs
                // first and the increase then adds the same span back, each subject to its own
                // clamp.
                if (CheckBox_IsIndexReduction.IsChecked == true)
                {
                    // Decreasing moves the selection back over the run just set; with step 2 and
                    // count 3 that is 4 places, clamped at 0.
                    Channel_ViewModel.Analog_ChannelList_SelectedIndex -= step*(count - 1);
                    if (Channel_ViewModel.Analog_ChannelList_SelectedIndex <= 0)
                        Channel_ViewModel.Analog_ChannelList_SelectedIndex = 0;
                }
                if (CheckBox_IsIndexIncrease.IsChecked == true)
                {
                    // Increasing moves forward by the same span, clamped to the last item.
                    Channel_ViewModel.Analog_ChannelList_SelectedIndex += step*(count - 1);
                    if (Channel_ViewModel.Analog_ChannelList_SelectedIndex >=
                        Channel_ViewModel.Analog_ChannelList_View.Count - 1)
                        Channel_ViewModel.Analog_ChannelList_SelectedIndex =
                            Channel_ViewModel.Analog_ChannelList_View.Count - 1;
                }
            }
        }

        private void ComboBox_AnalogChannelCTCSS_CDCSS_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int subvoiceType = ComboBox_AnalogChannel_SubvioceType.SelectedIndex;
            // Types 1 and 2 turn the label blue and red, and types 0 and 3 share one fixed color.
            // Any other index, including -1 when nothing is selected, leaves the color unchanged.
            if ((subvoiceType == 1) || (subvoiceType == 2))
            {
                if (subvoiceType == 1)
                    TextBlock_AnalogChannel_SubvioceCode.Foreground = Brushes.Blue;
                else
                    TextBlock_AnalogChannel_SubvioceCode.Foreground = Brushes.Red;
            }
            else
            {
                if (subvoiceType == 3)
                {
                    TextBlock_AnalogChannel_SubvioceCode.Foreground = (Brush) (new BrushConverter()).ConvertFrom(
                        "#FF626262");
                }
            }
            if (subvoiceType == 0)
            {
                TextBlock_AnalogChannel_SubvioceCode.Foreground = (Brush) (new BrushConverter()).ConvertFrom(
                    "#FF626262");
            }
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            this.Closed -= new System.EventHandler(this.Window_Closed);
            MainWindow main_Window = Owner as MainWindow;
            if (main_Window != null)
            {
                main_Window.EnableWindow();
                main_Window.Radio_CheckChannelListDataErroStatus();
            }

        }
    }
}
