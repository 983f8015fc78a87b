/*
 * Wraps CatReg.Reg and CatReg.Unreg for one fixed category GUID, so callers supply only the class
 * ID being added or removed.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for SxDockableWindows.
	/// </summary>
	public class SxDockableWindows : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{B9789374-FADC-11D3-A67F-0008C7DF97B9}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{B9789374-FADC-11D3-A67F-0008C7DF97B9}");
		}
		#endregion
	}
}
