/*
 * Holds the settings of one instant-call entry: its mode, call type, call-list index and message
 * encoding, an enable flag for each matching picker, the list of call types offered, and the
 * entry's name and ID with a lock flag for each. The class is serializable and every member is a
 * plain get/set pair, so a caller that changes Mode must also replace OneTouchCallTypeComoboxList
 * and the enable flags itself.
 */
using System;
using System.Collections.ObjectModel;
using Microsoft.Practices.Prism.ViewModel;
using WRFrqTool_WpfApp.Models.RadioInfo.BasicSetting;
using WRFrqTool_WpfApp.Models.RadioInfo;
namespace WRFrqTool_WpfApp.Models.RadioInfo.BasicSetting
{
    /// <summary>
    /// 即时呼叫模式结构体
    /// 
    /// @verbatim
    /// Option:
    /// 0 => Analog_Mode
    /// 1 => Digital_Mode
    /// @endverbatim
    /// </summary>
    [Serializable]
    public class INSTANTCALLITEM_Model : NotificationObject
    {
        private string _SerialNumber;
        private int _Mode;
        private int _CallType;
        private bool _IsCallTypeComboboxEnable;
        private int _CallList_Index;
        private bool _IsCallListEnable;
        private int _Message_Encode;
        private bool _IsMessage_EncodeComboboxEnable;
        private ObservableCollection<ComoboxItem> _OneTouchCallTypeComoboxList;

        /// <summary>
        /// Only the call-type list raises a change notification (the mode picks it); a bound view
        /// does not refresh when another value is assigned in code.
        /// </summary>
        public string SerialNumber
        {
            get { return _SerialNumber; }
            set { _SerialNumber = value; }
        }

        /// <summary>
        /// The setter stores any integer without a range check and changes no other member.
        /// </summary>
        public int Mode
        {
            get { return _Mode; }
            set { _Mode = value; }
        }

        public int CallType
        {
            get { return _CallType; }
            set { _CallType = value; }
        }

        public bool IsCallTypeComboboxEnable
        {
            get { return _IsCallTypeComboboxEnable; }
            set { _IsCallTypeComboboxEnable = value; }
        }

        /// <summary>
        /// A plain position with no bounds check against any list; keeping it valid is up to the
        /// caller.
        /// </summary>
        public int CallList_Index
        {
            get { return _CallList_Index; }
            set { _CallList_Index = value; }
        }

        public bool IsCallListEnable
        {
            get { return _IsCallListEnable; }
            set { _IsCallListEnable = value; }
        }

        public int Message_Encode
        {
            get { return _Message_Encode; }
            set { _Message_Encode = value; }
        }

        public bool IsMessage_EncodeComboboxEnable
        {
            get { return _IsMessage_EncodeComboboxEnable; }
            set { _IsMessage_EncodeComboboxEnable = value; }
        }

        public ObservableCollection<ComoboxItem> OneTouchCallTypeComoboxList
        {
            get { return _OneTouchCallTypeComoboxList; }
            // The string passed here must match the property name exactly, or bound views will not
            // pick up the new list.
            set { _OneTouchCallTypeComoboxList = value; RaisePropertyChanged("OneTouchCallTypeComoboxList"); }
        }

        private string _InstantCallName;
        private string _InstantCallID;
        private bool _InstantCallNameLocked;
        private bool _InstantCallIDLocked;

        /// <summary>
        /// 即时呼叫的名称与ID，及两者是否锁定
        /// </summary>
        public string InstantCallName
        {
            get { return _InstantCallName; }
            set { _InstantCallName = value; }
        }

        /// <summary>
        /// The ID is kept as text with no format or length check here.
        /// </summary>
        public string InstantCallID
        {
            get { return _InstantCallID; }
            set { _InstantCallID = value; }
        }

        public bool InstantCallNameLocked
        {
            get { return _InstantCallNameLocked; }
            set { _InstantCallNameLocked = value; }
        }

        public bool InstantCallIDLocked
        {
            get { return _InstantCallIDLocked; }
            set { _InstantCallIDLocked = value; }
        }
    }
}
