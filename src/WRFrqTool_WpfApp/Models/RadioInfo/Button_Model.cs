/*
 * Holds the key and button settings of a radio as bindable state: a long-press time kept as a
 * string with two integer bounds, a function index for the long and short press of each of nine
 * keys, option lists for combo boxes, a list of one-touch call entries, and one integer for each
 * of fourteen named function buttons. Each property wraps a private field, and its setter stores
 * the incoming value and then raises a property change through the Prism base class so that bound
 * views re-read it. No setter validates, clamps or compares against the old value, so properties
 * can be assigned in any order and none depends on another.
 */
using Microsoft.Practices.Prism.ViewModel;
using System;
using WRFrqTool_WpfApp.Models.RadioInfo.BasicSetting;
using System.Collections.ObjectModel;
namespace WRFrqTool_WpfApp.Models.RadioInfo
{
    /// <summary>
    /// Marks the type for runtime serialization; for that to succeed, every field value must also
    /// be of a serializable type, including the ComoboxItem and INSTANTCALLITEM_Model elements held
    /// by the collections below.
    /// </summary>
    [Serializable]
    public class Button_Model : NotificationObject
    {
        #region 属性
        /// <summary>
        /// Backing store for the long-press time; because it is a string, any assigned text is kept
        /// exactly as given, null included, and it reads null until first set.
        /// </summary>
        private string _Radio_KEY_LONGKEYTIME;
        /// <summary>
        /// The setter raises the notification on every assignment, even when the new string equals
        /// the current one, because no equality check runs first.
        /// </summary>
        public string Radio_KEY_LONGKEYTIME
        {
            get
            {
                return _Radio_KEY_LONGKEYTIME;
            }
            set
            {
                _Radio_KEY_LONGKEYTIME = value;
                // The lambda lets Prism take the property name from the expression itself, so
                // renaming the property keeps the notified name in step instead of relying on a
                // literal string.
                RaisePropertyChanged(() => Radio_KEY_LONGKEYTIME);
            }
        }

        /// <summary>
        /// Upper bound paired with Radio_KEY_LONGKEYTIME; this class neither parses that string nor
        /// compares it with this value, so nothing here keeps the time within the bound.
        /// </summary>
        private int _KEY_LONGKEYTIME_MaxValue;
        public int KEY_LONGKEYTIME_MaxValue
        {
            get
            {
                return _KEY_LONGKEYTIME_MaxValue;
            }
            set
            {
                _KEY_LONGKEYTIME_MaxValue = value;
                RaisePropertyChanged(() => KEY_LONGKEYTIME_MaxValue);
            }
        }

        /// <summary>
        /// Lower bound for the same time; like the maximum, it defaults to 0, so before either is
        /// assigned both read 0 and a range check against them would accept only 0. No setter keeps
        /// the minimum at or below the maximum.
        /// </summary>
        private int _KEY_LONGKEYTIME_MinValue;
        public int KEY_LONGKEYTIME_MinValue
        {
            get
            {
                return _KEY_LONGKEYTIME_MinValue;
            }
            set
            {
                _KEY_LONGKEYTIME_MinValue = value;
                RaisePropertyChanged(() => KEY_LONGKEYTIME_MinValue);
            }
        }

        /// <summary>
        /// Index of the function bound to a long press of key 1; like every int field here, it
        /// starts at 0, so an unassigned key reads as index 0 rather than as unset.
        /// </summary>
        private int _PCBA_KEY1LONG_FuctionIndex;
        /// <summary>
        /// LONG and SHORT properties come in pairs for keys 1 to 9, eighteen in all, each following
        /// the same store-then-notify pattern; the index is stored without a range check, so a
        /// value outside the list it indexes is kept as given.
        /// </summary>
        public int PCBA_KEY1LONG_FuctionIndex
        {
            get
            {
                return _PCBA_KEY1LONG_FuctionIndex;
            }
            set
            {
                _PCBA_KEY1LONG_FuctionIndex = value;
                RaisePropertyChanged(() => PCBA_KEY1LONG_FuctionIndex);
            }
        }

        /// <summary>
        /// The short press of the same key has its own index, so one key can carry two independent
        /// functions; changing one of the pair raises a notification for that property only.
        /// </summary>
        private int _PCBA_KEY1SHORT_FuctionIndex;
        public int PCBA_KEY1SHORT_FuctionIndex
        {
            get
            {
                return _PCBA_KEY1SHORT_FuctionIndex;
            }
            set
            {
                _PCBA_KEY1SHORT_FuctionIndex = value;
                RaisePropertyChanged(() => PCBA_KEY1SHORT_FuctionIndex);
            }
        }

