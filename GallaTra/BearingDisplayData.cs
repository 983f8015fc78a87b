using System.Drawing;
using Galtebex.GeoConversion;

namespace GallaTra
{
    /// <summary>
    /// A bearing line as a map draws it: from StartPt (the site) to EndPt (where it leaves the
    /// map), in Color; OnMap when either end is on the map.
    /// </summary>
    public class BearingDisplayData
    {
        /// <summary>
        /// origBearing is the GMap control's name of a single bearing.
        /// </summary>
        public enum BearingTypeEnum { avgBearing, bearing, origBearing = bearing }

        public Color Color { get; set; }
        public BearingTypeEnum BearingType { get; set; }
        public GeographicalLocation StartPt { get; set; }
        public GeographicalLocation EndPt { get; set; }
        public bool OnMap { get; set; }

        /// <summary>
        /// The pixels the line covered when it was computed, to repaint them.
        /// </summary>
        public Rectangle BearingLineRegion { get; set; }
    }
}
