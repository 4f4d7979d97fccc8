/*
 * Main window of a WPF tool that reads and writes radio configurations over a serial port, plus a
 * converter that turns a path string into an image. At construction it builds the language, COM
 * port and baud rate menus from MainWindowViewModel, and it saves each later menu choice back to
 * the app config. Selecting a tree node opens a page in AvalonDock. Pages are kept one per id in
 * ShowPageBUFF and are rebuilt when new data is loaded. A background thread joins serial bytes
 * into frames, checks each with CheckData, and routes it by its mode byte to handler pairs that
 * queue parsed answers for the read/write and update models. Public helpers build the packet
 * frames used for reads and multi-packet writes.
 */
namespace WRFrqTool_WpfApp
{
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using System.Windows.Data;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using System.Windows.Shapes;
    using System.Threading;
    using System.Reflection;
    using System.Windows.Markup;
    using System.ComponentModel;
    using System.Windows.Threading;
    using System.Windows.Automation;
    using System.Runtime.InteropServices;
    using Microsoft.Win32;

    using Xceed.Wpf;
    using Xceed.Wpf.AvalonDock.Layout;
    using WRFrqTool_WpfApp.ViewModels;
    using WRFrqTool_WpfApp.Models;
    using WRFrqTool_WpfApp.Models.RadioInfo;
    using WRFrqTool_WpfApp.Models.USBPortModel;
    using WRFrqTool_WpfApp.Models.USBPortModel.STDFU_Model;
    using WRFrqTool_WpfApp.Resources.Windows;
    using WRFrqTool_WpfApp.Models.Serial_Models;
    using Xceed.Wpf.AvalonDock;
    using System.Windows.Input;



    /// <summary>
    /// 该类的意义：对MainViewModel中的程序数据与界面显示的信息进行关联，
    /// 让两者建立相应的映射关系
    /// </summary>
    public partial class MainWindow : Window, IDisposable, IComponentConnector
    {
        /// <summary>
        /// 对MainWindow类中对MainWindowViewModel类的引用并建立相应操作方法
        /// </summary>
        public MainWindowViewModel MainViewModel { get; set; }

        /// <summary>
        /// 程序的主窗体
        /// </summary>
        public static MainWindow Instance { get; private set; }

        /// <summary>
        /// Returns the same window as Instance, which the constructor sets, so it is the window
        /// constructed last.
        /// </summary>
        public static MainWindow MainMainWindow
        {
            get { return Instance; }
        }

        /// <summary>
        /// Holds the add-digital and add-analog channel items; it is built once in the constructor
        /// and put on the tree only when a right-clicked node holds a channel list.
        /// </summary>
        private ContextMenu ChannelRightMenu;

        /// <summary>
        /// 工具视窗对象引用
        /// </summary>
        private Window Win_TunerTool;
        /// <summary>
        /// Like Win_TunerTool, each of these holds the one open tool window or null; each window's
        /// Closed handler sets its field back to null.
        /// </summary>
        private Window Win_UpdateTool;
        private Window Win_FactoryTool;
        private Window Win_HelpPage;
        //标题栏
        private string MainWindowTitle;
        
        /// <summary>
        /// 接收处理线程
        /// </summary>
        public System.Threading.Thread _ComRec;
        /// <summary>
        /// USB设备对象类型
        /// </summary>
        private Guid DFU_GUID;
        /// <summary>
        /// Handler pairs indexed by GetHandleFuncIndex: DataProcessing fills slots 0, 1, 2, 4 and
        /// 5, and slot 3 stays null.
        /// </summary>
        private DataHandle[] CurrentDataHandle;
        private byte[] RecDataBuffer;

        /// <summary>
        /// The order matters here. COMPortMenu, COM_Baudrate and the language items exist only
        /// after InitializeComponent, and the context menu must exist before any right-click.
        /// DataProcessing comes last, so the handler table is filled before the receive thread that
        /// reads it starts.
        /// </summary>
        public MainWindow()
        {
            // The window creates its view model before InitializeComponent, so the bindings and
            // the menu-state steps below all see it.
            Instance = this;
            DataContext = MainViewModel = new MainWindowViewModel();

            this.InitializeComponent();
            this.RecDataBuffer = new byte[64];

            //初始化菜单栏的语言项
            MenuLanguageStateInit(MainViewModel);
            //树控件右键菜单
            ChannelRightMenu = CreateChannelRightBunttonMenu();

            //初始化串口菜单栏
            MenuComInterfaceInfoStateInit(MainViewModel);
            //构造
            BuildUsrStaticData();
            //将数据操作类中的数据拷贝到视图类中
            UpdateToTabPages();

            DataProcessing();
        }
        /// <summary>
        /// 更新MainWindow的COM口与Baudrate的选项状态
        /// </summary>
        /// <param name="input"></param>
        public void UpdateCommunicationInterfaceInfo(MainWindowViewModel input)
        {
            //获得默认的 COM口设备信息
            string portStr = input.STUSBPortModel.DefaultUsrConfigInfo.Com_Selected;
            // Only the port item whose header equals the saved port is checked, and the rest are
            // unchecked; if none matches, no port stays checked. Checking an item that was
            // unchecked raises COMPort_Checked, which stores the port in the serial model, closes
            // the port and saves the config again.
            for (int i = 0; i < COMPortMenu.Items.Count; i++)
            {
                MenuItem child = COMPortMenu.Items[i] as MenuItem;
                if (child != null)
                {
                    if (child.Header.ToString() == portStr)
                    {
                        child.IsChecked = true;
                    }
                    else
                    {
                        child.IsChecked = false;
                    }
                }
            }
            //获得默认的 com口波特率设备信息
            int baudRate = input.STUSBPortModel.DefaultUsrConfigInfo.Com_Boardrate;
            // Each baud header is parsed as a number, so a non-numeric header throws
            // FormatException. Baud items built in MenuComInterfaceInfoStateInit start unchecked,
            // so checking the saved one here raises Baudrate_Checked, which writes the rate to the
            // serial model, closes the port and saves it.
            for (int i = 0; i < COM_Baudrate.Items.Count; i++)
            {
                MenuItem child = COM_Baudrate.Items[i] as MenuItem;
                if (child != null)
                {
                    if (Int32.Parse(child.Header.ToString()) == baudRate)
                    {
                        child.IsChecked = true;
                    }
                    else
                    {
                        child.IsChecked = false;
                    }
                }
            }
        }

        /// <summary>
        /// 获取数据类中额外信息
        /// </summary>
        /// <param name="input">MainViewModel</param>
        public void GetAppData_XMALInfo(MainWindowViewModel input)
        {
        }

