/*
 * Holds the calibration data shared by the tuner window and its pages. The constructor fills the
 * common-config lists and then calls AddBand twice. Each call builds every table of one band, adds
 * its combo box entry and updates the band count. The constructor then selects the first band. The
 * static Rows and Series builders make the numbered rows and value lists used here and by
 * FrequencyBand.InsertPoint. ToBytes and FromBytes convert the data to and from bytes with
 * BinaryFormatter. TunerZone_Data gives a view that reads through to this object's current lists.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using Microsoft.Practices.Prism.ViewModel;
using WRFrqTool_WpfApp.Models;
using WRFrqTool_WpfApp.Models.Tuner_Models;
using WRFrqTool_WpfApp.ViewModels.ToolTunerViewModels;

namespace WRFrqTool_WpfApp.ViewModels
{
    /// <summary>
    /// 校准（界限）工具VM：校准窗口与各校准页面共用的数据。
    /// 整份数据 (ToBytes) 是校准数据文件的内容，也是全部写入/读取时电台 TunerData 区的内容。
    /// </summary>
    [Serializable]
    public class ToolTuner_ViewModel : NotificationObject
    {
        /// <summary>
        /// Each band gets this many evenly spaced points. The spacing divides by PointsPerBand - 1,
        /// so this value must stay above 1.
        /// </summary>
        private const int PointsPerBand = 5;

        /// <summary>
        /// 频段下拉表、当前频段
        /// </summary>
        public Tuner_SetInfo_ViewModel SetInfo { get; set; }

        /// <summary>
        /// 各频段的数据，与 SetInfo.FreqBandComoboxList 一一对应
        /// </summary>
        public ObservableCollection<Tuner_FreqBand_ViewModel> FreqBandList { get; set; }

        public Tuner_CommonConfig_ViewModel CommonConfig { get; set; }

        /// <summary>
        /// 公共配置页与接收参数页绑定的数据
        /// </summary>
        public TunerZone_Data Data_TunerZone
        {
            // A new wrapper is returned on every read, and it holds no field of its own.
            // BinaryFormatter serializes fields, so this property is not part of ToBytes.
            get { return new TunerZone_Data(this); }
        }

        /// <summary>
        /// 出厂的校准数据：806-824MHz 与 851-869MHz 两个频段，各有均布的频点
        /// </summary>
        public ToolTuner_ViewModel()
        {
            CommonConfig = new Tuner_CommonConfig_ViewModel
            {
                AllToneVolumeList = Series("0"),
                CallVolumeList = Series(Names(8)),
                BatterySetList = Series(Names(5)),
                VoxThresholdSetList = Series(Names(5).Concat(new[] { "VoxCheckADC" }).ToArray()),
                RF_CONTROLSetList = Rows("Analog", "Digital")
            };
            SetInfo = new Tuner_SetInfo_ViewModel { FreqBandComoboxList = new ObservableCollection<ComoboxItem>() };
            FreqBandList = new ObservableCollection<Tuner_FreqBand_ViewModel>();
            AddBand(806000000, 824000000);
            AddBand(851000000, 869000000);
            // The current band must be set before SetTV_Model in TunerZone_Data is read, because
            // that getter goes through it.
            SetInfo.TunerFreqBandCurrent = FreqBandList[0];
        }

        private void AddBand(uint min, uint max)
        {
            Tuner_FreqBand_ViewModel band = new Tuner_FreqBand_ViewModel();
            // Five rows named "TX" are created with No 0..4, and the loop below uses No as the
            // step index.
            band.FrequencyBandShow.Show_List = Rows(Enumerable.Repeat(FrequencyBand.PointTypes[0], PointsPerBand).ToArray());
            foreach (TunerSetItem point in band.FrequencyBandShow.Show_List)
            {
                // Uses integer math on uint. For 806-824 MHz the step is 18000000 / 4 = 4500000,
                // which gives 806, 810.5, 815, 819.5 and 824 MHz. A span that does not divide
                // evenly drops the remainder, so the last point falls short of max.
                point.SetVal1 = (uint)(min + (max - min) / (PointsPerBand - 1) * point.No);
                // The frequency is shown in MHz with three decimals, for example 810500000 becomes
                // "810.500MHz".
                point.str_Freq = (point.SetVal1 / 1e6).ToString("0.000") + "MHz";
                point.IsEnableSetVal1 = true;
            }
            band.RX_TVSET_ViewModel.Show_List = Rows(Names(13));
            band.RX_SQ_ViewModel.SQ1_25K_Show_List = Rows(ToolContent.Tuner_SQ_25K_RX_SQTitle, ToolContent.Tuner_SQ_25K_RX_SQ_OPENTitle,
                ToolContent.Tuner_SQ_25K_TX_SQTitle, ToolContent.Tuner_SQ_25K_TX_SQ_VOXTitle);
            // Uses the same type names as the 25K squelch rows, but as new row objects, so editing
            // one table does not change the other.
            band.RX_SQ_ViewModel.SQ1_12_5K_Show_List = Rows(band.RX_SQ_ViewModel.SQ1_25K_Show_List.Select(row => row.TypeName).ToArray());
            band.TxFreqAdjust_ViewModel.Show_List = Rows("0");
            band.TxDigitalMod_ViewModel.Show_List = Rows("0");
            band.TxAnalogMod_ViewModel.Show_List = Rows("25K", "12.5K");
            band.TxAnalogMod_ViewModel.FM_DEV_COEF_List = Rows("25K", "12.5K");
            band.TxSubVoiceMod_ViewModel.TxSubvoiceMod_25K_Show_List = Rows("25K");
            // 亚音调制寄存器 0 与 CTCSS 调制寄存器 1：寄存器值 = 偏移 << 3 + 级别 (0..7)
            Tuner_TxSubVoiceMod_ViewModel subVoice = band.TxSubVoiceMod_ViewModel;
            subVoice.TxSubvoiceMod_ShowList = Rows("0");
            subVoice.TxSubvoiceMod_CTCSSShowList = Rows("1");
            // Level is capped at 7, the largest value that fits in the low three bits of the
            // register value.
            subVoice.TxSubvoiceMod_ShowList[0].dwMax = subVoice.TxSubvoiceMod_CTCSSShowList[0].dwMax = 7;
            // Only the CTCSS row is given a register ID here. The sub-tone row keeps the default
            // ID of a new TunerSetItem.
            subVoice.TxSubvoiceMod_CTCSSShowList[0].dwRegID = 1;
            // The item ID is read before FreqBandList.Add, so it equals the index this band gets
            // in FreqBandList. The text is whole MHz, for example "806-824MHz".
            SetInfo.FreqBandComoboxList.Add(new ComoboxItem(FreqBandList.Count, string.Format("{0}-{1}MHz", min / 1000000, max / 1000000)));
            FreqBandList.Add(band);
            SetInfo.FrequencyBandCounts = (uint)FreqBandList.Count;
        }

        /// <summary>
        /// 调试页的行：行号依次，类型名为 names，各带一组亚音值
        /// </summary>
        public static ObservableCollection<TunerSetItem> Rows(params string[] names)
        {
            // Each row's No is its position in names, and each row gets its own sub-tone series,
            // one entry per e_Tuner_SubVioceVal_Type name.
            return new ObservableCollection<TunerSetItem>(names.Select((name, i) => new TunerSetItem
            {
                No = i,
                TypeName = name,
                SubVioceValList = Series(Enum.GetNames(typeof(e_Tuner_SubVioceVal_Type)))
            }));
        }

        public static ObservableCollection<SeriesValueMode> Series(params string[] names)
        {
            // The ID is the position in names, so Series("0") gives a single entry with ID 0.
            return new ObservableCollection<SeriesValueMode>(names.Select((name, i) => new SeriesValueMode { ID = i, name = name }));
        }

        private static string[] Names(int count)
        {
            // Gives "1" through count, so Names(5) is "1".."5" and Names(0) is empty.
            return Enumerable.Range(1, count).Select(i => i.ToString()).ToArray();
        }

        /// <summary>
        /// 校准数据（整份或其一部分）的字节 (BinaryFormatter)
        /// </summary>
        public static byte[] ToBytes(object data)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, data);
                return stream.ToArray();
            }
        }

        public static ToolTuner_ViewModel FromBytes(byte[] data)
        {
            using (MemoryStream stream = new MemoryStream(data))
            {
                // The cast throws InvalidCastException when the bytes hold only a part, as written
                // by ToBytes(part), and not a whole ToolTuner_ViewModel.
                return (ToolTuner_ViewModel)new BinaryFormatter().Deserialize(stream);
            }
        }
    }

    /// <summary>
    /// 公共配置页与接收参数页绑定的数据：公共配置的各列表、当前频段的接收参数
    /// </summary>
    public class TunerZone_Data
    {
        /// <summary>
        /// Every property below reads through this reference on each access. A change of the
        /// current band or of a list therefore shows up without any copying.
        /// </summary>
        private readonly ToolTuner_ViewModel Tuner;

        public TunerZone_Data(ToolTuner_ViewModel tuner)
        {
            Tuner = tuner;
        }

        public Tuner_CommonConfig_ViewModel CommonConfig => Tuner.CommonConfig;
        public ObservableCollection<SeriesValueMode> Data_ToneVolume => Tuner.CommonConfig.AllToneVolumeList;
        public ObservableCollection<SeriesValueMode> Data_CallVolume => Tuner.CommonConfig.CallVolumeList;
        public ObservableCollection<SeriesValueMode> Data_BatterySet => Tuner.CommonConfig.BatterySetList;
        public ObservableCollection<SeriesValueMode> Data_VoxThreshold => Tuner.CommonConfig.VoxThresholdSetList;
        public ObservableCollection<TunerSetItem> Data_RFControl => Tuner.CommonConfig.RF_CONTROLSetList;
        /// <summary>
        /// Follows whichever band is current at the time of the read, so it changes when
        /// SetInfo.TunerFreqBandCurrent changes.
        /// </summary>
        public Tuner_RX_TVSET_ViewModel SetTV_Model => Tuner.SetInfo.TunerFreqBandCurrent.RX_TVSET_ViewModel;
        // 可写：接收参数页以双向绑定 (TwoWay) 取用，只读属性会使绑定抛出异常
        public ObservableCollection<TunerSetItem> Data_TV_SET { get => SetTV_Model.Show_List; set => SetTV_Model.Show_List = value; }
    }
}
