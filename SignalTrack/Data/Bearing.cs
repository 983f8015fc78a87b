using System;
using Galtebex.GeoConversion;

namespace SignalTrack.Data
{
    /// <summary>
    /// One direction-finding bearing: taken by the site GeoSourceID at Location, on Frequency
    /// (MHz), at DTG.
    /// </summary>
    [Serializable]
    public class Bearing
    {
        public Guid GeoSourceID { get; set; }

        /// <summary>
        /// Degrees clockwise from true north, 0 up to 360.
        /// </summary>
        public double Value { get; set; }

        public int SMeter { get; set; }

        public GeographicalLocation Location { get; set; }

        public double Frequency { get; set; }

        public DateTime DTG { get; set; }
    }
}
