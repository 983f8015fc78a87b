/*
 * Provides an abstract map layer base that keeps the layer's extent, spatial references, name,
 * visibility, scale range, tip flag, extension list and effect settings in protected fields, so a
 * subclass only has to implement Draw. Load and Save move these fields through a variant stream in
 * one fixed order behind a version number, so the two methods must always change together.
 * Transparency and DisplayFilter share m_alpha and m_displayFilter: setting a transparency
 * percentage builds or updates a transparency filter, and setting a filter derives the percentage
 * back from it. The extension accessors check index ranges and return quietly instead of throwing.
 */
using System;

using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

/// <summary>
/// 
/// ArcGIS Engine style Custom Layer baseclass
/// Make sure you also create a CATID class annotated with the DisplayLayerClass CATID
/// </summary>
namespace ESRI.ArcGIS.ADF.BaseClasses
{
    public abstract class BaseCustomLayer : ILayer, IGeoDataset, IPersistVariant, ILayerGeneralProperties, ILayerExtensions, ILayerEffects, IDisplayFilterManager, IDisplayAdmin, IDocumentVersionSupportGEN, IDisposable
    {
        /// <summary>
        /// Save writes this first, and Load accepts values from 1 up to this one and throws for
        /// anything else; raise it whenever the stream layout changes.
        /// </summary>
        private const int c_Version = 2;

        /// <summary>
        /// Subclasses render the layer here; SupportedDrawPhases reports only the geography phase,
        /// so that is the phase this layer declares.
        /// </summary>
        public abstract void Draw(esriDrawPhase drawPhase, IDisplay Display, ITrackCancel trackCancel);
        /// <summary>
        /// Persisted by Save and Load and exposed read-only through Valid; nothing else in this
        /// class changes it.
        /// </summary>
        protected bool m_bValid = true;

        #region Base Properties

        protected IEnvelope m_extent;				// Spatial Extent
        protected ISpatialReference m_spatialRef;	// Layers own Spatial Reference 
        /// <summary>
        /// Filled only by the explicit ILayer.SpatialReference setter, while the public
        /// SpatialReference getter returns m_spatialRef, so the two can differ.
        /// </summary>
        protected ISpatialReference m_mapSpatialRef;	// Map's Spatial Reference 
        protected string m_sName;					// Name of the layer
        protected bool m_visible;					// Visibility of the layer
        protected bool m_IsCached = false;				// Is the Layer Cached
        protected double m_MaximumScale;				// Maximum Scale
        protected double m_MinimumScale;				// Minimum scale
        protected bool m_ShowTips;					// Is tool tips showing
        protected UID m_uid;						// Class ID
        // extension variables
        protected IArray m_extensions;
        // Layer Effects variables
        protected bool m_interactive;
        /// <summary>
        /// Transparency as a percentage, where 0 means no transparency filter is built; the
        /// Transparency and DisplayFilter setters keep it in step with m_displayFilter.
        /// </summary>
        protected short m_alpha;
        protected short m_brightness;
        protected short m_contrast;
        /// <summary>
        /// A null value here makes UsesFilter report false.
        /// </summary>
        protected ESRI.ArcGIS.Display.IDisplayFilter m_displayFilter;
        #endregion

        /// <summary>
        /// The extent starts empty and the coordinate system unknown, so a subclass must assign
        /// real values before extent-based queries mean anything.
        /// </summary>
        public BaseCustomLayer()
        {
            m_sName = string.Empty;
            m_visible = true;
            m_IsCached = false;
            m_MaximumScale = 0;
            m_MinimumScale = 0;
            // Initialize extent
            m_extent = new EnvelopeClass(); m_extent.SetEmpty();
            // Initialize spatialref
            m_spatialRef = new UnknownCoordinateSystemClass();
            // ID returns this object as created unless a subclass or Load replaces it.
            m_uid = new UIDClass();

            m_extensions = new ESRI.ArcGIS.esriSystem.ArrayClass();
            m_interactive = false;
            m_brightness = 0;
            m_alpha = 0;
            m_contrast = 0;
            m_displayFilter = null;
        }

