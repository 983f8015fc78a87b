/*
 * Plain value pair holding a latitude and a longitude in one struct, both set together by the
 * constructor.
 */
namespace Galtebex.GeoConversion
{
    public struct GeoPoint
    {
        public double latitude;
        public double longitude;

        public GeoPoint(double lat, double lon)
        {
            this.latitude = lat;
            this.longitude = lon;
        }
    }
}
