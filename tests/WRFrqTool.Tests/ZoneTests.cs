/*
 * Exercises zone commands in three ways. Through Command.Inst over a USB port model, a zone update
 * event reaches the page. A built frame is parsed to check its header and data. Commands are also
 * sent to a fresh Radio, and the zone state is read from each reply. Msg builds the common header,
 * and Answer sends one frame and decodes the reply. The first test relies on the shared
 * Command.Inst and StaticValue state.
 */
using System.Collections.Generic;
using RadioStandIn;
using WRFrqTool_WpfApp.LockMac;
using WRFrqTool_WpfApp.Models.Serial_Models;
using WRFrqTool_WpfApp.Models.USBPortModel;
using WRFrqTool_WpfApp.WRChipModel;
using Xunit;
using Op = WRFrqTool_WpfApp.WRChipModel.FinalValue.CommandCode_CHL;

namespace WRFrqTool.Tests
{
    [Collection("Radio.Shared")]
    public class ZoneTests
    {
        /// <summary>
        /// Channel commands still carry the zone value type; only the client byte changes when
        /// Client_CHL is passed.
        /// </summary>
        static MsgBase Msg(Op op, byte client = FinalValue.Client_ZONE)
        {
            return MsgBase.ClearMsg().SetClient(client).SetOpCode((byte)op).SetValueType(FinalValue.Response.VALUE_TYPE_ZONE);
        }

        /// <summary>The radio's answer: shown zone number, zone count, channel numbers.</summary>
        static int[] Answer(Radio radio, MsgBase msg)
        {
            byte[] frame = msg.ToFrame();
            radio.Receive(frame, 0, frame.Length);
            byte[] buf = new byte[512];
            byte[] d = COMM_PROTOCOL.Parse(buf, 0, radio.ReadReply(buf, 0, buf.Length, 0)).Data;
            // Each value is read high byte first, so bytes 0x00, 0x03 give 3; channel numbers
            // start at data offset 22 and take two bytes each up to the end.
            List<int> values = new List<int> { d[2] << 8 | d[3], d[4] << 8 | d[5] };
            for (int i = 22; i < d.Length; i += 2)
                values.Add(d[i] << 8 | d[i + 1]);
            return values.ToArray();
        }

        [Fact]
        public void Zone_commands_over_the_usb_link_edit_the_radios_zone_and_the_answer_reaches_the_page()
        {
            USBPort_Model usb = new USBPort_Model();
            string name = null;
            List<int> channels = null;
            // The handler is added to the shared Command.Inst and captures the zone name and
            // channel list passed with the update.
            Command.Inst.Zone_RadioModelUpdate += (n, c) => { name = n; channels = c; };

            // The zone is created with DISPLAY_ALL_LIST, channel 7 is added through the channel
            // client, and the name is sent as GB2312 text.
            Command.Inst.Send_Command(usb, Msg(Op.OPCODE_ZONE_ADD).SetChannelNumber(FinalValue.DISPLAY_ALL_LIST));
            Command.Inst.Send_Command(usb, Msg(Op.OPCODE_CHANNEL_ADD_TO_ZONE, FinalValue.Client_CHL).SetChannelNumber(7));
            Command.Inst.Send_Command(usb, Msg(Op.OPCODE_ZONE_NAME).SetGB2312("North"));

            Assert.Equal("North", name);
            Assert.Equal(new[] { 7 }, channels);
            // After these commands CurrentZoneIndex is expected to equal ZoneMaxNum.
            Assert.Equal(StaticValue.ZoneMaxNum, StaticValue.CurrentZoneIndex);
        }

        [Fact]
        public void A_zone_command_is_a_command_frame_of_the_zone_client()
        {
            byte[] frame = Msg(Op.OPCODE_CHANNEL_DEL_FR_ZONE).SetChannelNumber(0x0102).ToFrame();
            COMM_PROTOCOL p = COMM_PROTOCOL.Parse(frame, 0, frame.Length);

            Assert.Equal(FinalValue.Mode_RWFreq, p.Type);
            Assert.Equal(COMM_PROTOCOL.OptCommand, p.Opt);
            Assert.Equal(FinalValue.Client_ZONE, p.FuncIndex);
            // Data is the opcode, the value type, then the channel number high byte first, so
            // 0x0102 becomes 0x01, 0x02.
            Assert.Equal(new byte[] { (byte)Op.OPCODE_CHANNEL_DEL_FR_ZONE, FinalValue.Response.VALUE_TYPE_ZONE, 0x01, 0x02 }, p.Data);
        }

        [Fact]
        public void The_radio_adds_a_channel_once_and_removes_it()
        {
            Radio radio = new Radio();
            Answer(radio, Msg(Op.OPCODE_ZONE_ADD).SetChannelNumber(FinalValue.DISPLAY_ALL_LIST));
            Answer(radio, Msg(Op.OPCODE_CHANNEL_ADD_TO_ZONE, FinalValue.Client_CHL).SetChannelNumber(3));
            // Zone 1 of 1 now lists channels 3 and 9, and adding 3 again leaves the list
            // unchanged, so duplicates are not stored.
            Assert.Equal(new[] { 1, 1, 3, 9 }, Answer(radio, Msg(Op.OPCODE_CHANNEL_ADD_TO_ZONE, FinalValue.Client_CHL).SetChannelNumber(9)));
            Assert.Equal(new[] { 1, 1, 3, 9 }, Answer(radio, Msg(Op.OPCODE_CHANNEL_ADD_TO_ZONE, FinalValue.Client_CHL).SetChannelNumber(3)));
            // Deletion goes through the zone client, while additions used the channel client.
            Assert.Equal(new[] { 1, 1, 9 }, Answer(radio, Msg(Op.OPCODE_CHANNEL_DEL_FR_ZONE).SetChannelNumber(3)));
        }

        [Fact]
        public void Paging_jumps_from_zone_0_pages_from_zone_1_and_removing_shows_the_neighbour()
        {
            Radio radio = new Radio();
            for (int i = 0; i < 3; i++)
                Answer(radio, Msg(Op.OPCODE_ZONE_ADD).SetChannelNumber(FinalValue.DISPLAY_ALL_LIST));

            // With three zones, a jump given 0 shows zone 1, a page up given 2 shows zone 2, and
            // one given 4 keeps zone 2.
            Assert.Equal(new[] { 1, 3 }, Answer(radio, Msg(Op.OPCODE_ZONE_ADJ_JUMP).SetChannelNumber(0)));
            Assert.Equal(new[] { 2, 3 }, Answer(radio, Msg(Op.OPCODE_ZONE_ADJ_PG_UP).SetChannelNumber(2)));
            Assert.Equal(new[] { 2, 3 }, Answer(radio, Msg(Op.OPCODE_ZONE_ADJ_PG_UP).SetChannelNumber(4)));
            // Each remove lowers the count and shows a neighbouring zone, and once no zone is left
            // both values are 0.
            Assert.Equal(new[] { 2, 2 }, Answer(radio, Msg(Op.OPCODE_ZONE_REMOVE)));
            Assert.Equal(new[] { 1, 1 }, Answer(radio, Msg(Op.OPCODE_ZONE_REMOVE)));
            Assert.Equal(new[] { 0, 0 }, Answer(radio, Msg(Op.OPCODE_ZONE_REMOVE)));
        }
    }
}
