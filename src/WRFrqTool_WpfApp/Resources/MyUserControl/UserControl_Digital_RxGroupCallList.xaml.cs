using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using WRFrqTool_WpfApp.Resources.MyUserControl.MyTextBoxControl;
using WRFrqTool_WpfApp.ViewModels;
using System.ComponentModel;
using System.Windows.Input;
using WRFrqTool_WpfApp.Models.RadioInfo;
using WRFrqTool_WpfApp.Models;
using WRFrqTool_WpfApp.Resources;

namespace WRFrqTool_WpfApp.Resources.MyUserControl
{
    public partial class UserControl_Digital_RxGroupCallList : UserControl
    {
        /// <summary>
        /// View over the contact list. The filter below decides which contacts it shows.
        /// </summary>
        private ICollectionView Myview;
        /// <summary>
        /// Holds the left/right side choice used when filtering contacts.
        /// </summary>
        private GroupCallContactFilter filter;
        private ListCollectionView listview;

        /// <summary>
        /// Focus-loss state for the name box, kept across events.
        /// </summary>
        int LostKeyboardFocus_flag = 0;

#pragma warning disable 649        
        /// <summary>
        /// The designer path. This constructor builds the XAML content.
        /// </summary>
        public UserControl_Digital_RxGroupCallList()
        {
            InitializeComponent();
        }

        public UserControl_Digital_RxGroupCallList(MainWindow main_Window)
        {
        }
#pragma warning restore 649

        //Name LostKeyboardFocus
        private void TextBox_Rx_GroupListName_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
        }

        //显示
        private void LeftListBox_ContactList_Loaded(object sender, RoutedEventArgs e)
        {
        }
        //移除
        private void Button_Remove_Click(object sender, RoutedEventArgs e)
        {
        }
        //添加
        private void Button_ADD_Click(object sender, RoutedEventArgs e)
        {
        }
        private void RightListBox_GroupCallListContactList_SourceUpdated(object sender, EventArgs e)
        {
        }
        //添加一个通话组列表
        private void Button_GroupListADD_Click(object sender, RoutedEventArgs e)
        {
        }

        //删除一个通话组列表
        private void Button_GroupListDelete_Click(object sender, RoutedEventArgs e)
        {
        }

        private void Button_Jumphome_Click(object sender, RoutedEventArgs e)
        {
        }
        private void Button_PageUp_Click(object sender, RoutedEventArgs e)
        {
        }

        private void Button_Pageown_Click(object sender, RoutedEventArgs e)
        {
        }
        private void Button_Jumpback_Click(object sender, RoutedEventArgs e)
        {
        }

        private void RightListBox_GroupCallListContactList_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }

}

namespace WRFrqTool_WpfApp.Resources.MyUserControl
{
    /// <summary>
    /// Decides which contacts appear on each side of the group-list editor: available contacts on
    /// the left, members on the right.
    /// </summary>
    public class GroupCallContactFilter
    {
        /// <summary>
        /// A snapshot taken when the filter is created. ToList copies the contacts, so contacts
        /// added or removed later are not in it until a new filter is made.
        /// </summary>
        public List<Contact_Model> CurrentContactListFiler = App.myData.Contactpath.ContactList.ToList<Contact_Model>();
        /// <summary>
        /// Defaults to 2 until a constructor or the Type setter changes it.
        /// </summary>
        uint filterType = 2;//Left or Right
        public uint Type
        {
            get
            {
                return filterType;
            }
            set
            {
                filterType = value;
            }
        }

        public GroupCallContactFilter(uint type, List<Contact_Model> list)
        {
        }

        public GroupCallContactFilter(uint type, ObservableCollection<Contact_Model> list)
        {

        }

        /// <summary>
        /// Predicate for a collection view filter. Returning true keeps the item in view, and false
        /// hides it.
        /// </summary>
        public bool FilterMenberItem(object item)
        {
            return true;
        }

        //将对象不属于该过滤器的项目项过滤掉
        public bool FilterAvailableItem(object item)
        {
            return true;
        }
    }
}
