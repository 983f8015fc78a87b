// Stand-in for the ArcGIS host's ESRI.ArcGIS.Geodatabase interop type that the ADF layers implement.
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Geodatabase
{
    public interface IGeoDataset
    {
        IEnvelope Extent { get; }
        ISpatialReference SpatialReference { get; }
    }
}
