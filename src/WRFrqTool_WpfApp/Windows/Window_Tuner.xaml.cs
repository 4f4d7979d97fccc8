/*
 * Hosts the tuner tool window. The constructor binds to the main window's view model, connects the
 * tuner model to its USB port, and subscribes so that every replacement of ToolTunermodel reruns
 * LoadTunerData, which rebuilds the tree and the band combo box. Selecting a tree node opens or
 * reselects a tab whose page CreatePage picks from the node's header or band index. Choosing a
 * band sets the current band and TunerSetList and closes all tabs. Buttons read or write the whole
 * TunerData area, restart the MCU, or export the bytes to a file, and closing the window
 * unsubscribes and offers to save.
 */
using System;
using WRFrqTool_WpfApp.ViewModels;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Win32;
using System.Collections.ObjectModel;
using WRFrqTool_WpfApp.ViewModels.ToolTunerViewModels;
using System.Security;
using System.ComponentModel;
using System.IO;
using System.Linq;
using WRFrqTool_WpfApp.Models.Tuner_Models;
using WRFrqTool_WpfApp.Models.USBPortModel;
using WRFrqTool_WpfApp.Resources.MyUserControl.TunerToolControl;



namespace WRFrqTool_WpfApp.Windows
{
    /// <summary>
    /// Window_Tuner.xaml 的互動邏輯
    /// </summary>
    public partial class Window_Tuner : Window
    {
        #region verToolTuner
        /// <summary>
        /// 調平工具列表(Tree元件)，清單文字與上層模組切換定義
        /// </summary>
        public enum e_Tuner2Tree
        {
            /// <summary>
            /// BuildTunerItemListTree indexes the top-level list with these values; this works
            /// because Enum.GetNames returns names in value order, so Basic_Settings = 0 is element
            /// 0.
            /// </summary>
            Basic_Settings = 0,     //TunerTree  調平工具介面子選項設定
            Tuner_TX,
            Tuner_RX
        }

        /// <summary>調平工具，接收項目表列清單(Tree 清單)</summary>
        public enum e_TunerRxTree
        {
            /// <summary>
            /// Each name becomes a node header matched in CreatePage, and also part of the text key
            /// "TunerTree_" + name, so renaming one changes both.
            /// </summary>
            T_RX_TVSET = 0,
            T_RX_SQ_25K,
            T_RX_SQ_12_5K
        }

        /// <summary> 調平工具，發射項目表列清單(Tree 清單)</summary>
        public enum e_TunerTxTree
        {
            T_TX_FreqAdjust = 0,
            T_TX_Power,
            T_DigitalTxMOD,
            T_AnalogTXMOD,
            T_TXSubVoiceMOD,
            T_TXSubVoiceMOD_25K,
            T_TXSubVoiceMOD_12_5K
        }
        #endregion

        #region 元件宣告

        /// <summary>
        /// The deferred raise in NumbericTextBox_LostKeyboardFocus reads this field when it runs,
        /// not when it is queued.
        /// </summary>
        public WRFrqTool_WpfApp.Resources.MyUserControl.MyTextBoxControl.NumbericTextBox lostFocusTextBox;

        /// <summary>
        /// LoadTunerData sets this field; the tree, the band handler and the send and export
        /// buttons all work on it.
        /// </summary>
        public ViewModels.ToolTuner_ViewModel CMP_ToolTunermodel;

        /// <summary>
        /// 当前频段的频点：频点列表、发射功率页与 12.5K 亚音页的行
        /// </summary>
        public static ObservableCollection<TunerSetItem> TunerSetList;

        /// <summary>
        /// 校准工具的USB端口：主窗体VM的 USBPortmodel
        /// </summary>
        public USBPort_Model USBPort_Model;

        #endregion

        /// <summary>
        /// Sets up only the XAML controls: no data context, port connection, tree or model.
        /// </summary>
        public Window_Tuner()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 打开数据线，装入校准数据；打开数据文件或全部读取换掉校准数据后重新装入
        /// </summary>
        public Window_Tuner(MainWindow main_Window)
        {
            InitializeComponent();
            DataContext = main_Window.MainViewModel;
            USBPort_Model = main_Window.MainViewModel.USBPortmodel;
            // The tuner model gets the same USB port object that the main view model holds.
            main_Window.TunerModel.Connect(USBPort_Model);
            TextBlock_Log.DataContext = main_Window.TunerModel.mLogRecord_Model;
            // Window_Closed removes this subscription so the main view model no longer calls into
            // a closed window.
            main_Window.MainViewModel.PropertyChanged += MainViewModel_PropertyChanged;
            LoadTunerData();
        }

