namespace TargetTrackCDB.Helpers
{
    using System.Text;

    /// <summary>
    /// Serialization helpers.
    /// </summary>
    /// <typeparam name="T">The class type to serialize.</typeparam>
    public class SerializationHelper<T> where T : class
    {
        /// <summary>
        /// Output declares utf-16 encoding, because that is the encoding StringWriter reports.
        /// </summary>
        public static string Serialize(T o)
        {
            var buffer = new StringBuilder();

            var ser = new System.Xml.Serialization.XmlSerializer(typeof(T));
            using (var writer = new System.IO.StringWriter(buffer))
            {
                ser.Serialize(writer, o);
            }

            return buffer.ToString();
        }

        /// <summary>
        /// Deserialize a string into an object.
        /// </summary>
        /// <param name="text">A serialized object, expressed in XML, as a string.</param>
        /// <returns>An object of the determined type.</returns>
        public static T Deserialize(string text)
        {
            // Throws InvalidOperationException when the XML does not match T. A new serializer is
            // built on each call.
            var ser = new System.Xml.Serialization.XmlSerializer(typeof(T));
            using (var reader = new System.IO.StringReader(text))
            {
                return (T)ser.Deserialize(reader);
            }
        }
    }
}
