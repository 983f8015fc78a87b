using System;
using Galtebex.GeoConversion;

namespace SignalTrack.Targeting
{
    /// <summary>
    /// Great-circle navigation on a spherical earth of mean radius EarthRadius (metres).
    /// </summary>
    public static class GreatCircle
    {
        public const double EarthRadius = 6371000.0;

        /// <summary>
        /// Initial bearing from 'from' to 'to' in degrees clockwise from true north, 0 up to 360.
        /// </summary>
        public static double Bearing(GeographicalLocation from, GeographicalLocation to)
        {
            double lat1 = from.Y * Math.PI / 180.0, lat2 = to.Y * Math.PI / 180.0;
            double dLon = (to.X - from.X) * Math.PI / 180.0;
            double y = Math.Sin(dLon) * Math.Cos(lat2);
            double x = Math.Cos(lat1) * Math.Sin(lat2) - Math.Sin(lat1) * Math.Cos(lat2) * Math.Cos(dLon);
            double bearing = Math.Atan2(y, x) * 180.0 / Math.PI;
            return bearing < 0.0 ? bearing + 360.0 : bearing;
        }

        /// <summary>
        /// Distance in metres (haversine).
        /// </summary>
        public static double Distance(GeographicalLocation from, GeographicalLocation to)
        {
            double lat1 = from.Y * Math.PI / 180.0, lat2 = to.Y * Math.PI / 180.0;
            double sinLat = Math.Sin((lat2 - lat1) / 2.0);
            double sinLon = Math.Sin((to.X - from.X) * Math.PI / 360.0);
            double a = sinLat * sinLat + Math.Cos(lat1) * Math.Cos(lat2) * sinLon * sinLon;
            return 2.0 * EarthRadius * Math.Asin(Math.Min(1.0, Math.Sqrt(a)));
        }

        /// <summary>
        /// The location east and north metres away from loc, for offsets small against the
        /// earth's radius.
        /// </summary>
        public static GeographicalLocation Offset(GeographicalLocation loc, double east, double north)
        {
            double lat = loc.Y + north / EarthRadius * 180.0 / Math.PI;
            double lon = loc.X + east / (EarthRadius * Math.Cos(loc.Y * Math.PI / 180.0)) * 180.0 / Math.PI;
            return new GeographicalLocation(lat, lon);
        }
    }
}