        /// <summary>
        /// MainWindow的语言状态反应
        /// </summary>
        /// <param name="input"></param>
        private void MenuLanguageStateInit(MainWindowViewModel input)
        {
            // The language saved in the app config is taken first; without one, the current culture,
            // not the UI culture. So it follows the regional format settings.
            CultureInfo culture = string.IsNullOrEmpty(input.AppConfigInfo.AppConfig_LanguageSelect) ? CultureInfo.CurrentCulture : new CultureInfo(input.AppConfigInfo.AppConfig_LanguageSelect);
            // Only Korean and Simplified Chinese check their own item; every other culture checks
            // the English item, and each branch leaves exactly one of the three checked.
            switch (culture.TwoLetterISOLanguageName)
            {
                case "es":
                    this.en_us.IsChecked = true;
                    this.zh_cn.IsChecked = false;
                    this.KR_Korean.IsChecked = false;
                    break;
                case "ko":
                    this.KR_Korean.IsChecked = true;
                    this.zh_cn.IsChecked = false;
                    this.en_us.IsChecked = false;
                    break;
                case "zh":
                    // "CHS" is the Windows name for Simplified Chinese. Any other "zh" culture has
                    // no menu entry and falls back to English like the default branch.
                    if (culture.ThreeLetterWindowsLanguageName == "CHS")
                    {
                        this.zh_cn.IsChecked = true;
                        this.KR_Korean.IsChecked = false;
                        this.en_us.IsChecked = false;
                    }
                    else
                    {
                        this.en_us.IsChecked = true;
                        this.zh_cn.IsChecked = false;
                        this.KR_Korean.IsChecked = false;
                    }
                    break;
                default:
                    this.en_us.IsChecked = true;
                    this.zh_cn.IsChecked = false;
                    this.KR_Korean.IsChecked = false;
                    break;
            }


        }

