// Stand-in for the radio's zones as its firmware edits them on command (Opt 0x03 frames of the zone
// client, documented in COMM_PROTOCOL.cs): each zone is a packet in the zone client's area of the
// memory, its name (16 bytes) then its channel numbers (2 bytes each); one zone is shown at a time.
using System;
using System.Collections.Generic;
using System.Text;

namespace RadioStandIn
{
    public partial class Radio
    {
        public const byte ClientChannel = 0x40, ClientZone = 0x41;
        private const int NameLen = 16;

        /// <summary>The zone shown, from 0.</summary>
        private int zone;

        private byte[] Command(byte mode, byte client, byte[] data)
        {
            if ((client != ClientZone && client != ClientChannel) || data.Length < 2)
                return null;
            List<byte[]> zones = Area(mode, ClientZone);
            int number = data.Length >= 4 ? data[2] << 8 | data[3] : 0;
            List<byte> shown = zone < zones.Count ? new List<byte>(zones[zone]) : null;
            int at = shown == null ? -1 : Find(shown, number);
            switch (data[0])
            {
                case 1: // channel into the zone
                    if (shown != null && at < 0)
                        shown.AddRange(new[] { data[2], data[3] });
                    break;
                case 2: // channel out of the zone
                    if (at >= 0)
                        shown.RemoveRange(at, 2);
                    break;
                case 3: // a new zone, shown
                    shown = new List<byte>(Name(Encoding.ASCII.GetBytes("ZONE" + (zones.Count + 1)), 0));
                    zones.Add(shown.ToArray());
                    zone = zones.Count - 1;
                    break;
                case 4: // the shown zone goes
                    if (shown != null)
                        zones.RemoveAt(zone);
                    zone = Math.Max(0, Math.Min(zone, zones.Count - 1));
                    shown = null;
                    break;
                case 5: // jump: zone number from 0
                case 6: // page: zone number from 1
                case 7:
                    int to = data[0] == 5 ? number : number - 1;
                    if (to >= 0 && to < zones.Count)
                        zone = to;
                    shown = null;
                    break;
                case 8: // name
                    if (shown != null)
                    {
                        shown.RemoveRange(0, NameLen);
                        shown.InsertRange(0, Name(data, 2));
                    }
                    break;
            }
            if (shown != null)
                zones[zone] = shown.ToArray();

            List<byte> answer = new List<byte> { data[0], data[1] };
            int current = zone < zones.Count ? zone + 1 : 0;
            answer.AddRange(new[] { (byte)(current >> 8), (byte)current, (byte)(zones.Count >> 8), (byte)zones.Count });
            answer.AddRange(current > 0 ? zones[zone] : new byte[NameLen]);
            return Frame.Build(mode, Frame.OptCommand, client, answer.ToArray());
        }

        /// <summary>Offset in a zone packet of a channel number, or -1.</summary>
        private static int Find(List<byte> packet, int number)
        {
            for (int i = NameLen; i + 1 < packet.Count; i += 2)
                if ((packet[i] << 8 | packet[i + 1]) == number)
                    return i;
            return -1;
        }

        /// <summary>A 16-byte name from the bytes of text from offset on.</summary>
        private static byte[] Name(byte[] text, int offset)
        {
            byte[] name = new byte[NameLen];
            Array.Copy(text, offset, name, 0, Math.Min(NameLen, text.Length - offset));
            return name;
        }
    }
}
