using System.Runtime.InteropServices;


namespace ESRI.ArcGIS.ADF.COMSupport
{
  public class AOUninitialize
  {
    /// <summary>
    /// Unloads any COM DLLs that are no longer in use.
    /// </summary>
    [DllImport("ole32.dll")]
    internal static extern int CoFreeUnusedLibraries();

    #region Public Functions

    /// <summary>
    /// Frees the COM libraries that are no longer in use.
    /// </summary>
    public static void Shutdown()
    {
      try
      {
        // Any exception from the native call, including a failure to load the DLL, is swallowed so
        // Shutdown never throws.
        CoFreeUnusedLibraries();
      }
      catch
      {
      }
    }

    #endregion
  }
}