        private int _PCBA_KEY2LONG_FuctionIndex;
        public int PCBA_KEY2LONG_FuctionIndex
        {
            get
            {
                return _PCBA_KEY2LONG_FuctionIndex;
            }
            set
            {
                _PCBA_KEY2LONG_FuctionIndex = value;
                RaisePropertyChanged(() => PCBA_KEY2LONG_FuctionIndex);
            }
        }

        private int _PCBA_KEY2SHORT_FuctionIndex;
        public int PCBA_KEY2SHORT_FuctionIndex
        {
            get
            {
                return _PCBA_KEY2SHORT_FuctionIndex;
            }
            set
            {
                _PCBA_KEY2SHORT_FuctionIndex = value;
                RaisePropertyChanged(() => PCBA_KEY2SHORT_FuctionIndex);
            }
        }

        private int _PCBA_KEY3LONG_FuctionIndex;
        public int PCBA_KEY3LONG_FuctionIndex
        {
            get
            {
                return _PCBA_KEY3LONG_FuctionIndex;
            }
            set
            {
                _PCBA_KEY3LONG_FuctionIndex = value;
                RaisePropertyChanged(() => PCBA_KEY3LONG_FuctionIndex);
            }
        }

        private int _PCBA_KEY3SHORT_FuctionIndex;
        public int PCBA_KEY3SHORT_FuctionIndex
        {
            get
            {
                return _PCBA_KEY3SHORT_FuctionIndex;
            }
            set
            {
                _PCBA_KEY3SHORT_FuctionIndex = value;
                RaisePropertyChanged(() => PCBA_KEY3SHORT_FuctionIndex);
            }
        }

        private int _PCBA_KEY4LONG_FuctionIndex;
        public int PCBA_KEY4LONG_FuctionIndex
        {
            get
            {
                return _PCBA_KEY4LONG_FuctionIndex;
            }
            set
            {
                _PCBA_KEY4LONG_FuctionIndex = value;
                RaisePropertyChanged(() => PCBA_KEY4LONG_FuctionIndex);
            }
        }

        private int _PCBA_KEY4SHORT_FuctionIndex;
        public int PCBA_KEY4SHORT_FuctionIndex
        {
            get
            {
                return _PCBA_KEY4SHORT_FuctionIndex;
            }
            set
            {
                _PCBA_KEY4SHORT_FuctionIndex = value;
                RaisePropertyChanged(() => PCBA_KEY4SHORT_FuctionIndex);
            }
        }

        private int _PCBA_KEY5LONG_FuctionIndex;
        public int PCBA_KEY5LONG_FuctionIndex
        {
            get
            {
                return _PCBA_KEY5LONG_FuctionIndex;
            }
            set
            {
                _PCBA_KEY5LONG_FuctionIndex = value;
                RaisePropertyChanged(() => PCBA_KEY5LONG_FuctionIndex);
            }
        }

        private int _PCBA_KEY5SHORT_FuctionIndex;
        public int PCBA_KEY5SHORT_FuctionIndex
        {
            get
            {
                return _PCBA_KEY5SHORT_FuctionIndex;
            }
            set
            {
                _PCBA_KEY5SHORT_FuctionIndex = value;
                RaisePropertyChanged(() => PCBA_KEY5SHORT_FuctionIndex);
            }
        }

        private int _PCBA_KEY6LONG_FuctionIndex;
        public int PCBA_KEY6LONG_FuctionIndex
        {
            get
            {
                return _PCBA_KEY6LONG_FuctionIndex;
            }
            set
            {
                _PCBA_KEY6LONG_FuctionIndex = value;
                RaisePropertyChanged(() => PCBA_KEY6LONG_FuctionIndex);
            }
        }

        private int _PCBA_KEY6SHORT_FuctionIndex;
        public int PCBA_KEY6SHORT_FuctionIndex
        {
            get
            {
                return _PCBA_KEY6SHORT_FuctionIndex;
            }
            set
            {
                _PCBA_KEY6SHORT_FuctionIndex = value;
                RaisePropertyChanged(() => PCBA_KEY6SHORT_FuctionIndex);
            }
        }

        private int _PCBA_KEY7LONG_FuctionIndex;
        public int PCBA_KEY7LONG_FuctionIndex
        {
            get
            {
                return _PCBA_KEY7LONG_FuctionIndex;
            }
            set
            {
                _PCBA_KEY7LONG_FuctionIndex = value;
                RaisePropertyChanged(() => PCBA_KEY7LONG_FuctionIndex);
            }
        }

