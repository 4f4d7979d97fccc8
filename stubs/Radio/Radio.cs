// Stand-in for the DMR radio: its memory and the answers its firmware gives to the program's frames
// (Frame.cs). Bytes from the program go in through Receive (serial) or ReceiveUsb (one USB transfer),
// DFU blocks through DfuDownload (stubs/STDFU); the answers computed from the memory queue up for
// ReadReply.
using System;
using System.Collections.Generic;
using System.Threading;

namespace RadioStandIn
{
    public partial class Radio
    {
        /// <summary>The radio behind the USB cable (LibUsbDotNet stand-in).</summary>
        public static readonly Radio Shared = new Radio();

        /// <summary>USB IDs of the radio's data cable (pid.codes test IDs).</summary>
        public const int UsbVid = 0x1209, UsbPid = 0x0001;

        /// <summary>USB IDs of the radio in its DFU boot loader (ST's DFU IDs).</summary>
        public const int DfuVid = 0x0483, DfuPid = 0xDF11;

        /// <summary>
        /// Mode byte of the firmware update. Its areas are the firmware image, one per file type
        /// (0 LCD app, 1 app, 2 boot, 3 font, 4 picture, 5 power-on voice), written over the serial
        /// frames or by DFU (DfuDownload).
        /// </summary>
        public const byte UpdateMode = 0x92;

        /// <summary>The update area that the last update handshake named.</summary>
        private byte updateArea;

        /// <summary>
        /// The memory: areas keyed by mode (frame Type) << 8 | area (FuncIndex), each a list of
        /// packets. The settings areas of Read/Write live under mode 0x90; other modes (tuner values,
        /// factory block, firmware image) are kept the same way under their own mode byte.
        /// </summary>
        public readonly Dictionary<int, List<byte[]>> Areas = new Dictionary<int, List<byte[]>>();

        private readonly List<byte> rx = new List<byte>();
        private readonly List<byte> tx = new List<byte>();
        private readonly object sync = new object();

        /// <summary>
        /// The factory block: area 0 of mode 0x93, one packet of a 14-byte header and the block
        /// (the program's UsbHidRecvDataIndex). A radio leaves the factory with its band limits set:
        /// 806-824 MHz and 851-869 MHz, little-endian Hz; the texts and settings are blank.
        /// </summary>
        public const byte FactoryMode = 0x93;

        /// <summary>
        /// The tuner's readings (mode 0x91; areas as the program's e_Tuner_Val_Type): the battery
        /// ADC in area 12 and the VOX detector ADC in area 13, one packet each, 2 bytes little-endian.
        /// </summary>
        public const byte TunerMode = 0x91, BatteryADC = 12, VoxCheckADC = 13;

        public Radio()
        {
            Area(TunerMode, BatteryADC).Add(new byte[] { 0x00, 0x08 });
            Area(TunerMode, VoxCheckADC).Add(new byte[] { 0x80, 0x01 });
            byte[] factory = new byte[141];
            uint[] limits = { 806000000, 824000000, 851000000, 869000000 };
            for (int i = 0; i < limits.Length; i++)
                BitConverter.GetBytes(limits[i]).CopyTo(factory, 14 + 4 * i);
            Area(FactoryMode, 0).Add(factory);
        }

        public List<byte[]> Area(byte mode, byte area)
        {
            List<byte[]> packets;
            if (!Areas.TryGetValue(mode << 8 | area, out packets))
                Areas[mode << 8 | area] = packets = new List<byte[]>();
            return packets;
        }

        /// <summary>Bytes from the program, in any chunks; frames are put together across calls.</summary>
        public void Receive(byte[] data, int offset, int count)
        {
            lock (sync)
            {
                for (int i = 0; i < count; i++)
                    rx.Add(data[offset + i]);
                while (true)
                {
                    // Skip to a head code; a frame with a bad check or tail is dropped from its head on.
                    while (rx.Count > 0 && (rx[0] != Frame.Head0 || (rx.Count > 1 && rx[1] != Frame.Head1)))
                        rx.RemoveAt(0);
                    if (rx.Count < 9)
                        return;
                    int n = rx[3] << 8 | rx[4];
                    if (rx.Count < Frame.FixLen + n)
                        return;
                    byte[] frame = rx.GetRange(0, Frame.FixLen + n).ToArray();
                    if (frame[frame.Length - 1] != Frame.Tail || Frame.Sum(frame, n) != (frame[5] << 8 | frame[6]))
                    {
                        rx.RemoveAt(0);
                        continue;
                    }
                    rx.RemoveRange(0, frame.Length);
                    byte[] payload = new byte[n];
                    Array.Copy(frame, 9, payload, 0, n);
                    byte[] reply = Answer(frame[2], frame[7], frame[8], payload);
                    if (reply != null)
                    {
                        tx.AddRange(reply);
                        Monitor.PulseAll(sync);
                    }
                }
            }
        }

