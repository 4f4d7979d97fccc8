/*
 * Flat form of the factory information block sent to the radio. ToByteArray builds the report
 * buffer by writing each field at its UsbHidRecvDataIndex offset: numbers as four-byte integers,
 * text as fixed-length GB2312, and flags and channel settings as single bytes. Every byte not
 * written, including the report header, stays 0.
 */
using System;
using System.Text;

namespace WRFrqTool_WpfApp.Models.RadioInfo
{
    /// <summary>
    /// 出厂信息块的收发形式：频率与字符串为文本，开关、功能与A/B区信道设置为原始字节
    /// </summary>
    public class FactoryInfo_IO_Model
    {
        /// <summary>
        /// Frequency texts are parsed with Convert.ToUInt32, so they must be unsigned decimal
        /// numbers. Null gives 0, empty or non-numeric text throws FormatException, and a value
        /// above uint.MaxValue throws OverflowException.
        /// </summary>
        public string FreqRange1_Min;
        public string FreqRange1_Max;
        public string FreqRange2_Min;
        public string FreqRange2_Max;
        public string SN;
        public string Name;
        public string ApplicationSoftware;
        public string SRUdata;
        public string Date;
        public byte SwitchEnable_L;
        public byte SwitchEnable_H;
        public byte FunSet_1;
        public ChannelSet_IO_Model Channel1Set;
        public ChannelSet_IO_Model Channel2Set;

        public FactoryInfo_IO_Model()
        {
            Channel1Set = new ChannelSet_IO_Model();
            Channel2Set = new ChannelSet_IO_Model();
        }

        /// <summary>
        /// Four raw configuration bytes per zone (A, then B); FactoryInfo_Model fills only the
        /// first three, so the fourth stays 0 when built from it.
        /// </summary>
        public class ChannelSet_IO_Model
        {
            public byte ChannelCfg_1;
            public byte ChannelCfg_2;
            public byte ChannelCfg_3;
            public byte ChannelCfg_4;
        }

        /// <summary>
        /// 报文的字节：各字段放在 UsbHidRecvDataIndex 的下标处，报文头留0
        /// </summary>
        public byte[] ToByteArray()
        {
            byte[] data = new byte[UsbHidRecvDataIndex.Length];
            // BitConverter writes in machine byte order, so on little-endian hardware 100 becomes
            // 64 00 00 00.
            BitConverter.GetBytes(Convert.ToUInt32(FreqRange1_Min)).CopyTo(data, UsbHidRecvDataIndex.FreqRange1_Min);
            BitConverter.GetBytes(Convert.ToUInt32(FreqRange1_Max)).CopyTo(data, UsbHidRecvDataIndex.FreqRange1_Max);
            BitConverter.GetBytes(Convert.ToUInt32(FreqRange2_Min)).CopyTo(data, UsbHidRecvDataIndex.FreqRange2_Min);
            BitConverter.GetBytes(Convert.ToUInt32(FreqRange2_Max)).CopyTo(data, UsbHidRecvDataIndex.FreqRange2_Max);
            PutText(data, UsbHidRecvDataIndex.SN, SN);
            PutText(data, UsbHidRecvDataIndex.Name, Name);
            PutText(data, UsbHidRecvDataIndex.ApplicationSoftware, ApplicationSoftware);
            PutText(data, UsbHidRecvDataIndex.SRUdata, SRUdata);
            PutText(data, UsbHidRecvDataIndex.Date, Date);
            data[UsbHidRecvDataIndex.SwitchEnable_L] = SwitchEnable_L;
            data[UsbHidRecvDataIndex.SwitchEnable_H] = SwitchEnable_H;
            data[UsbHidRecvDataIndex.FunSet_1] = FunSet_1;
            data[UsbHidRecvDataIndex.A_ChannelCfg_1] = Channel1Set.ChannelCfg_1;
            data[UsbHidRecvDataIndex.A_ChannelCfg_2] = Channel1Set.ChannelCfg_2;
            data[UsbHidRecvDataIndex.A_ChannelCfg_3] = Channel1Set.ChannelCfg_3;
            data[UsbHidRecvDataIndex.A_ChannelCfg_4] = Channel1Set.ChannelCfg_4;
            data[UsbHidRecvDataIndex.B_ChannelCfg_1] = Channel2Set.ChannelCfg_1;
            data[UsbHidRecvDataIndex.B_ChannelCfg_2] = Channel2Set.ChannelCfg_2;
            data[UsbHidRecvDataIndex.B_ChannelCfg_3] = Channel2Set.ChannelCfg_3;
            data[UsbHidRecvDataIndex.B_ChannelCfg_4] = Channel2Set.ChannelCfg_4;
            return data;
        }

        /// <summary>
        /// 定长 GB2312：不够补\0，超过截断
        /// </summary>
        private static void PutText(byte[] data, int index, string text)
        {
            // GetBytes throws on null text, so every string field must be set.
            byte[] bytes = Encoding.GetEncoding("GB2312").GetBytes(text);
            // Text longer than TextLen is cut to TextLen bytes. Shorter text leaves the rest 0,
            // and text of exactly TextLen bytes has no trailing 0.
            Array.Copy(bytes, 0, data, index, Math.Min(bytes.Length, UsbHidRecvDataIndex.TextLen));
        }
    }
}
