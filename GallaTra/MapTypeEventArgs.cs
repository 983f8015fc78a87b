using System;

namespace GallaTra
{
    /// <summary>
    /// This class is a simple data conainer intended for use with managing the MapViewType
    /// </summary>
    public class MapTypeEventArgs : EventArgs
    {
        /// <summary>
        /// The MapType Enum designed to hold values of BMAP, ESRI, GMAP
        /// </summary>
        public enum MapType { BMAP, ESRI, GMAP }

        /// <summary>
        /// The value is fixed at construction and has no setter, so a handler cannot change the map
        /// type that later handlers of the same event receive.
        /// </summary>
        private MapType mapType;

        /// <summary>
        /// Property: Type -> MapType
        /// Read-Only: The MapView Type contained within the MapTypeEventArgs instance
        /// </summary>
        public MapType Type { get { return mapType; } }

        /// <summary>
        /// A Constructor for initializing a MapTypeEventArgs instance with a certain MapType
        /// </summary>
        /// <param name="type">GallaTra.MapTypeEventArgs.MapType</param>
        public MapTypeEventArgs(MapType type)
        {
            // Any MapType value is stored as given, including an integer cast outside BMAP, ESRI
            // or GMAP, so handlers must cope with unknown values.
            mapType = type;
        }
    }
}
