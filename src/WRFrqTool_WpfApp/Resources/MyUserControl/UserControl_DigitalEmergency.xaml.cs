/*
 * Drives a page that edits the main view model's digital emergency systems one at a time. The
 * constructor points the DataContext at the emergency view model, fills the revert-channel box,
 * builds the main view model's conventional-type and request lists from the systems, rebuilds the
 * name table and shows the current system. Navigation, add and delete all end in
 * ShowEmergencyList, which clamps the index and writes the current item, count, name, position and
 * total. Add and delete first renumber indexid from 1 and rebuild the name table.
 */
namespace WRFrqTool_WpfApp.Resources.MyUserControl {
    using System.Collections.ObjectModel;
    using System.Linq;
    using WRFrqTool_WpfApp.Models.RadioInfo;
    using WRFrqTool_WpfApp.ViewModels;
    
    
    /// <summary>
    /// UserControl_DigitalEmergency
    /// </summary>
    public partial class UserControl_DigitalEmergency : System.Windows.Controls.UserControl {
        
        
        /// <summary>
        /// Starts at zero; nothing in this control reads or changes it.
        /// </summary>
        int NameTextboxLostKeyboardFocus_flag = 0;

        /// <summary>
        /// 应急系统页VM，其列表即主窗体VM的 RadioDigital_Emergency
        /// </summary>
        Emergency_ViewModel EmergencyVM;
        
        /// <summary>
        /// UserControl_DigitalEmergency
        /// </summary>
        public UserControl_DigitalEmergency()
        {
            // This constructor only loads the XAML and leaves EmergencyVM null, so the button
            // handlers need the MainWindow constructor.
            InitializeComponent();
        }
        
        /// <summary>
        /// The page edits the main view model's emergency systems; the fields bind to the current
        /// one, the revert channel list is the channel list.
        /// </summary>
        public UserControl_DigitalEmergency(MainWindow main_Window)
        {
            InitializeComponent();
            // DataContext and EmergencyVM hold the same instance; the field lets handlers reach it
            // without a cast.
            DataContext = EmergencyVM = main_Window.MainViewModel.EmergencyViewModel;
            ComboBox_EmergencySystemReverChannel.ItemsSource = main_Window.MainViewModel.RadioChannelList;
            // The conventional type and request lists follow the systems (a file keeps only these).
            MainWindowViewModel main = main_Window.MainViewModel;
            // Entries are taken from the systems in order, so entry i comes from system i. These
            // lists are built only here; add, delete and rename below leave them as they are.
            main.DigitalConList_List = EmergencyVM.EmergencyList_List.Select(item => item.Digital_Emergency_ConventionalTypeInfo).ToList();
            main.DigitalConList_Count = main.DigitalConList_List.Count;
            main.DigitalConRequestList_List = EmergencyVM.EmergencyList_List.Select(item => item.Digital_Emergency_ConventionalTypeRequestInfo).ToList();
            main.DigitalConRequestList_Count = main.DigitalConRequestList_List.Count;
            // The name table is rebuilt before the first display, then again after each add,
            // delete or rename on this page.
            Emergency_ViewModel.EmergencyListHashtableUpdate(EmergencyVM);
            // Starts from the view model's stored index, so reopening the page returns to the same
            // system, clamped if the list shrank.
            ShowEmergencyList(EmergencyVM.CurrentEmergencyList_Index);
        }

        /// <summary>
        /// 显示第 index 个应急系统（限制在列表范围内）
        /// </summary>
        private void ShowEmergencyList(int index)
        {
            ObservableCollection<Digital_Emergency_Model> list = EmergencyVM.EmergencyList_List;
            // With 3 systems, -1 becomes 0 and 5 becomes 2, so Page Up on the first and Page Down
            // on the last stay put. On an empty list Min gives -1 and Max lifts it to 0, and the
            // checks below give null, an empty name and "0".
            index = System.Math.Max(0, System.Math.Min(index, list.Count - 1));
            EmergencyVM.CurrentEmergencyList_Index = index;
            EmergencyVM.CurrentEmergencyList = list.Count > 0 ? list[index] : null;
            EmergencyVM.CurrentEmergencyList_Count = list.Count;
            TextBox_EmergencyListName.Text = list.Count > 0 ? list[index].EmergencyName : "";
            // The position shown is 1-based: index 2 of 3 systems shows "3" next to "/ 3".
            TextBlock_CurrentEmergencyListIndex.Text = (list.Count > 0 ? index + 1 : 0).ToString();
            TextBlock_EmergencyListNumber.Text = "/ " + list.Count;
        }

