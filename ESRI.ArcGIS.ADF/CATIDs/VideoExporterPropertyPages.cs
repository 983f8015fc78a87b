/*
 * Register and Unregister send the class ID plus one fixed category GUID to CatReg.Reg or
 * CatReg.Unreg; both GUID literals must stay identical.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for VideoExporterPropertyPages.
	/// </summary>
	public class VideoExporterPropertyPages : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{856A40CB-3D91-4B19-897C-9CF138E43529}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{856A40CB-3D91-4B19-897C-9CF138E43529}");
		}
		#endregion
	}
}