        private void MainViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only replacing the whole model reloads the window; edits inside the current model do
            // not.
            if (e.PropertyName == "ToolTunermodel")
                LoadTunerData();
        }

        private void LoadTunerData()
        {
            // The model comes from MainWindow.Instance.ViewModelTuner, not from the event sender.
            CMP_ToolTunermodel = MainWindow.Instance.ViewModelTuner;
            // Open tabs are dropped because their pages were built against the previous model.
            TunerPageManager.Items.Clear();
            treeTunerTool.ItemsSource = BuildTunerItemListTree();
            ComboBox_FreqBand.ItemsSource = CMP_ToolTunermodel.SetInfo.FreqBandComoboxList;
            // Replacing ItemsSource clears the selection (the handler skips -1); setting the
            // stored index then raises SelectionChanged, which loads that band's points.
            ComboBox_FreqBand.SelectedIndex = CMP_ToolTunermodel.SetInfo.TunerFreqBandList_Index;
        }

        /// <summary>
        /// 树：基本设置（其下为各频段的频点表）、发射、接收各项；节点的 header 是其枚举名
        /// </summary>
        private ObservableCollection<C_ListView> BuildTunerItemListTree()
        {
            // Yields three nodes; children are attached by index, e.g. tree[1] (Tuner_TX) gets the
            // seven e_TunerTxTree nodes.
            ObservableCollection<C_ListView> tree = TreeNodes(typeof(e_Tuner2Tree));
            // Band nodes carry indexID and no header, so CreatePage recognises them by indexID.
            tree[(int)e_Tuner2Tree.Basic_Settings].ChildrenList = BuildTunerFreqBandItemListTree();
            tree[(int)e_Tuner2Tree.Tuner_TX].ChildrenList = TreeNodes(typeof(e_TunerTxTree));
            tree[(int)e_Tuner2Tree.Tuner_RX].ChildrenList = TreeNodes(typeof(e_TunerRxTree));
            return tree;
        }

        private static ObservableCollection<C_ListView> TreeNodes(Type tree)
        {
            // header keeps the enum name for the CreatePage switch; TypeName is the shown text,
            // e.g. key "TunerTree_T_TX_Power".
            return new ObservableCollection<C_ListView>(Enum.GetNames(tree).Select(name => new C_ListView { header = name, TypeName = TextManage.FindValue("TunerTree_" + name) }));
        }

        /// <summary>
        /// 各频段的节点，indexID 是频段的下标
        /// </summary>
        private ObservableCollection<C_ListView> BuildTunerFreqBandItemListTree()
        {
            // CodeKey is later passed to int.Parse and used as a combo index, so it must be the
            // band's position in this list: a third band with CodeKey "2" selects index 2.
            return new ObservableCollection<C_ListView>(CMP_ToolTunermodel.SetInfo.FreqBandComoboxList.Select(band => new C_ListView { indexID = band.CodeKey, TypeName = band.info }));
        }

        /// <summary>
        /// 打开节点的页面；已打开时切换到它
        /// </summary>
        private void Create_TabItem(C_ListView node)
        {
            // Tabs are found by node reference, so selecting the same node again reselects its tab
            // instead of adding another.
            TabItem tab = TunerPageManager.Items.Cast<TabItem>().FirstOrDefault(item => item.Tag == node);
            if (tab == null)
            {
                UserControl page = CreatePage(node);
                // Nodes without a page, such as the Tuner_TX and Tuner_RX headers that reach
                // default, add or select no tab.
                if (page == null)
                    return;
                tab = new TabItem { Header = node.TypeName, Content = page, Tag = node };
                TunerPageManager.Items.Add(tab);
            }
            tab.IsSelected = true;
        }