        private int _PCBA_KEY7SHORT_FuctionIndex;
        public int PCBA_KEY7SHORT_FuctionIndex
        {
            get
            {
                return _PCBA_KEY7SHORT_FuctionIndex;
            }
            set
            {
                _PCBA_KEY7SHORT_FuctionIndex = value;
                RaisePropertyChanged(() => PCBA_KEY7SHORT_FuctionIndex);
            }
        }

        private int _PCBA_KEY8LONG_FuctionIndex;
        public int PCBA_KEY8LONG_FuctionIndex
        {
            get
            {
                return _PCBA_KEY8LONG_FuctionIndex;
            }
            set
            {
                _PCBA_KEY8LONG_FuctionIndex = value;
                RaisePropertyChanged(() => PCBA_KEY8LONG_FuctionIndex);
            }
        }

        private int _PCBA_KEY8SHORT_FuctionIndex;
        public int PCBA_KEY8SHORT_FuctionIndex
        {
            get
            {
                return _PCBA_KEY8SHORT_FuctionIndex;
            }
            set
            {
                _PCBA_KEY8SHORT_FuctionIndex = value;
                RaisePropertyChanged(() => PCBA_KEY8SHORT_FuctionIndex);
            }
        }

        /// <summary>
        /// Key 9 ends the numbered series; adding a tenth key needs its own field and property
        /// pair, because these indices are not held in an array or visited by a loop.
        /// </summary>
        private int _PCBA_KEY9LONG_FuctionIndex;
        public int PCBA_KEY9LONG_FuctionIndex
        {
            get
            {
                return _PCBA_KEY9LONG_FuctionIndex;
            }
            set
            {
                _PCBA_KEY9LONG_FuctionIndex = value;
                RaisePropertyChanged(() => PCBA_KEY9LONG_FuctionIndex);
            }
        }

        private int _PCBA_KEY9SHORT_FuctionIndex;
        public int PCBA_KEY9SHORT_FuctionIndex
        {
            get
            {
                return _PCBA_KEY9SHORT_FuctionIndex;
            }
            set
            {
                _PCBA_KEY9SHORT_FuctionIndex = value;
                RaisePropertyChanged(() => PCBA_KEY9SHORT_FuctionIndex);
            }
        }


        /// <summary>
        /// Option list for the one-touch mode combo box; the field starts null, so a view bound to
        /// it shows no items until a collection is assigned.
        /// </summary>
        private ObservableCollection<ComoboxItem> _OneTouchModeComoboxList;
        /// <summary>
        /// Replacing the whole collection raises PropertyChanged for this property, while adding or
        /// removing items in the existing collection is reported through the collection's own
        /// CollectionChanged event, so either route refreshes a bound combo box.
        /// </summary>
        public ObservableCollection<ComoboxItem> OneTouchModeComoboxList
        {
            get
            {
                return this._OneTouchModeComoboxList;
            }
            set
            {
                this._OneTouchModeComoboxList = value;
                RaisePropertyChanged(() => this.OneTouchModeComoboxList);
            }
        }
        /// <summary>
        /// Call-type options for the digital one-touch mode are held apart from the analog ones
        /// below, so each mode can offer its own list; nothing here switches between the two.
        /// </summary>
        private ObservableCollection<ComoboxItem> _OneTouchDigitalModeCallTypeComoboxList;
        public ObservableCollection<ComoboxItem> OneTouchDigitalModeCallTypeComoboxList
        {
            get
            {
                return this._OneTouchDigitalModeCallTypeComoboxList;
            }
            set
            {
                this._OneTouchDigitalModeCallTypeComoboxList = value;
                RaisePropertyChanged(() => this.OneTouchDigitalModeCallTypeComoboxList);
            }
        }
        private ObservableCollection<ComoboxItem> _OneTouchAnalogModeCallTypeComoboxList;
        public ObservableCollection<ComoboxItem> OneTouchAnalogModeCallTypeComoboxList
        {
            get
            {
                return this._OneTouchAnalogModeCallTypeComoboxList;
            }
            set
            {
                this._OneTouchAnalogModeCallTypeComoboxList = value;
                RaisePropertyChanged(() => this.OneTouchAnalogModeCallTypeComoboxList);
            }
        }