        #region ILayer Members
        public virtual IEnvelope Extent
        {
            get
            {
                return m_extent;
            }
        }

        public virtual ISpatialReference SpatialReference
        {
            get
            {
                return m_spatialRef;
            }
        }

        public virtual UID ID
        {
            get
            {
                return m_uid;
            }
        }

        /// <summary>
        /// Reads the version, then every field in exactly the order Save writes them; no step
        /// depends on loadVersion, so a version 1 stream is read with the same layout as version 2.
        /// A version of 3 or 0 throws before anything is read.
        /// </summary>
        public virtual void Load(ESRI.ArcGIS.esriSystem.IVariantStream Stream)
        {
            // Version
            int loadVersion = (int)Stream.Read();
            if ((loadVersion > c_Version) || (loadVersion <= 0))
                throw (new Exception("Wrong class version!"));

            // piecewise load, must stay in same order as store
            m_uid = (UID)Stream.Read();
            m_extent = (IEnvelope)Stream.Read();
            m_spatialRef = (ISpatialReference)Stream.Read();
            m_sName = (string)Stream.Read();
            m_visible = (bool)Stream.Read();
            m_IsCached = (bool)Stream.Read();
            m_bValid = (bool)Stream.Read();

            m_MaximumScale = (double)Stream.Read();
            m_MinimumScale = (double)Stream.Read();

            m_ShowTips = (bool)Stream.Read();

            // Any extensions added before loading are discarded; the count comes first, so a
            // stored count of 2 reads the next two objects as extensions.
            m_extensions = new ArrayClass();
            int num = (int)Stream.Read();
            for (int i = 0; i < num; i++)
            {
                m_extensions.Add(Stream.Read());
            }

            // effects
            m_interactive = (bool)Stream.Read();
            m_brightness = (short)Stream.Read();
            m_alpha = (short)Stream.Read();
            m_contrast = (short)Stream.Read();
            // The filter is restored as stored, without recomputing m_alpha, which was read just
            // before it.
            m_displayFilter = (ESRI.ArcGIS.Display.IDisplayFilter)Stream.Read();
        }

        /// <summary>
        /// Writes c_Version first and then each field in the order Load reads them back.
        /// </summary>
        public virtual void Save(ESRI.ArcGIS.esriSystem.IVariantStream Stream)
        {
            // Version
            Stream.Write(c_Version);

            // piecewise save, must stay in same order as load
            Stream.Write(m_uid);
            Stream.Write(m_extent);
            Stream.Write(m_spatialRef);
            Stream.Write(m_sName);
            Stream.Write(m_visible);
            Stream.Write(m_IsCached);
            Stream.Write(m_bValid);

            Stream.Write(m_MaximumScale);
            Stream.Write(m_MinimumScale);

            Stream.Write(m_ShowTips);

            // The count must precede the elements so Load knows how many objects belong to the
            // extension list.
            Stream.Write(m_extensions.Count);
            for (int i = 0; i < m_extensions.Count; i++)
            {
                Stream.Write(m_extensions.get_Element(i));
            }
            // Effects
            Stream.Write(m_interactive);
            Stream.Write(m_brightness);
            Stream.Write(m_alpha);
            Stream.Write(m_contrast);
            Stream.Write(m_displayFilter);
        }

        public virtual bool ShowTips
        {
            get
            {
                return m_ShowTips;
            }
            set
            {
                m_ShowTips = value;
            }
        }

        /// <summary>
        /// Returns the same envelope object as Extent, not a separate copy.
        /// </summary>
        public virtual IEnvelope AreaOfInterest
        {
            get
            {
                return m_extent;
            }
        }

        public virtual bool Visible
        {
            get
            {
                return m_visible;
            }
            set
            {
                m_visible = value;
            }
        }

