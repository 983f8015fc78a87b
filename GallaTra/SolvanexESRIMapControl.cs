namespace GallaTra
{
    /// <summary>
    /// The ESRI map type. It needs the ArcGIS engine, which cannot run here, so it never reports
    /// itself initialised and the maps keep their "New ESRI Map" items hidden.
    /// </summary>
    public class SolvanexESRIMapControl
    {
        public static bool ESRIInitialized
        {
            get { return false; }
        }
    }
}
