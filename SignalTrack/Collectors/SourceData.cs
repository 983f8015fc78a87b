using System;
using System.Collections.Generic;

namespace SignalTrack.Collectors
{
    /// <summary>
    /// The definitions of the sources in the real-time bucket, by source Guid.
    /// </summary>
    public class SourceData
    {
        private static readonly Dictionary<Guid, SourceData> sourceDictionary = new Dictionary<Guid, SourceData>();

        public SourceData(GeoSourceData geoSourceData)
        {
            GeoSourceData = geoSourceData;
        }

        public static Dictionary<Guid, SourceData> SourceDictionary { get { return sourceDictionary; } }

        public GeoSourceData GeoSourceData { get; private set; }

        /// <summary>
        /// True for the primary site of the network.
        /// </summary>
        public bool IsPrimary { get; set; }
    }
}
