using System.Windows;
using System.Windows.Controls;
using WRFrqTool_WpfApp.Models.Tuner_Models;
using Microsoft.Win32;
using System.Windows.Controls.Primitives;
using LibUsbDotNet;
using LibUsbDotNet.Main;
using WRFrqTool_WpfApp.ViewModels.ToolTunerViewModels;
using WRFrqTool_WpfApp.Models;

namespace WRFrqTool_WpfApp.Resources.MyUserControl.TunerToolControl
{
    /// <summary>
    /// UserControl_Tuner_Info.xaml 的交互逻辑
    /// </summary>
    public partial class UserControl_Tuner_Info : UserControl
    {
        public UserControl_Tuner_Info()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The table is the current band's frequency points.
        /// </summary>
        public UserControl_Tuner_Info(WRFrqTool_WpfApp.Windows.Window_Tuner main_Window)
        {
            InitializeComponent();    
            DataContext = MainWindow.Instance.ViewModelTuner.SetInfo.TunerFreqBandCurrent.FrequencyBandShow;
        }

        /// <summary>
        /// Add and Delete sit in every row's cell template, so the sender is that row's button and
        /// its DataContext is that row's TunerSetItem.
        /// </summary>
        private void Button_Click_Add(object sender, RoutedEventArgs e)
        {
            // The new point follows the row and starts as its copy.
            TunerSetItem point = (TunerSetItem)((FrameworkElement)sender).DataContext;
            ((FrequencyBand)DataContext).InsertPoint(point.No + 1, point);
        }

        private void Button_Click_Delete(object sender, RoutedEventArgs e)
        {
            ((FrequencyBand)DataContext).RemovePoint((TunerSetItem)((FrameworkElement)sender).DataContext);
        }

        /// <summary>
        /// Fires for the type combo box of any row, not one fixed control: a picked type becomes
        /// the row's type.
        /// </summary>
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox box = (ComboBox)sender;
            if (box.SelectedItem != null)
                ((TunerSetItem)box.DataContext).TypeName = (string)box.SelectedItem;
        }
    }
}
