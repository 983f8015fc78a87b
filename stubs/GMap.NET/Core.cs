using System;
using System.Runtime.Serialization;

// Stand-in for GMap.NET (no registry serves it): the value types, the Web-Mercator projection and the
// tile cache that the map controls of GallaTra use. No tile server can be reached here, so the
// cache holds nothing: import and export answer that nothing was done.
namespace GMap.NET
{
    public struct PointLatLng
    {
        public PointLatLng(double lat, double lng) : this()
        {
            Lat = lat;
            Lng = lng;
        }

        public double Lat { get; set; }
        public double Lng { get; set; }
    }

    public struct GPoint
    {
        public GPoint(long x, long y) : this()
        {
            X = x;
            Y = y;
        }

        public long X { get; set; }
        public long Y { get; set; }
    }

    /// <summary>
    /// A latitude/longitude box given by its top-left corner and its size in degrees.
    /// </summary>
    public struct RectLatLng
    {
        public static readonly RectLatLng Empty = new RectLatLng();

        public static RectLatLng FromLTRB(double left, double top, double right, double bottom)
        {
            return new RectLatLng { Top = top, Left = left, WidthLng = right - left, HeightLat = top - bottom };
        }

        public double Top { get; private set; }
        public double Left { get; private set; }
        public double WidthLng { get; private set; }
        public double HeightLat { get; private set; }
        public double Right { get { return Left + WidthLng; } }
        public double Bottom { get { return Top - HeightLat; } }
        public bool IsEmpty { get { return WidthLng == 0 && HeightLat == 0; } }
    }

    public enum MouseWheelZoomType
    {
        /// <summary>
        /// The point under the mouse becomes the centre, then the zoom changes.
        /// </summary>
        MousePositionAndCenter
    }

    /// <summary>
    /// Web-Mercator with 256-pixel tiles: at zoom z the world is 256·2^z pixels square, x growing
    /// east from 180° W and y growing south from 85.05° N.
    /// </summary>
    public static class MercatorProjection
    {
        private const double MaxLatitude = 85.05112878;

        public static double MapSize(double zoom)
        {
            return 256.0 * Math.Pow(2.0, zoom);
        }

        public static void ToPixel(PointLatLng p, double zoom, out double x, out double y)
        {
            double size = MapSize(zoom);
            double sinLat = Math.Sin(Math.Max(-MaxLatitude, Math.Min(MaxLatitude, p.Lat)) * Math.PI / 180.0);
            x = (p.Lng + 180.0) / 360.0 * size;
            y = (0.5 - Math.Log((1.0 + sinLat) / (1.0 - sinLat)) / (4.0 * Math.PI)) * size;
        }

        public static PointLatLng FromPixel(double x, double y, double zoom)
        {
            double size = MapSize(zoom);
            double lat = 90.0 - 360.0 * Math.Atan(Math.Exp((y / size - 0.5) * 2.0 * Math.PI)) / Math.PI;
            return new PointLatLng(lat, x / size * 360.0 - 180.0);
        }
    }

    public class GMaps
    {
        public static readonly GMaps Instance = new GMaps();

        private readonly PureImageCache primaryCache = new PureImageCache();

        // Never raised: no tiles are downloaded.
        public event Action OnTileCacheComplete;
        public event Action OnTileCacheStart;

        public PureImageCache PrimaryCache { get { return primaryCache; } }

        public bool ExportToGMDB(string file)
        {
            return false;
        }

        public bool ImportFromGMDB(string file)
        {
            return false;
        }
    }

    public class PureImageCache
    {
        /// <summary>
        /// Returns the number of tiles deleted: the cache is always empty.
        /// </summary>
        public int DeleteOlderThan(DateTime date, int? type)
        {
            return 0;
        }
    }

    public static class SerializationInfoExtensions
    {
        /// <summary>
        /// The value stored under name, or defaultValue when there is none.
        /// </summary>
        public static T GetValue<T>(this SerializationInfo info, string name, T defaultValue)
        {
            foreach (SerializationEntry entry in info)
            {
                if (entry.Name == name) return (T)entry.Value;
            }
            return defaultValue;
        }
    }
}

namespace GMap.NET.MapProviders
{
    public class GMapProvider
    {
        internal GMapProvider(string name, Guid id)
        {
            Name = name;
            Id = id;
        }

        public static string UserAgent { get; set; }
        public static string LanguageStr { get; set; } = "en";

        public string Name { get; private set; }
        public Guid Id { get; private set; }
    }

    /// <summary>
    /// The providers by name and id; none is reached, every map shows the plain background.
    /// </summary>
    public static class GMapProviders
    {
        public static readonly GMapProvider EmptyProvider = new GMapProvider("None", Guid.Empty);
        public static readonly GMapProvider OpenStreetMap = new GMapProvider("OpenStreetMap", new Guid("6f76b28c-00da-478a-9492-8ccd250a1232"));
        public static readonly GMapProvider OpenCycleMap = new GMapProvider("OpenCycleMap", new Guid("e2f6de4f-a94a-4a49-83d7-3d683fba6ae7"));
        public static readonly GMapProvider OpenTopoMap = new GMapProvider("OpenTopoMap", new Guid("58599c7a-f655-4946-929f-d1b170e13525"));
        public static readonly System.Collections.Generic.List<GMapProvider> List = new System.Collections.Generic.List<GMapProvider> { EmptyProvider, OpenStreetMap, OpenCycleMap, OpenTopoMap };
    }
}
