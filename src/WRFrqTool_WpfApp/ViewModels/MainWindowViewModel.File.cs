/*
 * Saving, loading and resetting go through a Codeplug whose properties point at the main VM's live
 * instances. ExportHamData serializes that snapshot to XML. LoadHamData deserializes a separate
 * Codeplug and CopyValues pours its values into the live instances, so bound pages update in place
 * rather than being rebound. NewHamData pours in default models the same way. After a load, zones
 * and scan lists are pointed back at rows of the channel list.
 */
namespace WRFrqTool_WpfApp.ViewModels
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Xml.Serialization;
    using WRFrqTool_WpfApp.Models;
    using WRFrqTool_WpfApp.Models.RadioInfo;
    using WRFrqTool_WpfApp.Models.RadioInfo.BasicSetting;

    /// <summary>
    /// 配置文件保存的类型
    /// </summary>
    public enum DataFoldType
    {
        Radio,
    }

    /// <summary>
    /// 配置文件（codeplug）：主窗体VM持有的对讲机数据，以 XML 保存
    /// </summary>
    public class Codeplug
    {
        /// <summary>
        /// XmlSerializer writes each property name as an element name. A renamed property would not
        /// pick up the old element from an existing file, and would load as null.
        /// </summary>
        public Radio_BasicInfo_Model RadioObj { get; set; }
        public GeneralSettings_Model RadioSettings_PageModel { get; set; }
        public Button_Model RadioSettings_BottonModel { get; set; }
        public TONEANDLED_Model RadioSettings_OtherModel { get; set; }
        public RadioMenuItems_Model RadioSettings_MenuItemModel { get; set; }
        public DMR_Services_Model RadioSettings_DigitalModel { get; set; }
        public Radio_DTMF_Model RadioSettings_DTMFSettingModel { get; set; }
        /// <summary>
        /// Comes from DTMFViewModel, not from a separate field of the VM.
        /// </summary>
        public ObservableCollection<ComoboxItem> DTMFCode_List { get; set; }
        public Radio_VFO_DataModel RadioSettings_VFOSettingModel { get; set; }
        public Radio_VFO_DataModel RadioSettings_VFO_B_SectionModel { get; set; }
        public GPS_ViewModel RadioSettings_GPSSettingModel { get; set; }
        public ObservableCollection<Contact_Model> DigitalContact_List { get; set; }
        public ObservableCollection<RadioChannel_Model> RadioChannelList { get; set; }
        public ObservableCollection<RadioZone_Model> RadioChannelZone { get; set; }
        public ObservableCollection<RadioScanList_Model> RadioScanList { get; set; }
        public ObservableCollection<RxGroupCallList_Model> RadioRxGroupCallList { get; set; }
        public ObservableCollection<Digital_Emergency_Model> RadioDigital_Emergency { get; set; }
    }

    /// <summary>
    /// 主窗体VM - 配置文件的新建、打开与保存
    /// </summary>
    public partial class MainWindowViewModel
    {
        /// <summary>
        /// 要显示的列表页面，与树中的信道列表
        /// </summary>
        public List<C_ListView> tabList { get; set; } = new List<C_ListView>();
        public List<C_ListView> foldList { get; set; } = new List<C_ListView>();

        /// <summary>
        /// 当前配置文件的名称、路径，以及是否已打开配置
        /// </summary>
        public string HamDataTitle { get; set; }
        public string FilePath { get; set; }
        public bool IsOpenedConfig { get; set; }

        /// <summary>
        /// 全部信道
        /// </summary>
        public IEnumerable<RadioChannel_Model> Channels
        {
            // Returns the live channel collection itself.
            get { return RadioChannelList; }
        }

        /// <summary>
        /// 当前数据组成的配置文件（引用本VM中的实例）
        /// </summary>
        private Codeplug GetCodeplug()
        {
            // Several of these values are getters that reach into the page VMs, for example the
            // DTMF system, the VFO sections and the list collections. A snapshot therefore refers
            // to whichever page VM instances are current when it is taken.
            return new Codeplug
            {
                RadioObj = RadioObj,
                RadioSettings_PageModel = RadioSettings_PageModel,
                RadioSettings_BottonModel = RadioSettings_BottonModel,
                RadioSettings_OtherModel = RadioSettings_OtherModel,
                RadioSettings_MenuItemModel = RadioSettings_MenuItemModel,
                RadioSettings_DigitalModel = RadioSettings_DigitalModel,
                RadioSettings_DTMFSettingModel = RadioSettings_DTMFSettingModel,
                DTMFCode_List = DTMFViewModel.DTMFCode_List,
                RadioSettings_VFOSettingModel = RadioSettings_VFOSettingModel,
                RadioSettings_VFO_B_SectionModel = RadioSettings_VFO_B_SectionModel,
                RadioSettings_GPSSettingModel = RadioSettings_GPSSettingModel,
                DigitalContact_List = ContactViewModel.DigitalContact_List,
                RadioChannelList = RadioChannelList,
                RadioChannelZone = RadioChannelZone,
                RadioScanList = RadioScanList,
                RadioRxGroupCallList = RadioRxGroupCallList,
                RadioDigital_Emergency = RadioDigital_Emergency,
            };
        }

        /// <summary>
        /// 读入配置文件：其中的值写入本VM的各个实例，打开的页面随之显示
        /// </summary>
        public void LoadHamData(string path)
        {
            // A missing file throws here, before anything has changed.
            using (FileStream stream = File.OpenRead(path))
            {
                // The whole file is deserialized before CopyValues starts, so malformed XML throws
                // without changing any VM value.
                CopyValues(new XmlSerializer(typeof(Codeplug)).Deserialize(stream), GetCodeplug());
            }
            // The channels of the zones and scan lists read from the file are copies: each takes
            // the channel list's rows of the same numbers.
            foreach (RadioZone_Model zone in RadioChannelZone.Where(zone => zone.Channel_List != null))
            {
                // This has to run after CopyValues has refilled RadioChannelList. Example: a zone
                // listing indexid 3 and 7, while the channel list holds only 3, ends up with one
                // row.
                zone.Channel_List = ChannelListRows(zone.Channel_List);
            }
            foreach (RadioScanList_Model scanList in RadioScanList.Where(scanList => scanList.Channel_List != null))
            {
                scanList.Channel_List = ChannelListRows(scanList.Channel_List);
            }
            // The title, path and opened flag are set only when everything above has succeeded.
            HamDataTitle = Path.GetFileName(path);
            FilePath = path;
            IsOpenedConfig = true;
        }

        /// <summary>
        /// 信道列表中与 copies 同序号的行，按 copies 的顺序
        /// </summary>
        private ObservableCollection<RadioChannel_Model> ChannelListRows(IEnumerable<RadioChannel_Model> copies)
        {
            // Each copy is matched by a linear search, so the work grows with copies × channels.
            // Order is kept, a duplicate index maps to the same row twice, and an index with no
            // match is dropped.
            return new ObservableCollection<RadioChannel_Model>(copies.Select(copy => RadioChannelList.FirstOrDefault(channel => channel.indexid == copy.indexid)).Where(channel => channel != null));
        }

        /// <summary>
        /// 把本VM的对讲机数据写入配置文件
        /// </summary>
        public void ExportHamData(string path, DataFoldType type)
        {
            // path must include a directory part: for a bare file name GetDirectoryName returns
            // "", and CreateDirectory("") throws ArgumentException.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // File.Create overwrites any existing file at path.
            using (FileStream stream = File.Create(path))
            {
                new XmlSerializer(typeof(Codeplug)).Serialize(stream, GetCodeplug());
            }
        }

        /// <summary>
        /// 新建配置：各模型恢复默认值
        /// </summary>
        public void NewHamData()
        {
            // The list properties left unset here are null, so CopyValues empties the channel,
            // zone, scan, group-call, emergency and contact lists. The file name, path and opened
            // flag are left unchanged.
            CopyValues(new Codeplug
            {
                RadioObj = new Radio_BasicInfo_Model(),
                RadioSettings_PageModel = new GeneralSettings_Model(),
                RadioSettings_BottonModel = new Button_Model() { OneTouchCall = NewOneTouchCallRows() },
                RadioSettings_OtherModel = new TONEANDLED_Model(),
                RadioSettings_MenuItemModel = new RadioMenuItems_Model(),
                // The message page's list is a model inside the model: a null one would be copied in.
                RadioSettings_DigitalModel = new DMR_Services_Model() { QuikMessageList = new MessageViewModel() { TextList = new ObservableCollection<QuickTextData_Model>() } },
                RadioSettings_DTMFSettingModel = new Radio_DTMF_Model(),
                DTMFCode_List = NewDTMFCodeRows(),
                RadioSettings_VFOSettingModel = new Radio_VFO_DataModel(),
                RadioSettings_VFO_B_SectionModel = new Radio_VFO_DataModel(),
                RadioSettings_GPSSettingModel = new GPS_ViewModel(),
            }, GetCodeplug());
        }

        /// <summary>
        /// 把 from 的属性值复制到 to：列表替换其中的项，模型（含其中的模型）逐个属性复制
        /// </summary>
        private static void CopyValues(object from, object to)
        {
            // Goes through the public properties of from's runtime type and writes them into the
            // object of the same property in to.
            foreach (PropertyInfo property in from.GetType().GetProperties())
            {
                // What the file does not keep stays as it is.
                if (!property.CanRead || property.GetIndexParameters().Length > 0 || property.IsDefined(typeof(XmlIgnoreAttribute), true))
                {
                    // Indexers are skipped because GetValue would need arguments. XmlIgnore
                    // properties are skipped even when the defaults come from NewHamData.
                    continue;
                }
                object value = property.GetValue(from, null);
                // For a Codeplug, target is the VM's live object, which is what lets the copy
                // reach the pages.
                object target = property.GetValue(to, null);
                // Only lists that are not arrays are refilled in place. A target that is null is
                // not an IList and falls through to the later branches. Example: a file with 3
                // channels clears RadioChannelList, then adds 3 rows.
                if (target is IList && !(target is Array) && (value == null || value is IList))
                {
                    // A list missing from the file (or from the defaults) is emptied.
                    IList list = (IList)target;
                    list.Clear();
                    // The deserialized items themselves are added, not copies of them.
                    foreach (object item in (IList)value ?? new object[0])
                    {
                        list.Add(item);
                    }
                }
                else if (value != null && target != null && value.GetType().IsClass && !(value is string) && !(value is Array))
                {
                    // Recursing keeps the live object's identity. For example, QuikMessageList
                    // from the file is copied into the existing MessageViewModel, and its TextList
                    // is refilled through the list branch.
                    CopyValues(value, target);
                }
                else if (property.CanWrite)
                {
                    // Reached for value types, strings, arrays, a null value and a null target; a
                    // read-only property in any of these cases is left as it was. When to is a
                    // Codeplug, this only sets the snapshot's property and never reaches the VM.
                    property.SetValue(to, value, null);
                }
            }
        }
    }
}