        /// <summary>
        /// One USB transfer from the program: its data and the one zero byte that
        /// USBPort_Model.DataSend_Limit adds after each packet, which is not data.
        /// </summary>
        public void ReceiveUsb(byte[] data, int offset, int count)
        {
            if (count > 0)
                Receive(data, offset, count - 1);
        }

        /// <summary>Takes up to count answer bytes, waiting up to timeout ms for some; returns how many.</summary>
        public int ReadReply(byte[] buffer, int offset, int count, int timeout)
        {
            lock (sync)
            {
                if (tx.Count == 0 && timeout > 0)
                    Monitor.Wait(sync, timeout);
                int n = Math.Min(count, tx.Count);
                tx.CopyTo(0, buffer, offset, n);
                tx.RemoveRange(0, n);
                return n;
            }
        }

        /// <summary>
        /// Read: data = packet index (2) -> answer index (2), packet count (2), the packet.
        /// Write: data = index (2), packet count (2), the packet -> answer index (2), AckOK/AckFail.
        /// </summary>
        private byte[] Answer(byte mode, byte opt, byte area, byte[] data)
        {
            if (opt == Frame.OptCommand)
                return Command(mode, area, data);
            // Update: FuncIndex 255 (handshake) names the file's area in data[0], 254 ends the update;
            // the packets between them (FuncIndex 1 write, 0 read) move that area.
            if (mode == UpdateMode && area >= 254 && data.Length > 0)
            {
                if (area == 255)
                    updateArea = data[0];
                return Frame.Build(mode, opt, area, new byte[] { data[0], Frame.AckOK });
            }
            if (data.Length < 2)
                return null;
            int index = data[0] << 8 | data[1];
            List<byte[]> packets = Area(mode, mode == UpdateMode ? updateArea : area);
            byte[] answer;
            if (opt == Frame.OptRead)
            {
                byte[] packet = index < packets.Count ? packets[index] : new byte[0];
                answer = new byte[4 + packet.Length];
                answer[2] = (byte)(packets.Count >> 8);
                answer[3] = (byte)packets.Count;
                Array.Copy(packet, 0, answer, 4, packet.Length);
            }
            else if (opt == Frame.OptWrite && data.Length >= 4)
            {
                int count = data[2] << 8 | data[3];
                answer = new byte[3];
                answer[2] = index < count ? Frame.AckOK : Frame.AckFail;
                if (index < count)
                {
                    // The packet count the program sends sets the area's size.
                    if (packets.Count > count)
                        packets.RemoveRange(count, packets.Count - count);
                    while (packets.Count < count)
                        packets.Add(new byte[0]);
                    packets[index] = new byte[data.Length - 4];
                    Array.Copy(data, 4, packets[index], 0, data.Length - 4);
                }
            }
            else
                return null;
            answer[0] = data[0];
            answer[1] = data[1];
            return Frame.Build(mode, opt, area, answer);
        }

        /// <summary>
        /// One DFU download block (the ST DFU stand-in) for alternate setting alt, kept as packet
        /// `block` of update area alt; an empty block ends the image there.
        /// </summary>
        public void DfuDownload(byte alt, int block, byte[] data)
        {
            lock (sync)
            {
                List<byte[]> packets = Area(UpdateMode, alt);
                if (data.Length == 0)
                {
                    if (block < packets.Count)
                        packets.RemoveRange(block, packets.Count - block);
                    return;
                }
                while (packets.Count <= block)
                    packets.Add(new byte[0]);
                packets[block] = data;
            }
        }
    }
}
