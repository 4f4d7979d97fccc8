/*
 * Code-behind for the zone list grid, which is bound to the main window's view model and works
 * through its RadioChannelControlHash_Model. The add, delete, generate, export and import buttons
 * each focus the grid and commit pending edits first, then call the model and reload the list with
 * RadioChannel_ListLoad. A double-click opens the combo box of the current cell and sets
 * LostKeyboardFocus_flag to 1. The two lost-focus handlers act only while the flag is 1, write the
 * edited zone name or zone number back, and reset it to 0. Export and import exchange a GB2312
 * comma-separated file whose first line is a header, and without a main window most handlers
 * return early.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using WRFrqTool_WpfApp.Models.RadioInfo;
using WRFrqTool_WpfApp.ViewModels;

namespace WRFrqTool_WpfApp.Resources.MyUserControl
{
    /// <summary>
    /// UserControl_ZoneList.xaml 的交互逻辑
    /// </summary>
    public partial class UserControl_ZoneList : UserControl
    {
        //文本框失去焦点的标志
        int LostKeyboardFocus_flag = 0;
        //combox当前选择的Index
        int NamePreSelectItemNum = -1;
        /// <summary>
        /// NamePreSelectItemNum and this field keep the SelectedIndex that the name and zone-number
        /// combo boxes had when a double-click started editing; -1 means nothing has been recorded
        /// yet.
        /// </summary>
        int ChNumPreSelectItemNum = -1;

        //定义主界面窗体类
        MainWindow Zone_main_Window;


        /// <summary>
        /// Passing null leaves Zone_main_Window and DataContext unset, so the handlers that check
        /// the main window return without doing anything.
        /// </summary>
        public UserControl_ZoneList() :this(null){ }
        public UserControl_ZoneList(MainWindow main_Window)
        {
            // The markup has to be loaded first because the next steps read TextBlock_MaxCh and
            // the grid. int.Parse throws a FormatException if that text block does not hold a
            // whole number; otherwise MaxChNum starts as the value shown in it.
            InitializeComponent();

            //初始化主界面窗口类
            this.Zone_main_Window = main_Window;
            //默认应用值
            MaxChNum = int.Parse(TextBlock_MaxCh.Text);

            //区域列表的行
            if (main_Window != null)
            {
                // Binding and loading before the call below means ItemsSource may already be set
                // when the double-click handler checks it.
                DataContext = main_Window.MainViewModel;
                main_Window.MainViewModel.RadioChannelControlHash_Model.RadioChannel_ListLoad();
            }

            // Called with null arguments, the handler skips the selection copy and the Handled
            // flag, but it still opens the combo box of a valid current cell if the grid is
            // already filled.
            dataGrid_MouseDoubleClick(null, null);
        }

        private void DataGridSoftware_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers are numbered from one: the row at index 0 shows "1".
            e.Row.Header = (e.Row.GetIndex() + 1).ToString();
        }


        public int MaxChNum { get; set; }


        /// <summary>
        /// Moving focus to the grid first lets any open cell editor lose focus, so its lost-focus
        /// handler runs before a new zone is created.
        /// </summary>
        private void Button_ZoneListADD_Click(object sender, RoutedEventArgs e)
        {

            //先确保选择框都失去焦点
            this.ZoneList_dataGrid.Focus();

            if (Zone_main_Window == null)
                return;

            //取消遗留的编辑状态
            ZoneList_dataGrid.CommitEdit();

            //获取VM
            MainWindowViewModel viewmodel = Zone_main_Window.MainViewModel;

            //获取value名
            string value_name = TextManage.FindValue("ViewInfo_ZoneList_DefaultName");

            //加入到列表末尾
            viewmodel.RadioChannelControlHash_Model.ZoneCreate("", value_name, " ");

            //刷新列表
            viewmodel.RadioChannelControlHash_Model.RadioChannel_ListLoad();

        }

        /// <summary>
        /// Deletes every selected row through CHDelete, then reloads the list once; with nothing
        /// selected it changes nothing.
        /// </summary>
        private void Button_ZoneListDelete_Click(object sender, RoutedEventArgs e)
        {
            //先确保选择框都失去焦点
            this.ZoneList_dataGrid.Focus();

            if (Zone_main_Window == null)
                return;

            //取消遗留的编辑状态
            ZoneList_dataGrid.CommitEdit();

            //获取VM
            MainWindowViewModel viewmodel = Zone_main_Window.MainViewModel;

            //选中数量
            int selectedNum = ZoneList_dataGrid.SelectedItems.Count;

            if (selectedNum > 0)
            {
                // The selection is copied into a list so the loop walks a fixed snapshot instead
                // of the live SelectedItems collection while rows are deleted. The cast throws if
                // a selected item is not a RadioChannel_Model.
                List<RadioChannel_Model> selectedItems = ZoneList_dataGrid.SelectedItems.Cast<RadioChannel_Model>().ToList();

                //获取操作行
                for (int i = 0; i < selectedNum; i++)
                {
                    CHDelete(selectedItems[i], viewmodel);
                }

                //刷新列表
                viewmodel.RadioChannelControlHash_Model.RadioChannel_ListLoad();
            }
        }


        #region 获取元素
        // 递归查找指定类型的可视化子元素  

        private static List<T> GetVisualChildCollection<T>(object parent) where T : Visual
        {
            // The entry point casts the parent to DependencyObject, which throws
            // InvalidCastException for any other object, and returns the matches in visual-tree
            // order.
            List<T> visualCollection = new List<T>();
            GetVisualChildCollection((DependencyObject)parent, visualCollection);
            return visualCollection;
        }

        private static void GetVisualChildCollection<T>(DependencyObject parent, List<T> visualCollection) where T : Visual
        {
            int count = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                // A child of type T is collected and not searched further, so a T nested inside
                // another T is not returned; other children are searched depth first.
                if (child is T)
                {
                    visualCollection.Add(child as T);
                }
                else if (child != null)
                {
                    GetVisualChildCollection(child, visualCollection);
                }
            }
        }
        #endregion


        //重写文本框的事件处理，当文本框收到改变时，判断是否出现重复的，如果重复则提示用户重新修改
        private void TextBox_ZoneName_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            //先确保选择框都失去焦点
            this.ZoneList_dataGrid.Focus();

            //在KeyboardFocusChanged之前已经发生改变，则进行检查，如果重复则提示
            if (LostKeyboardFocus_flag == 1)
            {

                // This check comes after the flag test, so with no main window the flag stays at 1
                // for the next focus change.
                if (Zone_main_Window == null)
                    return;

                //取消遗留的编辑状态
                ZoneList_dataGrid.CommitEdit();

                //获取VM
                MainWindowViewModel viewmodel = Zone_main_Window.MainViewModel;

                //尝试将当前对象类型转化为 DataGridCell 
                DataGridCell cell = sender as DataGridCell;

                // If the sender is not a cell nothing is written, but the flag is still cleared
                // below, so later focus changes are ignored until the next double-click.
                if (cell != null)
                {
                    //获取当前的值: the text of the cell's combo box
                    string newName = (cell.Content as ContentPresenter).FindVisualChild<ComboBox>().Text;

                    //获取数据对象
                    if(ZoneList_dataGrid.CurrentItem is RadioChannel_Model)
                    {
                        // The grid's CurrentItem, not the cell's DataContext, chooses the row that
                        // receives the new name, so the text read from the cell's combo box goes
                        // to whichever row is current.
                        RadioChannel_Model view_data = (ZoneList_dataGrid.CurrentItem as RadioChannel_Model);

                        //赋值检查
                        viewmodel.RadioChannelControlHash_Model.SetRowZoneName(view_data, newName, true);
                    }
                }

                //清除编辑标志
                LostKeyboardFocus_flag = 0;

            }
        }
        //重写文本框的事件处理，当文本框收到改变时，判断是否出现重复的，如果重复则提示用户重新修改
        private void TextBox_Zone_CHNum_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {

            //先确保选择框都失去焦点
            this.ZoneList_dataGrid.Focus();

            //在KeyboardFocusChanged之前已经发生改变，则进行检查，如果重复则提示
            if (LostKeyboardFocus_flag == 1)
            {

                if (Zone_main_Window == null)
                    return;

                //取消遗留的编辑状态
                ZoneList_dataGrid.CommitEdit();

                //获取VM
                MainWindowViewModel viewmodel = Zone_main_Window.MainViewModel;

                //尝试将当前对象类型转化为 DataGridCell 
                DataGridCell cell = sender as DataGridCell;

                // Same flow as the zone name handler, except that the zone number is stored on the
                // row's CH_ZoneNum_Obj before SetRowChannel is called, and the list is reloaded
                // afterwards.
                if (cell != null)
                {
                    //获取当前的值: the text of the cell's combo box
                    string newZoneNum = (cell.Content as ContentPresenter).FindVisualChild<ComboBox>().Text;

                    //获取数据对象
                    RadioChannel_Model view_data = (ZoneList_dataGrid.CurrentItem as RadioChannel_Model);

                    // A current item that is not a RadioChannel_Model gives null here and is
                    // skipped.
                    if (view_data != null)
                    {
                        //赋值
                        view_data.CH_ZoneNum_Obj.CurrentOption_Model = newZoneNum;

                        //赋值检查
                        viewmodel.RadioChannelControlHash_Model.SetRowChannel(view_data, view_data.CH_ZoneNum_Obj, true);

                        //刷新
                        viewmodel.RadioChannelControlHash_Model.RadioChannel_ListLoad();
                    }
                }

                //清除编辑标志
                LostKeyboardFocus_flag = 0;

            }
        }

        /// <summary>
        /// Generation runs on the selected rows if there are any, otherwise on every row shown in
        /// the grid.
        /// </summary>
        private void Button_ZoneListChCreate_Click(object sender, RoutedEventArgs e)
        {
            //先确保选择框都失去焦点
            this.ZoneList_dataGrid.Focus();

            if (Zone_main_Window == null || ZoneList_dataGrid.Items == null)
                return;

            //取消遗留的编辑状态
            ZoneList_dataGrid.CommitEdit();

            //获取VM
            MainWindowViewModel viewmodel = Zone_main_Window.MainViewModel;

            //选中数量
            int selectedNum = ZoneList_dataGrid.SelectedItems.Count;

            //点击生成，首先检查有没有选择
            if (selectedNum > 0)
            {
                // Gives CHCreate its own collection holding just the selected rows, separate from
                // SelectedItems.
                CHCreate(new ObservableCollection<RadioChannel_Model>(ZoneList_dataGrid.SelectedItems.Cast<RadioChannel_Model>()), viewmodel);
            }
            else//没有选择则添加所有项目
            {
                // The cast throws InvalidCastException if ItemsSource is not an
                // ObservableCollection<RadioChannel_Model>.
                CHCreate((ObservableCollection<RadioChannel_Model>)ZoneList_dataGrid.ItemsSource, viewmodel);
            }

        }

        /// <summary>
        /// A row whose zone number offers more than one option is removed by its SerialNumber. With
        /// one option or fewer, it goes back through ZoneCreate with its own ZontNameFlag and
        /// CH_ZoneName_Text and a single space as third argument, as the add button does for a new
        /// zone.
        /// </summary>
        private void CHDelete(RadioChannel_Model item, MainWindowViewModel viewmodel)
        {
            if (item.CH_ZoneNum_Obj.ArryOption.Count() > 1)
            {
                //从模型删除列表
                viewmodel.RadioChannelControlHash_Model.RadioChannel_ModelSerialNum_Del(item, item.SerialNumber);

            }
            else //如果只有一个无法删除，则清空归属
            {
                viewmodel.RadioChannelControlHash_Model.ZoneCreate(item.ZontNameFlag, item.CH_ZoneName_Text, " ");
            }
        }


        /// <summary>
        /// After an OK confirmation, walks itemList once. The first item seen for each ZontNameFlag
        /// creates a new zone: its zone number is checked against ArryMax, and a class name
        /// Class_Num&lt;zone number&gt;_&lt;flag without spaces&gt; is built, with a numbered
        /// suffix if it exists and the user agrees. An empty zone model is created, the item's
        /// template columns are copied into a new record, and up to three matching member rows are
        /// copied in and removed. Later items with the same flag take the merge branch, and the
        /// list is reloaded at the end.
        /// </summary>
        private void CHCreate(ObservableCollection<RadioChannel_Model> itemList, MainWindowViewModel viewmodel)
        {
            int row;
            string add_str, addclass_str;
            int mergedCount;
            // Channel columns listed here are written without first calling
            // Program_LengthenRadioModelCH or Program_CutShortRadioModelCH. The list is taken
            // again from CH_Indexofteam before each copy pass, so it matches the list as it stands
            // at that point.
            List<RadioIndex.ChIndex> SkipNoSupport = viewmodel.RadioChannelControlHash_Model.RadioChannelList.Select(x => x.CH_Indexofteam).Differentiation(RadioIndex.ChIndex.MAX).ToList<RadioIndex.ChIndex>();
            // Maps a ZontNameFlag to the zone model created for it during this run. Example: items
            // A and B are both flagged T1. A finds no entry and creates the zone; B finds A's
            // entry and only merges the remaining T1 rows into it.
            Dictionary<string, RadioChannel_Model> CreatedClass = new Dictionary<string, RadioChannel_Model>();

            int i;
            string create_name;

            //触发生成ZoneList里面的定义号
            if (System.Windows.MessageBox.Show(TextManage.FindValue("ViewInfo_ZoneList_Msg0"), "", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                // Every change below happens only after the user confirms with OK; Cancel leaves
                // the model as it was.
                foreach (RadioChannel_Model item in itemList)
                {
                    // mergedCount counts members copied for this item; any positive value triggers
                    // the total address recalculation.
                    mergedCount = 0;
                    // add_str stays empty unless a numbered suffix is picked for an existing class
                    // name.
                    add_str = "";


                    //寻找同一个组但是还没有加入进来的对象加入进来
                    if (CreatedClass.ContainsKey(item.ZontNameFlag))//确定这个小队已经存在了才进行下一步操作
                    {
                        // Merge branch: every other list row with the same flag is a candidate,
                        // excluding the zone model already created for that flag.
                        for (i = 0; i < viewmodel.RadioChannelControlHash_Model.RadioChannelList.Count; i++)
                        {
                            RadioChannel_Model member = viewmodel.RadioChannelControlHash_Model.RadioChannelList[i];

                            //确保不会把已经生成的小队本身再拉进去
                            if (member.ZontNameFlag == item.ZontNameFlag && CreatedClass[item.ZontNameFlag] != member)
                            {
                                SkipNoSupport = viewmodel.RadioChannelControlHash_Model.RadioChannelList.Select(x => x.CH_Indexofteam).Differentiation(RadioIndex.ChIndex.MAX).ToList<RadioIndex.ChIndex>();
                                // Columns outside the member's LegalGenerationdTemplate are
                                // skipped, except Tx_Frequency, which is taken whatever the
                                // template says.
                                foreach (RadioIndex.ChIndex chIndex in RadioIndex.ChIndex.MAX.GetSectionOfValue<RadioIndex.ChIndex>())
                                {
                                    if (!member.ConcreteRadioChannel.LegalGenerationdTemplate.Contains(chIndex) && chIndex != RadioIndex.ChIndex.Tx_Frequency)
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        if (!SkipNoSupport.Contains(chIndex))
                                        {
                                            // A column not in SkipNoSupport is lengthened before
                                            // it is written.
                                            viewmodel.RadioChannelControlHash_Model.Program_LengthenRadioModelCH(chIndex);
                                        }
                                        // Copies the member's value, found at its
                                        // CurrentNameIndex, into the created zone's row at the
                                        // zone's CurrentNameIndex.
                                        viewmodel.RadioChannelControlHash_Model[chIndex][CreatedClass[item.ZontNameFlag].CurrentNameIndex] = viewmodel.RadioChannelControlHash_Model[chIndex][member.CurrentNameIndex];
                                        //在主界面里面移除该小队成员
                                        for (row = 0; row < viewmodel.RadioChannelControlHash_Model.RadioChannelList.Count; row++)
                                        {
                                            // Rows are removed from the column lists when they
                                            // carry the member's CurrentNameIndex and a CH_Consort
                                            // option below MAX_Channel.
                                            if (viewmodel.RadioChannelControlHash_Model.RadioChannelList[row].CurrentNameIndex == member.CurrentNameIndex && viewmodel.RadioChannelControlHash_Model.RadioChannelList[row][RadioIndex.ChIndex.CH_Consort].CurrentOptionIndex < RadioIndex.ChSpecial_Consort.MAX_Channel)
                                            {
                                                foreach (RadioIndex.ChIndex chIndex2 in RadioIndex.ChIndex.MAX.GetSectionOfValue<RadioIndex.ChIndex>())
                                                {
                                                    // Like the copy step, this removal takes
                                                    // Tx_Frequency too, so every column drops the
                                                    // removed row.
                                                    if (!member.ConcreteRadioChannel.LegalGenerationdTemplate.Contains(chIndex2) && chIndex2 != RadioIndex.ChIndex.Tx_Frequency)
                                                    {
                                                        continue;
                                                    }
                                                    else
                                                    {
                                                        if (!SkipNoSupport.Contains(chIndex2))
                                                        {
                                                            // Columns outside SkipNoSupport are shortened before
                                                            // their row is removed, mirroring the lengthening
                                                            // before the copy.
                                                            viewmodel.RadioChannelControlHash_Model.Program_CutShortRadioModelCH(chIndex2);
                                                        }
                                                                                        viewmodel.RadioChannelControlHash_Model[chIndex2].RemoveAt(row);
                                                    }
                                                }

                                            }
                                        }
                                        // mergedCount = 1 records that this member was handled,
                                        // and break leaves the column walk after this first taken
                                        // column.
                                        mergedCount = 1;
                                        break;
                                    }
                                }
                            }

                            // mergedCount is not reset inside this loop, so after the first merge
                            // the total address is recomputed on every following pass of i.
                            if (mergedCount > 0) viewmodel.RadioChannelControlHash_Model.Program_CoerceSetTotalAddress();
                        }
                    }
                    else//把一个新小队加入进来
                    {
                        //首先判断设置值是否有效
                        if (item.CH_ZoneNum_Obj.Arryindex > item.CH_ZoneNum_Obj.ArryMax)
                        {
                            // The message shows the chosen index, ArryMax and ArryMax + 1: index 5
                            // with ArryMax 3 shows "5 3(4)" after the text. The return ends the
                            // whole run, so items already processed skip the reload and the
                            // completion message.
                            System.Windows.MessageBox.Show(TextManage.FindValue("ViewInfo_ZoneList_Err3") +  item.CH_ZoneNum_Obj.Arryindex + " " + item.CH_ZoneNum_Obj.ArryMax + "(" + (item.CH_ZoneNum_Obj.ArryMax + 1) + ")");

                            return;
                        }


                        //相同队数年用 .Replace(" ", "")确保不会被识别区分
                        create_name = item.ZontNameFlag.Replace(" ", "");
                        //生成类名
                        addclass_str = "Class_Num" + item.CH_ZoneNum_Obj.Arryindex + "_" + create_name;

                        //判断是否已经有这个类了，有则告警
                        if (viewmodel.RadioChannelControlHash_Model[addclass_str] != null)
                        {
                            // The class name joins the zone number and the flag with spaces
                            // removed, so flags "T 1" and "T1" with index 2 both give
                            // Class_Num2_T1; a non-null lookup means such a class already exists.
                            // Cancel skips the item without a CreatedClass entry, so a later item
                            // with the same flag asks again.
                            if (System.Windows.MessageBox.Show(TextManage.FindValue("ViewInfo_ZoneList_Msg1") + item.ZontNameFlag + 
                                TextManage.FindValue("ViewInfo_ZoneList_Msg2"), "", MessageBoxButton.OKCancel) == MessageBoxResult.Cancel)
                            {
                                continue;
                            }
                            else
                            {
                                //如果确定拷贝则寻找未写入的名字进行生成
                                if (viewmodel.RadioChannelControlHash_Model[addclass_str] != null)
                                {
                                    long suffix;
                                    // The first free suffix wins: if Class_Num2_T1 and
                                    // Class_Num2_T1_1 exist, Class_Num2_T1_2 is used. The loop has
                                    // no upper bound.
                                    for(suffix=1; ;suffix++)
                                    {
                                        if (viewmodel.RadioChannelControlHash_Model[addclass_str + "_" + suffix] == null)
                                        {
                                            add_str = addclass_str + "_" + suffix;
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        //新建生成的文字
                        if (add_str == "")
                            add_str = addclass_str;

                        //创建新项目
                        CreatedClass[item.ZontNameFlag] = viewmodel.RadioChannelControlHash_Model.Program_CreateEmptyZoomModel(item.CH_ZoneName_Text + CGXMethod.GeneratedZoneName.ZoneNameSuffix,create_name, item.CurrentNameIndex);

                        // CreatedClass now holds the model from Program_CreateEmptyZoomModel,
                        // named from CH_ZoneName_Text plus ZoneNameSuffix. SkipNoSupport is taken
                        // again from the list after that creation.
                        SkipNoSupport = viewmodel.RadioChannelControlHash_Model.RadioChannelList.Select(x => x.CH_Indexofteam).Differentiation(RadioIndex.ChIndex.MAX).ToList<RadioIndex.ChIndex>();
                        foreach (RadioIndex.ChIndex chIndex in RadioIndex.ChIndex.MAX.GetSectionOfValue<RadioIndex.ChIndex>())
                        {
                            // For the item itself only template columns are copied; unlike the
                            // member passes, Tx_Frequency gets no exception here.
                            if (!item.ConcreteRadioChannel.LegalGenerationdTemplate.Contains(chIndex))
                            {
                                continue;
                            }
                            else
                            {
                                if (!SkipNoSupport.Contains(chIndex))
                                {
                                    viewmodel.RadioChannelControlHash_Model.Program_LengthenRadioModelCH(chIndex);
                                }
                                // Writes into the last row of the list returned by
                                // RecordCreatedZone, which is the row just created for add_str.
                                viewmodel.RadioChannelControlHash_Model[chIndex][viewmodel.RadioChannelControlHash_Model.RecordCreatedZone(item, add_str, null, true).Count - 1] = viewmodel.RadioChannelControlHash_Model[chIndex][item.CurrentNameIndex];
                            }
                        }
                        //遍历成员生成队伍
                        for (i = 0; i < viewmodel.RadioChannelControlHash_Model.RadioChannelList.Count; i++)
                        {
                            //确保不能自己生成自己，导致内存泄露崩溃
                            if (viewmodel.RadioChannelControlHash_Model.RadioChannelList[i][RadioIndex.ChIndex.CH_Consort].CurrentOptionIndex == RadioIndex.ChSpecial_Consort.MAX && viewmodel.RadioChannelControlHash_Model.RadioChannelList[i] != item)
                            {
                                // A member is any other row with CH_Consort at MAX and the same
                                // flag. mergedCount < 3 caps the members per new zone at three, so
                                // with five such rows the first three in list order are merged and
                                // the others stay.
                                RadioChannel_Model member = viewmodel.RadioChannelControlHash_Model.RadioChannelList[i];
                                if (member.ZontNameFlag == item.ZontNameFlag && mergedCount < 3) //这里确保最多只能新建3条队员
                                {
                                    foreach (RadioIndex.ChIndex chIndex in RadioIndex.ChIndex.MAX.GetSectionOfValue<RadioIndex.ChIndex>())
                                    {
                                        // Each taken column copies the member's value into the new
                                        // zone's row and removes the member's matching rows, as in
                                        // the merge branch, but here the walk continues over all
                                        // columns instead of stopping at the first.
                                        if (!member.ConcreteRadioChannel.LegalGenerationdTemplate.Contains(chIndex) && chIndex != RadioIndex.ChIndex.Tx_Frequency)
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            if (!SkipNoSupport.Contains(chIndex))
                                            {
                                                viewmodel.RadioChannelControlHash_Model.Program_LengthenRadioModelCH(chIndex);
                                            }
                                            viewmodel.RadioChannelControlHash_Model[chIndex][CreatedClass[item.ZontNameFlag].CurrentNameIndex] = viewmodel.RadioChannelControlHash_Model[chIndex][member.CurrentNameIndex];
                                            //在主界面里面移除该小队成员
                                            for (row = 0; row < viewmodel.RadioChannelControlHash_Model.RadioChannelList.Count; row++)
                                            {
                                                if (viewmodel.RadioChannelControlHash_Model.RadioChannelList[row].CurrentNameIndex == member.CurrentNameIndex && viewmodel.RadioChannelControlHash_Model.RadioChannelList[row][RadioIndex.ChIndex.CH_Consort].CurrentOptionIndex < RadioIndex.ChSpecial_Consort.MAX_Channel)
                                                {
                                                    foreach (RadioIndex.ChIndex chIndex2 in RadioIndex.ChIndex.MAX.GetSectionOfValue<RadioIndex.ChIndex>())
                                                    {
                                                        if (!member.ConcreteRadioChannel.LegalGenerationdTemplate.Contains(chIndex2) && chIndex2 != RadioIndex.ChIndex.Tx_Frequency)
                                                        {
                                                            continue;
                                                        }
                                                        else
                                                        {
                                                            if (!SkipNoSupport.Contains(chIndex2))
                                                            {
                                                                viewmodel.RadioChannelControlHash_Model.Program_CutShortRadioModelCH(chIndex2);
                                                            }
                                                            viewmodel.RadioChannelControlHash_Model[chIndex2].RemoveAt(row);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // One more member merged into the new zone.
                                    mergedCount++;
                                }
                            }
                        }

                        // The total address is recomputed once, after all members, and only if at
                        // least one was merged.
                        if (mergedCount > 0) viewmodel.RadioChannelControlHash_Model.Program_CoerceSetTotalAddress();
                    }
                }
                //生成过为了保险起见，刷新数据表
                viewmodel.RadioChannelControlHash_Model.RadioChannel_ListLoad();

                // The completion message appears even when every item was skipped with Cancel.
                System.Windows.MessageBox.Show(TextManage.FindValue("ViewInfo_OperateEnd_Msg1"));

            }
        }

        /// <summary>
        /// 单元格进入编辑模式时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            //如果数据表已经被填充，则检查当前选中值是否合法
            if (ZoneList_dataGrid.ItemsSource != null)
            {
                //单元格进入编辑模式时触发
                if (this.ZoneList_dataGrid.CurrentCell.IsValid)
                {
                    // e is null when the constructor calls this, so the selected-cell copy and
                    // Handled are skipped.
                    if (e != null)
                    {
                        // Each visually selected cell is added again to SelectedCells, and Handled
                        // stops the double-click from routing further.
                        var cells = Find.FindVisualChildren<DataGridCell>(this.ZoneList_dataGrid, x => x.IsSelected);

                        foreach (DataGridCell cell in cells)
                        {
                            this.ZoneList_dataGrid.SelectedCells.Add(new DataGridCellInfo(cell.DataContext, cell.Column));
                        }

                        e.Handled = true;
                    }

                    //刷新当前行
                    ZoneList_dataGrid.CommitEdit();

                    // GetCellContent returns the element inside the cell; its Parent is the
                    // DataGridCell.
                    DataGridCell currentCell = this.ZoneList_dataGrid.CurrentCell.Column.GetCellContent(this.ZoneList_dataGrid.CurrentCell.Item).Parent as DataGridCell;

                    // Continues only when the cell sits directly in a DataGridRow, whose item is
                    // then read as the edited RadioChannel_Model.
                    if (currentCell != null && currentCell.Parent is DataGridRow && (RadioChannel_Model)((DataGridRow)currentCell.Parent).Item is RadioChannel_Model)
                    {

                        RadioChannel_Model datacontext = ((RadioChannel_Model)((DataGridRow)currentCell.Parent).Item);

                        if (currentCell != null)
                        {


                            // A cell with presented content holds a combo box whose name is used
                            // to find the same combo box in the row; otherwise the else branch
                            // searches up the parents instead.
                            if (currentCell != null && currentCell.Content != null && ((ContentPresenter)currentCell.Content).Content != null)
                            {
                                // The name of the combo box in the clicked cell's template.
                                string column_binding_str = ((ContentPresenter)currentCell.Content).FindVisualChild<ComboBox>().Name + "";

                                ComboBox cob = ((DataGridRow)currentCell.Parent).FindVisualChildByName<ComboBox>(column_binding_str);

                                //生成元素绑定的默认字符串
                                String sortMemberPath = currentCell.Column.SortMemberPath + "";

                                // With the combo box found, its inner control gets focus and its
                                // drop-down opens, and the flag set below arms the lost-focus
                                // handlers.
                                if (cob != null)
                                {

                                    cob.FindVisualChild<Control>().Focus();
                                    cob.IsDropDownOpen = true;


                                    //编辑开始：失去焦点时检查
                                    LostKeyboardFocus_flag = 1;

                                    //进入之前记录当前的combox选中值
                                    if (cob.Name.Contains(sortMemberPath))
                                    {
                                        // A name containing the column's SortMemberPath marks the
                                        // zone name column and is tested first; a name containing
                                        // CH_ZoneNum_Obj marks the zone number column.
                                        NamePreSelectItemNum = cob.SelectedIndex;
                                    }
                                    else if (cob.Name.Contains("CH_ZoneNum_Obj"))
                                    {
                                        ChNumPreSelectItemNum = cob.SelectedIndex;
                                    }

                                    //对不同的元素处理方式不一样
                                    if (cob.Name.Contains(sortMemberPath))
                                    {
                                        // The name combo box is moved to the row's
                                        // CurrentNameIndex.
                                        ComboBoxSetDataSource.SetSelectedIndex(cob, datacontext.CurrentNameIndex);
                                    }
                                    else if(cob.Name.Contains("CH_ZoneNum_Obj")){

                                        // The zone number combo box gets the row's own option list
                                        // as items before its selection is set, so each row shows
                                        // its own choices.
                                        cob.ItemsSource = datacontext.CH_ZoneNum_Obj.ArryOption;
                                        ComboBoxSetDataSource.SetSelectedIndex(cob, datacontext.CH_ZoneNum_Obj.CurrentOptionIndex);
                                    }

                                }

                            }
                            else {
                                // Without cell content, walks up from this control through
                                // FrameworkElement parents and opens the first StackPanel's second
                                // child if it is a ComboBox. This path does not set
                                // LostKeyboardFocus_flag.
                                FrameworkElement active = this;

                                // The walk stops at the first element whose parent is not a
                                // FrameworkElement, and that top element is not checked.
                                while (active.Parent is FrameworkElement)
                                {
                                    if (active is StackPanel)
                                    {
                                        StackPanel panel = (StackPanel)active;

                                        if (panel.Children[1] is ComboBox)
                                        {

                                            ((ComboBox)panel.Children[1]).FindVisualChild<Control>().Focus();
                                            ((ComboBox)panel.Children[1]).IsDropDownOpen = true;


                                            break;
                                        }
                                    }

                                    active = (FrameworkElement)active.Parent;
                                }
                            }
                        }
                    }
                }
            }

            

        }

        /// <summary>
        /// 区域详情：电台当前区域的区域页与其信道表
        /// </summary>
        private void ZoneDetailClick(object sender, RoutedEventArgs e)
        {
            // Each click opens a new, non-modal window owned by the main window, with the zone
            // page above the zone channel list; Show returns at once.
            if (Zone_main_Window == null)
                return;
            StackPanel detail = new StackPanel();
            detail.Children.Add(new UserControl_Zone(Zone_main_Window));
            detail.Children.Add(new UserControl_Zone_ChList(Zone_main_Window));
            new Window { Owner = Zone_main_Window, Title = TextManage.FindValue("ViewInfo_ZoneList_Detail"), Content = detail }.Show();
        }


        #region 程序通用通信函数集

        //获取频模式字符串
        private string GetChModeStr(int index)
        {
            // Indexes 0 and 1 map to localized receive mode texts; any other index gives an empty
            // string.
            switch (index)
            {
                case 0: return TextManage.FindValue("ViewInfo_ZoneList_RxMode0");
                case 1: return TextManage.FindValue("ViewInfo_ZoneList_RxMode1");
                default: return "";
            }
        }

        //获取频模式Index
        private int GetChModeIndex(string str)
        {
            // The reverse lookup tests the localized text or the digit in order, so "0" is checked
            // before "1". "10" therefore gives 0, and text matching neither also gives 0.
            if (str.Contains(TextManage.FindValue("ViewInfo_ZoneList_RxMode0")) || str.Contains("0"))
            {
                return 0;
            } else if (str.Contains(TextManage.FindValue("ViewInfo_ZoneList_RxMode1")) || str.Contains("1"))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        //获取带宽模式字符串
        private string GetBandWidthStr(int index)
        {
            switch (index)
            {
                case 0: return TextManage.FindValue("ViewInfo_ZoneList_BandWidth0");
                case 1: return TextManage.FindValue("ViewInfo_ZoneList_BandWidth1");
                default: return "";
            }
        }

        //获取带宽模式Index
        private int GetBandWidthIndex(string str)
        {
            // Same rule as GetChModeIndex: the 0 test runs first and unmatched text falls back to
            // 0.
            if (str.Contains(TextManage.FindValue("ViewInfo_ZoneList_BandWidth0")) || str.Contains("0"))
            {
                return 0;
            }
            else if (str.Contains(TextManage.FindValue("ViewInfo_ZoneList_BandWidth1")) || str.Contains("1"))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Types 0 to 4 map to localized texts; other values give an empty string.
        /// </summary>
        private string GetSubvoiceTypeStr(int index)
        {
            switch (index)
            {
                case 0: return TextManage.FindValue("ViewInfo_ZoneList_SubvoiceType0");
                case 1: return TextManage.FindValue("ViewInfo_ZoneList_SubvoiceType1");
                case 2: return TextManage.FindValue("ViewInfo_ZoneList_SubvoiceType2");
                case 3: return TextManage.FindValue("ViewInfo_ZoneList_SubvoiceType3");
                case 4: return TextManage.FindValue("ViewInfo_ZoneList_SubvoiceType4");
                default: return "";
            }
        }

        private int GetSubvoiceTypeIndex(string str)
        {
            // Tests run from 0 up, so the lowest matching digit wins: "12" gives 1 and "30" gives
            // 0, and unmatched text gives 0.
            if (str.Contains(TextManage.FindValue("ViewInfo_ZoneList_SubvoiceType0")) || str.Contains("0"))
            {
                return 0;
            }
            else if (str.Contains(TextManage.FindValue("ViewInfo_ZoneList_SubvoiceType1")) || str.Contains("1"))
            {
                return 1;
            }
            else if (str.Contains(TextManage.FindValue("ViewInfo_ZoneList_SubvoiceType2")) || str.Contains("2"))
            {
                return 2;
            }
            else if (str.Contains(TextManage.FindValue("ViewInfo_ZoneList_SubvoiceType3")) || str.Contains("3"))
            {
                return 3;
            }
            else if (str.Contains(TextManage.FindValue("ViewInfo_ZoneList_SubvoiceType4")) || str.Contains("4"))
            {
                return 4;
            }
            else
            {
                return 0;
            }
        }


        /// <summary>
        /// Types 1 to 4 look the code up in the tone code list (Transform: CTCSS and CDCSS together);
        /// any other type gives 0.
        /// </summary>
        private int GetSubvoiceCodeIndex(int type, string str)
        {
            switch (type)
            {
                case 1:
                    // FindIndex needs an exact DisplayInfo match and returns -1 when none is
                    // found.
                    return Models.RadioInfo.Transform.CTCSS_CDCSS_CodeList.FindIndex(c => c.DisplayInfo == str);
                case 2:
                    return Models.RadioInfo.Transform.CTCSS_CDCSS_CodeList.FindIndex(c => c.DisplayInfo == str);
                case 3:
                    return Models.RadioInfo.Transform.CTCSS_CDCSS_CodeList.FindIndex(c => c.DisplayInfo == str);
                case 4:
                    return Models.RadioInfo.Transform.CTCSS_CDCSS_CodeList.FindIndex(c => c.DisplayInfo == str); 
                default: return 0;
            }
        }

        private string GetTxPowerStr(int index)
        {
            // Index 0 shows the TxPower1 text and index 1 the TxPower0 text. GetTxPowerIndex uses
            // the same crossed mapping, so a value round-trips: 0 gives the TxPower1 text, which
            // gives 0 again.
            switch (index)
            {
                case 0: return TextManage.FindValue("ViewInfo_ZoneList_TxPower1");
                case 1: return TextManage.FindValue("ViewInfo_ZoneList_TxPower0");
                default: return "";
            }
        }

        private int GetTxPowerIndex(string str)
        {
            if (str.Contains(TextManage.FindValue("ViewInfo_ZoneList_TxPower1")) || str.Contains("0"))
            {
                return 0;
            }
            else if (str.Contains(TextManage.FindValue("ViewInfo_ZoneList_TxPower0")) || str.Contains("1"))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        #endregion

        private void ZoneList_Export_Click(object sender, RoutedEventArgs e)
        {
            //先确保选择框都失去焦点
            this.ZoneList_dataGrid.Focus();

            //取消遗留的编辑状态
            ZoneList_dataGrid.CommitEdit();

            // Nothing is written when there is no main window or the grid has no items.
            if (Zone_main_Window == null || ZoneList_dataGrid.ItemsSource == null)
                return;

            //选择保存的路径
            SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                Filter = ZoneListFileFilter,
                FileName = "区域导出文件" + DateTime.Now.ToString(@"yyyyMMdd") + ".CsvZone",
                AddExtension = true
            };
            // The default name carries the current date as yyyyMMdd and the .CsvZone extension;
            // Cancel writes nothing.
            if (saveFileDialog.ShowDialog() == true)
            {
                //获取VM
                MainWindowViewModel viewmodel = Zone_main_Window.MainViewModel;

                //导出为CSV文件格式
                Stream stream = new FileStream(saveFileDialog.FileName, FileMode.Create, FileAccess.Write);
                // GB2312 is also the encoding import reads with, so the Chinese header and zone
                // names come back unchanged.
                StreamWriter writer = new StreamWriter(stream, Encoding.GetEncoding("GB2312"));

                // The header holds a label, the number of rows and a trailing comma; import skips
                // this line without reading the count.
                writer.WriteLine("最大信道数," + viewmodel.RadioChannelControlHash_Model.RadioChannelList.Count + "," );

                //导出已经添加了的信道
                foreach (RadioChannel_Model item in viewmodel.RadioChannelControlHash_Model.RadioChannelList)
                {
                    // Each row's layout comes from RadioChannel_Model.ToString, and import reads
                    // only its first two comma-separated fields.
                    writer.WriteLine(item.ToString());
                }

                //清除缓存
                writer.Flush();
                //关闭文件流
                writer.Close();

                //完成告知用户
                System.Windows.MessageBox.Show(TextManage.FindValue("ViewInfo_ZoneList_Msg4"));
            }
        }
        /// <summary>
        /// Display text and pattern are separated by '|'. Both dialogs use this filter, so export
        /// and import agree on the .CsvZone extension.
        /// </summary>
        private const string ZoneListFileFilter = "区域列表Csv文件 (*.CsvZone)|*.CsvZone";

        /// <summary>
        /// An existing file replaces the zones: each line after the header is a zone name and a
        /// channel number, as the export writes them.
        /// </summary>
        private void ZoneList_Import_Click(object sender, RoutedEventArgs e)
        {
            //先确保选择框都失去焦点
            this.ZoneList_dataGrid.Focus();

            //取消遗留的编辑状态
            ZoneList_dataGrid.CommitEdit();

            if (Zone_main_Window == null )
                return;

            //选择导入的文件
            OpenFileDialog dialog = new OpenFileDialog
            {
                FilterIndex = 1,
                Filter = ZoneListFileFilter
            };
            if (dialog.ShowDialog() == true)
            {
                //获取文件名
                string filename = dialog.FileName;

                // The existence check runs again after the dialog, just before the file is read.
                if (System.IO.File.Exists(filename))
                {

                    //获取VM
                    MainWindowViewModel viewmodel = Zone_main_Window.MainViewModel;

                    //清除区域列表
                    viewmodel.RadioChannelControlHash_Model.RadioChannelList.Clear();
                    // Both the channel list and RadioChannelZone are emptied before the file is
                    // read, so a failure while reading leaves them empty.
                    viewmodel.RadioChannelZone.Clear();

                    //按行建立区域并加入信道
                    foreach (string line in File.ReadAllLines(filename, Encoding.GetEncoding("GB2312")).Skip(1))
                    {
                        // A line without a comma, including a blank one, has no second field, and
                        // fields[1] throws IndexOutOfRangeException.
                        string[] fields = line.Split(',');
                        // The first field is both flag and name, and the second is the third
                        // argument: the line "North,3," calls ZoneCreate("North", "North", "3").
                        viewmodel.RadioChannelControlHash_Model.ZoneCreate(fields[0], fields[0], fields[1]);
                    }
                    // A single reload after all lines refreshes the grid.
                    viewmodel.RadioChannelControlHash_Model.RadioChannel_ListLoad();
                }
            }
        }
    }
}
