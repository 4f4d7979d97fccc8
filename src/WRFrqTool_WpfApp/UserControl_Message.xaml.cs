/*
 * Code-behind for the quick-text page. It binds to the MessageViewModel held by the main window's
 * view model and edits that model's TextList through an add button and a delete button. Add
 * enforces QuickTextMaxNum and gives each new row a unique "{0}-n" text. Delete removes selected
 * rows. Row headers show 1-based numbers: each row numbers itself when it loads, and the rest are
 * renumbered after a row unloads by walking the grid's visual tree for DataGridRow instances.
 */
namespace WRFrqTool_WpfApp
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using WRFrqTool_WpfApp.Models.RadioInfo.BasicSetting;
    using WRFrqTool_WpfApp.ViewModels;
    using Microsoft.Practices.Prism.ViewModel;
    using WRFrqTool_WpfApp.Models;
    using Microsoft.Practices.Prism.Commands;

    /// <summary>
    /// UserControl_Message.xaml 的交互逻辑
    /// </summary>
    public partial class UserControl_Message : UserControl
    {
        /// <summary>
        /// 短信页VM：快捷信息列表
        /// </summary>
        private MessageViewModel MessageVM;

        /// <summary>
        /// The parameterless constructor leaves DataContext and MessageVM unset, so the button
        /// handlers, which read MessageVM, only work after the main-window constructor has run.
        /// </summary>
        public UserControl_Message()
        {
            this.InitializeComponent();
        }

        public UserControl_Message(MainWindow main_Window)
        {
            this.InitializeComponent();
            // This is the same instance the main view model holds, so edits made here change the
            // TextList the rest of the program reads.
            this.DataContext = this.MessageVM = main_Window.MainViewModel.MessageViewModel;
        }

        private void QuickText_ADD_Click(object sender, RoutedEventArgs e)
        {
            // Caps the list at the radio's number of quick texts.
            if (this.MessageVM.TextList.Count >= this.MessageVM.QuickTextMaxNum)
            {
                MessageBox.Show("已无信道可添加，最多只能添加" + this.MessageVM.QuickTextMaxNum + "个快捷按键！");

                return;
            }

            QuickTextData_Model Node_MesNew = new QuickTextData_Model();

            // New rows get the placeholder "{0}", and the loop below renames each placeholder row
            // to "{0}-n" with the lowest n no other row has.
            Node_MesNew.QuickText = "{0}";

            Node_MesNew.NameFlag = 0;

            this.MessageVM.TextList.Add(Node_MesNew);

            // Worked example: with rows "{0}-1" and "{0}-3" plus the new "{0}", count starts at 1,
            // "{0}-1" is taken so it becomes 2, "{0}-2" is free, and the new row is named "{0}-2".
            int count = 1;

            for (int i = 0; i < this.MessageVM.TextList.Count; i++)
            {
                QuickTextData_Model item = this.MessageVM.TextList[i];

                // Only rows whose text is exactly the placeholder are renamed; rows the user has
                // edited keep their text.
                if (string.CompareOrdinal(item.QuickText, "{0}") == 0)
                {
                    while (this.MessageVM.TextList.Any(q => q.QuickText == "{0}-" + count))
                    {
                        count++;
                    }
                    item.QuickText = "{0}-" + count;

                    // Moving past the suffix just used lets a second placeholder row in the same
                    // pass get a higher number.
                    count++;
                }
            }
        }

        private void QuickText_Delete_Click(object sender, RoutedEventArgs e)
        {
            if (this.QuickText_dataGrid.SelectedItems.Count <= 0)
            {
                MessageBox.Show("无快捷按钮信息需要删除！");

                return;
            }

            // Runs once per selected row, and each pass removes the row at the grid's
            // SelectedIndex as it stands at that moment.
            for (int i = (this.QuickText_dataGrid.SelectedItems.Count - 1); i >= 0; i--)
            {
                this.MessageVM.TextList.RemoveAt(this.QuickText_dataGrid.SelectedIndex);
            }
        }

        private void DataGridSoftware_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            //对DataGrid行重新编号   
            e.Row.Header = string.Format("{0}", e.Row.GetIndex() + 1);
        }
        
        private void DataGridSoftware_UnloadingRow(object sender, DataGridRowEventArgs e)
        {
            // Rows that stay on screen keep the header they were given when they loaded, so after
            // a removal every realized DataGridRow is numbered again from its current index.
            if (this.QuickText_dataGrid.Items.Count <= 0)
            {
                return;
            }
            else
            {
                //对DataGrid行重新编号   
                GetVisualChildCollection<DataGridRow>(this.QuickText_dataGrid).ForEach(dataGridRow =>
                {
                    dataGridRow.Header = dataGridRow.GetIndex() + 1;
                });
            }
        }

        /// <summary>
        /// Collects every visual of type T under parent, depth first, into a new list.
        /// </summary>
        private static List<T> GetVisualChildCollection<T>(object parent) where T : System.Windows.Media.Visual
        {
            List<T> visualCollection = new List<T>();

            GetVisualChildCollection(parent as System.Windows.DependencyObject, visualCollection);

            return visualCollection;
        }

        private static void GetVisualChildCollection<T>(System.Windows.DependencyObject parent, List<T> visualCollection) where T : System.Windows.Media.Visual
        {
            int count = System.Windows.Media.VisualTreeHelper.GetChildrenCount(parent);

            for (int i = 0; i < count; i++)
            {
                System.Windows.DependencyObject child = System.Windows.Media.VisualTreeHelper.GetChild(parent, i);

                if (child is T)
                {
                    visualCollection.Add(child as T);
                }
                else if (child != null)
                {
                    // The search only goes deeper through children that are not T, so a match's
                    // own descendants are never searched.
                    GetVisualChildCollection(child, visualCollection);
                }
            }
        }
    }
}