        /// <summary>
        /// One-touch call entries; the setter keeps the reference it is given rather than a copy,
        /// so later changes made through the caller's reference show up here as well.
        /// </summary>
        private ObservableCollection<INSTANTCALLITEM_Model> _OneTouchCall;
        public ObservableCollection<INSTANTCALLITEM_Model> OneTouchCall
        {
            get
            {
                return this._OneTouchCall;
            }
            set
            {
                this._OneTouchCall = value;
                RaisePropertyChanged(() => this.OneTouchCall);
            }
        }

        /// <summary>
        /// Like the other lists, this one has a public setter, so any holder of the model can swap
        /// in a different collection, and bound views follow the swap through the notification.
        /// </summary>
        private ObservableCollection<ComoboxItem> _KeysAccessContactsComoboxList;
        public ObservableCollection<ComoboxItem> KeysAccessContactsComoboxList
        {
            get
            {
                return this._KeysAccessContactsComoboxList;
            }
            set
            {
                this._KeysAccessContactsComoboxList = value;
                RaisePropertyChanged(() => this.KeysAccessContactsComoboxList);
            }
        }

        /// <summary>
        /// 写入电台的按键页：每个功能按键所选的项（监听、照明、扫描、区域、DTMF、中继、GPS、驾驶模式、
        /// A/B、功率、收发、SOS、蓝牙、其他）
        /// </summary>
        private int _MonitorButton;
        /// <summary>
        /// Each of the fourteen button values, from MonitorButton through OtherButton, is a plain
        /// int that defaults to 0; this class gives no meaning to particular numbers and accepts
        /// any value, negative ones included.
        /// </summary>
        public int MonitorButton
        {
            get { return _MonitorButton; }
            // The one-line form does the same store-then-notify as the longer properties above;
            // only the layout differs.
            set { _MonitorButton = value; RaisePropertyChanged(() => MonitorButton); }
        }

        private int _LampButton;
        public int LampButton
        {
            get { return _LampButton; }
            set { _LampButton = value; RaisePropertyChanged(() => LampButton); }
        }

        private int _ScanButton;
        public int ScanButton
        {
            get { return _ScanButton; }
            set { _ScanButton = value; RaisePropertyChanged(() => ScanButton); }
        }

        private int _ZoneButton;
        public int ZoneButton
        {
            get { return _ZoneButton; }
            set { _ZoneButton = value; RaisePropertyChanged(() => ZoneButton); }
        }

        private int _DTMFButton;
        public int DTMFButton
        {
            get { return _DTMFButton; }
            set { _DTMFButton = value; RaisePropertyChanged(() => DTMFButton); }
        }

        private int _RPTButton;
        public int RPTButton
        {
            get { return _RPTButton; }
            set { _RPTButton = value; RaisePropertyChanged(() => RPTButton); }
        }

        private int _GPSButton;
        public int GPSButton
        {
            get { return _GPSButton; }
            set { _GPSButton = value; RaisePropertyChanged(() => GPSButton); }
        }

        private int _DriveButton;
        public int DriveButton
        {
            get { return _DriveButton; }
            set { _DriveButton = value; RaisePropertyChanged(() => DriveButton); }
        }

        /// <summary>
        /// The underscore in A_BButton is part of the name a binding path must match, since the
        /// notified name is taken from the property itself.
        /// </summary>
        private int _A_BButton;
        public int A_BButton
        {
            get { return _A_BButton; }
            set { _A_BButton = value; RaisePropertyChanged(() => A_BButton); }
        }

        private int _PWRButton;
        public int PWRButton
        {
            get { return _PWRButton; }
            set { _PWRButton = value; RaisePropertyChanged(() => PWRButton); }
        }

        private int _T_RButton;
        public int T_RButton
        {
            get { return _T_RButton; }
            set { _T_RButton = value; RaisePropertyChanged(() => T_RButton); }
        }

        private int _SOSButton;
        public int SOSButton
        {
            get { return _SOSButton; }
            set { _SOSButton = value; RaisePropertyChanged(() => SOSButton); }
        }

        private int _BluetoothButton;
        public int BluetoothButton
        {
            get { return _BluetoothButton; }
            set { _BluetoothButton = value; RaisePropertyChanged(() => BluetoothButton); }
        }

        /// <summary>
        /// OtherButton is the last of the button fields; none of these setters touches another
        /// field, so setting one button never changes the others.
        /// </summary>
        private int _OtherButton;
        public int OtherButton
        {
            get { return _OtherButton; }
            // Handlers of PropertyChanged see the new value because the field is stored before the
            // event is raised; swapping the two statements would hand listeners the old value.
            set { _OtherButton = value; RaisePropertyChanged(() => OtherButton); }
        }
        #endregion
    }
}
