using Galtebex.GeoConversion;

namespace GallaTra
{
    /// <summary>
    /// The area between two corners: Top and Bottom are their latitudes, Left and Right their
    /// longitudes.
    /// </summary>
    public class GeoRectangle
    {
        public GeographicalLocation UpperLeft { get; set; }
        public GeographicalLocation LowerRight { get; set; }
        public Latitude Top { get { return UpperLeft.latitude; } }
        public Latitude Bottom { get { return LowerRight.latitude; } }
        public Longitude Left { get { return UpperLeft.longitude; } }
        public Longitude Right { get { return LowerRight.longitude; } }
    }
}
