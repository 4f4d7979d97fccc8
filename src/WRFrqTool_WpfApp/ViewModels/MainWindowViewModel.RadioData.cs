/*
 * Keeps the single set of radio data that the pages, radio read/write and files all share, with
 * fields initialized so no list starts null. Many properties are read-only routes into page VMs:
 * the DTMF system, the VFO sections, MessageViewModel and the five list collections. Those always
 * reflect the current page VM instance, but they raise no PropertyChanged of their own. File
 * loading copies values into these instances rather than replacing them.
 */
namespace WRFrqTool_WpfApp.ViewModels
{
    using System.Collections.ObjectModel;
    using System.Linq;
    using WRFrqTool_WpfApp.Models;
    using WRFrqTool_WpfApp.Models.RadioInfo;
    using WRFrqTool_WpfApp.Models.RadioInfo.BasicSetting;

    /// <summary>
    /// 主窗体VM - 对讲机数据：每个页面的模型与每个列表的VM各一个。页面显示的、读写电台
    /// （RadioInfoRW_ViewModel）读写的、文件保存的都是这些实例。
    /// </summary>
    public partial class MainWindowViewModel
    {
        /// <summary>
        /// 公共数据 - 电台信息
        /// </summary>
        private Radio_BasicInfo_Model _RadioObj = new Radio_BasicInfo_Model();
        public Radio_BasicInfo_Model RadioObj
        {
            get { return this._RadioObj; }
            // Each setter raises PropertyChanged for its own name only; the read-only routes that
            // depend on it are not announced.
            set { this._RadioObj = value; this.RaisePropertyChanged("RadioObj"); }
        }

        /// <summary>
        /// 公共数据 - 基本设置
        /// </summary>
        private GeneralSettings_Model _RadioSettings_PageModel = new GeneralSettings_Model();
        public GeneralSettings_Model RadioSettings_PageModel
        {
            get { return this._RadioSettings_PageModel; }
            set { this._RadioSettings_PageModel = value; this.RaisePropertyChanged("RadioSettings_PageModel"); }
        }

        /// <summary>
        /// 公共数据 - 按键设置（含即时呼叫列表）
        /// </summary>
        private Button_Model _RadioSettings_BottonModel = new Button_Model() { OneTouchCall = NewOneTouchCallRows() };
        /// <summary>
        /// Starts with OneTouchCallMaxCount rows, so the button page always has its full list of
        /// one-touch calls; NewHamData builds the same rows.
        /// </summary>
        public Button_Model RadioSettings_BottonModel
        {
            get { return this._RadioSettings_BottonModel; }
            set { this._RadioSettings_BottonModel = value; this.RaisePropertyChanged("RadioSettings_BottonModel"); }
        }

        /// <summary>
        /// 公共数据 - 提示音与LED
        /// </summary>
        private TONEANDLED_Model _RadioSettings_OtherModel = new TONEANDLED_Model();
        public TONEANDLED_Model RadioSettings_OtherModel
        {
            get { return this._RadioSettings_OtherModel; }
            set { this._RadioSettings_OtherModel = value; this.RaisePropertyChanged("RadioSettings_OtherModel"); }
        }

        /// <summary>
        /// 公共数据 - 菜单设置
        /// </summary>
        private RadioMenuItems_Model _RadioSettings_MenuItemModel = new RadioMenuItems_Model();
        public RadioMenuItems_Model RadioSettings_MenuItemModel
        {
            get { return this._RadioSettings_MenuItemModel; }
            set { this._RadioSettings_MenuItemModel = value; this.RaisePropertyChanged("RadioSettings_MenuItemModel"); }
        }

        /// <summary>
        /// 公共数据 - 数字服务（含短信页的快捷信息列表与隐私设置）
        /// </summary>
        private DMR_Services_Model _RadioSettings_DigitalModel = new DMR_Services_Model()
        {
            QuikMessageList = new MessageViewModel() { TextList = new ObservableCollection<QuickTextData_Model>() }
        };
        /// <summary>
        /// QuikMessageList and its TextList are created up front because MessageViewModel reads
        /// straight through them.
        /// </summary>
        public DMR_Services_Model RadioSettings_DigitalModel
        {
            get { return this._RadioSettings_DigitalModel; }
            set { this._RadioSettings_DigitalModel = value; this.RaisePropertyChanged("RadioSettings_DigitalModel"); }
        }

