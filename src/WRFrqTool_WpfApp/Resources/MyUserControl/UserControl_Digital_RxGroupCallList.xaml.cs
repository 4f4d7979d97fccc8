/*
 * Edits receive group-call lists one at a time: the page shows the current list's name, its
 * 1-based position, the list count, and two list boxes of contacts. Both boxes wrap the same
 * shared contact collection in separate ListCollectionViews, and a GroupCallContactFilter built
 * for the current list shows non-members on the left and members on the right. The constructor
 * rebinds each list's members to the shared contact instances by name. ShowRxGroupCallList, first
 * run from the left box's Loaded handler, then sets the current list and both filters. Adding,
 * removing, renaming, creating and deleting then change the current list, its name table and the
 * indexid numbers, and refresh or rebuild the views.
 */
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
        private ICollectionView availableView;
        /// <summary>
        /// Holds the left/right side choice used when filtering contacts.
        /// </summary>
        private GroupCallContactFilter filter;
        /// <summary>
        /// A second view over the same contact collection, filtered to the current list's members.
        /// It has its own Filter, so it can differ from availableView although both read one
        /// source.
        /// </summary>
        private ListCollectionView memberView;

        /// <summary>
        /// Not read by the name box's focus-loss handler, nor anywhere else.
        /// </summary>
        int LostKeyboardFocus_flag = 0;

        /// <summary>
        /// 接收组呼列表页VM与联系人列表
        /// </summary>
        RxGroupCallList_ViewModel RxGroupCallListVM;
        /// <summary>
        /// This is the contact view model's collection itself, not a copy, so contacts added or
        /// removed on the contact page reach both views here.
        /// </summary>
        ObservableCollection<Contact_Model> ContactList;

#pragma warning disable 649        
        /// <summary>
        /// The designer path. This constructor builds the XAML content.
        /// </summary>
        public UserControl_Digital_RxGroupCallList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Main constructor. It wires in the shared view-model data, then makes every list's
        /// members the same objects as the shared contacts, which the Contains checks in
        /// GroupCallContactFilter look up.
        /// </summary>
        public UserControl_Digital_RxGroupCallList(MainWindow main_Window)
        {
            InitializeComponent();
            RxGroupCallListVM = main_Window.MainViewModel.RxGroupCallListViewModel;
            ContactList = main_Window.MainViewModel.ContactViewModel.DigitalContact_List;
            // Two views are needed because a collection view has one filter. This one will show
            // the contacts not yet in the current list.
            availableView = new ListCollectionView(ContactList);
            memberView = new ListCollectionView(ContactList);
            // Members read from a file are copies: each list takes the contacts of the same names.
            foreach (RxGroupCallList_Model item in RxGroupCallListVM.RxGroupCallList_List)
            {
                // Members are matched to contacts by name and come out in contact-list order. A
                // member whose name no contact has is dropped. For example, members A and B with
                // contacts C, B and A give B, A.
                List<Contact_Model> members = ContactList.Where(contact => item.DigitalContact_List.Any(member => member.Name == contact.Name)).ToList();
                // A new collection replaces the loaded one, so any earlier reference to the old
                // member list no longer sees changes.
                item.DigitalContact_List = new ObservableCollection<Contact_Model>(members);
            }
            // Called once every list has been rebound. The rename and add handlers below then read
            // GroupCallListHashtable.NameHashtable.
            RxGroupCallList_ViewModel.RxGroupCallListHashtableUpdate(RxGroupCallListVM);
        }
