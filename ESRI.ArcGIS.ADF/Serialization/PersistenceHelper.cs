using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Reflection;
using System.IO;
using ESRI.ArcGIS.esriSystem;

namespace ESRI.ArcGIS.ADF.Serialization
{
  /// <summary>
  /// A helper class for persisting and reloading objects in any arbitrary assembly context. Our implementation
  /// will work with the binary formatter to persist the ArcObject using the ArcObjects XML serializer to ensure that
  /// object state is persisted, instead of raw memory blocks. This allows the class to differentiate between
  /// objects that are serializable by default from objects that are not. The class will continue to use default
  /// serialization if the object is explicitly marked as serializable, and only use the ArcObjects XML serializer
  /// if the object fails a serializable check.
  /// 
  /// This class also provides support for generics. When an input object supports serialization by default,
  /// the generic type T could be anything. If the input object doesn't support the default serialization and
  /// is a ArcObject, the generic type T must be an <code>ESRI.ArcGIS.esriSystem.IXMLSerialize</code> or
  /// <code>ESRI.ArcGIS.esriSystem.IXMLPersistedObject</code>.
  /// </summary>
  public static class PersistenceHelper
  {
    #region Save
    /// <summary>
    /// Persists an arbitrary object to the given stream.
    /// </summary>
    /// <typeparam name="T">The class type of the object you wish to persist. Always persist with
    /// the base type given, to simplify deserialization in different assembly contexts.</typeparam>
    /// <param name="str">The destination stream for your object's state.</param>
    /// <param name="cacheMe">The ArcObject you wish to serialize.</param>
    public static void Save<T>(Stream str, T cacheMe)
    {
      if (str == null)
        throw new ArgumentNullException("Stream cannot be null.");

      // t is the type checked and handed to the formatter setup. It becomes the wrapper type when
      // T is an interface.
      Type t = typeof(T);
      object o = cacheMe;

      // The check uses the declared type T, not the runtime type of cacheMe. Interfaces never
      // carry the serializable flag, so an interface T always takes the wrapper branch.
      if (typeof(T).IsSerializable)
      {
        // Okay to do binary serialization in this case.
        if (o == null)
          o = new NullValue();
      }
      else if (typeof(T).IsInterface)
      {
        // generic type parameter only accepts an interface as input,
        // so persisted the interface object
        var genericTypeIn = new SerializeArcObjectsInterface<T>();
        genericTypeIn.ArcObjects = cacheMe;
        o = genericTypeIn;
        t = typeof(SerializeArcObjectsInterface<T>);
      }

      // Double-check to ensure the type is going to be serializable, then
      // set the appropriate selector to handle non-default serializable objects.
      SerializableCheck(t);
      BinaryFormatter bf = new BinaryFormatter();
      SetSurrogateSelector(bf, t);

      bf.Serialize(str, o);
    }
    #endregion

    #region Load
    /// <summary>
    /// De-serializes a stream and returns an object. The serialized object should have been saved
    /// with either default serialization, or with IXMLSerialize interfaces.
    /// </summary>
    /// <typeparam name="T">The type of ArcObject you want returned from the stream. Wherever
    /// possible, always deserialize into the base type of the object. For example, deserialize into
    /// ILayer4 instead of ILayer.</typeparam>
    /// <param name="inStream">The stream contained the binary formatted object to load.</param>
    /// <param name="result">The newly de-serialized ArcObject, which will be populated on return.</param>
    /// <returns>True if the object is deserialized, false otherwise.</returns>
    public static bool Load<T>(Stream inStream, ref T result)
    {
      // The default binder resolves types among the assemblies loaded in the current application
      // domain.
      return Load(inStream, new DeserializationBinder(), ref result);
    }

