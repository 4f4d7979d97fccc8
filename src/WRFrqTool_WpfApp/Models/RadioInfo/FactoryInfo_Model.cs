/*
 * Editable view of the factory information block, with split bit fields and zone settings. ToIO
 * packs it into a FactoryInfo_IO_Model for sending, and Load unpacks a received one. Both use the
 * same masks and shifts, so these flags survive a round trip, but bits outside those fields are
 * dropped. Frequencies and texts are copied unchanged both ways.
 */
namespace WRFrqTool_WpfApp.Models.RadioInfo
{
    /// <summary>
    /// 电台的出厂信息 (Globals.VP_RadioInformation_Model.Factory)，FactoryTool_Window 读写它；
    /// 收发时转成 FactoryInfo_IO_Model
    /// </summary>
    public class FactoryInfo_Model
    {
        /// <summary>
        /// 当前的出厂信息事件：Globals.EventFlagFactoryInfo_READ / _WRITE，窗口关闭后为 -1
        /// </summary>
        public int EventFlag;
        /// <summary>
        /// 频段1、2的上下限 (Hz)
        /// </summary>
        public FreqRange_Model[] FreqRange = { new FreqRange_Model(), new FreqRange_Model() };
        /// <summary>
        /// Null by default; ToIO copies it as is, and FactoryInfo_IO_Model.PutText needs non-null
        /// text.
        /// </summary>
        public string SN;
        public string Name;
        public string ApplicationSoftware;
        public string SRUdata;
        public string Date;
        public SwitchEnable_Model SwitchEnable = new SwitchEnable_Model();
        public FunSet_Model FunSet = new FunSet_Model();
        /// <summary>
        /// A区、B区的信道设置
        /// </summary>
        public ChannelSet_Model[] ChannelSet = { new ChannelSet_Model(), new ChannelSet_Model() };

        /// <summary>
        /// The empty defaults are not valid numbers for Convert.ToUInt32 in ToByteArray, so both
        /// bounds must be filled before sending.
        /// </summary>
        public class FreqRange_Model
        {
            public string FreqMin = string.Empty;
            public string FreqMax = string.Empty;
        }

        /// <summary>
        /// SwitchEnable_L bit0 系统打印；SwitchEnable_H bit7 radio enable decode
        /// </summary>
        public class SwitchEnable_Model
        {
            /// <summary>
            /// ToIO casts the whole value to the low byte, while Load reads back only bit 0.
            /// </summary>
            public uint SysPrintf;
            /// <summary>
            /// Shifted to bit 7: 1 gives 0x80, and 2 gives 0x100, which the byte cast turns into 0.
            /// </summary>
            public uint RadioEnableDecode;
        }

        /// <summary>
        /// FunSet_1 bit0-6 LCD方向，bit7 分段设置信道数
        /// </summary>
        public class FunSet_Model
        {
            /// <summary>
            /// Masked to 7 bits on write: 130 is sent as 2.
            /// </summary>
            public int LCDDirIndex;
            public uint IsSetSectionCHNum;
        }

        /// <summary>
        /// ChannelCfg_1 信道显示模式，ChannelCfg_2 区域，ChannelCfg_3 预置信道
        /// </summary>
        public class ChannelSet_Model
        {
            public int CHDisplayMode;
            public int ZoneIndex;
            public int PresetChA;

            public void Put(FactoryInfo_IO_Model.ChannelSet_IO_Model io)
            {
                // The casts keep only the low byte, so values above 255 wrap: 256 is sent as 0.
                io.ChannelCfg_1 = (byte)CHDisplayMode;
                io.ChannelCfg_2 = (byte)ZoneIndex;
                io.ChannelCfg_3 = (byte)PresetChA;
            }

            public void Get(FactoryInfo_IO_Model.ChannelSet_IO_Model io)
            {
                CHDisplayMode = io.ChannelCfg_1;
                ZoneIndex = io.ChannelCfg_2;
                PresetChA = io.ChannelCfg_3;
            }
        }

        /// <summary>
        /// 要写入电台的出厂信息块
        /// </summary>
        public FactoryInfo_IO_Model ToIO()
        {
            FactoryInfo_IO_Model io = new FactoryInfo_IO_Model();
            io.FreqRange1_Min = FreqRange[0].FreqMin;
            io.FreqRange1_Max = FreqRange[0].FreqMax;
            io.FreqRange2_Min = FreqRange[1].FreqMin;
            io.FreqRange2_Max = FreqRange[1].FreqMax;
            io.SN = SN;
            io.Name = Name;
            io.ApplicationSoftware = ApplicationSoftware;
            io.SRUdata = SRUdata;
            io.Date = Date;
            io.SwitchEnable_L = (byte)SwitchEnable.SysPrintf;
            io.SwitchEnable_H = (byte)(SwitchEnable.RadioEnableDecode << 7);
            // Example: LCDDirIndex 3 and IsSetSectionCHNum 1 give 0x03 | 0x80 = 0x83; Load splits
            // 0x83 back into 3 and 1.
            io.FunSet_1 = (byte)((FunSet.LCDDirIndex & 0x7F) | (int)FunSet.IsSetSectionCHNum << 7);
            ChannelSet[0].Put(io.Channel1Set);
            ChannelSet[1].Put(io.Channel2Set);
            return io;
        }

        /// <summary>
        /// 从电台读到的出厂信息块
        /// </summary>
        public void Load(FactoryInfo_IO_Model io)
        {
            FreqRange[0].FreqMin = io.FreqRange1_Min;
            FreqRange[0].FreqMax = io.FreqRange1_Max;
            FreqRange[1].FreqMin = io.FreqRange2_Min;
            FreqRange[1].FreqMax = io.FreqRange2_Max;
            SN = io.SN;
            Name = io.Name;
            ApplicationSoftware = io.ApplicationSoftware;
            SRUdata = io.SRUdata;
            Date = io.Date;
            // Only bit 0 is kept: a received 0x05 becomes 1 and is written back as 0x01.
            SwitchEnable.SysPrintf = (uint)(io.SwitchEnable_L & 0x01);
            SwitchEnable.RadioEnableDecode = (uint)(io.SwitchEnable_H >> 7);
            FunSet.LCDDirIndex = io.FunSet_1 & 0x7F;
            FunSet.IsSetSectionCHNum = (uint)(io.FunSet_1 >> 7);
            ChannelSet[0].Get(io.Channel1Set);
            ChannelSet[1].Get(io.Channel2Set);
        }
    }
}
