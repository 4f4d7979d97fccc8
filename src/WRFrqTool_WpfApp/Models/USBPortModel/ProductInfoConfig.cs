namespace WRFrqTool_WpfApp.Models.USBPortModel
{
    /// <summary>
    /// USB cable IDs and transfer settings of the radio.
    /// Data cable: VID 0x1209 / PID 0x0001; debug (friendly) cable: VID 0x1209 / PID 0x0002
    /// (pid.codes test IDs). Writes time out after 1000 ms; one read takes up to 512 bytes, which
    /// holds a whole answer frame (COMM_PROTOCOL, at most 497 + 10 bytes).
    /// </summary>
    public static class ProductInfoConfig
    {
        public const int VID_DataCable = 0x1209;
        public const int PID_DataCable = 0x0001;
        public const int VID_FriendlyCable = 0x1209;
        public const int PID_FriendlyCable = 0x0002;
        public const int _WriteTimeout = 1000;
        public const int _RECIEVE_DATA_LENGHT = 512;
    }
}
