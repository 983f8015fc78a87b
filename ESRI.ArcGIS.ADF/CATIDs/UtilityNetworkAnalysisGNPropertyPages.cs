/*
 * Register and Unregister forward the supplied class ID plus one constant category GUID to
 * CatReg.Reg and CatReg.Unreg, repeating the same string in each method.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for UtilityNetworkAnalysisGNPropertyPages.
	/// </summary>
	public class UtilityNetworkAnalysisGNPropertyPages : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{69BCACD9-019C-11D3-9F7D-00C04F6BDF0E}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{69BCACD9-019C-11D3-9F7D-00C04F6BDF0E}");
		}
		#endregion
	}
}