    /// <summary>
    /// De-serializes a stream and returns an object. The serialized object should have been saved
    /// with either default serialization, or with IXMLSerialize interfaces.
    /// </summary>
    /// <param name="inStream">The stream contained the binary formatted object to load.</param>
    /// <returns>The deserialized object, returned as an object.</returns>
    public static object Load(Stream inStream)
    {
      object result = null;
      // With T as object, any non-null deserialized value matches "is T" and comes back unchanged,
      // including the wrapper. The boolean result is ignored, so failure and a stored null both
      // leave result null.
      Load<object>(inStream, ref result);
      // An object saved through its interface comes back in its wrapper: give back what it holds.
      if (result != null && result.GetType().IsGenericType && result.GetType().GetGenericTypeDefinition() == typeof(SerializeArcObjectsInterface<>))
        result = result.GetType().GetProperty("ArcObjects").GetValue(result, null);
      return result;
    }

    /// <summary>
    /// De-serializes a stream and returns an object. The serialized object should have been saved
    /// with either default serialization, or with IXMLSerialize interfaces.
    /// </summary>
    /// <typeparam name="T">The type of ArcObject you want returned from the stream. Wherever
    /// possible, always deserialize into the base type of the object. For example, deserialize into
    /// ILayer4 instead of ILayer.</typeparam>
    /// <param name="inStream">The stream contained the binary formatted object to load.</param>
    /// <param name="customTypeBinder">Custom type binder used in deserialization</param>
    /// <param name="result">The newly de-serialized ArcObject, which will be populated on return.</param>
    /// <returns>True if the object is deserialized, false otherwise.</returns>
    public static bool Load<T>(Stream inStream, SerializationBinder customTypeBinder, ref T result)
    {
      if (inStream == null)
        throw new ArgumentNullException("Stream cannot be null.");

      Type t = typeof(T);
      // This mirrors the choice made in Save, so loading with the same T reads the wrapper that
      // Save wrote.
      if (!typeof(T).IsSerializable && typeof(T).IsInterface)
      {
        t = typeof(SerializeArcObjectsInterface<T>);
      }

      // Check for type serializability, and set the surrogate selector so
      // that we can persist ArcObjects using the xml serializer.
      SerializableCheck(t);
      BinaryFormatter bf = new BinaryFormatter();
      bf.Binder = customTypeBinder;
      SetSurrogateSelector(bf, t);

      // Commence deserialization.
      object returnVal = bf.Deserialize(inStream);

      if (returnVal != null)
      {
        // NullValue is tested first because a stored null must still count as success.
        if (returnVal is NullValue)
        {
          result = default(T);
          return true;
        }
        else if (returnVal is T)
        {
          result = (T)returnVal;
          return true;
        }
        else if (returnVal is SerializeArcObjectsInterface<T>)
        {
          SerializeArcObjectsInterface<T> genericTypeOut = (SerializeArcObjectsInterface<T>)returnVal;
          result = genericTypeOut.ArcObjects;
          return true;
        }

      }
      // The stream held null or an object that is neither T nor T's wrapper.
      return false;
    }
    #endregion

    /// <summary>
    /// Makes sure that a given type is serializable or has implemented the ISerializable
    /// interface.
    /// </summary>
    /// <param name="t">The type to check.</param>
    /// <exception cref="InvalidOperationException">This operation is thrown for unserializable 
    /// input types.</exception>
    private static void SerializableCheck(Type t)
    {
      if (!t.IsSerializable && !(t is ISerializable))
        throw new InvalidOperationException("A serializable type is required");
    }

    /// <summary>
    /// Sets a binary formatter's surrogate selector to use the <seealso cref="ArcObjectsSurrogate"/>.
    /// </summary>
    /// <param name="bf">The current binary formatter.</param>
    /// <param name="t">The type being serialized/deserialized.</param>
    private static void SetSurrogateSelector(BinaryFormatter bf, Type t)
    {
      bf.SurrogateSelector = new ArcObjectsSurrogateSelector();
    }

