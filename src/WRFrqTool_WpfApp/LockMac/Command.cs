/*
 * Sends one command frame over the data-cable USB link and reads back a single reply. When that
 * reply is a zone answer, it stores the zone index and zone count in StaticValue, then raises
 * Zone_RadioModelUpdate with the zone name and channel numbers. A failed send returns at once
 * without reading.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LibUsbDotNet;
using LibUsbDotNet.Main;
using WRFrqTool_WpfApp.Models.Serial_Models;
using WRFrqTool_WpfApp.Models.USBPortModel;
using WRFrqTool_WpfApp.WRChipModel;

namespace WRFrqTool_WpfApp.LockMac
{
    /// <summary>
    /// 电台命令的收发：命令帧经 USB 链路 (USBPort_Model) 发给电台，读回应答帧
    /// </summary>
    public partial class Command
    {
        /// <summary>
        /// Single shared instance; MainWindow.Send_Command goes through it.
        /// </summary>
        public static readonly Command Inst = new Command();

        /// <summary>
        /// 电台应答了区域命令：当前区域的名称与信道号 (StaticValue 已更新)
        /// </summary>
        public event Action<string, List<int>> Zone_RadioModelUpdate;

        public void Send_Command(USBPort_Model usb, MsgBase msg)
        {
            usb.OpenDataCable();
            byte[] frame = msg.ToFrame();
            if (usb.DataSend_Limit(usb.CurrentOpenUsbDevice, WriteEndpointID.Ep01, frame, frame.Length, ProductInfoConfig._WriteTimeout, frame.Length) != ErrorCode.None)
            {
                return;
            }

            byte[] buf = new byte[ProductInfoConfig._RECIEVE_DATA_LENGHT];
            int n;
            usb.PortRead(usb.CurrentOpenUsbDevice, ReadEndpointID.Ep01, buf, ProductInfoConfig._WriteTimeout, out n);
            // Replies that are null, have fewer than 22 data bytes, or are not of zone type raise
            // nothing.
            COMM_PROTOCOL reply = COMM_PROTOCOL.Parse(buf, 0, n);

            // 区域应答: OpCode, ValueType, 区域号 (2), 区域数目 (2), 名称 (16), 信道号 (各 2)
            if (reply != null && reply.Data.Length >= 22 && reply.Data[1] == FinalValue.Response.VALUE_TYPE_ZONE)
            {
                byte[] data = reply.Data;
                // Two-byte fields are big-endian: bytes 0x01, 0x02 give 258.
                StaticValue.CurrentZoneIndex = data[2] << 8 | data[3];
                StaticValue.ZoneMaxNum = data[4] << 8 | data[5];
                List<int> numbers = new List<int>();
                // Channel numbers start after the 16-byte name at offset 22; an odd trailing byte
                // is ignored.
                for (int i = 22; i + 1 < data.Length; i += 2)
                {
                    numbers.Add(data[i] << 8 | data[i + 1]);
                }
                // The name is decoded as GB2312 and its trailing NUL padding is removed.
                Zone_RadioModelUpdate?.Invoke(Encoding.GetEncoding("GB2312").GetString(data, 6, 16).TrimEnd('\0'), numbers);
            }
        }
    }
}
