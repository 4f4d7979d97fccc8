/*
 * Stores three integer GPS reply settings (channel index, period and transmitter ID index) as
 * plain get/set properties on a serializable model derived from C_ListView.
 */
using System;

namespace WRFrqTool_WpfApp.Models.RadioInfo
{
    [Serializable]
    public class Radio_GPS_DataModel : C_ListView
    {
        int _GPSReplyCHIndex;
        int _GPSReplyPeriod;
        int _GPSReplyTxIDIndex;

        public int GPSReplyCHIndex
        {
            get { return _GPSReplyCHIndex; }
            // Setters store values as given, with no range check or change notification.
            set { _GPSReplyCHIndex = value; }
        }
        public int GPSReplyPeriod
        {
            get { return _GPSReplyPeriod; }
            set { _GPSReplyPeriod = value; }
        }
        public int GPSReplyTxIDIndex
        {
            get { return _GPSReplyTxIDIndex; }
            set { _GPSReplyTxIDIndex = value; }
        }

        public Radio_GPS_DataModel()
        {
        }
    }
}
