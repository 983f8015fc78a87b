// Stand-in for the ArcGIS host's ESRI.ArcGIS.esriSystem interop types: UIDs, arrays, variant streams,
// persistence and XML serialization, with only the members the ADF library calls or implements.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

namespace ESRI.ArcGIS.esriSystem
{
    public interface UID
    {
        object Value { get; set; }
        int SubType { get; set; }
    }

    /// <summary>A class or ProgID identifier, as the host keeps it (no lookup of the ProgID).</summary>
    [Serializable]
    public class UIDClass : UID
    {
        public object Value { get; set; }
        public int SubType { get; set; }
    }

    public interface IArray
    {
        int Count { get; }
        void Add(object unk);
        void Remove(int index);
        object get_Element(int index);
    }

    [Serializable]
    public class ArrayClass : IArray
    {
        private readonly List<object> m_items = new List<object>();
        public int Count { get { return m_items.Count; } }
        public void Add(object unk) { m_items.Add(unk); }
        public void Remove(int index) { m_items.RemoveAt(index); }
        public object get_Element(int index) { return m_items[index]; }
    }

    public interface IVariantStream
    {
        object Read();
        void Write(object value);
    }

    /// <summary>
    /// The host's document stream: each value written is serialized in turn to the underlying stream
    /// and read back in the same order.
    /// </summary>
    public class VariantStreamClass : IVariantStream
    {
        private readonly Stream m_stream;
        private readonly BinaryFormatter m_formatter = new BinaryFormatter();
        public VariantStreamClass(Stream stream) { m_stream = stream; }
        // wrapped in an array because the formatter cannot write a null root
        public object Read() { return ((object[])m_formatter.Deserialize(m_stream))[0]; }
        public void Write(object value) { m_formatter.Serialize(m_stream, new object[] { value }); }
    }

    public interface IPersistVariant
    {
        UID ID { get; }
        void Load(IVariantStream Stream);
        void Save(IVariantStream Stream);
    }

    public interface ITrackCancel { }

    public interface IClone
    {
        IClone Clone();
    }

    public enum esriDrawPhase
    {
        esriDPGeography = 1
    }

    public enum esriArcGISVersion
    {
        esriArcGISVersion83 = 0,
        esriArcGISVersion93 = 3
    }

    public interface IDocumentVersionSupportGEN
    {
        object ConvertToSupportedObject(esriArcGISVersion docVersion);
        bool IsSupportedAtVersion(esriArcGISVersion docVersion);
    }

    public interface IXMLSerialize { }

    public interface IXMLPersistedObject
    {
        object Object { get; set; }
    }

    [Serializable]
    public class XMLPersistedObjectClass : IXMLPersistedObject
    {
        public object Object { get; set; }
    }

    public interface IXMLSerializer
    {
        string SaveToString(object obj, object ns, object props);
        object LoadFromString(string xml, object mapper, object props);
    }

    /// <summary>
    /// Writes an object as XML headed by a line naming its type; a persisted-object wrapper is
    /// written as its content and marked "P", so LoadFromString gives the wrapper back.
    /// </summary>
    public class XMLSerializerClass : IXMLSerializer
    {
        public string SaveToString(object obj, object ns, object props)
        {
            IXMLPersistedObject po = obj as IXMLPersistedObject;
            object o = po != null ? po.Object : obj;
            StringWriter writer = new StringWriter();
            new XmlSerializer(o.GetType()).Serialize(writer, o);
            return (po != null ? "P" : "O") + o.GetType().AssemblyQualifiedName + "\n" + writer;
        }

        public object LoadFromString(string xml, object mapper, object props)
        {
            int nl = xml.IndexOf('\n');
            XmlSerializer serializer = new XmlSerializer(Type.GetType(xml.Substring(1, nl - 1), true));
            object o = serializer.Deserialize(new StringReader(xml.Substring(nl + 1)));
            if (xml[0] != 'P')
                return o;
            return new XMLPersistedObjectClass { Object = o };
        }
    }
}
