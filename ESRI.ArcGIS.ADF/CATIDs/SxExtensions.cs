/*
 * Register and Unregister call CatReg.Reg and CatReg.Unreg with the given class ID and a single
 * hard-coded category GUID shared by both.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for SxExtensions.
	/// </summary>
	public class SxExtensions : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{369448D7-A6BD-11D3-ABB8-0008C73FCA1C}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{369448D7-A6BD-11D3-ABB8-0008C73FCA1C}");
		}
		#endregion
	}
}
