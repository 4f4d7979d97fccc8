/*
 * Node model for tree-style lists. Each C_ListView carries display fields (image, type name,
 * header, visibility) and an optional child collection that nests further nodes. Channel-list and
 * name-list rows also use a title, channels, a row number, a selectable name list and a 16-byte
 * name buffer. Setters store the value and then raise a Prism change notification so bound WPF
 * views refresh, with the exceptions noted below. Both classes are marked Serializable, and
 * members tagged XmlIgnore are left out when an XmlSerializer writes the node.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization.Formatters.Binary;
using Microsoft.Practices.Prism.ViewModel;
using WRFrqTool_WpfApp.Models.RadioInfo;
using System.Windows;
using System.Xml.Serialization;

namespace WRFrqTool_WpfApp
{
    #region ## 树型列表模型 ##

    [Serializable]
    public class C_ListView : NotificationObject
    {
        public string Imagename
        {
            get => _Imagename;
            set
            {
                _Imagename = value;
                this.RaisePropertyChanged("Imagename");
            }
        }
        [XmlIgnore]
        public Uri ImageNameUri
        {
            get => _ImageNameUri;
            set
            {
                _ImageNameUri = value;
                this.RaisePropertyChanged("ImageNameUri");
            }
        }

        public string TypeName
        {
            get => _TypeName;
            set
            {
                _TypeName = value;
                this.RaisePropertyChanged("TypeName");
            }
        }

        /// <summary>
        /// Visibility.Visible is the enum's default value, so a new node is visible until this is
        /// set.
        /// </summary>
        public Visibility IsDisplay
        {
            get => _IsDisplay;
            set
            {
                _IsDisplay = value;
                this.RaisePropertyChanged("IsDisplay");
            }
        }
        /// <summary>
        /// 设备类型分配的一个ID号
        /// </summary>
        public string indexID
        {
            get => _indexID;
            set
            {
                _indexID = value;
                RaisePropertyChanged("indexID");
            }
        }
        /// <summary>
        /// 前面的编号如：1《无线电通信设备》8《有源天线》9《电台工程测试自动化系统》
        /// </summary>
        public string header
        {
            get => _header;
            set
            {
                _header = value;
                RaisePropertyChanged("header");
            }
        }
        public bool ShowToTabControl
        {
            get => _ShowToTabControl;
            set
            {
                _ShowToTabControl = value;
                // Notification is raised only when the value is true; setting false stores it
                // silently, so bound views are not told of the change.
                if (value)
                    RaisePropertyChanged("ShowToTabControl");
            }
        }
        /// <summary>
        /// This setter raises no notification, so changing it in code only records the value and
        /// does not update a bound tree item.
        /// </summary>
        public bool isExpanded
        {
            get => _isExpanded;
            set
            {
                _isExpanded = value;
            }
        }
        /// <summary>
        /// 子元素目录（子列表目录）
        /// </summary>
        public ObservableCollection<C_ListView> ChildrenList
        {
            get => _ChildrenList;
            set
            {
                _ChildrenList = value;
                RaisePropertyChanged("ChildrenList");
            }
        }

        /// <summary>
        /// Leaves ChildrenList, ListChannels and ListTitle null; XmlSerializer needs this public
        /// parameterless constructor.
        /// </summary>
        public C_ListView()
        {
        }

        /// <summary>
        /// 带一个信道的信道列表节点
        /// </summary>
        public C_ListView(string listTitle, RadioChannel_Model channel)
        {
            ListTitle = listTitle;
            // The node starts with exactly this one channel, and ChildrenList stays null.
            ListChannels = new ObservableCollection<RadioChannel_Model> { channel };
        }

        /// <summary>
        /// 信道列表节点的标题
        /// </summary>
        public string ListTitle { get; set; }

        /// <summary>
        /// 信道列表节点的信道
        /// </summary>
        public ObservableCollection<RadioChannel_Model> ListChannels { get; set; }

        /// <summary>
        /// 右键菜单所作用的节点
        /// </summary>
        [XmlIgnore]
        public object MyCustomRbItemSelect { get; set; }

        /// <summary>
        /// 列表行的序号，0 表示空行（读写电台时跳过）
        /// </summary>
        public int indexid { get; set; }

        /// <summary>
        /// 列表行的名称，SelectedIndex 指向当前名称
        /// </summary>
        public C_ListViewNames item5 { get; set; } = new C_ListViewNames();

        /// <summary>
        /// 名称在电台数据中的 16 字节
        /// </summary>
        public byte[] item5_Buff { get; set; } = new byte[16];

        /// <summary>
        /// Lets derived classes raise notifications under the name OnPropertyChanged; it only
        /// forwards to RaisePropertyChanged.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            RaisePropertyChanged(propertyName);
        }

        private string _Imagename;
        private Uri _ImageNameUri;
        private string _TypeName;
        private Visibility _IsDisplay;
        private ObservableCollection<C_ListView> _ChildrenList;

        private string _indexID;
        private string _header;
        private bool _ShowToTabControl;
        private bool _isExpanded;
    }

    /// <summary>
    /// 可选择的名称列表
    /// </summary>
    [Serializable]
    public class C_ListViewNames : List<string>
    {
        /// <summary>
        /// SelectedIndex is a plain int with no check against Count, and nothing here adjusts it
        /// when items are added or removed.
        /// </summary>
        public int SelectedIndex { get; set; }

        /// <summary>
        /// Returns the string at index as object; an index outside 0 to Count-1 throws
        /// ArgumentOutOfRangeException from the list indexer.
        /// </summary>
        public object GetValue(int index)
        {
            return this[index];
        }
    }
    #endregion ## 树型列表 ##
}
