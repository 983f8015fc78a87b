using System;
using System.Collections.Generic;
using Galtebex.GeoConversion;
using SignalTrack.Communications;
using SignalTrack.Data;

namespace SignalTrack.Collectors
{
    /// <summary>
    /// A DF site and the bearings it has taken. Stored with BinaryFormatter in the .dpf files.
    /// </summary>
    [Serializable]
    public class GeoSource
    {
        /// <summary>
        /// The ss… names are the same values under the names the map controls use.
        /// </summary>
        public enum GeoSourceType
        {
            Fixed,
            Mobile,
            FixedCalibration,
            MobileCalibration,
            ssMobileRemote,
            ssRemote,
            ssFixed = Fixed,
            ssMobile = Mobile,
            ssVirtual = FixedCalibration,
            ssBeacon = MobileCalibration
        }

        public enum GeoSourceLocality
        {
            Local,
            Remote
        }

        private readonly GeoSourceData data;
        private readonly List<Bearing> bearingList = new List<Bearing>();

        public GeoSource(GeoSourceData data)
        {
            this.data = data;
        }

        public GeoSourceData Data { get { return data; } }
        public Guid Guid { get { return data.GUID; } }
        public string Name { get { return data.Name; } }
        public GeoSourceType Type { get { return data.SourceType; } }

        public GeographicalLocation Location
        {
            get { return new GeographicalLocation(data.Latitude, data.Longitude); }
        }

        public ConnectionStatus DFConnectionStatus { get; set; }
        public ConnectionStatus ReceiverConnectionStatus { get; set; }
        public int NetworkID { get; set; }
        public bool Enabled { get; set; }

        /// <summary>
        /// This site's bearings, oldest first; SourceBucket adds them and drops those older than
        /// its time-out.
        /// </summary>
        public List<Bearing> BearingList { get { return bearingList; } }
    }
}
