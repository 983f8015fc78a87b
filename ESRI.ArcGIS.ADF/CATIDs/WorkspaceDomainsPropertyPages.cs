/*
 * Wraps the CatReg helpers for one category GUID: Register calls CatReg.Reg and Unregister calls
 * CatReg.Unreg, each with the supplied class ID.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for WorkspaceDomainsPropertyPages.
	/// </summary>
	public class WorkspaceDomainsPropertyPages : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{C255D347-CB5C-11D2-9F3C-00C04F6BC626}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{C255D347-CB5C-11D2-9F3C-00C04F6BC626}");
		}
		#endregion
	}
}
