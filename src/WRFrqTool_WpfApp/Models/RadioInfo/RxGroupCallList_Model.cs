/*
 * Serializable model of a receive group call list: a name, a flag that picks a custom or a default
 * name, and an observable list of digital contacts. Setting Name raises change notification
 * through the inherited RaisePropertyChanged, and GROUPCALLType numbers the default names from 1
 * to 8.
 */
using System;
using System.Collections.ObjectModel;

namespace WRFrqTool_WpfApp.Models.RadioInfo
{
    [Serializable]
    public class RxGroupCallList_Model : C_ListView
    {
        private string _Name;
        /// <summary>
        /// 接收组呼列表名称
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
                RaisePropertyChanged("Name");
            }
        }

        /// <summary>
        /// 0 表示自定义名称，n 大于 0 表示第 n 个默认名称
        /// </summary>
        public int GroupCallListDefaultNameFlag { get; set; }

        #region DigitalContact_List
        private ObservableCollection<Contact_Model> _DigitalContact_List = new ObservableCollection<Contact_Model>();
        public ObservableCollection<Contact_Model> DigitalContact_List
        {
            get { return _DigitalContact_List; }
            // Replacing the collection raises no PropertyChanged, unlike Name; only changes made
            // inside the collection notify bound views.
            set { _DigitalContact_List = value; }
        }
        #endregion

    }

    /// <summary>
    /// 默认接收组呼列表名称的序号，0 留作“非默认名称”
    /// </summary>
    public enum GROUPCALLType
    {
        _GROUPCALL_A = 1,
        _GROUPCALL_B,
        _GROUPCALL_C,
        _GROUPCALL_D,
        _GROUPCALL_E,
        _GROUPCALL_F,
        _GROUPCALL_G,
        _GROUPCALL_H
    }
}