        public virtual bool Cached
        {
            get
            {
                return m_IsCached;
            }
            set
            {
                m_IsCached = value;
            }
        }

        public virtual double MinimumScale
        {
            get
            {
                return m_MinimumScale;
            }
            set
            {
                m_MinimumScale = value;
            }
        }

        public virtual bool Valid
        {
            get
            {
                return m_bValid;
            }
        }

        public virtual string Name
        {
            get
            {
                return m_sName;
            }
            set
            {
                m_sName = value;
            }
        }

        public virtual double MaximumScale
        {
            get
            {
                return m_MaximumScale;
            }
            set
            {
                m_MaximumScale = value;
            }
        }

        public int SupportedDrawPhases
        {
            get
            {
                return (int)esriDrawPhase.esriDPGeography;
            }
        }
        /// <summary>
        /// The map hands its spatial reference in through this explicit setter; it is stored apart
        /// from the layer's own reference, which stays unchanged.
        /// </summary>
        ISpatialReference ILayer.SpatialReference
        {
            set
            {
                m_mapSpatialRef = value;
            }
        }

        /// <summary>
        /// Returns null for every point and tolerance; a subclass overrides this to supply tips.
        /// </summary>
        public virtual string get_TipText(double X, double Y, double Tolerance)
        {
            return null;
        }

        /// <summary>
        /// LastMaximumScale and LastMinimumScale both report 0 in this base.
        /// </summary>
        public virtual double LastMaximumScale
        {
            get
            {
                return 0;
            }
        }

        public virtual double LastMinimumScale
        {
            get
            {
                return 0;
            }
        }
        #endregion

        #region ILayerGeneralProperties Members
        /// <summary>
        /// The getter returns null and the setter discards the value, so descriptions are neither
        /// kept nor persisted.
        /// </summary>
        public virtual string LayerDescription
        {
            get
            {
                return null;
            }
            set
            {

            }
        }
        #endregion

        #region IGeoDataset Members
        /// <summary>
        /// Drops the extent and spatial reference only, after which Extent, AreaOfInterest and
        /// SpatialReference return null; all other fields stay as they were.
        /// </summary>
        public void Dispose()
        {
            m_extent = null;
            m_spatialRef = null;
        }
        #endregion

        #region ILayerExtensions Members

        public virtual void RemoveExtension(int Index)
        {
            // Indices outside 0 to Count-1, which includes every index on an empty list, are
            // ignored without error.
            if ((Index < 0) || (Index > m_extensions.Count - 1))
                return;
            m_extensions.Remove(Index);
        }

        public virtual int ExtensionCount
        {
            get
            {
                return m_extensions.Count;
            }
        }

        /// <summary>
        /// A null extension is ignored; the same object can be added more than once.
        /// </summary>
        public virtual void AddExtension(object ext)
        {
            if (ext == null)
                return;
            m_extensions.Add(ext);
        }

        /// <summary>
        /// A bad index returns null rather than throwing.
        /// </summary>
        public virtual object get_Extension(int Index)
        {
            if ((Index < 0) || (Index > m_extensions.Count - 1))
                return null;
            return m_extensions.get_Element(Index);
        }
        #endregion

        #region ILayerEffects Members
        public short Brightness
        {
            get
            {
                return m_brightness;
            }
            set
            {
                m_brightness = value;
            }
        }

        public short Contrast
        {
            get
            {
                return m_contrast;
            }
            set
            {
                m_contrast = value;
            }
        }

        /// <summary>
        /// Brightness and Contrast values are still stored and persisted even though these
        /// properties report no support.
        /// </summary>
        public bool SupportsBrightnessChange
        {
            get
            {
                return false;
            }
        }

        public bool SupportsContrastChange
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Unlike the other Supports properties, this one has a setter and is persisted through
        /// m_interactive.
        /// </summary>
        public bool SupportsInteractive
        {
            get
            {
                return m_interactive;
            }
            set
            {
                m_interactive = value;
            }
        }

