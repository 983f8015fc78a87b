// Stand-in for the ArcGIS host's ESRI.ArcGIS.Carto interop interfaces that the ADF layer base classes
// implement; the host calls them to draw, list and persist layers.
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Carto
{
    public interface ILayer
    {
        IEnvelope AreaOfInterest { get; }
        bool Cached { get; set; }
        void Draw(esriDrawPhase drawPhase, IDisplay Display, ITrackCancel trackCancel);
        double MaximumScale { get; set; }
        double MinimumScale { get; set; }
        string Name { get; set; }
        bool ShowTips { get; set; }
        ISpatialReference SpatialReference { set; }
        int SupportedDrawPhases { get; }
        string get_TipText(double X, double Y, double Tolerance);
        bool Valid { get; }
        bool Visible { get; set; }
    }

    public interface IDynamicLayer
    {
        bool get_DynamicLayerDirty(esriDynamicDrawPhase DynamicDrawPhase);
        void set_DynamicLayerDirty(esriDynamicDrawPhase DynamicDrawPhase, bool Dirty);
        int DynamicRecompileRate { get; }
        void DrawDynamicLayer(esriDynamicDrawPhase DynamicDrawPhase, IDisplay Display, IDynamicDisplay DynamicDisplay);
    }

    public interface ILayerGeneralProperties
    {
        double LastMaximumScale { get; }
        double LastMinimumScale { get; }
        string LayerDescription { get; set; }
    }

    public interface ILayerExtensions
    {
        void RemoveExtension(int Index);
        int ExtensionCount { get; }
        void AddExtension(object ext);
        object get_Extension(int Index);
    }

    public interface ILayerEffects
    {
        short Brightness { get; set; }
        short Contrast { get; set; }
        bool SupportsBrightnessChange { get; }
        bool SupportsContrastChange { get; }
        bool SupportsInteractive { get; set; }
        bool SupportsTransparency { get; }
        short Transparency { get; set; }
    }

    public interface IPublishLayer
    {
        bool DataValid { get; }
        void PrepareForPublishing();
        string PublishingDescription { get; }
        bool SupportsPublishing { get; }
        string get_DataDetails(string bsPadding);
    }
}
