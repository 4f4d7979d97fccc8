/*
 * Serializable bag of GPS settings for binding: a list of GPS system entries plus seven booleans.
 * The booleans cover the positioning switch, four satellite systems and two antenna choices. All
 * are plain fields behind properties.
 */
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections.ObjectModel;
using WRFrqTool_WpfApp.Models.RadioInfo;
using WRFrqTool_WpfApp.ViewModels.ToolTunerViewModels;

namespace WRFrqTool_WpfApp.ViewModels
{
   [Serializable]
   public class GPS_ViewModel:NotificationObject
    {
        /// <summary>
        /// Starts as an empty collection, so it is never null unless a caller sets null.
        /// </summary>
        private ObservableCollection<Radio_GPS_DataModel> _GPS_SystemList = new ObservableCollection<Radio_GPS_DataModel>();
        public ObservableCollection<Radio_GPS_DataModel> GPS_SystemList
        {
            get { return this._GPS_SystemList; }
            // Replacing the collection raises no change notification. A view bound to the old
            // instance keeps that one, although adds and removes on an instance do notify.
            set { this._GPS_SystemList = value; }
        }

        /// <summary>
        /// 写入电台的 GPS 设置：定位开关、所用卫星系统（北斗、GPS、GLONASS、Galileo）、内置与外接天线
        /// </summary>
        private bool _PositioningEnbaled;
        private bool _SatelliteSystemBds;
        private bool _SatelliteSystemGps;
        private bool _SatelliteSystemGlonass;
        private bool _SatelliteSystemGalileo;
        private bool _AntennaBuilt;
        /// <summary>
        /// Every flag starts false. Nothing here keeps the two antenna flags exclusive or requires
        /// any satellite system to be on.
        /// </summary>
        private bool _AntennaExternal;
        public bool PositioningEnbaled
        {
            get { return this._PositioningEnbaled; }
            // None of these setters call RaisePropertyChanged, so code changes reach the view only
            // when it reads the value again.
            set { this._PositioningEnbaled = value; }
        }
        public bool SatelliteSystemBds
        {
            get { return this._SatelliteSystemBds; }
            set { this._SatelliteSystemBds = value; }
        }
        public bool SatelliteSystemGps
        {
            get { return this._SatelliteSystemGps; }
            set { this._SatelliteSystemGps = value; }
        }
        public bool SatelliteSystemGlonass
        {
            get { return this._SatelliteSystemGlonass; }
            set { this._SatelliteSystemGlonass = value; }
        }
        public bool SatelliteSystemGalileo
        {
            get { return this._SatelliteSystemGalileo; }
            set { this._SatelliteSystemGalileo = value; }
        }
        public bool AntennaBuilt
        {
            get { return this._AntennaBuilt; }
            set { this._AntennaBuilt = value; }
        }
        public bool AntennaExternal
        {
            get { return this._AntennaExternal; }
            set { this._AntennaExternal = value; }
        }
    }
}
