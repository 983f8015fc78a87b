// Stand-in for the ArcGIS host's ESRI.ArcGIS.Geometry interop types: an envelope and a spatial
// reference, with only the members the ADF library calls.
using System;

namespace ESRI.ArcGIS.Geometry
{
    public interface IEnvelope
    {
        void SetEmpty();
    }

    [Serializable]
    public class EnvelopeClass : IEnvelope
    {
        private readonly double[] m_bounds = new double[4];   // XMin, YMin, XMax, YMax

        public void SetEmpty()
        {
            for (int i = 0; i < m_bounds.Length; i++)
                m_bounds[i] = double.NaN;
        }
    }

    public interface ISpatialReference { }

    [Serializable]
    public class UnknownCoordinateSystemClass : ISpatialReference { }
}
