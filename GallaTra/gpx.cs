using System.Collections.Generic;
using System.Xml.Serialization;

namespace GallaTra
{
    /// <summary>
    /// A GPX 1.1 file as XmlSerializer reads it: its waypoints. Tracks and routes are ignored.
    /// </summary>
    [XmlRoot("gpx", Namespace = "http://www.topografix.com/GPX/1/1")]
    public class gpx
    {
        public gpx()
        {
            wpt = new List<wpt>();
        }

        [XmlElement("wpt")]
        public List<wpt> wpt { get; set; }
    }
}
