/*
 * Wraps the CatReg helpers for a single category GUID: Register calls CatReg.Reg and Unregister
 * calls CatReg.Unreg with the caller's class ID.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for SxOptionsPropertyPages.
	/// </summary>
	public class SxOptionsPropertyPages : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{F58B83FF-31AE-11D4-A385-00C04F6BC619}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{F58B83FF-31AE-11D4-A385-00C04F6BC619}");
		}
		#endregion
	}
}