        /// <summary>
        /// 列表有增删后：行序号重排（读写电台跳过序号为 0 的行），名称散列表重建
        /// </summary>
        private void EmergencyListRenumber()
        {
            for (int i = 0; i < EmergencyVM.EmergencyList_List.Count; i++)
            {
                EmergencyVM.EmergencyList_List[i].indexid = i + 1;
            }
            Emergency_ViewModel.EmergencyListHashtableUpdate(EmergencyVM);
        }
        
        private void Button_Jumphome_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ShowEmergencyList(0);
        }
        
        private void Button_PageUp_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ShowEmergencyList(EmergencyVM.CurrentEmergencyList_Index - 1);
        }
        
        private void Button_Pageown_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ShowEmergencyList(EmergencyVM.CurrentEmergencyList_Index + 1);
        }
        
        private void Button_Jumpback_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // On an empty list this passes -1, which the clamp turns into 0.
            ShowEmergencyList(EmergencyVM.EmergencyList_List.Count - 1);
        }
        
        /// <summary>
        /// Adds a system under the first unused default name "Emergency{n}"; the view model's ADD
        /// appends a copy of it to the list.
        /// </summary>
        private void Button_EmergencyListADD_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The search starts at 1. With Emergency1 and Emergency3 present, n stops at 2.
            int n = 1;
            while (EmergencyVM.EmergencyList_List.Any(item => item.EmergencyName == "Emergency" + n))
            {
                n++;
            }
            // The current count is passed as the position, so the new system goes at the end.
            // Renumbering then gives it indexid equal to the new count, and the display jumps to
            // it.
            Emergency_ViewModel.EmergencyListHashtableADD(new Digital_Emergency_Model { EmergencyName = "Emergency" + n }, EmergencyVM.EmergencyList_List.Count, EmergencyVM.EmergencyListHashtable);
            EmergencyListRenumber();
            ShowEmergencyList(EmergencyVM.EmergencyList_List.Count - 1);
        }
        
        private void Button_EmergencyListDelete_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // With no current system (an empty list) there is nothing to delete.
            if (EmergencyVM.CurrentEmergencyList == null)
            {
                return;
            }
            int index = EmergencyVM.CurrentEmergencyList_Index;
            Emergency_ViewModel.EmergencyListHashtableDelete(EmergencyVM.CurrentEmergencyList, index, EmergencyVM.EmergencyListHashtable);
            EmergencyListRenumber();
            // Showing the same index moves to the system that followed the deleted one. If the
            // last was deleted, the clamp shows the new last, e.g. deleting the 3rd of 3 shows the
            // 2nd.
            ShowEmergencyList(index);
        }
        
        /// <summary>
        /// Wired to LostKeyboardFocus on the GB2312 name box in XAML, so renaming the handler
        /// requires changing the XAML too. A name that is empty or taken is put back.
        /// </summary>
        private void TextBox_EmergencyListName_LostKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            Digital_Emergency_Model current = EmergencyVM.CurrentEmergencyList;
            string name = TextBox_EmergencyListName.Text;
            // Unchanged text, or no current system, leaves everything as is and shows no message.
            if (current == null || name == current.EmergencyName)
            {
                return;
            }
            // The current system's own name already returned above, so any match here is another
            // system's name.
            if (name == "" || EmergencyVM.EmergencyList_List.Any(item => item.EmergencyName == name))
            {
                System.Windows.MessageBox.Show(TextManage.FindValue("ViewInfo_EmergencyList_NameRepeat"));
                TextBox_EmergencyListName.Text = current.EmergencyName;
                return;
            }
            current.EmergencyName = name;
            // Rebuilt so the name table follows the new name.
            Emergency_ViewModel.EmergencyListHashtableUpdate(EmergencyVM);
        }
    }
    
    /// <summary>
    /// ReverChannelType
    /// </summary>
    public class ReverChannelType : System.Windows.Data.IValueConverter
    {
        
        
        #region IValueConverter Members
        
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
        
        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
		
        #endregion
    }
    
    /// <summary>
    /// IsChannelNameVisible
    /// </summary>
    public class IsChannelNameVisible : System.Windows.Data.IValueConverter
    {
        
        
        #region IValueConverter Members
        
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
        
        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
		
        #endregion
    }
}
