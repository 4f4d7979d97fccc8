using System;
using System.Collections.Generic;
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
        /// Raises text messages to its subscribers. It is paired with vEvent, which shows them.
        /// </summary>
        DelegateBoilerEvent boilerEvent;
        subscribEvent vEvent;
        /// <summary>
        /// The last selected row indexes for the name and ID cells, kept between focus events.
        /// </summary>
        int NamePreSelectItemNum = 0;
        int IDPreSelectItemNum = 0;


#pragma warning disable 649
        public UserControl_DigitalContact()
        {
            InitializeComponent();
        }

        public UserControl_DigitalContact(MainWindow main_Window)
        {
        }
#pragma warning restore 649

        //添加一个联系人
        private void DigitalContact_ADD_Click(object sender, RoutedEventArgs e)
        {
        }

        //删除一个选定的联系人
        private void DigitalContact_Delete_Click(object sender, RoutedEventArgs e)
        {
        }

        //子级查找器
        private static List<T> GetVisualChildCollection<T>(object parent) where T : System.Windows.Media.Visual
        {
            // Entry point. Collects every descendant of type T into one list, in the order the
            // overload below adds them.
            List<T> visualCollection = new List<T>();
            // "as" gives null when the parent is not a DependencyObject, so the overload must cope
            // with a null parent.
            GetVisualChildCollection<T>(parent as DependencyObject, visualCollection);
            return visualCollection;
        }
        private static void GetVisualChildCollection<T>(DependencyObject parent, List<T> visualCollection) where T : System.Windows.Media.Visual
        {
        }

        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Marks a row as selected, so that editing the call-type cell also selects its row.
            Action<DataGridRow> action = (d) => { d.IsSelected = true; };
        }

        private void DataGridSoftware_LoadingRow(object sender, DataGridRowEventArgs e)
        {
        }

        private void GB2312TextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
        }

        private void TextBox_Radio_ID_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
        }

        //导出按钮
        private void DigitalContactList_Export_Click(object sender, RoutedEventArgs e)
        {
        }

        //导入按钮
        private void DigitalContactList_Import_Click(object sender, RoutedEventArgs e)
        {
        }
    }


    /// <summary>
    /// Small publisher: callers raise text through OnShowMessage, and subscribers decide how to
    /// show it.
    /// </summary>
    public class DelegateBoilerEvent
    {
        int value;

        //定义事件
        public delegate void MessageShowHandler(string str);
        public event MessageShowHandler MessageShow;

        public void OnShowMessage(string str)
        {
            // The event is null while nothing is subscribed. Raising it without this check would
            // throw.
            if (MessageShow != null)
            {
                MessageShow(str);
            }
        }
    }

    public class subscribEvent
    {
        /// <summary>
        /// Shows a modal box that blocks until it is closed. It must be called on the UI thread.
        /// </summary>
        public void printf(string str)
        {
            System.Windows.MessageBox.Show(str);
        }
    }
}
