/*
 * Scan-list settings for the radio's programmed setup. A scan list is a named list of channels
 * plus the scan hold time, the choice of transmit channel, and two priority channels with their
 * modes and sampling time. It derives from C_ListView, so a scan list can sit in the same tree as
 * other nodes and inherits their display and serialization members. Each setter stores the value
 * and raises a Prism change notification under the property's name. No setter checks ranges or the
 * relations between fields.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization.Formatters.Binary;
using Microsoft.Practices.Prism.ViewModel;
using System.Windows;


namespace WRFrqTool_WpfApp.Models.RadioInfo
{
    #region ## 无线电台程控设置模型 ##
    [Serializable]
    public class RadioScanList_Model : C_ListView
    {
        private string _ScanListName;
        /// <summary>
        /// 扫描列表名称
        /// </summary>
        public string ScanListName
        {
            get { return _ScanListName; }
            set
            {
                _ScanListName = value;
                RaisePropertyChanged("ScanListName");
            }
        }

        /// <summary>
        /// The hold and sample times are kept as strings, so their unit and format are whatever the
        /// caller writes; nothing here parses them.
        /// </summary>
        private string _Scan_HoldTime;
        private int _TxDesignatedChannelMode;
        private int _Scan_PriorityChannel1Mode;
        private int _Scan_PriorityChannel2Mode;
        private int _TxDesignatedFixChannel;
        private int _Scan_PriorityChannel1Index;
        private int _Scan_PriorityChannel2Index;
        private string _Scan_PrioritySampleTime;
        private ObservableCollection<RadioChannel_Model> _Channel_List;

        /// <summary>
        /// 扫描驻留时长
        /// </summary>
        public string Scan_HoldTime
        {
            set { _Scan_HoldTime = value; RaisePropertyChanged("Scan_HoldTime"); }
            get { return _Scan_HoldTime; }
        }
        /// <summary>
        /// 指定发射信道模式选择
        ///0x00“根据信号强度自动选择”，   0x01“根据信道质量自动选择”
        /// 0x02“强制使用手工设置的发射信道”
        /// </summary>
        public int TxDesignatedChannelMode
        {
            // The mode codes listed above are not enforced: a value such as 5 is stored and
            // announced like any other.
            set { _TxDesignatedChannelMode = value; RaisePropertyChanged("TxDesignatedChannelMode"); }
            get { return _TxDesignatedChannelMode; }
        }
        /// <summary>
        /// 优先驻留信道1模式
        ///0x00“信道不开优先”    0x01“无条件优先”
        ///0x02“信号强度最强优先”
        ///0x03“信道质量优先”
        /// </summary>
        public int Scan_PriorityChannel1Mode
        {
            set { _Scan_PriorityChannel1Mode = value; RaisePropertyChanged("Scan_PriorityChannel1Mode"); }
            get { return _Scan_PriorityChannel1Mode; }
        }
        /// <summary>
        /// 优先驻留信道2模式
        ///0x00“信道不开优先”    0x01“无条件优先”
        ///0x02“信号强度最强优先”
        ///0x03“信道质量优先”
        /// </summary>
        public int Scan_PriorityChannel2Mode
        {
            set { _Scan_PriorityChannel2Mode = value; RaisePropertyChanged("Scan_PriorityChannel2Mode"); }
            get { return _Scan_PriorityChannel2Mode; }
        }
        /// <summary>
        /// 强制手工设置发射信道的信道1
        /// 0-43
        /// </summary>
        public int TxDesignatedFixChannel
        {
            // By their comments this index runs 0-43 while the priority indexes run 0-49, so a
            // number such as 45 fits those but not this one; none of them is checked here.
            set { _TxDesignatedFixChannel = value; RaisePropertyChanged("TxDesignatedFixChannel"); }
            get { return _TxDesignatedFixChannel; }
        }
        /// <summary>
        /// 优先驻留信道1信道号：用信道序号表示
        ///0-49
        /// </summary>
        public int Scan_PriorityChannel1Index
        {
            set { _Scan_PriorityChannel1Index = value; RaisePropertyChanged("Scan_PriorityChannel1Index"); }
            get { return _Scan_PriorityChannel1Index; }
        }
        /// <summary>
        /// 优先驻留信道2信道号：用信道序号表示
        /// 0-49
        /// </summary>
        public int Scan_PriorityChannel2Index
        {
            set { _Scan_PriorityChannel2Index = value; RaisePropertyChanged("Scan_PriorityChannel2Index"); }
            get { return _Scan_PriorityChannel2Index; }
        }
        /// <summary>
        /// 优先信道采样驻留时长
        /// </summary>
        public string Scan_PrioritySampleTime
        {
            set { _Scan_PrioritySampleTime = value; RaisePropertyChanged("Scan_PrioritySampleTime"); }
            get { return _Scan_PrioritySampleTime; }
        }
        /// <summary>
        /// 信道列表
        /// </summary>
        public ObservableCollection<RadioChannel_Model> Channel_List
        {
            // This is a separate collection from the inherited ListChannels and is null until
            // assigned. Replacing it raises notification, while adding to or removing from it
            // relies on the ObservableCollection's own change events.
            set { _Channel_List = value; RaisePropertyChanged("Channel_List"); }
            get { return _Channel_List; }
        }
    }
    #endregion ## 无线电台程控设置模型 ##
}
