/*
 * Holds the point rows of one band. Inserting or removing a row renumbers every row, so No always
 * equals the row's position in Show_List.
 */
using System;
using System.Collections.ObjectModel;
using Microsoft.Practices.Prism.ViewModel;
using WRFrqTool_WpfApp.Models.Tuner_Models;

namespace WRFrqTool_WpfApp.ViewModels.ToolTunerViewModels
{
    /// <summary>
    /// 一个频段的频点：频点表 (UserControl_Tuner_Info) 的行，也是发射功率与 12.5K 亚音页的行
    /// (Window_Tuner.TunerSetList)。频点的 SetVal1 是频率 (Hz)，SetVal2 / SetVal3 是低 / 高功率。
    /// </summary>
    [Serializable]
    public class FrequencyBand : NotificationObject
    {
        /// <summary>
        /// 频点的类型
        /// </summary>
        public static readonly string[] PointTypes = { "TX", "RX" };

        public ObservableCollection<TunerSetItem> Show_List { get; set; } = new ObservableCollection<TunerSetItem>();

        /// <summary>
        /// 在 index 处加入一个频点 (复制 from 的类型与频率)；行号随位置重排
        /// </summary>
        public void InsertPoint(int index, TunerSetItem from)
        {
            // Rows builds a fresh row of the same type with its own sub-tone series. Only the
            // frequency text and SetVal1 are copied from it; its other values are not copied.
            TunerSetItem point = ToolTuner_ViewModel.Rows(from.TypeName)[0];
            point.str_Freq = from.str_Freq;
            point.SetVal1 = from.SetVal1;
            point.IsEnableSetVal1 = true;
            Show_List.Insert(index, point);
            Renumber();
        }

        public void RemovePoint(TunerSetItem point)
        {
            Show_List.Remove(point);
            Renumber();
        }

        /// <summary>
        /// Makes No match the position after a change: inserting at index 2 into rows 0..4 moves
        /// the old rows 2..4 to 3..5. RemovePoint also renumbers when the point was not in the
        /// list, which leaves the numbers as they were.
        /// </summary>
        private void Renumber()
        {
            for (int i = 0; i < Show_List.Count; i++)
                Show_List[i].No = i;
        }
    }
}