        public bool SupportsTransparency
        {
            get
            {
                return true;
            }
        }

        public short Transparency
        {
            get
            {
                return m_alpha;
            }
            set
            {
                this.m_alpha = value;
                // When the current filter is a transparency filter, it is either removed
                // (percentage 0) or has its level updated in place.
                ESRI.ArcGIS.Display.ITransparencyDisplayFilter transparencyFilter = m_displayFilter as ESRI.ArcGIS.Display.ITransparencyDisplayFilter;
                if (transparencyFilter != null)
                {
                    if (m_alpha == 0)
                    {
                        m_displayFilter = null;
                        return;
                    }
                    // Converts the percentage to a filter value where 255 is fully opaque: 50
                    // gives 50*255/100 = 127.5, cast to 127, so tr = 128; 100 gives 0.
                    short tr = (short)(255 - (short)((this.m_alpha) * 255 / 100f));
                    transparencyFilter.Transparency = tr;
                    return;
                }
                // With no transparency filter present, one is created only for a nonzero
                // percentage, and it replaces whatever other filter m_displayFilter held; with 0,
                // any non-transparency filter is left in place.
                if (m_alpha != 0)
                {
                    transparencyFilter = new ESRI.ArcGIS.Display.TransparencyDisplayFilterClass();
                    if (transparencyFilter != null)
                    {
                        short tr = (short)(255 - (short)((this.m_alpha) * 255 / 100f));
                        transparencyFilter.Transparency = tr;
                        m_displayFilter = transparencyFilter;
                    }
                }
            }
        }

        public ESRI.ArcGIS.Display.IDisplayFilter DisplayFilter
        {
            get
            {
                // The stored filter is handed out as a clone made through IClone, so callers who
                // change the returned object leave the layer unaffected.
                if (m_displayFilter == null) return null;
                ESRI.ArcGIS.esriSystem.IClone iClone = m_displayFilter as ESRI.ArcGIS.esriSystem.IClone;
                return iClone.Clone() as ESRI.ArcGIS.Display.IDisplayFilter;
            }
            set
            {
                if (value == null)
                {
                    m_displayFilter = null;
                    return;
                }
                // A value that does not implement IClone is ignored, keeping the previous filter
                // and m_alpha.
                ESRI.ArcGIS.esriSystem.IClone iClone = value as ESRI.ArcGIS.esriSystem.IClone;
                if (iClone == null) return;
                m_displayFilter = iClone.Clone() as ESRI.ArcGIS.Display.IDisplayFilter;
                ESRI.ArcGIS.Display.ITransparencyDisplayFilter transparencyDisplayFilter = m_displayFilter as ESRI.ArcGIS.Display.ITransparencyDisplayFilter;
                if (transparencyDisplayFilter != null)
                {
                    short tr = transparencyDisplayFilter.Transparency;
                    // Inverse of the Transparency setter: tr 128 gives 128/2.55 ≈ 50.2, then 100 -
                    // 50.2 = 49.8, which rounds to 50.
                    this.m_alpha = (short)Math.Round(100 - (tr / 2.55));
                }
                else
                {
                    // Other kinds of filter are kept, but the transparency percentage reads 0.
                    this.m_alpha = 0;
                }
            }
        }

        public bool UsesFilter
        {
            get
            {
                if (m_displayFilter != null)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Returns null; this base supplies no converted object for older document versions.
        /// </summary>
        public object ConvertToSupportedObject(ESRI.ArcGIS.esriSystem.esriArcGISVersion docVersion)
        {
            return null;
        }

        public bool IsSupportedAtVersion(ESRI.ArcGIS.esriSystem.esriArcGISVersion docVersion)
        {
            // Documents of version 8.3 are reported unsupported; every other version is reported
            // supported.
            if (docVersion == esriArcGISVersion.esriArcGISVersion83) // don't understand effects at this version
                return false;
            return true;
        }
        #endregion
    }
}