        /// <summary>
        /// 短信页VM：数字服务的快捷信息列表
        /// </summary>
        public MessageViewModel MessageViewModel
        {
            // There is no null check: if the digital model is replaced by one with a null
            // QuikMessageList, this returns null.
            get { return this.RadioSettings_DigitalModel.QuikMessageList; }
        }

        /// <summary>
        /// 公共数据 - GPS设置
        /// </summary>
        private GPS_ViewModel _RadioSettings_GPSSettingModel = new GPS_ViewModel();
        public GPS_ViewModel RadioSettings_GPSSettingModel
        {
            get { return this._RadioSettings_GPSSettingModel; }
            set { this._RadioSettings_GPSSettingModel = value; this.RaisePropertyChanged("RadioSettings_GPSSettingModel"); }
        }

        /// <summary>
        /// 公共数据 - DTMF页VM；读写电台的 DTMF 设置是它的第一个 DTMF 系统
        /// </summary>
        private DTMF_ViewModel _DTMFViewModel = new DTMF_ViewModel()
        {
            DTMFSystem_List = new ObservableCollection<Radio_DTMF_Model>() { new Radio_DTMF_Model() },
            DTMFCode_List = NewDTMFCodeRows()
        };
        /// <summary>
        /// Starts with one DTMF system and the code rows, so that index 0 exists for the getter
        /// below.
        /// </summary>
        public DTMF_ViewModel DTMFViewModel
        {
            get { return this._DTMFViewModel; }
            set { this._DTMFViewModel = value; this.RaisePropertyChanged("DTMFViewModel"); }
        }

        public Radio_DTMF_Model RadioSettings_DTMFSettingModel
        {
            // Throws if DTMFSystem_List has been replaced by an empty or null list.
            get { return this.DTMFViewModel.DTMFSystem_List[0]; }
        }

        /// <summary>
        /// 公共数据 - VFO页VM；读写电台与配置文件的 VFO 设置是页面的第一段（A 段），文件另存第二段（B 段）
        /// </summary>
        private VFO_ViewModel _VFOViewModel = new VFO_ViewModel() { VFO_A_Section = new Radio_VFO_DataModel(), VFO_B_Section = new Radio_VFO_DataModel() };
        public VFO_ViewModel VFOViewModel
        {
            get { return this._VFOViewModel; }
            set { this._VFOViewModel = value; this.RaisePropertyChanged("VFOViewModel"); }
        }

        public Radio_VFO_DataModel RadioSettings_VFOSettingModel
        {
            // Falls back to VFO_A_Section when VFO_SectionList is null or empty.
            get { return this.VFOViewModel.VFO_SectionList?.FirstOrDefault() ?? this.VFOViewModel.VFO_A_Section; }
        }

        public Radio_VFO_DataModel RadioSettings_VFO_B_SectionModel
        {
            // Example: a section list holding only [X] gives X for the A getter, but VFO_B_Section
            // here, because Skip(1) yields nothing.
            get { return this.VFOViewModel.VFO_SectionList?.Skip(1).FirstOrDefault() ?? this.VFOViewModel.VFO_B_Section; }
        }

        /// <summary>
        /// 公共数据 - 联系人页VM
        /// </summary>
        private Contact_ViewModel _ContactViewModel = new Contact_ViewModel() { DigitalContact_List = new ObservableCollection<Contact_Model>() };
        /// <summary>
        /// The contact list starts empty, so CopyValues can fill it in place.
        /// </summary>
        public Contact_ViewModel ContactViewModel
        {
            get { return this._ContactViewModel; }
            set { this._ContactViewModel = value; this.RaisePropertyChanged("ContactViewModel"); }
        }

