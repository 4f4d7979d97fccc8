/*
 * Drives the tuner link over USB and reads rows back to confirm what was stored. Values go in
 * through TunerDataPacket_Exchange, Hid_SendData, Send_Command or WriteArea and come back through
 * Read or ReadArea. The link tests all use the static UserControlList.Tuner_ToolCommObject,
 * connected by Link(). Replies arrive through its Delegate_ResponeCmd and Delegate_OverTimeCmd,
 * which each test reassigns. The last test works only on view-model data and needs no link.
 */
using System.Linq;
using WRFrqTool_WpfApp.Models.Tuner_Models;
using WRFrqTool_WpfApp.Models.Tuner_Models.Enum_Tuner;
using WRFrqTool_WpfApp.Models.USBPortModel;
using WRFrqTool_WpfApp.ViewModels;
using WRFrqTool_WpfApp.ViewModels.ToolTunerViewModels;
using WRFrqTool_WpfApp.WRChipModel;
using Xunit;

namespace WRFrqTool.Tests
{
    [Collection("Radio.Shared")]
    public class TunerTests
    {
        /// <summary>
        /// Returns the application's shared tuner object connected to a new USB port model, so
        /// every test talks through the same instance.
        /// </summary>
        static TunerModel Link()
        {
            TunerModel link = UserControlList.Tuner_ToolCommObject;
            link.Connect(new USBPort_Model());
            return link;
        }

        /// <summary>
        /// Replaces both callbacks, then returns whatever the reply handler stored; the buffer is
        /// non-null only if the response callback ran before Read returned, and a timeout resets it
        /// to null.
        /// </summary>
        static byte[] ReadRow(TunerModel link, e_Tuner_Val_Type area, int row)
        {
            byte[] answer = null;
            link.Delegate_ResponeCmd = buffer => answer = buffer;
            link.Delegate_OverTimeCmd = reason => answer = null;
            link.Read((byte)area, row);
            return answer;
        }

        [Fact]
        public void Page_values_written_over_the_usb_link_read_back_from_the_radio()
        {
            TunerModel link = Link();
            // Point 2 carries 300 as a power value and 77 as its set value, so each write below
            // can be traced to its row.
            TunerSetItem point = new TunerSetItem { No = 2, SetVal2 = 300, SetValue = 77 };

            Assert.True(TunerDataPacket_Exchange.SendData_PowerAndSignalDB((byte)e_Send_Tuner_Mesg.Send_Low_Power, point));
            byte[] power = ReadRow(link, e_Tuner_Val_Type.TxLowPower, 2);
            // Byte 5 is the high byte: 300 = 0x012C arrives as 0x2C at byte 4 and 0x01 at byte 5.
            Assert.Equal(300, (power[5] << 8) + power[4]);

            // The same point's ArrayData is written straight to RAM at row No, then read from the
            // RX_TVSET area, where bytes 4 and 5 are expected to be 77 and 1.
            link.Hid_SendData(Cmd.WRITE_RAM, (ushort)point.No, point.ArrayData, false);
            byte[] tvset = ReadRow(link, e_Tuner_Val_Type.RX_TVSET, 2);
            Assert.Equal(new byte[] { 77, 1 }, new[] { tvset[4], tvset[5] });
        }

        [Fact]
        public void The_battery_adc_read_answers_the_radio_reading()
        {
            TunerModel link = Link();
            ushort val = 0;
            link.Delegate_ResponeCmd = buffer => val = (ushort)((buffer[5] << 8) + buffer[4]);

            link.Cmd_ReadBatteryADC();

            // The reading is assembled low byte first from bytes 4 and 5, so the expected 0x0800
            // means 0x00 at byte 4 and 0x08 at byte 5.
            Assert.Equal(0x0800, val);
        }

        [Fact]
        public void A_sub_audio_register_request_lands_in_its_register_row()
        {
            TunerModel link = Link();
            // The payload holds five 32-bit values, a 16-bit register number 0x115 and two single
            // bytes, and the radio is expected to store them in row 1 of the TxSubVoiceMod area.
            MsgBase msg = MsgBase.ClearMsg().SetClient((byte)FinalValue.Client.Client_TUNER).SetOpCode((byte)FinalValue.CommandCode_TUNER.TUNER_REQ_SET)
                .SetValueType((byte)FinalValue.Tuner_ValueType.TUNER_COMMON).SetData(0u).SetData(7u).SetData(5u).SetData(0u).SetData(1u)
                .SetData((ushort)0x115).SetData((byte)34).SetData((byte)3);

            Assert.True(link.Send_Command(msg));
            byte[] row = ReadRow(link, e_Tuner_Val_Type.TxSubVoiceMod, 1);
            Assert.Equal(new byte[] { 1, 0, 0, 0, 0, 0, 0, 0, 0, 7, 0, 0, 0, 5 }, row.Skip(4).Take(14));
            // Row offset 26 holds the register number high byte first (0x01, 0x15), followed by 34
            // and 3.
            Assert.Equal(new byte[] { 0x01, 0x15, 34, 3 }, row.Skip(4 + 22).Take(4));
        }

