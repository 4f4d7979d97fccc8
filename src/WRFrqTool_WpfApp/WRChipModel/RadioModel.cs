/*
 * Holds the state the zone page reads from the radio. RadioModel is one shared instance whose
 * current-zone lists start empty. StaticValue keeps the current zone number and zone count as
 * process-wide statics.
 */
using System.Collections.ObjectModel;
using WRFrqTool_WpfApp.Models.RadioInfo;

namespace WRFrqTool_WpfApp.WRChipModel
{
    /// <summary>
    /// 电台的当前区域 (区域页的 DataContext)，随电台对区域命令的应答更新
    /// </summary>
    public class RadioModel
    {
        public static RadioModel Instance { get; } = new RadioModel();

        /// <summary>
        /// Get-only, and both lists are created once, so views bound to them keep the same
        /// collections. Updates must change their contents, not replace them.
        /// </summary>
        public RadioZone_Model CurrentZoneChannalLists { get; } = new RadioZone_Model
        {
            Channel_List = new ObservableCollection<RadioChannel_Model>(),
            B_Section_Channel_List = new ObservableCollection<RadioChannel_Model>(),
        };
    }

    /// <summary>
    /// 电台应答的区域号 (1 起) 与区域数目
    /// </summary>
    public static class StaticValue
    {
        /// <summary>
        /// 1-based, as the zone commands use; ADJ_JUMP needs one less.
        /// </summary>
        public static int CurrentZoneIndex = 1;
        /// <summary>
        /// Stays at -1 until the radio reports a zone count.
        /// </summary>
        public static int ZoneMaxNum = FinalValue.MsgEmptyValue;
    }
}
