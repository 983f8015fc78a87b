using System;

namespace SignalTrack.Collectors
{
    /// <summary>
    /// The definition of a DF site: identity, kind, place, bearing accuracy and, for a site with
    /// its own DF unit, the serial port of that unit.
    /// </summary>
    [Serializable]
    public class GeoSourceData
    {
        public GeoSourceData()
        {
            ComParms = new ComParameters();
        }

        public Guid GUID { get; set; }
        public string Name { get; set; }
        public GeoSource.GeoSourceType SourceType { get; set; }
        public GeoSource.GeoSourceLocality Locality { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }

        /// <summary>
        /// Standard deviation of the site's bearings, degrees.
        /// </summary>
        public double StdDev { get; set; }

        public double RandomStdDevBase { get; set; }
        public ComParameters ComParms { get; set; }
    }

    [Serializable]
    public class ComParameters
    {
        public ComParameters()
        {
            BaudRate = 115200;
        }

        public string PortName { get; set; }
        public int BaudRate { get; set; }
    }
}
