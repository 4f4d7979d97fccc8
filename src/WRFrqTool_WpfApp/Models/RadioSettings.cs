/*
 * Models one node of a tree: a display name, an image name and a child list of the same type, so
 * nodes nest to any depth. Each setter stores the value and then raises PropertyChanged under the
 * property's name so bound views refresh.
 */
using WRFrqTool_WpfApp.Models.Serial_Models;
using System.Collections.ObjectModel;
using Microsoft.Practices.Prism.ViewModel;

namespace WRFrqTool_WpfApp.Models
{
    /// <summary>
    /// 设备信息节点
    /// </summary>
    class RadioSettings : NotificationObject
    {
        /// <summary>
        /// 节点名称
        /// </summary>
        private string _TypeName;
        public string TypeName
        {
            get { return _TypeName;  }
            set { _TypeName = value ;RaisePropertyChanged("TypeName"); }
        }
        

        private string _Imagename;
        public string Imagename
        {
            get { return _Imagename; }
            set { _Imagename = value; RaisePropertyChanged("Imagename"); }
        }
        
        /// <summary>
        /// 子节点列表
        /// </summary>
       private ObservableCollection<RadioSettings> _ChildrenList;
       /// <summary>
       /// Stays null until assigned. The setter notifies only when the whole collection is
       /// replaced; adds and removes are reported by ObservableCollection itself.
       /// </summary>
       public ObservableCollection<RadioSettings> ChildrenList
        {
            get { return _ChildrenList; }
            set { _ChildrenList = value; RaisePropertyChanged("ChildrenList"); }
        }
    }
}