    #region Binder and Surrogate
    /// <summary>
    /// A custom binder that resolves serialized types among the assemblies loaded
    /// in the current application domain.
    /// </summary>
    private class DeserializationBinder : SerializationBinder
    {
      public override Type  BindToType(string assemblyName, string typeName)
      {
        // try some straight forward approach
        Type type = Type.GetType(String.Format("{0}, {1}", typeName, assemblyName));
        if (type != null)
          return type;

        // "iterate" through all the loaded assemblies and find the type
        foreach (Assembly currentAssembly in AppDomain.CurrentDomain.GetAssemblies())
        {
          if (currentAssembly.FullName == assemblyName)
            return currentAssembly.GetType(typeName);
        }

        return null;
      }
    }

    /// <summary>
    /// A custom surrogate selector that utilizes our own ArcObjectsSurrogate to
    /// serialize COM interfaces that support ArcObjects XML serialization.
    /// </summary>
    private class ArcObjectsSurrogateSelector : SurrogateSelector
    {
      public override ISerializationSurrogate GetSurrogate(Type type, StreamingContext context,
                                                                  out ISurrogateSelector selector)
      {
        //Hijack em
        ISerializationSurrogate surrogate = base.GetSurrogate(type, context, out selector);
        // The XML surrogate is used only when no other surrogate applies and the type is a COM
        // object. Managed types keep default binary serialization.
        if (surrogate == null && type.IsCOMObject)
          return new ArcObjectsSurrogate();

        return surrogate;
      }
    }

    /// <summary>
    /// Our arcobjects surrogate. This uses the xml serializer to persist an object, rather than
    /// the binary formatter. This method will only work on objects that support IXMLSerializer or 
    /// IXMLPersistedObject.
    /// </summary>
    private class ArcObjectsSurrogate : ISerializationSurrogate
    {
      public void GetObjectData(object obj, SerializationInfo info, StreamingContext context)
      {
        // Non-COM objects add nothing to info.
        if (Marshal.IsComObject(obj))
        {
          object thingieToPersist = null;
          // Objects that implement IXMLSerialize are saved directly. Others are wrapped in an
          // XMLPersistedObject, which SetObjectData unwraps on load.
          if (obj is IXMLSerialize)
          {
            thingieToPersist = obj;
          }
          else
          {
            IXMLPersistedObject po = new XMLPersistedObjectClass();
            po.Object = obj;
            thingieToPersist = po;
          }

          IXMLSerializer serializer = new XMLSerializerClass();
          // The whole object is stored as one XML string under "ArcObjects", which is the key
          // SetObjectData reads.
          info.AddValue("ArcObjects", serializer.SaveToString(thingieToPersist, null, null),
                      typeof(string));
        }
      }

      public object SetObjectData(object obj, SerializationInfo info, StreamingContext context,
                                                ISurrogateSelector selector)
      {
        string properties = info.GetString("ArcObjects");
        // An empty or missing string yields null instead of an object.
        if (!string.IsNullOrEmpty(properties))
        {
          IXMLSerializer deserializer = new XMLSerializerClass();
          object myObj = deserializer.LoadFromString(properties, null, null);
          if (myObj != null)
          {
            if (myObj is IXMLPersistedObject)
            {
              IXMLPersistedObject po = (IXMLPersistedObject)myObj;
              myObj = po.Object;
            }
            if (myObj != null)
            {
              // The loaded object is returned as-is when obj's type accepts it. Otherwise a
              // wrapper of obj's type is created around the COM object.
              if (obj.GetType().IsAssignableFrom(myObj.GetType()))
                return myObj;

              return Marshal.CreateWrapperOfType(myObj, obj.GetType());
            }
          }
        }
        return null;
      }
    }

    /// <summary>
    /// Support for persisting objects containing ArcGIS .NET interface members. For example, if an object
    /// contains a ILayer as a public or private member, we will be unable to serialize this. Therefore,
    /// we must implement ISerializable to look for all ArcObject types, and persist them using the
    /// XML serializer. In effect, we have this <code>SerializeInterface (ILayer)</code>, which essentially
    /// is a layer, wrapped in a serializable object.
    /// 
    /// This class is only acceptable for .NET interfaces.
    /// </summary>
    /// <typeparam name="T">The type of ArcObject this <code>SerializeArcObjectsInterface</code> is
    /// wrapped around.</typeparam>
    [Serializable]
    private sealed class SerializeArcObjectsInterface<T> : ISerializable
    {
      /// <summary>
      /// Creates a new instance of this class.
      /// </summary>
      public SerializeArcObjectsInterface()
      {
        // Only interface type arguments are allowed, matching how Save and Load choose the
        // wrapper.
        if (!typeof (T).IsInterface)
        {
          throw new ArgumentException("The only acceptable generic type parameter is interface.");
        }
        if (typeof(T).IsSerializable && typeof(T) is ISerializable)
        {
          throw new ArgumentException("Input type is serializable by default.");
        }
        ArcObjects = default(T);
      }

