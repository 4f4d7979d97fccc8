using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using WRFrqTool_WpfApp.DataService;
using WRFrqTool_WpfApp.Models.ChannelModelsAutoSet;
using WRFrqTool_WpfApp.Models.RadioInfo;
using WRFrqTool_WpfApp.ViewModels.AUTOSET;

namespace WRFrqTool_WpfApp.Resources.Windows.CHAutoConfig
{
    /// <summary>
    /// CH_ColorAuto.xaml 的交互逻辑
    /// </summary>
    public partial class CH_ColorAuto : Window
    {
        #region 初始化
        public CH_ColorAuto()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="main_Window">主界面的对象，用于将该对象的成员变量传递给子界面</param>
        public CH_ColorAuto(MainWindow main_Window)
        {
            InitializeComponent();
            ComboBox_StartCC.ItemsSource = ComboBox_ChannelList_CCInterval.ItemsSource = Enumerable.Range(0, 16).ToList();
        }
        #endregion

        /// <summary>
        /// Wired to the Closed event in the XAML, so renaming it breaks loading.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            ((MainWindow)Owner).EnableWindow();
            ((MainWindow)Owner).Radio_CheckChannelListDataErroStatus();
        }

        /// <summary>
        /// The OK button's Click points to this name in the XAML; keep both in step. The i-th
        /// channel of the range gets the start colour code plus (or, reducing, minus) i intervals,
        /// wrapped into 0..15.
        /// </summary>
        private void Button_CHListChSet_Click(object sender, RoutedEventArgs e)
        {
            CHLisitCCAutoSet_Model model = ((ToolChannelAuto_ViewModel)DataContext).Channel_ColorAutoSet;
            List<RadioChannel_Model> channels = ToolChannelAuto_ViewModel.RangeChannels(model.CurrentZone, model.StartChannel_Index, model.EndChannel_Index);
            for (int i = 0; i < channels.Count; i++)
            {
                int cc = ((model.StartCC_Index + (model.IsReduction_Index ? -i : i) * model.CCInterval_Index) % 16 + 16) % 16;
                if (model.IsIsSetRxCC)
                    channels[i].RxColorCode = cc;
                if (model.IsIsSetTxCC)
                    channels[i].TxColorCode = cc;
            }
        }

    }
}