        private UserControl CreatePage(C_ListView node)
        {
            if (node.indexID != null)
            {
                // 频段节点：切换到该频段，打开其频点表
                ComboBox_FreqBand.SelectedIndex = int.Parse(node.indexID);
                // Setting SelectedIndex above runs ComboBox_SelectionChanged, which clears all
                // tabs before Create_TabItem adds this one, so the new tab survives.
                return new UserControl_Tuner_Info(this);
            }
            // Cases use nameof, so renaming an enum member keeps the switch in step with the node
            // headers.
            switch (node.header)
            {
                case nameof(e_Tuner2Tree.Basic_Settings): return new UserControl_Tuner_CommonConfig(this);
                case nameof(e_TunerTxTree.T_TX_FreqAdjust): return new UserControl_Tuner_TxFreqAdjust(this);
                case nameof(e_TunerTxTree.T_TX_Power): return new UserControl_Tuner_TX_Power(this);
                case nameof(e_TunerTxTree.T_DigitalTxMOD): return new UserControl_Tuner_TxDigitalMod(this);
                case nameof(e_TunerTxTree.T_AnalogTXMOD): return new UserControl_Tuner_TxAnalogMod(this);
                case nameof(e_TunerTxTree.T_TXSubVoiceMOD): return new UserControl_Tuner_SubVoiceMod(this);
                case nameof(e_TunerTxTree.T_TXSubVoiceMOD_25K): return new UserControl_Tuner_TxSubVoiceMod_25K(this);
                case nameof(e_TunerTxTree.T_TXSubVoiceMOD_12_5K): return new UserControl_Tuner_TxSubVoiceMod_12_5K(this);
                case nameof(e_TunerRxTree.T_RX_TVSET): return new UserControl_Tuner_RX_TVSET(this);
                case nameof(e_TunerRxTree.T_RX_SQ_25K): return new UserControl_Tuner_SQ_25K(this);
                case nameof(e_TunerRxTree.T_RX_SQ_12_5K): return new UserControl_Tuner_SQ_12_5K(this);
                default: return null;
            }
        }

        #region "Action & Button event"

        //讀取調平機資料：電台 TunerData 區的整份校準數據換掉當前的
        private void ReadALLTunerDATA_Click(System.Object sender, RoutedEventArgs e)
        {
            byte[] data = MainWindow.Instance.TunerModel.ReadArea((byte)e_Tuner_Val_Type.TunerData);
            // A null or empty read counts as failure and leaves the current model in place.
            if (data == null || data.Length == 0)
            {
                MessageBox.Show(TextManage.FindValue("Tuner_ReadFail"), Title);
                return;
            }
            // Replacing the model raises a ToolTunermodel change, which
            // MainViewModel_PropertyChanged turns into a full reload.
            MainWindow.Instance.MainViewModel.ToolTunermodel = ToolTuner_ViewModel.FromBytes(data);
        }


        private void SendALLTunerDATA_Click(System.Object sender, RoutedEventArgs e)
        {
            // Sends CMP_ToolTunermodel, the model taken at the last LoadTunerData.
            SendArea(e_Tuner_Val_Type.TunerData, CMP_ToolTunermodel);
        }

        /// <summary>
        /// 把 data（整份校准数据或公共配置）写入电台的 area 区域，提示结果
        /// </summary>
        public static void SendArea(e_Tuner_Val_Type area, object data)
        {
            // ToBytes takes any object, so the whole model and a single section go through the
            // same path; WriteArea's bool picks the message key.
            bool stored = MainWindow.Instance.TunerModel.WriteArea((byte)area, ToolTuner_ViewModel.ToBytes(data));
            MessageBox.Show(TextManage.FindValue(stored ? "Tuner_WriteOK" : "Tuner_WriteFail"));
        }


        /// <summary>
        /// 重启电台的MCU：电台退出调试
        /// </summary>
        public void RestartMCU(ViewModels.MainWindowViewModel viewmodel)
        {
            // The local TunerStart flag is cleared before the restart is sent, and stays cleared
            // whatever WriteValue returns.
            viewmodel.ToolTunermodel.SetInfo.TunerFreqBandCurrent.TunerStart = false;
            MainWindow.Instance.TunerModel.WriteValue((byte)e_Tuner_Val_Type.RestartMCU, 0, 1);
        }


        #endregion