      /// <summary>
      /// The object retrieved from the serialization information.
      /// </summary>
      public T ArcObjects { get; set; }
      #region ISerializable Members

      /// <summary>
      /// Private constructor to support explicit deserialization of our type.
      /// </summary>
      /// <param name="info">The serialization information.</param>
      /// <param name="context">The streaming context.</param>
      private SerializeArcObjectsInterface(SerializationInfo info, StreamingContext context)
      {
        // GetObjectData writes an empty string for a null value, and that empty string falls
        // through to default(T) below.
        string properties = info.GetString("ArcObjects");
        if (!string.IsNullOrEmpty(properties))
        {
          IXMLSerializer deserializer = new XMLSerializerClass();
          object o = deserializer.LoadFromString(properties, null, null);
          if (o != null)
          {
            if (o is IXMLPersistedObject)
            {
              IXMLPersistedObject po = (IXMLPersistedObject)o;
              o = po.Object;
            }

            if (o != null && o is T)
            {
              // OriginalClassType is written only together with a non-empty XML string, so it is
              // present whenever this branch is reached from a COM object.
              Type origInterfaceType = info.GetValue("OriginalClassType", typeof (Type)) as Type;
              // When the loaded object is already of the saved class type, it is kept as-is.
              // Otherwise it is rewrapped as that type so casts to T behave as before saving.
              if (origInterfaceType.IsAssignableFrom(o.GetType()))
              {
                ArcObjects = (T) o;
              }
              else
              {
                // o is a COM object, create a RCW instance.
                ArcObjects = (T) Marshal.CreateWrapperOfType(o, origInterfaceType);
              }
              return;
            }
            
          }
        }

        //Reaching here means serialization failed.
        ArcObjects = default(T);
      }

      /// <summary>
      /// Gets the object's data, in preparation for serializing the contents.
      /// </summary>
      /// <param name="info">The serialization info.</param>
      /// <param name="context">The streaming context.</param>
      [System.Security.Permissions.SecurityPermission(System.Security.Permissions.
      SecurityAction.Demand, SerializationFormatter = true)]
      public void GetObjectData(SerializationInfo info, StreamingContext context)
      {
          // A null value is stored as an empty string with no OriginalClassType. The
          // deserialization constructor maps that back to default(T).
          if (ArcObjects == null)
          {
              info.AddValue("ArcObjects", string.Empty);
          }
          else
          {
              if (Marshal.IsComObject(ArcObjects))
              {
                  object thingieToPersist = null;
                  if (ArcObjects is IXMLSerialize)
                  {
                      thingieToPersist = ArcObjects;
                  }
                  else
                  {
                      IXMLPersistedObject po = new XMLPersistedObjectClass();
                      po.Object = ArcObjects;
                      thingieToPersist = po;
                  }

                  IXMLSerializer serializer = new XMLSerializerClass();
                  info.AddValue("ArcObjects", serializer.SaveToString(thingieToPersist, null, null),
                      typeof(string));
                  // Stores the runtime class of the COM wrapper so the deserialization constructor
                  // can recreate a wrapper of the same class.
                  info.AddValue("OriginalClassType", ArcObjects.GetType(), typeof (Type));
              }
          }
      }

      #endregion
    }

    /// <summary>
    /// Placeholder used to persist a null value.
    /// </summary>
    [Serializable]
    private sealed class NullValue
    {
      // Empty class to support persisting a null value.
      }
    #endregion
    }
}
