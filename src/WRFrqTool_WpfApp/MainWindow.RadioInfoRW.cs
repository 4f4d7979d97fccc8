/*
 * Runs a full read or write of the radio's configuration over the serial port, one data area at a
 * time, in the fixed order of RadioInfoAreas. StartRadioInfoRW opens the port and shows the
 * progress window. RadioInfoRW_Transfer is the loop: it takes a BackgroundWorker for cancellation
 * and progress and uses Dispatcher.Invoke for every view-model access. Each packet sent is
 * followed by WaitRadioAnswer, which polls the read or write ACK queue filled elsewhere. The first
 * missing or rejected answer ends the transfer with an error message.
 */
namespace WRFrqTool_WpfApp
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Threading;
    using System.Windows;
    using WRFrqTool_WpfApp.Models;
    using WRFrqTool_WpfApp.Models.Serial_Models;
    using WRFrqTool_WpfApp.Resources.Windows;
    using WRFrqTool_WpfApp.ViewModels;

    /// <summary>
    /// 读频与写频：逐个区域、逐包经串口与对讲机交换数据
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// 一个数据区：写频时的编码函数，读频时的解码函数（没有解码函数的区域只写不读）
        /// </summary>
        private class RadioInfoArea
        {
            /// <summary>
            /// Encodes the area from the view model into the bytes to send on write.
            /// </summary>
            public Func<MainWindowViewModel, byte[]> Get;
            /// <summary>
            /// Applies the bytes read back to the view model; when null, the area is skipped on
            /// read.
            /// </summary>
            public Func<MainWindowViewModel, byte[], bool> Set;
            /// <summary>
            /// 列表区：读回没有行（一个空包）时清空程序中的列表；页面区没有数据时保持原样
            /// </summary>
            public bool IsList;
        }

        /// <summary>
        /// 等待对讲机应答的时间（毫秒）
        /// </summary>
        private const int RadioInfoRW_AnswerTimeout = 3000;

        /// <summary>
        /// 数据区表：区域号（帧的 FuncIndex）即表中的位置
        /// </summary>
        private static readonly RadioInfoArea[] RadioInfoAreas =
        {
            new RadioInfoArea { Get = RadioInfoRW_ViewModel.GetRadioInfoData, Set = RadioInfoRW_ViewModel.SetRadioInfoData },
            new RadioInfoArea { Get = RadioInfoRW_ViewModel.GetRadioSettings_PageData, Set = RadioInfoRW_ViewModel.SetRadioSettings_PageData },
            new RadioInfoArea { Get = RadioInfoRW_ViewModel.GetRadioSettings_Button },
            new RadioInfoArea { Get = RadioInfoRW_ViewModel.GetRadioSettings_ToneAndLED },
            new RadioInfoArea { Get = RadioInfoRW_ViewModel.GetRadioMenuItemSettings_PageData },
            new RadioInfoArea { Get = RadioInfoRW_ViewModel.GetRadioDigitalSettings, Set = RadioInfoRW_ViewModel.SetRadioDigitalServicesSettings },
            new RadioInfoArea { Get = RadioInfoRW_ViewModel.GetRadioDigitalMessage, Set = RadioInfoRW_ViewModel.SetRadioDigitalMessage },
            new RadioInfoArea { Get = RadioInfoRW_ViewModel.GetRadioDigitalPrivacySetting, Set = RadioInfoRW_ViewModel.SetRadioDigitalPrivacySetting },
            new RadioInfoArea { Get = RadioInfoRW_ViewModel.GetRadioRxGroupCallListData, Set = RadioInfoRW_ViewModel.SetRadioRxGroupCallListData, IsList = true },
            new RadioInfoArea { Get = RadioInfoRW_ViewModel.GetChannelZoneSettingListData, Set = RadioInfoRW_ViewModel.SetChannelZoneSettingListData, IsList = true },
            new RadioInfoArea { Get = RadioInfoRW_ViewModel.GetScanListData, Set = RadioInfoRW_ViewModel.SetScanListData, IsList = true },
            new RadioInfoArea { Get = RadioInfoRW_ViewModel.GetChannelListData, Set = RadioInfoRW_ViewModel.SetChannelListData, IsList = true },
            new RadioInfoArea { Get = RadioInfoRW_ViewModel.GetEmergencyListData, Set = RadioInfoRW_ViewModel.SetEmergencyListData, IsList = true },
            new RadioInfoArea { Get = RadioInfoRW_ViewModel.GetDTMFSettingData, Set = RadioInfoRW_ViewModel.SetDTMFSettingData },
            new RadioInfoArea { Get = RadioInfoRW_ViewModel.GeVFOSettingData, Set = RadioInfoRW_ViewModel.SetVFOSettingData },
            new RadioInfoArea { Get = RadioInfoRW_ViewModel.GeGPSSettingData, Set = RadioInfoRW_ViewModel.SetGPSSettingData },
        };

        /// <summary>
        /// 打开串口，在进度窗口中开始读频或写频
        /// </summary>
        private void StartRadioInfoRW(e_RadioInfoRW mode)
        {
            SerialPortModel port = MainViewModel.SerialPortModel;
            // An already open port is reused; if opening fails, the error is shown and nothing
            // else changes.
            if (!port.ComPortIsOpen && !port.OpenPort())
            {
                MessageBox.Show(port.ErrorMsg);
                return;
            }
            MainViewModel.RadioInfoRWViewModel.CurrentMode = mode;
            MainViewModel.RadioInfoRWEnable = false;
            ProgressWoindow progress = new ProgressWoindow(this) { Owner = this };
            MainViewModel.RadioInfoRWViewModel.Win_Progress = progress;
            progress.Show();
            progress.Start(mode);
        }

        /// <summary>
        /// 读频或写频的全部区域（在后台线程中运行），返回出错信息，成功时返回 null
        /// </summary>
        public string RadioInfoRW_Transfer(e_RadioInfoRW mode, BackgroundWorker worker)
        {
            RadioInfoRW_ViewModel rw = MainViewModel.RadioInfoRWViewModel;
            // Answers left from an earlier run are dropped so they cannot be taken as answers in
            // this one.
            rw.RadioInfoRW_ReadACKQueue.Clear();
            rw.RadioInfoRW_WriteACKQueue.Clear();
            // area is both the table index and the FuncIndex in each frame; the 16 areas fit in a
            // byte.
            for (byte area = 0; area < RadioInfoAreas.Length; area++)
            {
                // Cancellation is checked only between areas, so an area already started runs to
                // its end.
                if (worker.CancellationPending)
                {
                    return "已取消";
                }
                if (mode == e_RadioInfoRW.UART_Write_Mode)
                {
                    // Dispatcher.Invoke is synchronous, so the captured area still holds this
                    // iteration's value when the lambda runs.
                    byte[] all = (byte[])Dispatcher.Invoke(new Func<byte[]>(() => RadioInfoAreas[area].Get(MainViewModel)));
                    // Lists are 497-byte packets, one per row; a page of up to 496 bytes is one packet.
                    int nums = Math.Max(1, (all.Length + RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN - 1) / RadioInfoRW_ViewModel.RadioInfoRW_Pack_LEN);
                    // The count above is the length divided by RadioInfoRW_Pack_LEN, rounded up,
                    // with a minimum of 1: an empty area still sends one packet, and a length of
                    // Pack_LEN + 1 needs 2.
                    for (int cnt = 0; cnt < nums; cnt++)
                    {
                        MainViewModel.SerialPortModel.SendSetting(GetContinueWriteData(area, nums, cnt, MainViewModel, all));
                        // Every packet must be acknowledged before the next one is sent.
                        COMM_PROTOCOL answer = WaitRadioAnswer(rw.RadioInfoRW_WriteACKQueue);
                        if (answer == null)
                        {
                            return "写频失败：对讲机无应答";
                        }
                        // Byte 2 of the answer's data is the status; anything but AckOK aborts the
                        // whole write.
                        if (answer.Data[2] != COMM_PROTOCOL.AckOK)
                        {
                            return "写频失败：对讲机未能保存数据";
                        }
                    }
                }
                else if (RadioInfoAreas[area].Set != null)
                {
                    List<byte> all = new List<byte>();
                    // Starts at 1 so the first request goes out; the radio's first answer then
                    // supplies the real packet count.
                    int nums = 1;
                    for (int cnt = 0; cnt < nums; cnt++)
                    {
                        MainViewModel.SerialPortModel.PortSend(GetNextPackData(area, nums, cnt));
                        COMM_PROTOCOL answer = WaitRadioAnswer(rw.RadioInfoRW_ReadACKQueue);
                        if (answer == null)
                        {
                            return "读频失败：对讲机无应答";
                        }
                        // Total packet count, big-endian in data bytes 2 and 3, is taken again
                        // from each answer; a count of 0 or 1 ends the loop after this packet.
                        nums = answer.Data[2] << 8 | answer.Data[3];
                        // Payloads are appended in packet order.
                        all.AddRange(GetReadPackHandleData(answer.Data));
                    }
                    // An empty page leaves the program's values unchanged. A list is always
                    // applied, so an empty read clears it.
                    if (all.Count > 0 || RadioInfoAreas[area].IsList)
                    {
                        Dispatcher.Invoke(new Action(() => RadioInfoAreas[area].Set(MainViewModel, all.ToArray())));
                    }
                }
                // Progress is in whole percent: area 0 of 16 reports 6 and the last area reports
                // 100. Areas skipped on read still count.
                worker.ReportProgress((area + 1) * 100 / RadioInfoAreas.Length);
            }
            return null;
        }

        /// <summary>
        /// 等待应答队列中的下一帧，超时返回 null
        /// </summary>
        private static COMM_PROTOCOL WaitRadioAnswer(System.Collections.Queue queue)
        {
            // Polls every 5 ms for up to RadioInfoRW_AnswerTimeout (3000 ms); frames are taken one
            // at a time in arrival order.
            DateTime end = DateTime.Now.AddMilliseconds(RadioInfoRW_AnswerTimeout);
            while (queue.Count == 0)
            {
                if (DateTime.Now > end)
                {
                    return null;
                }
                Thread.Sleep(5);
            }
            return (COMM_PROTOCOL)queue.Dequeue();
        }
    }
}
