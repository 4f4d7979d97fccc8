/*
 * Checks the factory settings block end to end: a filled FactoryInfo_Model is packed by
 * ToIO().ToByteArray() into a fixed-length byte array with fields at UsbHidRecvDataIndex offsets,
 * Load unpacks that block, and UsbHid sends a block and reads it back. Each test builds its own
 * model from Factory(), so every packed value is known in advance. The link tests each create a
 * fresh UsbHid on a new USBPort_Model. The collection attribute stops these tests from running in
 * parallel with other classes in the same xUnit collection.
 */
using System;
using System.Linq;
using System.Text;
using WRFrqTool_WpfApp.Models.RadioInfo;
using WRFrqTool_WpfApp.Models.USBPortModel;
using Xunit;

namespace WRFrqTool.Tests
{
    [Collection("Radio.Shared")]
    public class FactoryTests
    {
        /// <summary>
        /// Fills both frequency ranges, the text fields and a few flag and channel settings with
        /// known values that the tests below expect at fixed offsets.
        /// </summary>
        static FactoryInfo_Model Factory()
        {
            FactoryInfo_Model f = new FactoryInfo_Model();
            f.FreqRange[0].FreqMin = "806000000";
            f.FreqRange[0].FreqMax = "824000000";
            f.FreqRange[1].FreqMin = "851000000";
            f.FreqRange[1].FreqMax = "869000000";
            f.SN = "SN-0001";
            // Ten Chinese characters take two GB2312 bytes each and fill the 20-byte name field,
            // so the trailing ABC is expected to be cut off.
            f.Name = "一二三四五六七八九十ABC";
            f.ApplicationSoftware = f.SRUdata = f.Date = "";
            f.SwitchEnable.RadioEnableDecode = 1;
            f.FunSet.LCDDirIndex = 1;
            f.FunSet.IsSetSectionCHNum = 1;
            f.ChannelSet[1].ZoneIndex = 2;
            // -1 is packed as a single byte, so it appears as 255 in the block and reads back as
            // 255, not -1.
            f.ChannelSet[1].PresetChA = -1;
            return f;
        }

        [Fact]
        public void The_factory_block_puts_each_field_at_its_index_in_fixed_length()
        {
            byte[] data = Factory().ToIO().ToByteArray();
            Encoding gb = Encoding.GetEncoding("GB2312");

            Assert.Equal(UsbHidRecvDataIndex.Length, data.Length);
            Assert.Equal(824000000u, BitConverter.ToUInt32(data, UsbHidRecvDataIndex.FreqRange1_Max));
            // Shorter strings are padded with zero bytes: 7 characters plus 13 NULs fill the
            // 20-byte field.
            Assert.Equal("SN-0001" + new string('\0', 13), gb.GetString(data, UsbHidRecvDataIndex.SN, 20));
            Assert.Equal("一二三四五六七八九十", gb.GetString(data, UsbHidRecvDataIndex.Name, 20));
            // Setting only RadioEnableDecode is expected to produce 0x80 in the high SwitchEnable
            // byte, and LCDDirIndex with IsSetSectionCHNum together give 0x81 in FunSet_1.
            Assert.Equal(0x80, data[UsbHidRecvDataIndex.SwitchEnable_H]);
            Assert.Equal(0x81, data[UsbHidRecvDataIndex.FunSet_1]);
            // Channel entry 1 holds display mode 0, zone 2, preset 255 (from -1) and a zero byte.
            Assert.Equal(new byte[] { 0, 2, 255, 0 }, data.Skip(UsbHidRecvDataIndex.B_ChannelCfg_1).Take(4));
        }

        [Fact]
        public void A_loaded_block_gives_back_the_settings_packed_in_its_bytes()
        {
            FactoryInfo_Model read = new FactoryInfo_Model();
            read.Load(Factory().ToIO());

            // SysPrintf was never set, so it stays 0 after the round trip.
            Assert.Equal(new uint[] { 0, 1 }, new[] { read.SwitchEnable.SysPrintf, read.SwitchEnable.RadioEnableDecode });
            Assert.Equal(1, read.FunSet.LCDDirIndex);
            Assert.Equal(1u, read.FunSet.IsSetSectionCHNum);
            Assert.Equal(new[] { 0, 2, 255 }, new[] { read.ChannelSet[1].CHDisplayMode, read.ChannelSet[1].ZoneIndex, read.ChannelSet[1].PresetChA });
        }

        [Fact]
        public void A_factory_block_written_to_the_radio_reads_back()
        {
            UsbHid uhs = new UsbHid(new USBPort_Model());
            byte[] report = Factory().ToIO().ToByteArray();
            // The leading byte is overwritten with 2 before the write, and the reply to the
            // one-byte frame 1 must match this whole report, leading byte included.
            report[0] = 2;

            uhs.SendData(report);
            // Each wait must succeed within 1000 ms before the next frame is sent.
            Assert.True(uhs.WaittingNVWriteFinish(1000));
            uhs.SendData(new byte[] { 1 });
            Assert.True(uhs.WaittingNVWriteFinish(1000));

            Assert.Equal(report, uhs.RecvData);
            // IsWorkingFlag must be clear once the read completes, so the link is free for the
            // next request.
            Assert.False(uhs.IsWorkingFlag);
        }

        [Fact]
        public void An_unanswered_event_fails_and_frees_the_link()
        {
            UsbHid uhs = new UsbHid(new USBPort_Model());

            uhs.SendData(new byte[] { 3 });

            // No reply to frame 3 arrives, so the 50 ms wait returns false, RecvData stays null
            // and the busy flag is still released.
            Assert.False(uhs.WaittingNVWriteFinish(50));
            Assert.Null(uhs.RecvData);
            Assert.False(uhs.IsWorkingFlag);
        }
    }
}