        /// <summary>
        /// 创建Menu菜单栏的数据
        /// 意义：便于不同族群的类型的串口操作
        /// 
        /// 这响应了当前 MainWindow 的唯一 Menu 为 COM口菜单或者 切换式工具菜单
        /// </summary>
        /// <param name="input"></param>
        private void MenuComInterfaceInfoStateInit(MainWindowViewModel input)
        {
            // Port items are rebuilt on each call, so a refresh shows the ports listed now.
            // IsChecked is set in the initializer before Checked is subscribed, so building the
            // menu does not run COMPort_Checked.
            COMPortMenu.Items.Clear();
            foreach (PortNamesMenuItem port in input.SerialPortModel.PortNamesList)
            {
                MenuItem item = new MenuItem { Header = port.PortNames, IsCheckable = true, IsChecked = port.PortNames == input.SerialPortModel.SelectedPort };
                item.Checked += COMPort_Checked;
                COMPortMenu.Items.Add(item);
            }
            // Baud items are built only on the first call; later port refreshes keep them and
            // their checked state.
            if (COM_Baudrate.Items.Count == 0)
            {
                foreach (PortNamesMenuItem baudrate in input.SerialPortModel.PortBaudrateList)
                {
                    MenuItem item = new MenuItem { Header = baudrate.PortNames, IsCheckable = true };
                    item.Checked += Baudrate_Checked;
                    COM_Baudrate.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// USB热插拔事件处理，根据不同的事件，做不同的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void STDFU_DeviceNotificationFilter(object sender, DeviceNotificationEventArgs e)
        {

            // On arrival, the DFU device is opened by the VID and PID held in the USB model, and a
            // new HID I/O object is made on the device path that open found; removal does nothing.
            switch (e.DFU_EventType)
            {
                case DBT_Event.DBT_DEVICEARRIVAL:
                    MainViewModel.STUSBPortModel.ratehdev.Open(MainViewModel.STUSBPortModel.DfuUsbDevice.VID, MainViewModel.STUSBPortModel.DfuUsbDevice.PID);
                    MainViewModel.STUSBPortModel.hdev = new MyST_HidIO(MainViewModel.STUSBPortModel.ratehdev.pDevPath);
                    break;
                case DBT_Event.DBT_DEVICEREMOVECOMPLETE:
                    break;
            }

        }
        /// <summary>
        /// 显示在PC界面中的对讲机的相关配置
        /// </summary>
        /// <returns>Radio_BasicInfo_Model</returns>
        public Radio_BasicInfo_Model BuildUsrData_RadioBasicInfo()
        {
            // Each call returns a new model filled with the same fixed defaults; nothing is read
            // from the view model or from a file.
            Radio_BasicInfo_Model basicInfo = new Radio_BasicInfo_Model();



            basicInfo.TxFM_StartFrq_Limit = "+70K";
            basicInfo.TxFM_EndFrq_Limit = "-70K";

            basicInfo.FM_TX_StartPoint = 400000000;
            basicInfo.FM_TX_StopPoint = 410000000;
            basicInfo.FM_TX_StepPoint = 0;

            basicInfo.RxFM_StartFrq_Limit = "+70K";
            basicInfo.RxFM_EndFrq_Limit = "-70K";

            basicInfo.FM_RX_StartPoint = 400000000;
            basicInfo.FM_RX_StopPoint = 410000000;
            basicInfo.FM_RX_StepPoint = 0;

            basicInfo.ModelName = "RT94";
            basicInfo.FM_Step = 2;

            basicInfo.ChannelInfoAppInfo = "D";
            basicInfo.power_level = "M";

            basicInfo.EnableBattery = true;
            basicInfo.EnableCall = true;
            basicInfo.tx_dtmf_time = 100;
            basicInfo.tx_dtmf_delay = 50;



            return basicInfo;




        }

        /// <summary>
        /// 构造响应的数据参数，如字符串，以及相关限制累表，默认的基础数据列表等
        /// </summary>
        private void BuildUsrStaticData()
        {
            return;


        }
        public List<ComoboxItem> CreateAdmitCriteria_ComoboxItemList(int chtype)
        {
            // Keeps, in list order, the admit criteria whose ArrayIndex equals chtype, each as a
            // combo item of its number and text; if nothing matches, the list is empty.
            List<ComoboxItem> criteria = new List<ComoboxItem>();
            for(int index = 0;index < MainViewModel.ListAdmitCriteria.Count;index++)
            {
                if(MainViewModel.ListAdmitCriteria[index].ArrayIndex == chtype)
                {
                    criteria.Add(new ComoboxItem(MainViewModel.ListAdmitCriteria[index].SelfNumber,MainViewModel.ListAdmitCriteria[index].SelfNumberStr));
                }
            }

            return criteria;
        }

        /// <summary>
        /// 构造相应的页面依赖数据，左边的TreeView控件的关联显示
        /// 和串口接收时相关的数据处理
        /// </summary>
        private void BuildUsrData()
        {
            return;
        }

        /// <summary>
        /// 处理 COM FRQ PowerLevel等显示语音的显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Language_Checked(object sender, RoutedEventArgs e)
        {
            // Any sender other than the Chinese or English item is taken as Korean. UncheckOthers
            // then clears the other two items, and the guard in Language_Unchecked leaves them off
            // because this item is already checked.
            string language = sender == zh_cn ? "zh-CN" : sender == en_us ? "en-US" : "ko-KR";
            UncheckOthers(MainInterfaceLanguage, (MenuItem)sender);
            // The language is set before the tree is renamed. The choice is kept both in memory
            // and in the saved menu config, where MenuLanguageStateInit reads it at the next
            // start.
            TextManage.SetLanguage(language);
            DigitalRadioTreeUpdateLanguage();
            MainViewModel.AppConfigInfo.AppConfig_LanguageSelect = language;
            MainViewModel.AppConfigInfo.SaveMenuConfig(AppConfigInfo_ViewModel.e_MenuSet.Language, language, "");
        }

        /// <summary>
        /// 摇频工具的启动整合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tool_Tuner_Click(object sender, RoutedEventArgs e)
        {
            // Only one tuner window exists at a time. A second click only brings the open one to
            // the front.
            if (Win_TunerTool == null)
            {
                Win_TunerTool = new Windows.Window_Tuner(this);

                // Clearing the field on Closed lets the next menu click create a fresh window.
                // Without it, Activate would be called on a closed window.
                Win_TunerTool.Closed += (c, b) => Win_TunerTool = null;
                Win_TunerTool.Show();
                return;
            }
            Win_TunerTool.Activate();
        }

        private void Tool_Update_Click(object sender, RoutedEventArgs e)
        {
            // Same one-window pattern as Tool_Tuner_Click: create and show when the field is null,
            // otherwise bring the open window forward.
            if (Win_UpdateTool == null)
            {
                Win_UpdateTool = new Window_UpdateTool(this);

                Win_UpdateTool.Closed += (c, b) => Win_UpdateTool = null;
                Win_UpdateTool.Show();
                return;
            }
            Win_UpdateTool.Activate();
        }

        private void Tool_Factory_Click(object sender, RoutedEventArgs e)
        {
            if (Win_FactoryTool == null)
            {
                Win_FactoryTool = new FactoryTool_Window(this);

                Win_FactoryTool.Closed += (c, b) => Win_FactoryTool = null;
                Win_FactoryTool.Show();
                return;
            }
            Win_FactoryTool.Activate();
        }
        private ContextMenu CreateChannelRightBunttonMenu()
        {
            // Both items get the same 16 by 16 square icon. It is filled with the brush from the
            // second public property of BrushResources, read through reflection on its shared
            // Instance.
            ContextMenu contextMenu = new ContextMenu();
            MenuItem ContextMenuItem_Digital = new MenuItem();
            PropertyInfo[] properties = typeof(BrushResources).GetProperties();
            var brushProperty = properties[1];

            ContextMenuItem_Digital.Click += TreeviewMouseRightMenu_DigitalChannel_ADD;
            // The header text comes from application resources; TryFindResource returns null for a
            // missing key, which leaves the item without text.
            ContextMenuItem_Digital.Header = Application.Current.TryFindResource("ContextMenuItem_Digital");
            StackPanel stackPanel = new StackPanel();
            stackPanel.Orientation = System.Windows.Controls.Orientation.Horizontal;
            Rectangle rectangle = new Rectangle();
            rectangle.Height = 16.0;
            rectangle.Width = 16.0;
            rectangle.Margin = new Thickness(0.0, 0.0, 5.0, 5.0);
            rectangle.Fill = (brushProperty.GetValue(BrushResources.Instance, null) as Brush);
           
            stackPanel.Children.Add(rectangle);
            ContextMenuItem_Digital.Icon = stackPanel;
            contextMenu.Items.Add(ContextMenuItem_Digital);
            MenuItem ContextMenuItem_Analog = new MenuItem();
            ContextMenuItem_Analog.Click += TreeviewMouseRightMenu_AnalogChannel_ADD;
            ContextMenuItem_Analog.Header = Application.Current.TryFindResource("ContextMenuItem_Analog");
            StackPanel stackPanel2 = new StackPanel();
            stackPanel2.Orientation = System.Windows.Controls.Orientation.Horizontal;
            Rectangle rectangle2 = new Rectangle();
            rectangle2.Height = 16.0;
            rectangle2.Width = 16.0;
            rectangle2.Margin = new Thickness(0.0, 0.0, 5.0, 5.0);
            rectangle2.Fill = (brushProperty.GetValue(BrushResources.Instance, null) as Brush);
           
            stackPanel2.Children.Add(rectangle2);
            ContextMenuItem_Analog.Icon = stackPanel2;
            contextMenu.Items.Add(ContextMenuItem_Analog);
            return contextMenu;
        }

        private void DigitalRadioTreeUpdateLanguage()
        {
            // Passes the tree's root nodes to the tree model's own language update.
            MainViewModel.RadioSettingsTreeviewModel.UpdateLanguage(MainViewModel.RadioSettingsTreeviewModel.Nodes);
        }

        private ObservableCollection<C_ListView> BuildDigitalRadioTree(string fileName)
        {
            //////////////////////
            // 处理Treeview数据 //
            //////////////////////
            C_ListView c_ListView = new C_ListView();
            // Builds one node titled by the file name without folder or extension (radio.xml gives
            // "radio"). Its list holds, in order, only the channels whose isShow is set.
            ObservableCollection<C_ListView> observableCollection = new ObservableCollection<C_ListView>();
            c_ListView.ListTitle = System.IO.Path.GetFileNameWithoutExtension(fileName);
            c_ListView.ListChannels = new ObservableCollection<RadioChannel_Model>();
            foreach (RadioChannel_Model channel in MainViewModel.Channels)
            {
                if (channel.isShow)
                {
                    c_ListView.ListChannels.Add(channel);
                }
            }
            observableCollection.Add(c_ListView);
            return observableCollection;
        }

        private void UpdateToTabPages()
        {
            // The channel node holds the program's channel list.
            foreach (C_ListView node in TreeNodes(MainViewModel.RadioSettingsTreeviewModel.Nodes))
            {
                // TreeNodes walks every depth, so each node with header "Channel" is set, with its
                // TypeName as the title.
                if (node.header == "Channel")
                {
                    node.ListTitle = node.TypeName;
                    node.ListChannels = MainViewModel.RadioChannelList;
                }
            }
        }
        private void BuildShowTabPages()
        {
            // Renames the tree and rebuilds the pages already open, then opens a page for each
            // node in tabList; any exception from that loop is shown in a message box.
            DigitalRadioTreeUpdateLanguage();
            RefreshOpenPages();
            try
            {
                if (MainViewModel.tabList.Count > 0 && MainViewModel.tabList != null)
                {
                    List<C_ListView> tabList = MainViewModel.tabList;
                    int index = 0;
                    // Walks tabList by index from 0 to Count-1. Each entry goes through
                    // JudgeShowPage, so an entry with an empty channel list opens nothing.
                    while (true)
                    {
                        if (index < tabList.Count)
                        {
                            C_ListView c_ListView = tabList[index];

                            //创建选项卡
                            JudgeShowPage(c_ListView);
                            index++;
                            continue;
                        }
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception : ShowPages err : " + ex.Message);
            }
        }

        /// <summary>
        /// 根据不同的显示格式来来显示左侧树控件
        /// </summary>
        /// <param name="node"></param>
        public void JudgeShowPage(C_ListView node)
        {
            // A channel list with no channels gets no page; other nodes have no channel list.
            if (node.ListChannels?.Count < 1)
            {
                return;
            }
            Create_TabItem(node);
        }

        /// <summary>
        /// 左侧树控件选中项变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeDigitalRadio_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Selecting a node opens its page or brings it forward; a repeat click on a node that
            // is already selected is handled by TreeViewItem_PreviewMouseLeftButtonDown.
            if (treeDigitalRadio.SelectedItem != null)
            {
                C_ListView c_ListView = treeDigitalRadio.SelectedItem as C_ListView;
                if (c_ListView != null)
                {
                    JudgeShowPage(c_ListView);
                }
            }
        }

        private void treeDigitalRadio_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// 点击左侧频道列表的鼠标左击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreeViewItem_PreviewMouseLeftButtonDown(object sender, RoutedEventArgs e)
        {

            // PreviewMouseLeftButtonDown fires before the tree updates its selection, and tunnels
            // through every ancestor item first. So this acts only on the clicked item (no child item
            // of it holds the mouse) and only when it is already selected: SelectedItemChanged does
            // not fire for it.
            TreeViewItem item = (TreeViewItem)sender;
            C_ListView c_ListView = treeDigitalRadio.SelectedItem as C_ListView;
            if (c_ListView != null && item.IsSelected && ItemsControl.ContainerFromElement(item, (DependencyObject)e.OriginalSource) == null)
            {
                JudgeShowPage(c_ListView);
            }
        }

        private void Create_TabItem(C_ListView node)
        {
            // Every node that holds a channel list opens the one channel list page.
            string pageId = node.ListChannels != null ? "Channel" : node.header;
            // A page already open is brought to the front, not opened twice.
            LayoutDocument document = MainViewModel.ShowPageBUFF.FirstOrDefault(d => d.ContentId == pageId);
            if (document == null)
            {
                // A node whose id has no page in CreatePage opens nothing and keeps its
                // ShowToTabControl value.
                UIElement page = CreatePage(pageId);
                if (page == null)
                {
                    return;
                }
                // The channel page's title comes from the text table, so it follows the current
                // language; other pages take the node's TypeName.
                document = new LayoutDocument { Title = node.ListChannels != null ? TextManage.FindValue("TreeView_Channel") : node.TypeName, Content = page, ContentId = pageId };
                // Registering the page in ShowPageBUFF is what lets the lookup above find it
                // later; DManager_DocumentClosing removes it again.
                MainViewModel.ShowPageBUFF.Add(document);
                MyLayOutDocuments.Children.Add(document);
                node.ShowToTabControl = true;
            }
            // Activating also makes a page found in ShowPageBUFF the front tab.
            document.IsActive = true;
        }

        /// <summary>
        /// 数据整体换过之后（读频、打开或新建配置）重建打开的页面，使其显示新的值
        /// </summary>
        public void RefreshOpenPages()
        {
            // ToList takes a snapshot, since the loop removes from ShowPageBUFF and Create_TabItem
            // adds to it; changing the live list while enumerating it would throw.
            foreach (LayoutDocument document in MainViewModel.ShowPageBUFF.ToList())
            {
                // The entry is removed before closing, so Create_TabItem finds no page with this
                // id and builds a fresh one that reads the new data.
                MainViewModel.ShowPageBUFF.Remove(document);
                document.Close();
                // The node is found by a header matching the page id; for the channel page, that
                // is the node with header "Channel". When nothing matches, a temporary node made
                // from the page's id and title reopens the page.
                Create_TabItem(TreeNodes(MainViewModel.RadioSettingsTreeviewModel.Nodes).FirstOrDefault(node => node.header == document.ContentId)
                    ?? new C_ListView { header = document.ContentId, TypeName = document.Title });
            }
        }

        /// <summary>
        /// 树节点（枚举名）对应的页面；没有页面的节点返回 null
        /// </summary>
        private UIElement CreatePage(string pageId)
        {
            // Ids are the tree nodes' headers, except "Channel", which Create_TabItem uses for
            // every node holding a channel list. The three channel types share one page control,
            // and each control is given this window.
            switch (pageId)
            {
                case "RadioInfo":
                    return new UserControl_RadioInfo(this);
                case "BasicSet":
                    return new UserControl_Settings_Page(this);
                case "ButtonSet":
                    return new UserControl_Button(this);
                case "TONE_LEDSet":
                    return new UserControl_ToneAndLED(this);
                case "MenuItemSet":
                    return new Resources.MyUserControl.UserControl_RadioMenuItems(this);
                case "CH_Zone":
                    return new Resources.MyUserControl.UserControl_ZoneList(this);
                case "Channel":
                    return new Resources.MyUserControl.UserControl_ChannelInfoList(this);
                case "Digital_CH":
                case "Analog_CH":
                case "Mixed_CH":
                    return new Resources.MyUserControl.UserControl_ChannelInfo(this);
                case "DigitalSer_DigitalSet":
                    return new Resources.MyUserControl.UserControl_DigitalSettings(this);
                case "DigitalSer_MessageSet":
                    return new UserControl_Message(this);
                case "RadioContact":
                    return new Resources.MyUserControl.UserControl_DigitalContact(this);
                case "DigitalRXGroupCallList":
                    return new Resources.MyUserControl.UserControl_Digital_RxGroupCallList(this);
                case "DigitalSer_PrivacySet":
                    return new Resources.MyUserControl.UserControl_PrivacySetting(this);
                case "Scan_List":
                    return new Resources.MyUserControl.UserControl_ScanList(this);
                case "SignalSystem":
                    return new Resources.MyUserControl.DTMF.UserControl_DTMFSystem(this);
                case "Emergency":
                    return new Resources.MyUserControl.UserControl_DigitalEmergency(this);
                case "VFO_List":
                    return new Resources.MyUserControl.UserControl_VFOChannelInfo(this);
            }
            // An id without a case gives null, and Create_TabItem then opens nothing.
            return null;
        }

        /// <summary>
        /// 点击左侧状态的右击鼠标状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreeViewItem_PreviewMouseRightButtonDown(object sender, RoutedEventArgs e)
        {
            // Right-clicking a node selects it; the tunnelling event passes its ancestor items first,
            // which hold a child item under the mouse and are left as they are.
            if (ItemsControl.ContainerFromElement((TreeViewItem)sender, (DependencyObject)e.OriginalSource) != null)
            {
                return;
            }
            ((TreeViewItem)sender).IsSelected = true;
            if (treeDigitalRadio.SelectedItem != null)
            {
                C_ListView c_ListView = treeDigitalRadio.SelectedItem as C_ListView;
                if (c_ListView != null)
                {
                    // Stores the node so the add-channel handlers can read it when a menu item is
                    // clicked.
                    c_ListView.MyCustomRbItemSelect = treeDigitalRadio.SelectedItem;
                    // The add-channel menu is offered only on nodes that hold a channel list.
                    treeDigitalRadio.ContextMenu = c_ListView.ListChannels != null ? ChannelRightMenu : null;
                }
            }
        }

        private void TreeviewMouseRightMenu_DigitalChannel_ADD(object sender, RoutedEventArgs e)
        {
            // The model built here only passes the digital ChannelType on; it is not itself added.
            RadioChannel_Model channelDataFromAdd = new RadioChannel_Model(OrderStatus_en.Digital);
            // With nothing selected, or a selection that is not a C_ListView, nothing is added.
            C_ListView c_ListView = (treeDigitalRadio.SelectedItem as C_ListView)?.MyCustomRbItemSelect as C_ListView;
            if (c_ListView != null)
            {
                // The list under the node is the channel view model's, which names and numbers
                // the new channel. After adding, the page is shown again.
                MainViewModel.ChannelViewModel.AddDefaultNameChannel(channelDataFromAdd.ChannelType, MainViewModel);
                JudgeShowPage(c_ListView);
            }
        }

        private void TreeviewMouseRightMenu_AnalogChannel_ADD(object sender, RoutedEventArgs e)
        {
            // Same as the digital handler, but with the analog channel type.
            RadioChannel_Model channelDataFromAdd = new RadioChannel_Model(OrderStatus_en.Analog);
            C_ListView c_ListView = (treeDigitalRadio.SelectedItem as C_ListView)?.MyCustomRbItemSelect as C_ListView;
            if (c_ListView != null)
            {
                MainViewModel.ChannelViewModel.AddDefaultNameChannel(channelDataFromAdd.ChannelType, MainViewModel);
                JudgeShowPage(c_ListView);
            }
        }

        /// <summary>
        /// 读取文件信息，用于配置文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myOpen_File(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // Several files can be chosen and they are loaded in turn, so the last one stays
            // loaded and shown. The dialog starts in the Config folder under the working
            // directory.
            openFileDialog.Multiselect = true;
            string currentDirectory = Environment.CurrentDirectory;
            openFileDialog.InitialDirectory = currentDirectory + "\\Config";
            openFileDialog.Filter = "xml files ( .xml )|*.xml|所有文件 (*.*)|*.*";
            openFileDialog.AddExtension = true;
            if (openFileDialog.ShowDialog() == true)
            {
                foreach (string fileName in openFileDialog.FileNames)
                {
                    // Each file is loaded, written straight back to its own path as radio data,
                    // and then shown through a new tabList of one node built from the loaded
                    // channels.
                    if (MainViewModel.foldList.Count == 0)
                    {
                        MainViewModel.LoadHamData(fileName);
                        MainViewModel.ExportHamData(fileName, DataFoldType.Radio);
                        MainViewModel.tabList = BuildDigitalRadioTree(fileName).ToList();
                        BuildShowTabPages();
                    }
                    else
                    {
                        MainViewModel.LoadHamData(fileName);
                        MainViewModel.ExportHamData(fileName, DataFoldType.Radio);
                        MainViewModel.tabList = BuildDigitalRadioTree(fileName).ToList();
                        BuildShowTabPages();
                    }
                }
                return;
            }
            // Closing the dialog without choosing a file shows a message instead.
            MessageBox.Show("没有选中文件");
        }

        private void mySave_File(object sender, RoutedEventArgs e)
        {
            // Saving needs an opened or created configuration. It is written to FilePath, which
            // myCreate_newFile sets to the new file's path.
            if (!MainViewModel.IsOpenedConfig)
            {
                MessageBox.Show("没有打开的配置");
                return;
            }
            MainViewModel.ExportHamData(MainViewModel.FilePath, DataFoldType.Radio);
            MessageBox.Show("保存成功");
        }
        private void DelayShowMessageBox(object sender, EventArgs e)
        {
            
            MessageBox.Show("Load Default File.", "//");
        }

        /// <summary>
        /// 退出当前窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myExit(object sender, RoutedEventArgs e)
        {
            App.Current.Shutdown();
        }

        /// <summary>
        /// 创建文件
        /// </summary>
        private void myCreate_newFile()
        {
            // Starts a fresh configuration named UNitle.xml, adds one default channel through the
            // channel view model, and shows it. The file path is set last, so a later save writes
            // to Config\UNitle.xml under the working directory.
            MainViewModel.HamDataTitle = "UNitle.xml";
            MainViewModel.NewHamData();
            C_ListView item = default(C_ListView);
            RadioChannel_Model channelDataFromAdd = new RadioChannel_Model();
            item = new C_ListView("数字信道测试", channelDataFromAdd);
            MainViewModel.ChannelViewModel.AddDefaultNameChannel(channelDataFromAdd.ChannelType, MainViewModel);
            MainViewModel.tabList.Add(item);
            // The foldList node gets the same title and holds the first channel of the new tabList
            // entry.
            List<RadioChannel_Model> list = new List<RadioChannel_Model>();
            list.Add(item.ListChannels[0]);
            C_ListView c_ListView = new C_ListView();
            c_ListView.ListTitle = "数字信道测试";
            c_ListView.ListChannels = new ObservableCollection<RadioChannel_Model>();
            foreach (RadioChannel_Model channel in list)
            {
                c_ListView.ListChannels.Add(channel);
            }
            MainViewModel.foldList.Add(c_ListView);
            BuildShowTabPages();
            // From here on, mySave_File accepts a save.
            MainViewModel.IsOpenedConfig = true;
            MainViewModel.FilePath = Environment.CurrentDirectory + "\\Config\\" + MainViewModel.HamDataTitle;
        }
        private void myCreate_File(object sender, RoutedEventArgs e)
        {
            if (MainViewModel.IsOpenedConfig)
            {
                // OK saves the current configuration to its path first, and Cancel skips the save;
                // either way a new configuration is created.
                if (MessageBox.Show("当前配置已架构配置，是否保存？", MainViewModel.HamDataTitle, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
                {
                    MainViewModel.ExportHamData(MainViewModel.FilePath, DataFoldType.Radio);
                }
                myCreate_newFile();
                MessageBox.Show("创建成功");
            }
            else
            {
                myCreate_newFile();
                MessageBox.Show("创建成功");
            }
        }

        private void CommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Every command bound to this handler is always enabled.
            e.CanExecute = true;
        }

        /// <summary>
        /// 将所有可配置的状态，恢复至 0xFF可配置状态
        /// </summary>
        /// <param name="Clearflag"></param>
        public void GetRXGroupCallTreeviewInfo(bool Clearflag)
        {
            
        }

        public string PathToStr(string path)
        {
            // Turns each slash into a dot, so "a/b/c" becomes "a.b.c"; other characters are kept.
            return path.Replace('/', '.');
        }

        private void treeDigitalRadio_Selected(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 切换界面的响应波特率，这里处理的无意义，因为我暂时只需要一个波特率
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Baudrate_Checked(object sender, RoutedEventArgs e)
        {
            // The header is the baud rate as text, so a non-numeric header throws FormatException.
            MenuItem checkedItem = (MenuItem)sender;
            UncheckOthers(COM_Baudrate, checkedItem);
            MainViewModel.SerialPortModel.PortBaudRate = Int32.Parse(checkedItem.Header.ToString());
            // An open port keeps its settings; closed here, the next Read or Write opens it anew.
            MainViewModel.SerialPortModel.ClosePort();
            SaveCommunicationInterfaceInfo();
        }

        /// <summary>
        /// 菜单中只留选中的一项
        /// </summary>
        private static void UncheckOthers(ItemsControl menu, MenuItem checkedItem)
        {
            // Every item must be a MenuItem, because foreach casts each one; items other than
            // checkedItem are set unchecked.
            foreach (MenuItem item in menu.Items)
            {
                if (item != checkedItem)
                {
                    item.IsChecked = false;
                }
            }
        }

        /// <summary>
        /// 保存选中的串口与波特率，下次启动时再选中
        /// </summary>
        private void SaveCommunicationInterfaceInfo()
        {
            // Writes the port and rate into the default config, which
            // UpdateCommunicationInterfaceInfo reads at load, and saves both through the menu
            // config.
            UsrConfigInfo config = MainViewModel.STUSBPortModel.DefaultUsrConfigInfo;
            config.Com_Selected = MainViewModel.SerialPortModel.SelectedPort;
            config.Com_Boardrate = MainViewModel.SerialPortModel.PortBaudRate;
            MainViewModel.AppConfigInfo.AppConfig_COMSelect = config.Com_Selected;
            MainViewModel.AppConfigInfo.SaveMenuConfig(AppConfigInfo_ViewModel.e_MenuSet.ComSelect, config.Com_Selected, config.Com_Boardrate.ToString());
        }

        /// <summary>
        /// 感应COM口的上线与下线，刷新缓存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuCOMPort_Click(object sender, RoutedEventArgs e)
        {
            // Clicks on the port items bubble up here too; only the menu itself refreshes.
            if (e.OriginalSource == COMPortMenu)
            {
                // Refreshes the view model's port list, then rebuilds the port items from it; the
                // checked item follows the serial model's selected port.
                MainViewModel.UpdataComportStatueCommand.Execute(null);
                MenuComInterfaceInfoStateInit(MainViewModel);
            }
        }

        /// <summary>
        /// 添加COM口的时候配置波特率
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void COMPort_Checked(object sender, RoutedEventArgs e)
        {
            // Runs when a port item becomes checked, by a click or from
            // UpdateCommunicationInterfaceInfo. It leaves only that item checked, stores the port,
            // closes the open port and saves the choice.
            MenuItem checkedItem = (MenuItem)sender;
            UncheckOthers(COMPortMenu, checkedItem);
            MainViewModel.SerialPortModel.SelectedPort = checkedItem.Header.ToString();
            MainViewModel.SerialPortModel.ClosePort();
            SaveCommunicationInterfaceInfo();
        }


        /// <summary>
        /// 在退出是释放串口，和相应线程等信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Closed(object sender, EventArgs e)
        {
            

            try
            {
                // Closes the tuner window and stops the receive thread before shutting down.
                // Environment.Exit in finally ends the process whatever happens in these steps,
                // background threads included.
                if (Win_TunerTool != null)
                {
                    Win_TunerTool.Close();
                }
                if (_ComRec != null)
                {
                    _ComRec.Abort();
                    _ComRec = null;
                }
                App.Current.Shutdown();
            }
            catch (Exception ex)
            {
            }
            finally
            {
                Environment.Exit(0);
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// disposing is true when called from Dispose(); the only step then is closing an open
        /// tuner window.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                // **干掉全部 托管** 资源，还必须显式调用该资源的 Dispose()。 
                if (Win_TunerTool != null)
                    Win_TunerTool.Close();
            }
        }
        #endregion


        /// <summary>
        /// 数据处理函数
        /// </summary>
        /// <param name="data"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public int CheckData(byte[] data, int count)
        {
            // data holds count received bytes. Returns the length of the whole, checked frame at
            // its start, 0 while it is incomplete, -1 when its start is not a good frame.
            if (count < COMM_PROTOCOL.FixLen)
            {
                return 0;
            }
            // The payload length is two bytes, big-endian, at offsets 3 and 4: bytes 0x01 and 0x02
            // give 258, so the whole frame is FixLen + 258 bytes. Because this runs only after
            // FixLen bytes are present, a bad head is found only once that many bytes have
            // arrived.
            int length = COMM_PROTOCOL.FixLen + (data[3] << 8 | data[4]);
            if (data[0] != 0xAA || data[1] != 0x55)
            {
                return -1;
            }
            if (count < length)
            {
                return 0;
            }
            // A frame of full length still counts as bad when COMM_PROTOCOL.Parse returns null for
            // it, which makes ComRecThread drop one byte and search again.
            return COMM_PROTOCOL.Parse(data, 0, length) != null ? length : -1;
        }

        /// <summary>
        /// 解析RWFreq的结构变量中send信息
        /// </summary>
        /// <param name="data"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        private int RWFreq_Send_ReportData_Handle(byte[] data, int length)
        {
            // A write answer: handed to the write waiting for it.
            MainViewModel.RadioInfoRWViewModel.RadioInfoRW_WriteACKQueue.Enqueue(COMM_PROTOCOL.Parse(data, 0, length));
            return length;
        }
        /// <summary>
        /// 解析RWFreq的结构变量中Read信息
        /// </summary>
        /// <param name="data"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        private int RWFreq_Read_ReportData_Handle(byte[] data, int length)
        {
            // The parsed read answer goes to the read answer queue, where the waiting read takes
            // it.
            MainViewModel.RadioInfoRWViewModel.RadioInfoRW_ReadACKQueue.Enqueue(COMM_PROTOCOL.Parse(data, 0, length));
            return length;
        }

        /// <summary>
        /// 解析TUNER_TEST的结构变量中Send信息
        /// </summary>
        /// <param name="data"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        private int TUNER_TEST_Send_ReportData_Handle(byte[] data, int length)
        {
            return 0;
        }
        /// <summary>
        /// 解析TUNER_TEST的结构变量中Read信息
        /// </summary>
        /// <param name="data"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        private int TUNER_TEST_Read_ReportData_Handle(byte[] data, int length)
        {
            return 0;
        }

        /// <summary>
        /// 解析固件更新的结构变量中Send信息
        /// </summary>
        /// <param name="data"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        private int Update_Send_ReportData_Handle(byte[] data, int length)
        {
            // Update answers go to the update model's write queue or read queue, chosen by Opt in
            // MCUDataHandle.
            MainViewModel.ToolUpdateModel.WriteEnqueue(COMM_PROTOCOL.Parse(data, 0, length));
            return length;
        }
        /// <summary>
        /// 解析固件更新的结构变量中Read信息
        /// </summary>
        /// <param name="data"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        private int Update_Read_ReportData_Handle(byte[] data, int length)
        {
            MainViewModel.ToolUpdateModel.ReadEnqueue(COMM_PROTOCOL.Parse(data, 0, length));
            return length;
        }
        /// <summary>
        /// 解析文件模块的结构变量中Send信息
        /// </summary>
        /// <param name="data"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        private int File_Send_ReportData_Handle(byte[] data, int length)
        {
            return 0;
        }
        /// <summary>
        /// 解析文件模块的结构变量中Read信息
        /// </summary>
        /// <param name="data"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        private int File_Read_ReportData_Handle(byte[] data, int length)
        {
            return 0;
        }
        /// <summary>
        /// 解析LCD图片的结构变量中send信息
        /// </summary>
        /// <param name="data"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        private int LCDImage_Send_ReportData_Handle(byte[] data, int length)
        {
            return 0;
        }
        /// <summary>
        /// 解析LCD图片的结构变量中Read信息
        /// </summary>
        /// <param name="data"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        private int LCDImage_Read_ReportData_Handle(byte[] data, int length)
        {
            return 0;
        }

        /// <summary>
        /// 获取当前datahandle的交互方式的下标值
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        private int GetHandleFuncIndex(byte mode)
        {
            // Maps a frame's mode byte to a slot in CurrentDataHandle, and an unknown mode gives
            // -1. Case labels must be distinct constants, so the three mode constants from other
            // classes cannot equal each other, 0xF0 or 0xF2. No mode gives slot 3.
            int funcIndex = -1;
            switch (mode)
            {
                case WRChipModel.FinalValue.Mode_RWFreq:
                    funcIndex =  0;//RWFreq
                    break;
                case Models.Tuner_Models.TunerModel.Mode:
                    funcIndex = 1;//TUNER_TEST
                    break;
                case ViewModels.ToolUpdateViewModels.ToolUpdate_ViewModel.UpdateMode:
                    funcIndex =  2;//Update
                    break;
                case 0xF0:
                    funcIndex = 4;//File
                    break;
                case 0xF2:
                    funcIndex = 5;//LCDImage
                    break;
            }
            return funcIndex;
        }
        /// <summary>
        /// MCU数据处理
        /// </summary>
        /// <param name="data"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        private int MCUDataHandle(byte[] data, int length)
        {
            // One checked frame of length bytes: its mode picks the handler pair, its Opt the
            // read or the write answer.
            int funcIndex = GetHandleFuncIndex(data[2]);
            // The mode is byte 2 and Opt is byte 7 of the frame; an unknown mode or an empty slot
            // is ignored. ComRecThread does not use this return value and moves on by the length
            // CheckData gave.
            if (funcIndex < 0 || CurrentDataHandle[funcIndex] == null)
            {
                return 0;
            }
            DataHandle handle = CurrentDataHandle[funcIndex];
            return data[7] == COMM_PROTOCOL.OptWrite ? handle.Send(data, length) : handle.Read(data, length);
        }

        /// <summary>
        /// 数据处理
        /// </summary>
        private void DataProcessing()
        {
            // Six slots cover every index GetHandleFuncIndex can return. Slot 3 is never set, and
            // MCUDataHandle skips null slots.
            CurrentDataHandle = new DataHandle[6];
            CurrentDataHandle[0] = new DataHandle { Send = RWFreq_Send_ReportData_Handle, Read = RWFreq_Read_ReportData_Handle };
            CurrentDataHandle[1] = new DataHandle { Send = TUNER_TEST_Send_ReportData_Handle, Read = TUNER_TEST_Read_ReportData_Handle };
            CurrentDataHandle[2] = new DataHandle { Send = Update_Send_ReportData_Handle, Read = Update_Read_ReportData_Handle };
            CurrentDataHandle[4] = new DataHandle { Send = File_Send_ReportData_Handle, Read = File_Read_ReportData_Handle };
            CurrentDataHandle[5] = new DataHandle { Send = LCDImage_Send_ReportData_Handle, Read = LCDImage_Read_ReportData_Handle };

            // Serial log text reaches the log text block through Dispatcher.BeginInvoke, since WPF
            // elements can be changed only on their own thread and the event can come from
            // another.
            SerialPortModel.Record += text => Dispatcher.BeginInvoke(new Action(() => ProgramLogOutput_textBlock.Text = text));

            // A background thread does not keep the process alive after the window closes.
            _ComRec = new Thread(ComRecThread) { IsBackground = true };
            _ComRec.Start();
        }

        /// <summary>
        /// 接收处理线程：把串口收到的数据拼成帧，逐帧交给 MCUDataHandle
        /// </summary>
        private void ComRecThread()
        {
            // Holds bytes received but not yet used up as frames, carrying a partial frame over to
            // the next chunk.
            byte[] received = new byte[0];
            while (true)
            {
                // While the serial model's queue is empty, it is polled every 5 ms.
                if (MainViewModel.SerialPortModel.ReceiveQueue.Count == 0)
                {
                    Thread.Sleep(5);
                    continue;
                }
                byte[] chunk = (byte[])MainViewModel.SerialPortModel.ComDequeue();
                received = received.Concat(chunk).ToArray();
                int length;
                // Loops while CheckData finds a whole frame (positive) or a bad start (-1), and
                // stops on 0 to wait for more bytes. With three stray bytes ahead of a full frame,
                // three passes drop one byte each, and the fourth hands the frame to MCUDataHandle
                // and skips its length.
                while ((length = CheckData(received, received.Length)) != 0)
                {
                    if (length > 0)
                    {
                        MCUDataHandle(received, length);
                    }
                    // A bad start is dropped a byte at a time until a frame head lines up.
                    received = received.Skip(Math.Max(length, 1)).ToArray();
                }
            }
        }

        /// <summary>
        /// 文档关闭时的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DManager_DocumentClosing(object sender, CancelEventArgs e)
        {
            // Removes the page from ShowPageBUFF, so opening the node later builds a new page, and
            // clears ShowToTabControl on nodes whose header equals the page id.
            LayoutDocument layoutDocument = ((DocumentClosingEventArgs)e).Document;

            MainViewModel.ShowPageBUFF.Remove(layoutDocument);
            foreach (C_ListView node in TreeNodes(MainViewModel.RadioSettingsTreeviewModel.Nodes))
            {
                if (node.header == layoutDocument.ContentId)
                {
                    node.ShowToTabControl = false;
                }
            }
        }

        /// <summary>
        /// 树的全部节点
        /// </summary>
        private static IEnumerable<C_ListView> TreeNodes(IEnumerable<C_ListView> nodes)
        {
            // Depth-first with each node before its children: a root A with children B and D,
            // where B has child C, gives A, B, C, D.
            foreach (C_ListView node in nodes)
            {
                yield return node;
                foreach (C_ListView child in TreeNodes(node.ChildrenList))
                {
                    yield return child;
                }
            }
        }

        /// <summary>
        /// 设置数据区头
        /// </summary>
        /// <param name="type"></param>
        /// <param name="nums"></param>
        /// <param name="cnt"></param>
        private byte[] SetDataAreaHead(byte type, int nums, int cnt)
        {
            // Packet cnt of the nums packets of area type: both numbers 2 bytes, big-endian.
            return new byte[] { (byte)(cnt >> 8), (byte)cnt, (byte)(nums >> 8), (byte)nums };
        }

        /// <summary>
        /// 获得连续包的数据内容
        /// 并且返回处理标记
        /// </summary>
        /// <param name="type"></param>
        /// <param name="nums"></param>
        /// <param name="cnt"></param>
        /// <returns></returns>
        public byte[] GetContinueWriteData(byte type, int nums, int cnt, MainWindowViewModel input, byte[] AllPackDatabuff)
        {
            // The write frame of packet cnt: the area head, then the cnt-th of the nums equal
            // packets of AllPackDatabuff.
            int packLen = AllPackDatabuff.Length / nums;
            // packLen is the length divided by nums, rounded down: 1000 bytes in 4 packets gives
            // 250, and packet 2 is bytes 500 to 749, behind the head {0, 2, 0, 4}. Bytes past nums
            // times packLen fall in no packet, and nums of 0 throws DivideByZeroException.
            byte[] data = SetDataAreaHead(type, nums, cnt).Concat(AllPackDatabuff.Skip(cnt * packLen).Take(packLen)).ToArray();
            // The frame is built with the RWFreq mode and the write Opt, and type names the data
            // area.
            return COMM_PROTOCOL.Build(WRChipModel.FinalValue.Mode_RWFreq, COMM_PROTOCOL.OptWrite, type, data);
        }

        /// <summary>
        /// 解析读取时返回的字符信息
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public byte[] GetReadPackHandleData(byte[] data)
        {
            // A read answer's data: packet number and count (2 bytes each), then the packet.
            return data.Skip(4).ToArray();
        }

        /// <summary>
        /// 获取写入时候需要的数据信息，是在获取写入数据时候需要的数据数目，比怕因为数据过大导致
        /// 通讯管道阻塞，出现不可预料的结果。
        /// </summary>
        /// <param name="type"></param>
        /// <param name="nums"></param>
        /// <param name="cnt"></param>
        /// <returns></returns>
        public byte[] GetNextPackData(byte type, int nums, int cnt)
        {
            // The read request of packet cnt of area type.
            return COMM_PROTOCOL.Build(WRChipModel.FinalValue.Mode_RWFreq, COMM_PROTOCOL.OptRead, type, new byte[] { (byte)(cnt >> 8), (byte)cnt });
        }

        /// <summary>
        /// 读取的响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonClick_ReadRadioInfo(object sender, RoutedEventArgs e)
        {
            StartRadioInfoRW(e_RadioInfoRW.UART_Read_Mode);
        }

        /// <summary>
        /// 写入的响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonClick_WriteRadioInfo(object sender, RoutedEventArgs e)
        {
            StartRadioInfoRW(e_RadioInfoRW.UART_Write_Mode);
        }

        private void Language_Unchecked(object sender, RoutedEventArgs e)
        {
            // Clicking the checked language again would leave no language checked.
            if (!zh_cn.IsChecked && !en_us.IsChecked && !KR_Korean.IsChecked)
            {
                ((MenuItem)sender).IsChecked = true;
            }
        }

        private void MenuCOMPort_Click(object sender, MouseButtonEventArgs e)
        {
        }
        private void HelpInfo_Click(object sender, RoutedEventArgs e)
        {
            // Same one-window pattern as the tool windows: create and show when the field is null,
            // otherwise activate.
            if (Win_HelpPage == null)
            {
                Win_HelpPage = new Window_HelpPage(this);

                Win_HelpPage.Closed += (c, b) => Win_HelpPage = null;
                Win_HelpPage.Show();
                return;
            }
            Win_HelpPage.Activate();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

            // At load, the saved port and baud rate are checked in the menus. Setting DataContext
            // to null locally stops DManager from inheriting the window's view model.
            UpdateCommunicationInterfaceInfo(MainViewModel);
            DManager.DataContext = null;
        }
    }
}

namespace WRFrqTool_WpfApp
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using System.Windows.Media.Imaging;

   
    /// <summary>
    /// Turns a bound path string into a BitmapImage. The value must be an absolute URI string,
    /// otherwise the Uri constructor throws UriFormatException, and a null value throws
    /// NullReferenceException.
    /// </summary>
    public class PathToImage : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return new BitmapImage(new Uri(value.ToString()));
        }

        /// <summary>
        /// ConvertBack does the same as Convert and also returns a BitmapImage built from the
        /// value's text.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return new BitmapImage(new Uri(value.ToString()));
        }
    }
}
