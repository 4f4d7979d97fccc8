using System.Linq;
using LibUsbDotNet;
using LibUsbDotNet.Main;
using RadioStandIn;
using WRFrqTool_WpfApp.Models.Serial_Models;
using WRFrqTool_WpfApp.Models.USBPortModel;
using Xunit;

namespace WRFrqTool.Tests
{
    /// <summary>
    /// Sharing one xUnit collection keeps tests that touch the static Radio.Shared from running in
    /// parallel with each other.
    /// </summary>
    [Collection("Radio.Shared")]
    public class CommTests
    {
        /// <summary>
        /// Bytes seed, seed + 1, … wrap modulo 256, so packets with different seeds differ in every
        /// byte.
        /// </summary>
        static byte[] Packet(int seed, int length)
        {
            return Enumerable.Range(seed, length).Select(i => (byte)i).ToArray();
        }

        /// <summary>
        /// Index and count are two big-endian bytes each, but only the low byte is set, so both
        /// must stay below 256. The radio's read answer has this same layout, so the helper also
        /// builds the expected reply.
        /// </summary>
        static byte[] WriteData(int index, int count, byte[] packet)
        {
            return new byte[] { 0, (byte)index, 0, (byte)count }.Concat(packet).ToArray();
        }

        static COMM_PROTOCOL Exchange(Radio radio, byte[] frame)
        {
            radio.Receive(frame, 0, frame.Length);
            byte[] buf = new byte[1024];
            int n = radio.ReadReply(buf, 0, buf.Length, 0);
            return COMM_PROTOCOL.Parse(buf, 0, n);
        }

        [Fact]
        public void A_built_frame_parses_back_to_its_fields()
        {
            byte[] data = Packet(7, 497);
            byte[] frame = COMM_PROTOCOL.Build(0x90, COMM_PROTOCOL.OptWrite, 3, data);

            COMM_PROTOCOL p = COMM_PROTOCOL.Parse(frame, 0, frame.Length);

            // 507 is the 497-byte payload plus the 10 fixed frame bytes, and 497 is 0x01F1
            // big-endian.
            Assert.Equal(507, frame.Length);
            Assert.Equal(new byte[] { 0x01, 0xF1 }, p.DataLen);
            Assert.Equal(0x90, p.Type);
            Assert.Equal(COMM_PROTOCOL.OptWrite, p.Opt);
            Assert.Equal(3, p.FuncIndex);
            Assert.Equal(data, p.Data);
        }

        [Fact]
        public void A_frame_with_a_bad_check_is_refused()
        {
            byte[] frame = COMM_PROTOCOL.Build(0x90, COMM_PROTOCOL.OptRead, 3, new byte[] { 0, 1 });
            // The payload starts at byte 9, so byte 10 is its second byte; flipping bit 0x40
            // changes the sum so the check no longer matches.
            frame[10] ^= 0x40;

            Assert.Null(COMM_PROTOCOL.Parse(frame, 0, frame.Length));
        }

        [Fact]
        public void Packets_written_to_the_radio_read_back_with_the_area_count()
        {
            // A fresh Radio keeps this test's areas apart from Radio.Shared and from other tests.
            Radio radio = new Radio();
            byte[][] packets = { Packet(1, 497), Packet(2, 497), Packet(3, 120) };
            for (int i = 0; i < packets.Length; i++)
            {
                // Every write carries the total count 3, which sets the area's size; the ack
                // echoes the index followed by AckOK.
                COMM_PROTOCOL ack = Exchange(radio, COMM_PROTOCOL.Build(0x90, COMM_PROTOCOL.OptWrite, 9, WriteData(i, packets.Length, packets[i])));
                Assert.Equal(new byte[] { 0, (byte)i, COMM_PROTOCOL.AckOK }, ack.Data);
            }

            for (int i = 0; i < packets.Length; i++)
            {
                COMM_PROTOCOL answer = Exchange(radio, COMM_PROTOCOL.Build(0x90, COMM_PROTOCOL.OptRead, 9, new byte[] { 0, (byte)i }));
                Assert.Equal(WriteData(i, packets.Length, packets[i]), answer.Data);
            }
        }

        [Fact]
        public void The_usb_link_carries_a_frame_to_the_radio_and_its_answer_back()
        {
            USBPort_Model usb = new USBPort_Model { USB_ComMaxLen = 64 };
            UsbDevice device = UsbDevice.OpenUsbDevice(new UsbDeviceFinder(ProductInfoConfig.VID_DataCable, ProductInfoConfig.PID_DataCable));
            byte[] packet = Packet(5, 497);
            byte[] buf = new byte[ProductInfoConfig._RECIEVE_DATA_LENGHT];
            int n;

            byte[] write = COMM_PROTOCOL.Build(0x91, COMM_PROTOCOL.OptWrite, 2, WriteData(0, 1, packet));
            usb.DataSend_Limit(device, WriteEndpointID.Ep01, write, write.Length, ProductInfoConfig._WriteTimeout);
            Assert.Equal(ErrorCode.None, usb.PortRead(device, ReadEndpointID.Ep01, buf, 1000, out n));
            // Data[2] is the ack byte that follows the two-byte echoed index.
            Assert.Equal(COMM_PROTOCOL.AckOK, COMM_PROTOCOL.Parse(buf, 0, n).Data[2]);

            byte[] read = COMM_PROTOCOL.Build(0x91, COMM_PROTOCOL.OptRead, 2, new byte[] { 0, 0 });
            usb.DataSend_Limit(device, WriteEndpointID.Ep01, read, read.Length, ProductInfoConfig._WriteTimeout, read.Length);
            usb.PortRead(device, ReadEndpointID.Ep01, buf, 1000, out n);
            // The read answer is index 0, count 1 and the packet, the same bytes as the write's
            // data.
            Assert.Equal(WriteData(0, 1, packet), COMM_PROTOCOL.Parse(buf, 0, n).Data);
        }
    }
}