#pragma warning restore 649

        /// <summary>
        /// 显示第 index 个列表（限制在列表范围内）：名称、序号、可选联系人与成员
        /// </summary>
        private void ShowRxGroupCallList(int index)
        {
            ObservableCollection<RxGroupCallList_Model> list = RxGroupCallListVM.RxGroupCallList_List;
            // Clamps into 0..Count-1. With 5 lists, 7 becomes 4 and -1 becomes 0. With no lists,
            // Min gives -1 and Max lifts it to 0, so no current list is set just below.
            index = Math.Max(0, Math.Min(index, list.Count - 1));
            RxGroupCallListVM.CurrentRxGroupCallList_Index = index;
            RxGroupCallListVM.CurrentRxGroupCallList = list.Count > 0 ? list[index] : null;
            RxGroupCallListVM.CurrentRxGroupCallList_Count = list.Count;

            RxGroupCallList_Model current = RxGroupCallListVM.CurrentRxGroupCallList;
            TextBox_Rx_GroupListNam.Text = current != null ? current.Name : "";
            // The position is shown 1-based, or as 0 when there are no lists.
            TextBlock_CurrentRx_GroupListIndex.Text = (list.Count > 0 ? index + 1 : 0).ToString();
            TextBlock_Rx_GroupListNumber.Text = list.Count.ToString();

            // A new filter on each call also retakes its contact snapshot, so contacts added since
            // the last call show on the left again. With no current list, the empty member
            // collection makes every contact available and none a member.
            filter = new GroupCallContactFilter(2, current != null ? current.DigitalContact_List : new ObservableCollection<Contact_Model>());
            // Assigning Filter makes each view apply the predicate at once. Both views must be
            // reassigned, because the old predicates point at the previous filter.
            availableView.Filter = filter.FilterAvailableItem;
            memberView.Filter = filter.FilterMenberItem;
        }

        //Name LostKeyboardFocus：名称不可为空、不可与其它列表重名
        private void TextBox_Rx_GroupListName_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            RxGroupCallList_Model current = RxGroupCallListVM.CurrentRxGroupCallList;
            string name = TextBox_Rx_GroupListNam.Text;
            // There is nothing to do when no list is current or the text is unchanged. Returning
            // here also keeps the list's own name from counting as a duplicate in the check below.
            if (current == null || name == current.Name)
            {
                return;
            }
            // An empty name, or one that any list already holds, is refused. The box is put back
            // to the old name and the list is left unchanged.
            if (name == "" || RxGroupCallListVM.GroupCallListHashtable.NameHashtable.ContainsKey(name))
            {
                MessageBox.Show(TextManage.FindValue("ViewInfo_RxGroupList_NameRepeat"));
                TextBox_Rx_GroupListNam.Text = current.Name;
                return;
            }
            // The name is stored before the flag and the table are updated, so both are computed
            // from the new name.
            current.Name = name;
            current.GroupCallListDefaultNameFlag = RxGroupCallList_ViewModel.JudgeIsRxGroupCallListDefaultName(name);
            RxGroupCallList_ViewModel.RxGroupCallListHashtableUpdate(RxGroupCallListVM);
        }

        //显示
        private void LeftListBox_ContactList_Loaded(object sender, RoutedEventArgs e)
        {
            // The left box gets its view only once it is loaded, and the first ShowRxGroupCallList
            // call then sets both filters. The right box binds memberView in its own Loaded
            // handler.
            LeftListBox_ContactList.ItemsSource = availableView;
            ShowRxGroupCallList(RxGroupCallListVM.CurrentRxGroupCallList_Index);
        }
        //移除
        private void Button_Remove_Click(object sender, RoutedEventArgs e)
        {
            MoveContacts(RightListBox_GroupCallListContactList, false);
        }
        //添加
        private void Button_ADD_Click(object sender, RoutedEventArgs e)
        {
            MoveContacts(LeftListBox_ContactList, true);
        }

        /// <summary>
        /// 把 from 中选中的联系人加入（add）或移出当前列表的成员
        /// </summary>
        private void MoveContacts(ListBox from, bool add)
        {
            RxGroupCallList_Model current = RxGroupCallListVM.CurrentRxGroupCallList;
            if (current == null)
            {
                return;
            }
            // The selection is copied first, so the loop doesn't walk the list box's live
            // SelectedItems while membership changes.
            foreach (Contact_Model contact in from.SelectedItems.Cast<Contact_Model>().ToList())
            {
                if (add)
                {
                    // There is no duplicate check here: the left box lists only non-members, so
                    // the selected contacts aren't members yet.
                    current.DigitalContact_List.Add(contact);
                }
                else
                {
                    current.DigitalContact_List.Remove(contact);
                }
            }
            // The filters are plain predicates over a separate member collection, so the views
            // don't react to its changes. Without both refreshes, a moved contact would stay on
            // its old side.
            availableView.Refresh();
            memberView.Refresh();
        }
        private void RightListBox_GroupCallListContactList_SourceUpdated(object sender, EventArgs e)
        {
        }
        //添加一个通话组列表：取第一个未用的默认名称
        private void Button_GroupListADD_Click(object sender, RoutedEventArgs e)
        {
            ObservableCollection<RxGroupCallList_Model> list = RxGroupCallListVM.RxGroupCallList_List;
            // Enum.GetValues returns values in ascending order, so the first value whose default
            // name is free wins. For example, if the names for the enum's first two values are
            // taken and the third's is free, the third is used.
            GROUPCALLType freeType = Enum.GetValues(typeof(GROUPCALLType)).Cast<GROUPCALLType>()
                .FirstOrDefault(type => !RxGroupCallListVM.GroupCallListHashtable.NameHashtable.ContainsKey(ChannelCommon._RxGroupCallListDefaultName + (int)type));
            // When every default name is taken, FirstOrDefault yields default(GROUPCALLType),
            // which is 0.
            if (freeType == 0)
            {
                MessageBox.Show(TextManage.FindValue("ViewInfo_RxGroupList_Full"));
                return;
            }
            // indexid is the 1-based position the list will have once appended, for example 4 when
            // three lists exist. The default-name flag records the enum value used.
            RxGroupCallList_Model item = new RxGroupCallList_Model
            {
                Name = ChannelCommon._RxGroupCallListDefaultName + (int)freeType,
                GroupCallListDefaultNameFlag = (int)freeType,
                indexid = list.Count + 1
            };
            list.Add(item);
            // The list is registered after the Add, with the 0-based position Count - 1, and then
            // the new list is shown.
            RxGroupCallList_ViewModel.RxGroupCallListHashtableADD(item, list.Count - 1, RxGroupCallListVM.GroupCallListHashtable);
            ShowRxGroupCallList(list.Count - 1);
        }

        //删除一个通话组列表，其后的列表序号前移
        private void Button_GroupListDelete_Click(object sender, RoutedEventArgs e)
        {
            ObservableCollection<RxGroupCallList_Model> list = RxGroupCallListVM.RxGroupCallList_List;
            int index = RxGroupCallListVM.CurrentRxGroupCallList_Index;
            if (RxGroupCallListVM.CurrentRxGroupCallList == null)
            {
                return;
            }
            // The table entry is removed while index still names this list's position, before
            // RemoveAt shifts the later lists down.
            RxGroupCallList_ViewModel.RxGroupCallListHashtableDelete(RxGroupCallListVM.CurrentRxGroupCallList, index, RxGroupCallListVM.GroupCallListHashtable);
            list.RemoveAt(index);
            // Renumbers indexid 1-based from the new positions. Deleting the 2nd of 4 lists turns
            // 3 and 4 into 2 and 3.
            for (int i = 0; i < list.Count; i++)
            {
                list[i].indexid = i + 1;
            }
            // Shows the list that moved into the deleted slot. Deleting the last list clamps to
            // the new last one, and deleting the only list leaves none current.
            ShowRxGroupCallList(index);
        }

        private void Button_Jumphome_Click(object sender, RoutedEventArgs e)
        {
            ShowRxGroupCallList(0);
        }
        private void Button_PageUp_Click(object sender, RoutedEventArgs e)
        {
            // There is no bounds check here: ShowRxGroupCallList clamps, so paging up from the
            // first list stays on it, and paging down from the last stays there too.
            ShowRxGroupCallList(RxGroupCallListVM.CurrentRxGroupCallList_Index - 1);
        }

        private void Button_Pageown_Click(object sender, RoutedEventArgs e)
        {
            ShowRxGroupCallList(RxGroupCallListVM.CurrentRxGroupCallList_Index + 1);
        }
        private void Button_Jumpback_Click(object sender, RoutedEventArgs e)
        {
            // With no lists this passes -1, which the clamp turns into 0 and no current list.
            ShowRxGroupCallList(RxGroupCallListVM.RxGroupCallList_List.Count - 1);
        }

        private void RightListBox_GroupCallListContactList_Loaded(object sender, RoutedEventArgs e)
        {
            // Bound on load like the left box. Its filter comes from ShowRxGroupCallList.
            RightListBox_GroupCallListContactList.ItemsSource = memberView;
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
        public List<Contact_Model> CurrentContactListFiler = MainWindow.Instance.MainViewModel.ContactViewModel.DigitalContact_List.ToList<Contact_Model>();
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

        /// <summary>
        /// The members of the list being edited; a live reference, so moves show on Refresh.
        /// </summary>
        IList<Contact_Model> MemberList;

        public GroupCallContactFilter(uint type, List<Contact_Model> list)
        {
            filterType = type;
            MemberList = list;
        }

        public GroupCallContactFilter(uint type, ObservableCollection<Contact_Model> list)
        {
            filterType = type;
            MemberList = list;
        }

        /// <summary>
        /// Predicate for a collection view filter. Returning true keeps the item in view, and false
        /// hides it. Keeps the list's members.
        /// </summary>
        public bool FilterMenberItem(object item)
        {
            // Membership is tested with the collection's Contains, which uses the model's
            // equality. The constructor's rebinding by name makes members the same instances as
            // the shared contacts.
            return MemberList.Contains((Contact_Model)item);
        }

        //将对象不属于该过滤器的项目项过滤掉：留下联系人中尚非成员者
        public bool FilterAvailableItem(object item)
        {
            // A contact must be in the snapshot taken when this filter was built and must not be a
            // member. A contact added on the contact page after that stays off the left side until
            // ShowRxGroupCallList makes a new filter.
            return CurrentContactListFiler.Contains((Contact_Model)item) && !MemberList.Contains((Contact_Model)item);
        }
    }
}
