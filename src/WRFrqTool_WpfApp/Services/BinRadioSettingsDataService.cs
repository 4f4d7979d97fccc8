/*
 * Builds a two-level settings tree from enums. GetAllRadioSettings rebuilds the whole tree on each
 * call. InitRadioSettingsList walks the top-level enum, ChildrenEnum picks each node's sub-enum,
 * and BuildChildren turns that sub-enum's names into leaf nodes.
 */
using System;
using System.Collections.ObjectModel;
using WRFrqTool_WpfApp.Models;
namespace WRFrqTool_WpfApp.Services
{
    class BinRadioSettingsDataService : IRadioSettingDataService
    {       
        /// <summary>
        /// Always returns a new collection, so every caller gets its own list and none of them
        /// sees changes made by another. The nodes are the members of
        /// DefaultTreeView_ENUM.e_DigitalRadioChildrenListTree, each with the members of its
        /// sub-enum as children; TypeName holds the member name.
        /// </summary>
        private ObservableCollection<RadioSettings> InitRadioSettingsList()
        {
            ObservableCollection<RadioSettings> settinglist = new ObservableCollection<RadioSettings>();
            // Enum.GetValues returns members sorted by underlying value, so the top-level node
            // order follows the numeric order of the enum values.
            foreach (DefaultTreeView_ENUM.e_DigitalRadioChildrenListTree node in Enum.GetValues(typeof(DefaultTreeView_ENUM.e_DigitalRadioChildrenListTree)))
            {
                settinglist.Add(new RadioSettings { TypeName = node.ToString(), ChildrenList = BuildChildren(ChildrenEnum(node)) });
            }
            return settinglist;
        }

        /// <summary>
        /// 节点的子节点枚举，没有子节点时为 null
        /// </summary>
        private static Type ChildrenEnum(DefaultTreeView_ENUM.e_DigitalRadioChildrenListTree node)
        {
            // Any member without a case here falls through to null, which gives its node an empty
            // child list.
            switch (node)
            {
                case DefaultTreeView_ENUM.e_DigitalRadioChildrenListTree.BasicSettings:
                    return typeof(DefaultTreeView_ENUM.e_BasicSettingsChildrenListTree);
                case DefaultTreeView_ENUM.e_DigitalRadioChildrenListTree.Channel:
                    return typeof(DefaultTreeView_ENUM.e_ChannelChildrenListTree);
                case DefaultTreeView_ENUM.e_DigitalRadioChildrenListTree.DigitalServices:
                    return typeof(DefaultTreeView_ENUM.e_BasicDigitalServicesListTree);
                case DefaultTreeView_ENUM.e_DigitalRadioChildrenListTree.SignalSystem:
                    return typeof(DefaultTreeView_ENUM.e_SignalSystemlChildrenListTree);
            }
            return null;
        }

        private static ObservableCollection<RadioSettings> BuildChildren(Type childrenEnum)
        {
            ObservableCollection<RadioSettings> children = new ObservableCollection<RadioSettings>();
            // A null type means no sub-enum, so the loop is skipped and an empty collection is
            // returned instead of null.
            if (childrenEnum != null)
            {
                // GetNames also sorts by value, so a sub-enum with three members yields three
                // leaves in value order, each with its own empty ChildrenList.
                foreach (string name in Enum.GetNames(childrenEnum))
                {
                    children.Add(new RadioSettings { TypeName = name, ChildrenList = new ObservableCollection<RadioSettings>() });
                }
            }
            return children;
        }

        public ObservableCollection<RadioSettings> GetAllRadioSettings()
        {
           return InitRadioSettingsList();
        }
    }
}
