// Stand-in for the ArcGIS host's ESRI.ArcGIS.Display interop types the ADF layers use: display
// handles, dynamic draw phases and the transparency display filter.
using System;
using ESRI.ArcGIS.esriSystem;

namespace ESRI.ArcGIS.Display
{
    public interface IDisplay { }

    public interface IDynamicDisplay { }

    public enum esriDynamicDrawPhase
    {
        esriDDPImmediate = 0,
        esriDDPCompiled = 1
    }

    public interface IDisplayFilter { }

    public interface ITransparencyDisplayFilter : IDisplayFilter
    {
        short Transparency { get; set; }
    }

    [Serializable]
    public class TransparencyDisplayFilterClass : ITransparencyDisplayFilter, IClone
    {
        public short Transparency { get; set; }

        public IClone Clone()
        {
            return new TransparencyDisplayFilterClass { Transparency = Transparency };
        }
    }

    public interface IDisplayAdmin
    {
        bool UsesFilter { get; }
    }

    public interface IDisplayFilterManager : IDisplayAdmin
    {
        IDisplayFilter DisplayFilter { get; set; }
    }
}