        //觸發menu item 切換調元件
        public void MenuOpenZone1(System.Object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 选频段：填频点列表；已打开的页面是原频段的，关掉
        /// </summary>
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedIndex is -1 whenever ItemsSource is replaced.
            int index = ComboBox_FreqBand.SelectedIndex;
            // 换下拉表时先清掉选择 (-1)
            if (index < 0)
                return;
            // Storing the index lets LoadTunerData restore the same band after a reload.
            CMP_ToolTunermodel.SetInfo.TunerFreqBandList_Index = index;
            // FreqBandList is indexed by the combo position, so it must hold its bands in the same
            // order as FreqBandComoboxList.
            CMP_ToolTunermodel.SetInfo.TunerFreqBandCurrent = CMP_ToolTunermodel.FreqBandList[index];
            TunerSetList = CMP_ToolTunermodel.SetInfo.TunerFreqBandCurrent.FrequencyBandShow.Show_List;
            ListView_FrequencyPoint.ItemsSource = TunerSetList;
            // Open pages belong to the previous band, so they are all closed.
            TunerPageManager.Items.Clear();
        }

        private void Image_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // DragMove needs the left button held down and throws otherwise; this handler runs
                // on left-button-down.
                this.DragMove();
            }
            catch (Exception exc)
            {
            }

        }

        private void SaveTunerToolDataFile()
        {
            // Saving is left to the main view model's command, run with a null parameter.
            MainWindow.Instance.MainViewModel.SaveTunerToolDataFileCommand.Execute(null);
        }

        /// <summary>
        /// 关闭时提示保存校准数据
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            // Unsubscribing comes first so that a model change during the save prompt cannot
            // reload the closed window.
            MainWindow.Instance.MainViewModel.PropertyChanged -= MainViewModel_PropertyChanged;
            if (MessageBox.Show(TextManage.FindValue("Tuner_SaveRemind"), Title, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                SaveTunerToolDataFile();
        }

        /// <summary>
        /// 输入完的值在焦点离开、绑定更新之后发送：如同在输入框上松开鼠标。隧道的 PreviewMouseUp
        /// 在路由上的每个元素（输入框及其外框）变为 PreviewMouseLeftButtonUp
        /// </summary>
        private void NumbericTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            lostFocusTextBox = (WRFrqTool_WpfApp.Resources.MyUserControl.MyTextBoxControl.NumbericTextBox)sender;
            // A synthetic left-button event from the primary mouse device, timestamp 0, is raised
            // on the box after the focus change is processed.
            Dispatcher.BeginInvoke(new Action(() => lostFocusTextBox.RaiseEvent(new MouseButtonEventArgs(Mouse.PrimaryDevice, 0, MouseButton.Left) { RoutedEvent = PreviewMouseUpEvent })));
        }

        private void treeTunerTool_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // NewValue is null when the selection is cleared, e.g. when the tree's ItemsSource is
            // replaced.
            if (e.NewValue != null)
                Create_TabItem((C_ListView)e.NewValue);
        }

        /// <summary>
        /// 双击选中的节点：重新打开其页面
        /// </summary>
        private void treeTunerTool_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Clicking an already selected node raises no SelectedItemChanged, so this is how a
            // closed or cleared tab is opened again.
            if (treeTunerTool.SelectedItem != null)
                Create_TabItem((C_ListView)treeTunerTool.SelectedItem);
        }

        /// <summary>
        /// 选中的节点展开
        /// </summary>
        private void treeTunerTool_Selected(object sender, RoutedEventArgs e)
        {
            ((TreeViewItem)e.OriginalSource).IsExpanded = true;
        }

        private void Button_STOP_Click(object sender, RoutedEventArgs e)
        {
            // Restarts through MainViewModel's ToolTunermodel, which may differ from
            // CMP_ToolTunermodel.
            RestartMCU(MainWindow.Instance.MainViewModel);
        }



        #region 可攜模組版
        #region 關閉偶發造成的區域鎖死
        /// <summary>
        /// 导出电台的校准数据映像（全部写入时写到电台 TunerData 区的内容）
        /// </summary>
        private void Button_ExportFile_bin_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog { Filter = "bin (*.bin)|*.bin" };
            // Writes the same bytes that SendALLTunerDATA_Click sends; a cancelled dialog writes
            // nothing.
            if (dialog.ShowDialog() == true)
                File.WriteAllBytes(dialog.FileName, ToolTuner_ViewModel.ToBytes(CMP_ToolTunermodel));
        }


        private void DelayShowMessageBox(System.Object sender, EventArgs e)
        {

        }
        #endregion
        #endregion


    }


}
