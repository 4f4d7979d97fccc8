/*
 * Builds the left-hand settings tree from the settings data service. The constructor loads every
 * RadioSettings entry and converts the whole tree at once. UpdateLanguage later walks the same
 * tree again to refresh the localized names in place.
 */
using System.Collections.ObjectModel;
using Microsoft.Practices.Prism.ViewModel;
using WRFrqTool_WpfApp.Models;
using WRFrqTool_WpfApp.Services;

namespace WRFrqTool_WpfApp.ViewModels
{
    /// <summary>
    /// 左侧设置树的VM：由设置数据服务提供的节点构建树节点
    /// </summary>
    public class RadioSettingsTreeviewItemViewModel : NotificationObject
    {
        private ObservableCollection<C_ListView> _Nodes;

        public ObservableCollection<C_ListView> Nodes
        {
            get { return _Nodes; }
            set
            {
                _Nodes = value;
                RaisePropertyChanged("Nodes");
            }
        }

        public RadioSettingsTreeviewItemViewModel()
        {
            // The service is created and used only here, so the tree is a snapshot taken when this
            // view model is built.
            IRadioSettingDataService service = new BinRadioSettingsDataService();
            Nodes = BuildNodes(service.GetAllRadioSettings());
        }

        /// <summary>
        /// 节点的 header 为其枚举名，TypeName 为当前语言的显示名
        /// </summary>
        private static ObservableCollection<C_ListView> BuildNodes(ObservableCollection<RadioSettings> settings)
        {
            ObservableCollection<C_ListView> nodes = new ObservableCollection<C_ListView>();
            foreach (RadioSettings setting in settings)
            {
                nodes.Add(new C_ListView
                {
                    header = setting.TypeName,
                    TypeName = TextManage.FindValue("TreeView_" + setting.TypeName),
                    isExpanded = true,
                    ChildrenList = BuildNodes(setting.ChildrenList),
                });
            }
            return nodes;
        }

        /// <summary>
        /// 语言切换后刷新各节点的显示名
        /// </summary>
        public void UpdateLanguage(ObservableCollection<C_ListView> nodes)
        {
            // Changes TypeName on the existing nodes instead of rebuilding the tree, so the nodes
            // and their expanded state stay the same. The key comes from header, which BuildNodes
            // set and nothing here changes.
            foreach (C_ListView node in nodes)
            {
                node.TypeName = TextManage.FindValue("TreeView_" + node.header);
                UpdateLanguage(node.ChildrenList);
            }
        }
    }
}
