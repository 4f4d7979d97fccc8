using System;
using Microsoft.Practices.Prism.ViewModel;

namespace WRFrqTool_WpfApp.Models.RadioInfo
{
    /// <summary>
    /// 数字联系人model
    /// </summary>
    [Serializable]
    public class Contact_Model : NotificationObject
    {
        /// <summary>
        /// Each setter raises change notice so bound grid cells refresh at once.
        /// </summary>
        private String _Name;
        private Int32 _Type;
        private String _ID;
        private Int32 _RecTone;
        private Boolean _IsIDReadOnly;

        public String Name
        {
            //获取，设置联系人名称
            get { return _Name; }
            set { _Name = value; RaisePropertyChanged("Name"); }
        }
        public Int32 Type
        {
            //获取，设置联系人类型
            get { return _Type; }
            set { _Type = value; RaisePropertyChanged("Type"); }
        }
        /// <summary>
        /// ID is kept as text but must parse as an integer in range for the hashtable flag checks;
        /// Type (0 private, 1 group, 2 all call) is the first index of the ID flag table.
        /// </summary>
        public String ID
        {
            //获取，设置联系人ID
            get { return _ID; }
            set { _ID = value; RaisePropertyChanged("ID"); }
        }
        public Int32 RecTone
        {
            //获取，设置联系人来电提醒方式
            get { return _RecTone; }
            set { _RecTone = value; RaisePropertyChanged("RecTone"); }
        }
        public Boolean IsIDReadOnly
        {
            //获取，设置联系人来电ID是否为可读区
            get { return _IsIDReadOnly; }
            set { _IsIDReadOnly = value; RaisePropertyChanged("IsIDReadOnly"); }
        }

    }
}
