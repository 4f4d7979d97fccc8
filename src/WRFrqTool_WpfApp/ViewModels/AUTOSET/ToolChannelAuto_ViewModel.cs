/*
 * Holds the four auto-set models (frequency, colour code, name, sub-tone) that the auto-set
 * windows bind to, and applies their settings to a range of channels. SetRange writes one zone and
 * one 1-based channel range into all four models. The static Set methods then use RangeChannels to
 * pick the channels in that range and overwrite their fields. SetRange has to run before a Set
 * method, because the Set methods read the zone and range from the model.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.Practices.Prism.ViewModel;
using WRFrqTool_WpfApp.Models;
using WRFrqTool_WpfApp.Models.ChannelModelsAutoSet;
using WRFrqTool_WpfApp.Models.RadioInfo;
using WRFrqTool_WpfApp.Resources;
using WRFrqTool_WpfApp.Resources.MyUserControl;

namespace WRFrqTool_WpfApp.ViewModels.AUTOSET
{
    public class ToolChannelAuto_ViewModel : NotificationObject
    {
        FrequencyAutoSet_Model _Channel_FrequencyAutoSet;

        /// <summary>
        /// The setter raises a change notice, so bindings follow a model that is replaced, not only
        /// one that is edited.
        /// </summary>
        public FrequencyAutoSet_Model Channel_FrequencyAutoSet
        {
            get { return _Channel_FrequencyAutoSet; }
            set
            {
                _Channel_FrequencyAutoSet = value;
  
                RaisePropertyChanged("Channel_FrequencyAutoSet");

            }
        }
        CHLisitCCAutoSet_Model _Channel_ColorAutoSet;

        public CHLisitCCAutoSet_Model Channel_ColorAutoSet
        {
            get { return _Channel_ColorAutoSet; }
            set
            {
                _Channel_ColorAutoSet = value;

                RaisePropertyChanged("Channel_ColorAutoSet");

            }
        }
        ChannelNameAuto_Model _Channel_NameAutoSet;

        public ChannelNameAuto_Model Channel_NameAutoSet
        {
            get { return _Channel_NameAutoSet; }
            set
            {
                _Channel_NameAutoSet = value;

                RaisePropertyChanged("Channel_NameAutoSet");

            }
        }
        ChannelSubvoiceAuto_Model _Channel_SubvoiceAutoSet;

        public ChannelSubvoiceAuto_Model Channel_SubvoiceAutoSet
        {
            get { return _Channel_SubvoiceAutoSet; }
            set
            {
                _Channel_SubvoiceAutoSet = value;

                RaisePropertyChanged("Channel_SubvoiceAutoSet");

            }
        }

        /// <summary>
        /// The four models start with their defaults and keep the user's settings between openings.
        /// </summary>
        public ToolChannelAuto_ViewModel()
        {
            Channel_FrequencyAutoSet = new FrequencyAutoSet_Model();
            Channel_ColorAutoSet = new CHLisitCCAutoSet_Model();
            // The letter list holds 52 items with ids 0..51: 'A' is 0, 'Z' is 25, 'a' is 26 and
            // 'z' is 51.
            Channel_NameAutoSet = new ChannelNameAuto_Model()
            {
                LetterTail_List = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz".Select((c, i) => new ComoboxItem(i, c.ToString())).ToList()
            };
            Channel_SubvoiceAutoSet = new ChannelSubvoiceAuto_Model();
        }

        /// <summary>
        /// 四个模型作用于 zone（为空时为信道列表）的第 start 到第 end 个信道（从 1 起）
        /// </summary>
        public void SetRange(RadioZone_Model zone, int start, int end)
        {
            // The chained assignment puts the same value in every model, so whichever model is
            // applied later works on the same channels.
            Channel_FrequencyAutoSet.CurrentZone = Channel_ColorAutoSet.CurrentZone = Channel_NameAutoSet.CurrentZone = Channel_SubvoiceAutoSet.CurrentZone = zone;
            Channel_FrequencyAutoSet.StartChannel_Index = Channel_ColorAutoSet.StartChannel_Index = Channel_NameAutoSet.StartChannel_Index = Channel_SubvoiceAutoSet.StartChannel_Index = start;
            Channel_FrequencyAutoSet.EndChannel_Index = Channel_ColorAutoSet.EndChannel_Index = Channel_NameAutoSet.EndChannel_Index = Channel_SubvoiceAutoSet.EndChannel_Index = end;
        }

        /// <summary>
        /// 自动设置所作用的信道：zone 的信道（zone 为空时为信道列表），第 start 到第 end 个（从 1 起）
        /// </summary>
        public static List<RadioChannel_Model> RangeChannels(RadioZone_Model zone, int start, int end)
        {
            IEnumerable<RadioChannel_Model> channels = zone != null ? zone.Channel_List : Globals.NVConfigModel.RadioChannelList;
            // For start 3 and end 5, Skip(2).Take(3) gives the 3rd to 5th channels. If end is
            // below start, Take gets a count of zero or less and the list is empty. A range that
            // runs past the list just returns fewer channels.
            return channels.Skip(start - 1).Take(end - start + 1).ToList();
        }

        /// <summary>
        /// 名称自动设置：第 i 个信道的名称为前缀加数字尾缀、字母尾缀，尾缀从起始值起每个信道增（递减时减）一个步进，字母循环取用
        /// </summary>
        public static void SetChannelNames(ChannelNameAuto_Model model)
        {
            List<RadioChannel_Model> channels = RangeChannels(model.CurrentZone, model.StartChannel_Index, model.EndChannel_Index);
            int letters = model.LetterTail_List.Count;
            for (int i = 0; i < channels.Count; i++)
            {
                // For i = 2 and Tail_Step 5, step is 10, or -10 when the tail counts down.
                int step = (model.IsReduction_Index ? -i : i) * model.Tail_Step;
                // The double modulo keeps the letter index in 0..51 when step is negative: start 1
                // and step -10 give -9 % 52 = -9, then (-9 + 52) % 52 = 43. The number tail is not
                // wrapped and can go below zero.
                channels[i].ChannelName = model.NamePrefix
                    + (model.IsNum_Tail ? (model.NumTail_Start + step).ToString() : "")
                    + (model.IsLetter_Tail ? model.LetterTail_List[((model.LetterTail_Start_Index + step) % letters + letters) % letters].info : "");
            }
        }

        /// <summary>
        /// 频率自动设置：第 i 个信道的频点为起始频点加（递减时减）i 个频率间隔，并设其信道模式与带宽；起始频点不是数时不设
        /// </summary>
        public static void SetChannelFrequencies(FrequencyAutoSet_Model model)
        {
            decimal start, interval;
            // Invariant culture means '.' is the decimal separator, and AllowDecimalPoint rejects
            // a sign, so "-1" fails and no channel is changed.
            if (!decimal.TryParse(model.StartFrequency_FreqPoint, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out start))
                return;
            // A failed parse leaves interval at 0, so every channel gets the start frequency.
            decimal.TryParse(model.FrequencyInterval_FreqPoint, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out interval);
            List<RadioChannel_Model> channels = RangeChannels(model.CurrentZone, model.StartChannel_Index, model.EndChannel_Index);
            for (int i = 0; i < channels.Count; i++)
            {
                // With start 400.125 and interval 0.0125, i = 3 gives 400.1625, or 400.0875 when
                // counting down.
                string freq = StringCheck.FrqStringCheck((start + (model.IsReduction_Index ? -i : i) * interval).ToString(CultureInfo.InvariantCulture));
                if (model.IsSetRxFreq)
                    channels[i].Rx_FreqPoint = freq;
                if (model.IsSetTxFreq)
                    channels[i].Tx_FreqPoint = freq;
                // Channel type and bandwidth are set on every channel in the range, whatever the
                // Rx and Tx flags are.
                channels[i].ChannelType = model.ChannelType;
                channels[i].BandWidth = model.ChannelStep;
            }
        }
    }
}
