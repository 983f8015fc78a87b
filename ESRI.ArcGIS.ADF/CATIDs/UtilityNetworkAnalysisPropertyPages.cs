/*
 * Wraps the CatReg helpers for a single category GUID: Register calls CatReg.Reg and Unregister
 * calls CatReg.Unreg, both with the caller's class ID and that literal.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for UtilityNetworkAnalysisPropertyPages.
	/// </summary>
	public class UtilityNetworkAnalysisPropertyPages : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{97499635-F279-11D2-9F6A-00C04F6BDF0E}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{97499635-F279-11D2-9F6A-00C04F6BDF0E}");
		}
		#endregion
	}
}
