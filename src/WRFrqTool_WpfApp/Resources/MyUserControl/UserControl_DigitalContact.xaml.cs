/*
 * Code-behind for a WPF grid page that edits the digital contacts of the main window's contact
 * view model. It keeps a name/ID registration table, ContactHashtable, in step with
 * DigitalContact_List. Every edit is registered through a Contact_ViewModel call before the list
 * or model changes. These edits are adding, deleting, leaving a name or ID cell, picking a call
 * type, and importing. A call returns Hashtable_OK or a negative code, which becomes a localized
 * message raised through DelegateBoilerEvent and shown by subscribEvent in a MessageBox. Import
 * and export use GB2312 comma-separated text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using WRFrqTool_WpfApp.Resources.MyUserControl.MyTextBoxControl;
using System.Windows.Media;
using WRFrqTool_WpfApp.ViewModels;
using System.Windows.Input;
using WRFrqTool_WpfApp.Models.RadioInfo;
using WRFrqTool_WpfApp.Models;
using WRFrqTool_WpfApp.Resources;


namespace WRFrqTool_WpfApp.Resources.MyUserControl
{
    public partial class UserControl_DigitalContact : UserControl
    {
        /// <summary>
        /// Raises text messages to its subscribers. It is paired with messageBoxSubscriber, which shows them.
        /// </summary>
        DelegateBoilerEvent boilerEvent;
        subscribEvent messageBoxSubscriber;
        int NamePreSelectItemNum = 0;
        int IDPreSelectItemNum = 0;
        /// <summary>
        /// 联系人页VM；TypeRestoring 为真时呼叫类型正被恢复为原值
        /// </summary>
        Contact_ViewModel ContactVM;
        /// <summary>
        /// Set only around the programmatic reset in ComboBox_SelectionChanged, so the
        /// SelectionChanged event that the reset raises returns early instead of being registered
        /// again.
        /// </summary>
        bool TypeRestoring = false;
        /// <summary>
        /// Save/open filter in WPF "description|pattern" form, shared by export and import.
        /// </summary>
        const string CsvContactFilter = "扩频读写对讲机联系人Csv文件 (*.CsvContact)|*.CsvContact";


#pragma warning disable 649
        public UserControl_DigitalContact()
        {
            InitializeComponent();
        }

        public UserControl_DigitalContact(MainWindow main_Window)
        {
            InitializeComponent();
            boilerEvent = new DelegateBoilerEvent();
            messageBoxSubscriber = new subscribEvent();
            // After this, every OnShowMessage call pops up a MessageBox.
            boilerEvent.MessageShow += messageBoxSubscriber.printf;
            // The XAML bindings and this code share one view model, so grid edits and code edits
            // act on the same list.
            DataContext = ContactVM = main_Window.MainViewModel.ContactViewModel;
            ContactHashtableRebuild();
        }

        /// <summary>
        /// 由联系人列表重建名称与 ID 表（打开页面、导入之后）
        /// </summary>
        private void ContactHashtableRebuild()
        {
            ContactVM.ContactHashtable = null;
            Contact_ViewModel.ContactHashtableUpdate(ContactVM);
            // Re-registers every listed contact, so afterwards the table holds exactly the current
            // list.
            foreach (Contact_Model contact in ContactVM.DigitalContact_List)
            {
                Contact_ViewModel.ContactADD(contact, ContactVM.ContactHashtable);
            }
        }

        /// <summary>
        /// 以新值替换联系人的登记；不能登记时提示原因并返回 false
        /// </summary>
        private bool ContactChange(Contact_Model contact, string name, int type, string id)
        {
            // The contact is not modified here; callers write the new field only when this returns
            // true.
            int ret = Contact_ViewModel.ContactChange(contact, new Contact_Model { Name = name, Type = type, ID = id }, ContactVM.ContactHashtable);
            if (ret != ContactHashtable_Model.Hashtable_OK)
            {
                // Error codes are negative and are negated to build the resource key, e.g. ret -2
                // looks up "ViewInfo_ContactList_Err2".
                boilerEvent.OnShowMessage(TextManage.FindValue("ViewInfo_ContactList_Err" + (-ret)));
            }
            return ret == ContactHashtable_Model.Hashtable_OK;
        }
#pragma warning restore 649

        //添加一个联系人
        private void DigitalContact_ADD_Click(object sender, RoutedEventArgs e)
        {
            // Registered before being listed, so a contact the table refuses never appears in the
            // grid.
            Contact_Model contact = Contact_ViewModel.ContactNew(ContactVM.ContactHashtable);
            int ret = Contact_ViewModel.ContactADD(contact, ContactVM.ContactHashtable);
            if (ret != ContactHashtable_Model.Hashtable_OK)
            {
                boilerEvent.OnShowMessage(TextManage.FindValue("ViewInfo_ContactList_Err" + (-ret)));
                return;
            }
            ContactVM.DigitalContact_List.Add(contact);
        }

        //删除一个选定的联系人
        private void DigitalContact_Delete_Click(object sender, RoutedEventArgs e)
        {
            // ToList copies the selection first, because removing items from the bound list
            // changes SelectedItems during the loop.
            foreach (Contact_Model contact in DigitalContact_dataGrid.SelectedItems.Cast<Contact_Model>().ToList())
            {
                // Unregisters first, so the name and ID become free for reuse.
                Contact_ViewModel.ContactDelete(contact, ContactVM.ContactHashtable);
                ContactVM.DigitalContact_List.Remove(contact);
            }
        }

        //子级查找器
        private static List<T> GetVisualChildCollection<T>(object parent) where T : System.Windows.Media.Visual
        {
            List<T> visualCollection = new List<T>();
            GetVisualChildCollection<T>(parent as DependencyObject, visualCollection);
            return visualCollection;
        }
        private static void GetVisualChildCollection<T>(DependencyObject parent, List<T> visualCollection) where T : System.Windows.Media.Visual
        {
        }

        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Action<DataGridRow> action = (d) => { d.IsSelected = true; };
            ComboBox box = (ComboBox)sender;
            Contact_Model contact = box.DataContext as Contact_Model;
            // The first selection, made when the cell is shown, only reflects the bound value.
            if (TypeRestoring || contact == null || e.RemovedItems.Count == 0)
            {
                return;
            }
            // The combo's item index is the type code, so the removed item's index is the previous
            // type.
            int oldType = box.Items.IndexOf(e.RemovedItems[0]);
            int newType = box.SelectedIndex;
            // Selects the row that holds the edited combo.
            DataGridRow row = DataGridRow.GetRowContainingElement(box);
            if (row != null)
            {
                action(row);
            }
            // The registered entry carries the old type, so a snapshot with oldType stands for it;
            // contact.Type is then written explicitly either way.
            if (ContactChange(new Contact_Model { Name = contact.Name, Type = oldType, ID = contact.ID }, contact.Name, newType, contact.ID))
            {
                contact.Type = newType;
            }
            else
            {
                TypeRestoring = true;
                // Restores the model and the combo together; the flag makes the resulting
                // SelectionChanged return early.
                box.SelectedIndex = contact.Type = oldType;
                TypeRestoring = false;
            }
        }

        private void DataGridSoftware_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers are 1-based: the row at index 0 shows "1".
            e.Row.Header = (e.Row.GetIndex() + 1).ToString();
        }

        /// <summary>
        /// Runs before the binding writes the name back, so a refused name is put back in the box
        /// first.
        /// </summary>
        private void GB2312TextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            ContactCellLostFocus((TextBox)sender, true);
        }

        private void TextBox_Radio_ID_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            ContactCellLostFocus((TextBox)sender, false);
        }

        /// <summary>
        /// 名称（isName）或 ID 单元格失去焦点：登记新值，不能登记时恢复原值
        /// </summary>
        private void ContactCellLostFocus(TextBox box, bool isName)
        {
            Contact_Model contact = (Contact_Model)box.DataContext;
            string old = isName ? contact.Name : contact.ID;
            // An unchanged value is not re-registered, so it cannot clash with its own entry.
            if (box.Text == old)
            {
                return;
            }
            // Only the edited field takes the box text; the other field keeps its current value.
            if (!ContactChange(contact, isName ? box.Text : contact.Name, contact.Type, isName ? contact.ID : box.Text))
            {
                // A refused edit puts the old text back, so the binding writes back the unchanged
                // value.
                box.Text = old;
            }
            else if (isName)
            {
                contact.Name = box.Text;
            }
            else
            {
                contact.ID = box.Text;
            }
        }

        //导出按钮：GB2312 文本，首行为联系人数，之后每行一个联系人：名称,类型,ID,来电提醒
        private void DigitalContactList_Export_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                Filter = CsvContactFilter,
                FileName = "通讯录导出文件" + DateTime.Now.ToString(@"yyyyMMdd") + ".CsvContact",
                AddExtension = true
            };
            if (saveFileDialog.ShowDialog() == true)
            {
                // Header line, e.g. "最大联系人数,2," for two contacts, followed by one
                // "name,type,id,rectone" line each; import skips this header.
                List<string> lines = new List<string> { "最大联系人数," + ContactVM.DigitalContact_List.Count + "," };
                lines.AddRange(ContactVM.DigitalContact_List.Select(c => string.Join(",", c.Name, c.Type, c.ID, c.RecTone)));
                File.WriteAllLines(saveFileDialog.FileName, lines, Encoding.GetEncoding("GB2312"));
                boilerEvent.OnShowMessage(TextManage.FindValue("ViewInfo_ContactList_Msg4"));
            }
        }

        //导入按钮：以文件中的联系人替换联系人列表，不能登记的行（重名、重复 ID、ID 超出范围）略去
        private void DigitalContactList_Import_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog { Filter = CsvContactFilter };
            if (openFileDialog.ShowDialog() == true && File.Exists(openFileDialog.FileName))
            {
                // The current contacts are dropped and the table rebuilt empty before any file row
                // is read, so the list ends up empty if no row is accepted.
                ContactVM.DigitalContact_List.Clear();
                ContactHashtableRebuild();
                // Skip(1) drops the header; a line must split into exactly four fields, so a name
                // containing a comma yields five fields and the row is ignored.
                foreach (string[] item in File.ReadAllLines(openFileDialog.FileName, Encoding.GetEncoding("GB2312")).Skip(1).Select(line => line.Split(',')).Where(item => item.Length == 4))
                {
                    // int.Parse throws on a non-numeric type or tone, ending the import with only
                    // the rows added so far.
                    Contact_Model contact = new Contact_Model { Name = item[0], Type = int.Parse(item[1]), ID = item[2], RecTone = int.Parse(item[3]) };
                    // Rows the table refuses are skipped without a message.
                    if (Contact_ViewModel.ContactADD(contact, ContactVM.ContactHashtable) == ContactHashtable_Model.Hashtable_OK)
                    {
                        ContactVM.DigitalContact_List.Add(contact);
                    }
                }
            }
        }
    }


    /// <summary>
    /// Minimal publisher; its only caller-facing action is OnShowMessage.
    /// </summary>
    public class DelegateBoilerEvent
    {
        int value;

        //定义事件
        public delegate void MessageShowHandler(string str);
        public event MessageShowHandler MessageShow;

        public void OnShowMessage(string str)
        {
            // With no subscriber the message is dropped.
            if (MessageShow != null)
            {
                MessageShow(str);
            }
        }
    }

    public class subscribEvent
    {
        /// <summary>
        /// Shows each raised string in a modal MessageBox.
        /// </summary>
        public void printf(string str)
        {
            System.Windows.MessageBox.Show(str);
        }
    }
}