        [Fact]
        public void Sub_audio_values_of_the_two_bandwidths_are_kept_apart_and_an_unwritten_row_fails()
        {
            TunerModel link = Link();
            // The same CDCSS_Tx entry is written with 7 for one bandwidth and 9 for the 25K one,
            // and both are read from row 2 of their own area.
            TunerDataPacket_Exchange.SendData((byte)e_Send_Tuner_Mesg.Send_TxSubVoiceVal, new TunerSubVioceItem((byte)e_Tuner_Val_Type.TxSubVioceVal, (byte)e_Tuner_SubVioceVal_Type.CDCSS_Tx, 7));
            TunerDataPacket_Exchange.SendData((byte)e_Send_Tuner_Mesg.Send_TxSubVoiceVal, new TunerSubVioceItem((byte)e_Tuner_Val_Type.TxSubVioceVal_25K, (byte)e_Tuner_SubVioceVal_Type.CDCSS_Tx, 9));

            Assert.Equal(7, ReadRow(link, e_Tuner_Val_Type.TxSubVioceVal, 2)[4]);
            Assert.Equal(9, ReadRow(link, e_Tuner_Val_Type.TxSubVioceVal_25K, 2)[4]);

            string failure = null;
            link.Delegate_OverTimeCmd = reason => failure = reason;
            // Row 3 was never written, so the timeout callback runs with the reason "(no value)"
            // instead of a reply.
            link.Read((byte)e_Tuner_Val_Type.TxSubVioceVal, 3);
            Assert.Equal("(no value)", failure);
        }

        [Fact]
        public void Read_all_returns_the_tuner_data_that_write_all_stored_in_several_packets()
        {
            TunerModel link = Link();
            ToolTuner_ViewModel data = new ToolTuner_ViewModel();
            data.FreqBandList[1].RX_TVSET_ViewModel.Show_List[12].SetValue = 200;
            data.CommonConfig.BatterySetList[0].Value = 0x1234;
            // Two changed values mark the data: point 12 of band 1 and the first battery setting.
            byte[] bytes = ToolTuner_ViewModel.ToBytes(data);

            Assert.True(link.WriteArea((byte)e_Tuner_Val_Type.TunerData, bytes));
            ToolTuner_ViewModel read = ToolTuner_ViewModel.FromBytes(link.ReadArea((byte)e_Tuner_Val_Type.TunerData));

            // The serialised data is longer than one packet, so WriteArea and ReadArea must split
            // it and join it again.
            Assert.True(bytes.Length > TunerModel.PacketLen);
            Assert.Equal(200, read.FreqBandList[1].RX_TVSET_ViewModel.Show_List[12].SetValue);
            Assert.Equal(0x1234, read.CommonConfig.BatterySetList[0].Value);
            // After FromBytes the current band is the very object at FreqBandList[0], not a copy.
            Assert.Same(read.FreqBandList[0], read.SetInfo.TunerFreqBandCurrent);
        }

        [Fact]
        public void Frequency_points_keep_their_row_numbers_in_order_when_added_or_deleted()
        {
            FrequencyBand band = new ToolTuner_ViewModel().FreqBandList[0].FrequencyBandShow;
            TunerSetItem second = band.Show_List[1];

            // Inserts a point after the second one and removes the first; with five points left,
            // their No values must run 0 to 4 again.
            band.InsertPoint(second.No + 1, second);
            band.RemovePoint(band.Show_List[0]);

            Assert.Equal(new[] { 0, 1, 2, 3, 4 }, band.Show_List.Select(p => p.No));
            // The point now at index 1 is the inserted one and must carry the second point's
            // SetVal1 and frequency text.
            Assert.Equal(second.SetVal1, band.Show_List[1].SetVal1);
            Assert.Equal(second.str_Freq, band.Show_List[1].str_Freq);
        }
    }
}
