/*
 * Keeps the channel editor's state: the channel list, the tree items, the option lists behind the
 * channel combo boxes, and the current channel with its index and count, each of which raises a
 * change notification when set. A name table maps each channel name to a list position so that
 * names stay unique. AddDefaultNameChannel rebuilds that table from Channel_List, takes the first
 * free default name through CreateDefaultNameChannel and appends the channel. DeleteChannel
 * removes a name and shifts the positions after it. The name helpers are static and take the table
 * or the view model as a parameter, and a separate static view lists the analog channels of a
 * given set and tracks one selected position in it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using WRFrqTool_WpfApp;
using WRFrqTool_WpfApp.Models;
using Microsoft.Practices.Prism.ViewModel;
using WRFrqTool_WpfApp.Models.RadioInfo;

namespace WRFrqTool_WpfApp.ViewModels
{
    /// <summary>
    /// View model behind the channel editor. It holds the channel list, the tree view items and the
    /// option lists that fill the channel combo boxes.
    /// </summary>
    [Serializable]
    public class Channel_ViewModel : NotificationObject
    {
        /// <summary>
        /// Name table shared by the static channel-name helpers below, which take it as a
        /// parameter.
        /// </summary>
        RadioChannelHashtable_Model _ChannelHashtable = new RadioChannelHashtable_Model();
        /// <summary>
        /// The backing collections are created here, so Channel_List and TreeviewChannel_List start
        /// non-null before any setter assigns another one.
        /// </summary>
        ObservableCollection<RadioChannel_Model> _Channel_List = new ObservableCollection<RadioChannel_Model>();
        ObservableCollection<C_ListView> _TreeviewChannel_List = new ObservableCollection<C_ListView>();
        /// <summary>
        /// Backing fields for the combo lists. Only the Tx, Rx and color-code properties return
        /// what was set; the other five properties below build a new list on each read.
        /// </summary>
        List<ComoboxItem> _TxSubvioce_List ;
        List<ComoboxItem> _RxSubvioce_List ;
        List<ComoboxItem> _ColorCodeComboxItem_List ;
        List<ComoboxItem> _PrivacyAlgorithm_List ;
        List<ComoboxItem> _Subvioce_CTCSS_List ;
        List<ComoboxItem> _Subvioce_CDCSS_List ;
        List<ComoboxItem> _DigitalTx_AdmitCriteria_List ;
        List<ComoboxItem> _AnalogTx_AdmitCriteria_List ;
        int _ChannelName_LEN_MaxValue;
        int _CurrentChannel_Index;
        int _CurrentChannel_Count;
        RadioChannel_Model _CurrentChannel;

        /// <summary>
        /// AddDefaultNameChannel and DeleteChannel read the table through this property on every
        /// call, so replacing it here changes the table they work on from then on.
        /// </summary>
        public RadioChannelHashtable_Model ChannelHashtable
        {
            get
            {
                return _ChannelHashtable;
            }
            set
            {
                _ChannelHashtable = value;
            }
        }
        /// <summary>
        /// The setter raises no notification, so a binding already showing the old collection isn't
        /// told of a new one. Bindings observe changes made in place through the
        /// ObservableCollection.
        /// </summary>
        public ObservableCollection<RadioChannel_Model> Channel_List
        {
            get
            {
                return _Channel_List;
            }
            set
            {
                _Channel_List = value;
            }
        }
        /// <summary>
        /// Like Channel_List, a replacement here is silent to bindings.
        /// </summary>
        public ObservableCollection<C_ListView> TreeviewChannel_List
        {
            get
            {
                return _TreeviewChannel_List;
            }
            set
            {
                _TreeviewChannel_List = value;
            }
        }
        /// <summary>
        /// Unlike the option lists further down, these three return exactly the instance last set,
        /// and null until one is set.
        /// </summary>
        public List<ComoboxItem> TxSubvioce_List
        {
            get
            {
                return _TxSubvioce_List;
            }
            set
            {
                _TxSubvioce_List = value;
            }
        }
        public List<ComoboxItem> RxSubvioce_List
        {
            get
            {
                return _RxSubvioce_List;
            }
            set
            {
                _RxSubvioce_List = value;
            }
        }
        /// <summary>
        /// This returns the list as set, like the Tx and Rx lists, so it is null until assigned.
        /// </summary>
        public List<ComoboxItem> ColorCodeComboxItem_List
        {
            get
            {
                return _ColorCodeComboxItem_List;
            }
            set
            {
                _ColorCodeComboxItem_List = value;
            }
        }
        /// <summary>
        /// Index rule: "-1" (None) comes first, then keys 0..54 in list order, so an entry's
        /// position is its CodeKey + 1. For example, "100.0" has key "13" and sits at position 14.
        /// </summary>
        public List<ComoboxItem> Subvioce_CTCSS_List
        {
            get
            {
                // Each read builds a new list. Changes made to a returned list are not seen by the
                // next read, and the setter's value is never what a read gives back.
                return new List<ComoboxItem>()
                    {
                        new ComoboxItem() { CodeKey ="-1",DisplayInfo=TextManage.FindValue("None")},
                        new ComoboxItem() { CodeKey ="0",DisplayInfo="62.5"},new ComoboxItem() { CodeKey ="1",DisplayInfo="67.0"},
                        new ComoboxItem() { CodeKey ="2",DisplayInfo="69.3"},new ComoboxItem() { CodeKey ="3",DisplayInfo="71.9"},
                        new ComoboxItem() { CodeKey ="4",DisplayInfo="74.4"},new ComoboxItem() { CodeKey ="5",DisplayInfo="77.0"},
                        new ComoboxItem() { CodeKey ="6",DisplayInfo="79.7"},new ComoboxItem() { CodeKey ="7",DisplayInfo="82.5"},
                        new ComoboxItem() { CodeKey ="8",DisplayInfo="85.4"},
                        new ComoboxItem() { CodeKey ="9",DisplayInfo="88.5"},new ComoboxItem() { CodeKey ="10",DisplayInfo="91.5"},
                        new ComoboxItem() { CodeKey ="11",DisplayInfo="94.8"},new ComoboxItem() { CodeKey ="12",DisplayInfo="97.4"},
                        new ComoboxItem() { CodeKey ="13",DisplayInfo="100.0"},new ComoboxItem() { CodeKey ="14",DisplayInfo="103.5"},
                        new ComoboxItem() { CodeKey ="15",DisplayInfo="107.2"},new ComoboxItem() { CodeKey ="16",DisplayInfo="110.9"},
                        new ComoboxItem() { CodeKey ="17",DisplayInfo="114.8"},new ComoboxItem() { CodeKey ="18",DisplayInfo="118.8"},
                        new ComoboxItem() { CodeKey ="19",DisplayInfo="123.0"},new ComoboxItem() { CodeKey ="20",DisplayInfo="127.3"},
                        new ComoboxItem() { CodeKey ="21",DisplayInfo="131.8"},new ComoboxItem() { CodeKey ="22",DisplayInfo="136.5"},
                        new ComoboxItem() { CodeKey ="23",DisplayInfo="141.3"},new ComoboxItem() { CodeKey ="24",DisplayInfo="146.2"},
                        new ComoboxItem() { CodeKey ="25",DisplayInfo="151.4"},new ComoboxItem() { CodeKey ="26",DisplayInfo="156.7"},
                        new ComoboxItem() { CodeKey ="27",DisplayInfo="162.2"},new ComoboxItem() { CodeKey ="28",DisplayInfo="167.9"},
                        new ComoboxItem() { CodeKey ="29",DisplayInfo="173.8"},new ComoboxItem() { CodeKey ="30",DisplayInfo="179.9"},
                        new ComoboxItem() { CodeKey ="31",DisplayInfo="186.2"},new ComoboxItem() { CodeKey ="32",DisplayInfo="192.8"},
                        new ComoboxItem() { CodeKey ="33",DisplayInfo="203.5"},new ComoboxItem() { CodeKey ="34",DisplayInfo="210.7"},
                        new ComoboxItem() { CodeKey ="35",DisplayInfo="218.1"},new ComoboxItem() { CodeKey ="36",DisplayInfo="225.7"}, 
                        new ComoboxItem() { CodeKey ="37",DisplayInfo="233.6"},new ComoboxItem() { CodeKey ="38",DisplayInfo="241.8"},
                        new ComoboxItem() { CodeKey ="39",DisplayInfo="250.3"},new ComoboxItem() { CodeKey ="40",DisplayInfo="131.8AF"},
                        new ComoboxItem() { CodeKey ="41",DisplayInfo="136.5AF"},new ComoboxItem() { CodeKey ="42",DisplayInfo="141.3AF"},
                        new ComoboxItem() { CodeKey ="43",DisplayInfo="151.4AF"},new ComoboxItem() { CodeKey ="44",DisplayInfo="159.8AF"},
                        new ComoboxItem() { CodeKey ="45",DisplayInfo="165.5AF"},new ComoboxItem() { CodeKey ="46",DisplayInfo="171.3AF"},
                        new ComoboxItem() { CodeKey ="47",DisplayInfo="177.3AF"},new ComoboxItem() { CodeKey ="48",DisplayInfo="183.5AF"},
                        new ComoboxItem() { CodeKey ="49",DisplayInfo="189.9AF"},new ComoboxItem() { CodeKey ="50",DisplayInfo="196.6AF"},
                        new ComoboxItem() { CodeKey ="51",DisplayInfo="199.5AF"},new ComoboxItem() { CodeKey ="52",DisplayInfo="206.5AF"},
                        new ComoboxItem() { CodeKey ="53",DisplayInfo="229.1AF"},new ComoboxItem() { CodeKey ="54",DisplayInfo="254.1AF"},
                    };
            }
            // The getter ignores the value stored here.
            set
            {
                _Subvioce_CTCSS_List = value;
            }
        }
        public List<ComoboxItem> Subvioce_CDCSS_List
        {
            get
            {
                // Built fresh on every read, with "-1" (None) first, like the tone list above.
                return new List<ComoboxItem>()
                    {
                        new ComoboxItem() { CodeKey ="-1",DisplayInfo=TextManage.FindValue("None")},
                        new ComoboxItem() { CodeKey ="0",DisplayInfo="D023N"},new ComoboxItem() { CodeKey ="1",DisplayInfo="D025N"},
                        new ComoboxItem() { CodeKey ="2",DisplayInfo="D026N"},new ComoboxItem() { CodeKey ="3",DisplayInfo="D031N"},
                        new ComoboxItem() { CodeKey ="4",DisplayInfo="D032N"},new ComoboxItem() { CodeKey ="5",DisplayInfo="D036N"},
                        new ComoboxItem() { CodeKey ="6",DisplayInfo="D043N"},new ComoboxItem() { CodeKey ="7",DisplayInfo="D047N"},
                        new ComoboxItem() { CodeKey ="8",DisplayInfo="D051N"},new ComoboxItem() { CodeKey ="9",DisplayInfo="D054N"},
                        new ComoboxItem() { CodeKey ="10",DisplayInfo="D065N"},new ComoboxItem() { CodeKey ="11",DisplayInfo="D071N"},
                        new ComoboxItem() { CodeKey ="12",DisplayInfo="D072N"},new ComoboxItem() { CodeKey ="13",DisplayInfo="D073N"},
                        new ComoboxItem() { CodeKey ="14",DisplayInfo="D074N"},new ComoboxItem() { CodeKey ="15",DisplayInfo="D114N"},
                        new ComoboxItem() { CodeKey ="16",DisplayInfo="D115N"},new ComoboxItem() { CodeKey ="17",DisplayInfo="D125N"},
                        new ComoboxItem() { CodeKey ="18",DisplayInfo="D131N"},new ComoboxItem() { CodeKey ="19",DisplayInfo="D132N"},
                        new ComoboxItem() { CodeKey ="20",DisplayInfo="D134N"},new ComoboxItem() { CodeKey ="21",DisplayInfo="D143N"},
                        new ComoboxItem() { CodeKey ="22",DisplayInfo="D145N"},new ComoboxItem() { CodeKey ="23",DisplayInfo="D152N"},
                        new ComoboxItem() { CodeKey ="24",DisplayInfo="D155N"},new ComoboxItem() { CodeKey ="25",DisplayInfo="D156N"},
                        new ComoboxItem() { CodeKey ="26",DisplayInfo="D162N"},new ComoboxItem() { CodeKey ="27",DisplayInfo="D165N"},
                        new ComoboxItem() { CodeKey ="28",DisplayInfo="D172N"},new ComoboxItem() { CodeKey ="29",DisplayInfo="D174N"},
                        new ComoboxItem() { CodeKey ="30",DisplayInfo="D205N"},new ComoboxItem() { CodeKey ="31",DisplayInfo="D223N"},                        
                        new ComoboxItem() { CodeKey ="32",DisplayInfo="D226N"},new ComoboxItem() { CodeKey ="33",DisplayInfo="D243N"},
                        new ComoboxItem() { CodeKey ="34",DisplayInfo="D244N"},new ComoboxItem() { CodeKey ="35",DisplayInfo="D245N"},
                        new ComoboxItem() { CodeKey ="36",DisplayInfo="D251N"},new ComoboxItem() { CodeKey ="37",DisplayInfo="D261N"},
                        new ComoboxItem() { CodeKey ="38",DisplayInfo="D263N"},new ComoboxItem() { CodeKey ="39",DisplayInfo="D265N"},
                        new ComoboxItem() { CodeKey ="40",DisplayInfo="D271N"},new ComoboxItem() { CodeKey ="41",DisplayInfo="D306N"},
                        new ComoboxItem() { CodeKey ="42",DisplayInfo="D311N"},new ComoboxItem() { CodeKey ="43",DisplayInfo="D315N"},
                        new ComoboxItem() { CodeKey ="44",DisplayInfo="D331N"},new ComoboxItem() { CodeKey ="45",DisplayInfo="D343N"},
                        new ComoboxItem() { CodeKey ="46",DisplayInfo="D346N"},new ComoboxItem() { CodeKey ="47",DisplayInfo="D351N"},
                        new ComoboxItem() { CodeKey ="48",DisplayInfo="D364N"},new ComoboxItem() { CodeKey ="49",DisplayInfo="D365N"},
                        new ComoboxItem() { CodeKey ="50",DisplayInfo="D371N"},new ComoboxItem() { CodeKey ="51",DisplayInfo="D411N"},
                        new ComoboxItem() { CodeKey ="52",DisplayInfo="D412N"},new ComoboxItem() { CodeKey ="53",DisplayInfo="D413N"},        
                        new ComoboxItem() { CodeKey ="54",DisplayInfo="D423N"},new ComoboxItem() { CodeKey ="55",DisplayInfo="D431N"},
                        new ComoboxItem() { CodeKey ="56",DisplayInfo="D432N"},new ComoboxItem() { CodeKey ="57",DisplayInfo="D445N"},
                        new ComoboxItem() { CodeKey ="58",DisplayInfo="D464N"},new ComoboxItem() { CodeKey ="59",DisplayInfo="D465N"},
                        new ComoboxItem() { CodeKey ="60",DisplayInfo="D466N"},new ComoboxItem() { CodeKey ="61",DisplayInfo="D503N"},
                        new ComoboxItem() { CodeKey ="62",DisplayInfo="D506N"},new ComoboxItem() { CodeKey ="63",DisplayInfo="D516N"},
                        new ComoboxItem() { CodeKey ="64",DisplayInfo="D532N"},new ComoboxItem() { CodeKey ="65",DisplayInfo="D546N"},
                        new ComoboxItem() { CodeKey ="66",DisplayInfo="D565N"},new ComoboxItem() { CodeKey ="67",DisplayInfo="D606N"},
                        new ComoboxItem() { CodeKey ="68",DisplayInfo="D612N"},new ComoboxItem() { CodeKey ="69",DisplayInfo="D624N"},
                        new ComoboxItem() { CodeKey ="70",DisplayInfo="D627N"},new ComoboxItem() { CodeKey ="71",DisplayInfo="D631N"},
                        new ComoboxItem() { CodeKey ="72",DisplayInfo="D632N"},new ComoboxItem() { CodeKey ="73",DisplayInfo="D654N"},
                        new ComoboxItem() { CodeKey ="74",DisplayInfo="D662N"},new ComoboxItem() { CodeKey ="75",DisplayInfo="D664N"},
                        new ComoboxItem() { CodeKey ="76",DisplayInfo="D703N"},new ComoboxItem() { CodeKey ="77",DisplayInfo="D712N"},
                        new ComoboxItem() { CodeKey ="78",DisplayInfo="D723N"},new ComoboxItem() { CodeKey ="79",DisplayInfo="D731N"},
                        new ComoboxItem() { CodeKey ="80",DisplayInfo="D732N"},new ComoboxItem() { CodeKey ="81",DisplayInfo="D734N"},
                        new ComoboxItem() { CodeKey ="82",DisplayInfo="D743N"},new ComoboxItem() { CodeKey ="83",DisplayInfo="D754N"},
                        new ComoboxItem() { CodeKey ="84",DisplayInfo="D023I"},new ComoboxItem() { CodeKey ="85",DisplayInfo="D025I"},
                        new ComoboxItem() { CodeKey ="86",DisplayInfo="D026I"},new ComoboxItem() { CodeKey ="87",DisplayInfo="D031I"},
                        new ComoboxItem() { CodeKey ="88",DisplayInfo="D032I"},new ComoboxItem() { CodeKey ="89",DisplayInfo="D036I"},
                        new ComoboxItem() { CodeKey ="90",DisplayInfo="D043I"},new ComoboxItem() { CodeKey ="91",DisplayInfo="D047I"},
                        new ComoboxItem() { CodeKey ="92",DisplayInfo="D051I"},new ComoboxItem() { CodeKey ="93",DisplayInfo="D054I"},
                        new ComoboxItem() { CodeKey ="94",DisplayInfo="D065I"},new ComoboxItem() { CodeKey ="95",DisplayInfo="D071I"},
                        new ComoboxItem() { CodeKey ="96",DisplayInfo="D072I"},new ComoboxItem() { CodeKey ="97",DisplayInfo="D073I"},
                        new ComoboxItem() { CodeKey ="98",DisplayInfo="D074I"},new ComoboxItem() { CodeKey ="99",DisplayInfo="D114I"},
                        new ComoboxItem() { CodeKey ="100",DisplayInfo="D115I"},new ComoboxItem() { CodeKey ="101",DisplayInfo="D125I"},
                        new ComoboxItem() { CodeKey ="102",DisplayInfo="D131I"},new ComoboxItem() { CodeKey ="103",DisplayInfo="D132I"},
                        new ComoboxItem() { CodeKey ="104",DisplayInfo="D134I"},new ComoboxItem() { CodeKey ="105",DisplayInfo="D143I"},
                        new ComoboxItem() { CodeKey ="106",DisplayInfo="D145I"},new ComoboxItem() { CodeKey ="107",DisplayInfo="D152I"},
                        new ComoboxItem() { CodeKey ="108",DisplayInfo="D155I"},new ComoboxItem() { CodeKey ="109",DisplayInfo="D156I"},
                        new ComoboxItem() { CodeKey ="110",DisplayInfo="D162I"},new ComoboxItem() { CodeKey ="111",DisplayInfo="D165I"},
                        new ComoboxItem() { CodeKey ="112",DisplayInfo="D172I"},new ComoboxItem() { CodeKey ="113",DisplayInfo="D174I"},
                        new ComoboxItem() { CodeKey ="114",DisplayInfo="D205I"},new ComoboxItem() { CodeKey ="115",DisplayInfo="D223I"},
                        new ComoboxItem() { CodeKey ="116",DisplayInfo="D226I"},new ComoboxItem() { CodeKey ="117",DisplayInfo="D243I"},
                        new ComoboxItem() { CodeKey ="118",DisplayInfo="D244I"},new ComoboxItem() { CodeKey ="119",DisplayInfo="D245I"},
                        new ComoboxItem() { CodeKey ="120",DisplayInfo="D251I"},new ComoboxItem() { CodeKey ="121",DisplayInfo="D261I"},
                        new ComoboxItem() { CodeKey ="122",DisplayInfo="D263I"},new ComoboxItem() { CodeKey ="123",DisplayInfo="D265I"},
                        new ComoboxItem() { CodeKey ="124",DisplayInfo="D271I"},new ComoboxItem() { CodeKey ="125",DisplayInfo="D306I"},
                        new ComoboxItem() { CodeKey ="126",DisplayInfo="D311I"},new ComoboxItem() { CodeKey ="127",DisplayInfo="D315I"},
                        new ComoboxItem() { CodeKey ="128",DisplayInfo="D331I"},new ComoboxItem() { CodeKey ="129",DisplayInfo="D343I"},
                        new ComoboxItem() { CodeKey ="130",DisplayInfo="D346I"},new ComoboxItem() { CodeKey ="131",DisplayInfo="D351I"},
                        new ComoboxItem() { CodeKey ="132",DisplayInfo="D364I"},new ComoboxItem() { CodeKey ="133",DisplayInfo="D365I"},
                        new ComoboxItem() { CodeKey ="134",DisplayInfo="D371I"},new ComoboxItem() { CodeKey ="135",DisplayInfo="D411I"},
                        new ComoboxItem() { CodeKey ="136",DisplayInfo="D412I"},new ComoboxItem() { CodeKey ="137",DisplayInfo="D413I"},
                        new ComoboxItem() { CodeKey ="138",DisplayInfo="D423I"},new ComoboxItem() { CodeKey ="139",DisplayInfo="D431I"},
                        new ComoboxItem() { CodeKey ="140",DisplayInfo="D432I"},new ComoboxItem() { CodeKey ="141",DisplayInfo="D445I"},
                        new ComoboxItem() { CodeKey ="142",DisplayInfo="D464I"},new ComoboxItem() { CodeKey ="143",DisplayInfo="D465I"},
                        new ComoboxItem() { CodeKey ="144",DisplayInfo="D466I"},new ComoboxItem() { CodeKey ="145",DisplayInfo="D503I"},
                        new ComoboxItem() { CodeKey ="146",DisplayInfo="D506I"},new ComoboxItem() { CodeKey ="147",DisplayInfo="D516I"},
                        new ComoboxItem() { CodeKey ="148",DisplayInfo="D532I"},new ComoboxItem() { CodeKey ="149",DisplayInfo="D546I"},
                        new ComoboxItem() { CodeKey ="150",DisplayInfo="D565I"},new ComoboxItem() { CodeKey ="151",DisplayInfo="D606I"},
                        new ComoboxItem() { CodeKey ="152",DisplayInfo="D612I"},new ComoboxItem() { CodeKey ="153",DisplayInfo="D624I"},
                        new ComoboxItem() { CodeKey ="154",DisplayInfo="D627I"},new ComoboxItem() { CodeKey ="155",DisplayInfo="D631I"},
                        new ComoboxItem() { CodeKey ="156",DisplayInfo="D632I"},new ComoboxItem() { CodeKey ="157",DisplayInfo="D654I"},
                        new ComoboxItem() { CodeKey ="158",DisplayInfo="D662I"},new ComoboxItem() { CodeKey ="159",DisplayInfo="D664I"},
                        new ComoboxItem() { CodeKey ="160",DisplayInfo="D703I"},new ComoboxItem() { CodeKey ="161",DisplayInfo="D712I"},
                        new ComoboxItem() { CodeKey ="162",DisplayInfo="D723I"},new ComoboxItem() { CodeKey ="163",DisplayInfo="D731I"},
                        new ComoboxItem() { CodeKey ="164",DisplayInfo="D732I"},new ComoboxItem() { CodeKey ="165",DisplayInfo="D734I"},
                        new ComoboxItem() { CodeKey ="166",DisplayInfo="D743I"},new ComoboxItem() { CodeKey ="167",DisplayInfo="D754I"},
                    };
            }
            // The getter ignores this value too, and a new list is built on every read.
            set
            {
                _Subvioce_CDCSS_List = value;
            }
        }
        /// <summary>
        /// Keys 0..2 match list positions, so a selected index and its CodeKey are the same number.
        /// </summary>
        public List<ComoboxItem> DigitalTx_AdmitCriteria_List
        {
            get
            {
                // Built fresh on every read.
                return new List<ComoboxItem>()
                    {
                        new ComoboxItem() { CodeKey ="0",DisplayInfo="Normal"},
                        new ComoboxItem() { CodeKey ="1",DisplayInfo="Cross Color"},
                        new ComoboxItem() { CodeKey ="2",DisplayInfo="Different ID"},
                    };
            }
            // The getter ignores this value, like the other option-list setters.
            set
            {
                _DigitalTx_AdmitCriteria_List = value;
            }
        }
        /// <summary>
        /// Same key layout as the digital admit list: keys 0..2 match their positions.
        /// </summary>
        public List<ComoboxItem> AnalogTx_AdmitCriteria_List
        {
            // Each read builds new item objects, so two reads never return the same instances.
            // Comparing items across reads works by CodeKey or by position.
            get
            {
                return new List<ComoboxItem>()
                    {
                        new ComoboxItem() { CodeKey ="0",DisplayInfo="Normal"},
                        new ComoboxItem() { CodeKey ="1",DisplayInfo="Cross Tone"},
                        new ComoboxItem() { CodeKey ="2",DisplayInfo="Differt Tone"},
                    };
            }
            set
            {
                _AnalogTx_AdmitCriteria_List = value;
            }
        }
        /// <summary>
        /// Two entries only. Key 0 selects the base key and key 1 the alternate key.
        /// </summary>
        public List<ComoboxItem> PrivacyAlgorithm_List
        {
            get
            {
                // Position equals CodeKey here as well: index 0 is key 0 and index 1 is key 1.
                return new List<ComoboxItem>()
                    {
                        new ComoboxItem() { CodeKey ="0",DisplayInfo="Base Key"},
                        new ComoboxItem() { CodeKey ="1",DisplayInfo="Alternate Key"},
                    };
            }
            set
            {
                _PrivacyAlgorithm_List = value;
            }
        }
        /// <summary>
        /// Reads always give 16, whatever was assigned through the setter.
        /// </summary>
        public int ChannelName_LEN_MaxValue
        {
            get { return 16; }
            set
            {
                _ChannelName_LEN_MaxValue = value;
            }
        }


        /// <summary>
        /// The notification names are string literals, so a renamed property must have its string
        /// changed too, or bindings stop updating.
        /// </summary>
        public int CurrentChannel_Index
        {
            get { return _CurrentChannel_Index; }
            set
            {
                _CurrentChannel_Index = value;
                // Notifies on every assignment, including one with an unchanged value, so bound
                // text refreshes each time.
                this.RaisePropertyChanged("CurrentChannel_Index");
            }
        }
        /// <summary>
        /// Kept apart from the index. Bound text shows the two values as "index / count".
        /// </summary>
        public int CurrentChannel_Count
        {
            get { return _CurrentChannel_Count; }
            set
            {
                _CurrentChannel_Count = value;
                this.RaisePropertyChanged("CurrentChannel_Count");
            }
        }
        /// <summary>
        /// Setting this raises a change notification even when the same instance is assigned again.
        /// </summary>
        public RadioChannel_Model CurrentChannel
        {
            get { return _CurrentChannel; }
            set
            {
                _CurrentChannel = value;
                this.RaisePropertyChanged("CurrentChannel");
            }
        }

        //按列表重建名称Hashtable，在列表末尾添加默认名称通道并记入Hashtable，返回该通道；默认名称已用尽时返回 null
        public RadioChannel_Model AddDefaultNameChannel(int chtype, MainWindowViewModel MainViewModel)
        {
            // Rebuilds the table from Channel_List first. It is cleared and refilled, so names of
            // channels no longer in the list stop blocking default names, and the count is
            // resynced.
            ChannelListHashtableUpdate(this);
            // The search adds the chosen default name to the table as it finds it, so the name is
            // already taken when the channel comes back.
            RadioChannel_Model channel = CreateDefaultNameChannel(chtype, ChannelHashtable, MainViewModel);
            // A null channel means every default name from 1 to CHMaxCount is in use. Nothing is
            // added and null goes back to the caller, which must check for it.
            if (channel != null)
            {
                // indexid is one more than the largest existing one, not Count + 1, so ids stay
                // unique after deletions leave gaps. Ids 1, 2 and 5 give 6, and an empty list
                // gives 1.
                channel.indexid = Channel_List.Count == 0 ? 1 : Channel_List.Max(c => c.indexid) + 1;
                Channel_List.Add(channel);
                ChannelNameHashtableADD(channel, Channel_List.Count - 1, ChannelHashtable);
                // The count is set after the Add, so bindings show the new total.
                CurrentChannel_Count = Channel_List.Count;
            }
            return channel;
        }
        //删除通道，名称Hashtable随之更新
        public void DeleteChannel(RadioChannel_Model channel)
        {
            // The channel must be in Channel_List. Otherwise IndexOf gives -1 and RemoveAt(-1)
            // throws ArgumentOutOfRangeException.
            int index = Channel_List.IndexOf(channel);
            // The table is updated before RemoveAt, while index is still this channel's position,
            // and the entries past it shift down by one.
            ChannelNameHashtableDelete(channel, index, ChannelHashtable);
            Channel_List.RemoveAt(index);
            // The count is refreshed after the removal, so the bound total drops by one.
            CurrentChannel_Count = Channel_List.Count;
        }

        //模拟信道视图：信道列表中的模拟信道（同一批信道对象），亚音自动设置时由 SetAnalogChannel_ListView 生成
        public static ObservableCollection<RadioChannel_Model> Analog_ChannelList_View { get; set; } = new ObservableCollection<RadioChannel_Model>();
        //模拟信道视图中当前选中的位置，-1 为未选中
        public static int Analog_ChannelList_SelectedIndex { get; set; } = -1;

        //由信道生成模拟信道视图，选中其第一个（没有模拟信道时为 -1）
        public static void SetAnalogChannel_ListView(IEnumerable<RadioChannel_Model> channels)
        {
            // Keeps the channels whose ChannelType is 0, in list order, holding the same channel
            // objects. The static property is replaced, not refreshed, and raises no notification,
            // so code holding the previous collection doesn't see the new one.
            Analog_ChannelList_View = new ObservableCollection<RadioChannel_Model>(channels.Where(c => c.ChannelType == 0));
            // The selection resets to the first analog channel on every rebuild, or to -1 when
            // there is none.
            Analog_ChannelList_SelectedIndex = Analog_ChannelList_View.Count > 0 ? 0 : -1;
        }
        //模拟信道视图的选中位置，未选中或超出视图时为 -1
        public static int GetAnalogChannel_ListIstatus()
        {
            // An index at or past the end gives -1; for example, 3 in a view of 3 gives -1.
            // Smaller values, including -1, come back unchanged.
            return Analog_ChannelList_SelectedIndex < Analog_ChannelList_View.Count ? Analog_ChannelList_SelectedIndex : -1;
        }
        //通道ID（列表行序号 indexid）在模拟信道视图中的位置，没有时为 -1
        public static int GetAnalogChannel_ListIndex_By_Channel_ID(int id)
        {
            // Matches indexid, the row number, not the position in Channel_List. With ids 4 and 7
            // in the view, 7 gives 1 and 5 gives -1, and the first match wins.
            return Analog_ChannelList_View.ToList().FindIndex(c => c.indexid == id);
        }

        //创建默认名称通道：取第一个未用的默认名称（ChannelCommon._ChannelDefaultName + 1..CHMaxCount），都已用时返回 null
        public static RadioChannel_Model CreateDefaultNameChannel(int chtype, RadioChannelHashtable_Model ChannelHashtable, MainWindowViewModel MainViewModel)
        {
            // Tries default names 1 through CHMaxCount in order. The flag call both tests and
            // registers, so the first free number is claimed: with numbers 1 and 2 taken, number 3
            // is added to the table and used.
            for (int i = 1; i <= Radio_Constant.CHMaxCount; i++)
            {
                if (ChannelDefaultNameFlagADD(ChannelCommon._ChannelDefaultName + i.ToString(), ChannelHashtable) == 1)
                {
                    // Only the type and the name are set; AddDefaultNameChannel assigns indexid
                    // afterwards.
                    return new RadioChannel_Model() { ChannelType = chtype, ChannelName = ChannelCommon._ChannelDefaultName + i.ToString() };
                }
            }
            // Reached when all CHMaxCount default names are already in the table, in which case
            // nothing was added.
            return null;
        }
        //Hashtable中加入该通道名称（未命名为空名称）及其序号：返回1；名称已存在：返回0
        public static int ChannelNameHashtableADD(RadioChannel_Model Channel, int index, RadioChannelHashtable_Model ChannelHashtable)
        {
            // A null name is stored under the empty string, so all unnamed channels share one key
            // and only the first one is recorded.
            String name = Channel.ChannelName ?? "";
            // Returns 1 when the name is added and 0 when it is taken; an existing entry keeps its
            // position.
            if (!ChannelHashtable.NameHashtable.ContainsKey(name))
            {
                // The value is the 0-based list position given by the caller.
                ChannelHashtable.NameHashtable.Add(name, index);
                return 1;
            }
            else
            {
                return 0;
            }
        }
        //判断是不是通道默认名称：是则返回其编号（1..CHMaxCount），否则返回0
        public static int JudgeIsChannelDefaultName(String name)
        {
            // The comparison is exact and ordinal: only the default prefix followed by the
            // number's plain ToString form counts, so a leading zero such as 05 gives 0. name must
            // not be null, and the delete helper passes an empty string instead.
            for (int i = 1; i <= Radio_Constant.CHMaxCount; i++)
            {
                if (name.Equals(ChannelCommon._ChannelDefaultName + i.ToString()))
                {
                    return i;
                }
            }
            return 0;
        }
        //Hashtable尚无默认名称(name)时加入：返回1；已存在：返回0
        public static int ChannelDefaultNameFlagADD(String name, RadioChannelHashtable_Model ChannelHashtable)
        {
            if (!ChannelHashtable.NameHashtable.ContainsKey(name))
            {
                // The stored value is 1, not a list position.
                ChannelHashtable.NameHashtable.Add(name, 1);
                return 1;
            }
            else
            {
                return 0;
            }
        }
        //Hashtable删除默认名称(name)：返回1；不存在：返回0
        public static int ChannelNameDefaultNameFlagDelete(String name, RadioChannelHashtable_Model ChannelHashtable)
        {
            // Removing only after ContainsKey lets the return value report whether the name was
            // present.
            if (ChannelHashtable.NameHashtable.ContainsKey(name))
            {
                ChannelHashtable.NameHashtable.Remove(name);
                return 1;
            }
            else
            {
                return 0;
            }
        }
        //删除Channel时,Hashtable删除其名称,其后通道的序号减1
        public static int ChannelNameHashtableDelete(RadioChannel_Model Channel, int index, RadioChannelHashtable_Model ChannelHashtable)
        {
            String name = Channel.ChannelName ?? "";
            // Both branches remove the same key, because a default name rebuilt from its number is
            // the same string as the name that matched.
            int defaultChannelNameFlagValue = JudgeIsChannelDefaultName(name);

            // A default name is removed through the flag helper. Any other name, including the
            // empty one for unnamed channels, is removed directly, and Hashtable.Remove does
            // nothing for a name not in the table.
            if (defaultChannelNameFlagValue != 0)
            {
                ChannelNameDefaultNameFlagDelete(ChannelCommon._ChannelDefaultName + defaultChannelNameFlagValue.ToString(), ChannelHashtable);
            }
            else
            {
                ChannelHashtable.NameHashtable.Remove(name);
            }

            // The entries are copied into an ArrayList first, because assigning to a Hashtable
            // while enumerating it invalidates the enumerator and throws
            // InvalidOperationException.
            foreach (DictionaryEntry de in new ArrayList(ChannelHashtable.NameHashtable))
            {
                // Every entry past the deleted position moves down one. With positions 0 to 3 and
                // index 1 deleted, the entries at 2 and 3 become 1 and 2, and the one at 0 stays.
                if ((int)(de.Value) > index)
                {
                    ChannelHashtable.NameHashtable[de.Key] = (int)(de.Value) - 1;
                }
            }

            // Always returns 1, whether or not a name was found to remove.
            return 1;
        }

        //解析ListView通道到通道：按通道列表重建名称Hashtable
        public static void ChannelListHashtableUpdate(Channel_ViewModel Channel)
        {
            // The table is emptied and rebuilt from scratch, so entries left by renames or
            // deletions made outside these helpers are dropped.
            Channel.ChannelHashtable.NameHashtable.Clear();
            // Setting the count raises its change notification before the loop uses it as the
            // bound.
            Channel.CurrentChannel_Count = Channel.Channel_List.Count;
            for (int j = 0; j < Channel.CurrentChannel_Count; j++)
            {
                // Positions follow list order. With duplicate names the first keeps its entry and
                // later ones are skipped: names A, B, A give A at 0 and B at 1.
                ChannelNameHashtableADD(Channel.Channel_List[j], j, Channel.ChannelHashtable);
            }
        }
    }
}