        /// <summary>
        /// 公共数据 - 信道、区域、扫描列表、接收组呼列表、应急系统各页的VM与其列表
        /// </summary>
        private Channel_ViewModel _ChannelViewModel = new Channel_ViewModel();
        /// <summary>
        /// Unlike the other list VMs, this one sets no list in its initializer; RadioChannelList
        /// returns its Channel_List as it is.
        /// </summary>
        public Channel_ViewModel ChannelViewModel
        {
            get { return this._ChannelViewModel; }
            set { this._ChannelViewModel = value; this.RaisePropertyChanged("ChannelViewModel"); }
        }

        public ObservableCollection<RadioChannel_Model> RadioChannelList
        {
            get { return this.ChannelViewModel.Channel_List; }
        }

        /// <summary>
        /// The list must exist before a load. If Zone_List were null, CopyValues would set only the
        /// snapshot's property and leave the VM's list untouched. The same holds for the scan,
        /// group-call and emergency lists below.
        /// </summary>
        private Zone_ViewModel _ZoneViewModel = new Zone_ViewModel() { Zone_List = new ObservableCollection<RadioZone_Model>() };
        public Zone_ViewModel ZoneViewModel
        {
            get { return this._ZoneViewModel; }
            set { this._ZoneViewModel = value; this.RaisePropertyChanged("ZoneViewModel"); }
        }

        public ObservableCollection<RadioZone_Model> RadioChannelZone
        {
            get { return this.ZoneViewModel.Zone_List; }
        }

        private ScanList_ViewModel _ScanListViewModel = new ScanList_ViewModel() { ScanList_List = new ObservableCollection<RadioScanList_Model>() };
        public ScanList_ViewModel ScanListViewModel
        {
            get { return this._ScanListViewModel; }
            set { this._ScanListViewModel = value; this.RaisePropertyChanged("ScanListViewModel"); }
        }

        public ObservableCollection<RadioScanList_Model> RadioScanList
        {
            get { return this.ScanListViewModel.ScanList_List; }
        }

        private RxGroupCallList_ViewModel _RxGroupCallListViewModel = new RxGroupCallList_ViewModel() { RxGroupCallList_List = new ObservableCollection<RxGroupCallList_Model>() };
        public RxGroupCallList_ViewModel RxGroupCallListViewModel
        {
            get { return this._RxGroupCallListViewModel; }
            set { this._RxGroupCallListViewModel = value; this.RaisePropertyChanged("RxGroupCallListViewModel"); }
        }

        public ObservableCollection<RxGroupCallList_Model> RadioRxGroupCallList
        {
            get { return this.RxGroupCallListViewModel.RxGroupCallList_List; }
        }

        private Emergency_ViewModel _EmergencyViewModel = new Emergency_ViewModel() { EmergencyList_List = new ObservableCollection<Digital_Emergency_Model>() };
        public Emergency_ViewModel EmergencyViewModel
        {
            get { return this._EmergencyViewModel; }
            set { this._EmergencyViewModel = value; this.RaisePropertyChanged("EmergencyViewModel"); }
        }

        public ObservableCollection<Digital_Emergency_Model> RadioDigital_Emergency
        {
            get { return this.EmergencyViewModel.EmergencyList_List; }
        }

        /// <summary>
        /// 即时呼叫（按键页的一键呼叫）的行：序号从 1 起
        /// </summary>
        private static ObservableCollection<INSTANTCALLITEM_Model> NewOneTouchCallRows()
        {
            // Example with OneTouchCallMaxCount 3: rows with SerialNumber "1", "2" and "3".
            return new ObservableCollection<INSTANTCALLITEM_Model>(Enumerable.Range(1, Radio_Constant.OneTouchCallMaxCount).Select(i => new INSTANTCALLITEM_Model { SerialNumber = i.ToString() }));
        }

        /// <summary>
        /// DTMF 码表的行：编号从 1 起，码为空
        /// </summary>
        private static ObservableCollection<ComoboxItem> NewDTMFCodeRows()
        {
            // Every call builds a new collection of row objects. In NewHamData the new rows are
            // copied into the existing DTMFCode_List, which keeps its identity.
            return new ObservableCollection<ComoboxItem>(Enumerable.Range(1, Radio_Constant.DTMFCodeMaxCount).Select(i => new ComoboxItem(i, "")));
        }
    }
}
