using System;
using System.Linq;
using RadioStandIn;
using WRFrqTool_WpfApp.Models.Serial_Models;
using WRFrqTool_WpfApp.Models.USBPortModel.STDFU_Model;
using WRFrqTool_WpfApp.ViewModels.ToolUpdateViewModels;
using Xunit;

namespace WRFrqTool.Tests
{
    [Collection("Radio.Shared")]
    public class UpdateToolTests
    {
        /// <summary>
        /// i * 7 is cut to its low byte, which gives a varying pattern; for example, i = 37 gives
        /// 259, stored as 3.
        /// </summary>
        static readonly byte[] File = Enumerable.Range(0, 2500).Select(i => (byte)(i * 7)).ToArray();

        static byte[] Image(Radio radio, byte fileType)
        {
            return radio.Area(Radio.UpdateMode, fileType).SelectMany(p => p).ToArray();
        }

        [Fact]
        public void A_file_sent_over_the_serial_path_lands_in_the_radio_image_of_its_type()
        {
            Radio radio = new Radio();
            ToolUpdate_ViewModel update = new ToolUpdate_ViewModel();
            Action<byte[]> send = frame =>
            {
                radio.Receive(frame, 0, frame.Length);
                byte[] buf = new byte[2048];
                int n = radio.ReadReply(buf, 0, buf.Length, 0);
                update.WriteEnqueue(COMM_PROTOCOL.Parse(buf, 0, n));
            };
            int progress = 0;

            // The progress callback records each value and returns true once the value is above 0,
            // and the last value reported must be 100.
            Assert.True(update.SerialUpdate(send, 3, File, p => (progress = p) > 0));
            Assert.Equal(File, Image(radio, 3));
            Assert.Equal(100, progress);
        }

        [Fact]
        public void The_serial_update_fails_when_the_radio_does_not_answer()
        {
            // With no reply ever queued, each ACK wait ends after the 20 ms timeout and the update
            // returns false.
            ToolUpdate_ViewModel update = new ToolUpdate_ViewModel { ACKTimeout = 20 };

            Assert.False(update.SerialUpdate(frame => { }, 1, File, p => true));
        }

        [Fact]
        public void A_file_sent_over_DFU_to_the_arrived_device_lands_in_the_radio_image_and_other_paths_are_refused()
        {
            STUSBPortModel port = new STUSBPortModel();
            // The DFU device is opened by its VID and PID, and its device path is the one Download
            // must accept.
            port.ratehdev.Open(port.DfuUsbDevice.VID, port.DfuUsbDevice.PID);
            MyST_HidIO hdev = new MyST_HidIO(port.ratehdev.pDevPath);

            Assert.True(new MYST_DFU().Download(hdev.DevicePath, 4, File, p => true));
            Assert.Equal(File, Image(Radio.Shared, 4));
            // A path that is not the opened device's is refused, even for a one-byte file.
            Assert.False(new MYST_DFU().Download(@"\\?\hid#vid_1209&pid_0001", 4, new byte[1], p => true));
        }
    }
}
