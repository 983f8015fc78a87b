/*
 * Register and Unregister each forward the supplied class ID, together with this one category GUID
 * literal, to CatReg.Reg or CatReg.Unreg.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for SxImport3DFile.
	/// </summary>
	public class SxImport3DFile : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{980BC11D-BE90-4837-8123-18BCEC4D2096}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{980BC11D-BE90-4837-8123-18BCEC4D2096}");
		}
		#endregion
	}
}
