/*
 * Pairs a send and a read delegate, each taking bytes and two ints.
 */
using System;

namespace WRFrqTool_WpfApp.Models
{
    /// <summary>
    /// 一种交互方式（帧的模式字节）的收发处理函数
    /// </summary>
    public class DataHandle
    {
        public Func<byte[], int, int> Send { get; set; }

        public Func<byte[], int, int> Read { get; set; }
    }
}
