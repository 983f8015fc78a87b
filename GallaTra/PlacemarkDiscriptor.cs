namespace GallaTra
{
    /// <summary>
    /// A placemark as the placemark files store it: icon key, name and position.
    /// </summary>
    public class PlacemarkDiscriptor
    {
        public string PlacemarkKey { get; set; }
        public string Description { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}
