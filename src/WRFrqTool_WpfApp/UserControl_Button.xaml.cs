using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Controls.Primitives;
using WRFrqTool_WpfApp.Models;
using WRFrqTool_WpfApp.Models.RadioInfo;
using WRFrqTool_WpfApp.Models.RadioInfo.BasicSetting;
using WRFrqTool_WpfApp.Resources.MyUserControl.MyTextBoxControl;

namespace WRFrqTool_WpfApp
{
    /// <summary>
    /// UserControl_Button.xaml 的交互逻辑
    /// </summary>
    public partial class UserControl_Button : UserControl
    {
        public UserControl_Button()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The controls edit the main window's button settings; the side keys choose from
        /// PCBA_KEYFuncIndexList.
        /// </summary>
        public UserControl_Button(MainWindow main_Window)
        {
            PCBA_KEYFuncIndexList = new List<ComoboxItem>();
            for (int i = 0; i < KEYFuncNames.Length; i++)
            {
                PCBA_KEYFuncIndexList.Add(new ComoboxItem(i, TextManage.FindValue("KeyFunc_" + KEYFuncNames[i])));
            }
            Button_Model model = main_Window.MainViewModel.RadioSettings_BottonModel;
            // 一键呼叫：模式 0 模拟、1 数字；数字呼叫类型即联系人页的呼叫类型，模拟呼叫为 DTMF
            model.OneTouchModeComoboxList = new ObservableCollection<ComoboxItem> { new ComoboxItem(0, TextManage.FindValue("local_Channel_List_Field2_ChannelMode_Analog")), new ComoboxItem(1, TextManage.FindValue("local_Channel_List_Field2_ChannelMode_Digital")) };
            model.OneTouchDigitalModeCallTypeComoboxList = new ObservableCollection<ComoboxItem> { new ComoboxItem(0, "Private Call"), new ComoboxItem(1, "Group Call"), new ComoboxItem(2, "All Call") };
            model.OneTouchAnalogModeCallTypeComoboxList = new ObservableCollection<ComoboxItem> { new ComoboxItem(0, "DTMF") };
            InitializeComponent();
            DataContext = model;
        }

        /// <summary>
        /// 按键可选功能：无，及写入电台的按键页所列的功能
        /// </summary>
        private static readonly string[] KEYFuncNames = { "None", "Monitor", "Lamp", "Scan", "Zone", "DTMF", "RPT", "GPS", "Drive", "A_B", "PWR", "T_R", "SOS", "Bluetooth", "Other" };
        // 添加加载事件
        private void OneTouch_ListView_dataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // 设置行号
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        /// <summary>
        /// 单击切换模式
        /// </summary>
        private void OneTouchMode_ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // 模式（0 模拟，1 数字）决定呼叫类型的可选项
            UpdateSelection(sender);
            INSTANTCALLITEM_Model item = (INSTANTCALLITEM_Model)((ComboBox)sender).DataContext;
            Button_Model model = (Button_Model)DataContext;
            item.OneTouchCallTypeComoboxList = item.Mode == 1 ? model.OneTouchDigitalModeCallTypeComoboxList : model.OneTouchAnalogModeCallTypeComoboxList;
        }
        /// <summary>
        /// 一键呼叫 呼叫类型
        /// </summary>
        private void OneTouchCallTypeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdateSelection(sender);
        }
        /// <summary>
        /// All eighteen side-key combo boxes share this handler; each one's binding names its key
        /// and press, so the choice goes to that member of the model.
        /// </summary>
        private void ComboBox_Radio_SKPress_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdateSelection(sender);
        }

        /// <summary>
        /// 把下拉框的选择写入其绑定的模型成员
        /// </summary>
        private static void UpdateSelection(object sender)
        {
            ((ComboBox)sender).GetBindingExpression(Selector.SelectedValueProperty)?.UpdateSource();
        }

        /// <summary>
        /// 按键功能的可选项，由 (MainWindow) 构造函数填入。
        /// </summary>
        public List<ComoboxItem> PCBA_KEYFuncIndexList { get; set; }
    }
}
