/*
 * Static helpers that pass the caller's class ID and one constant category GUID to CatReg.Reg and
 * CatReg.Unreg, keeping both literals equal.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for SxFinders.
	/// </summary>
	public class SxFinders : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{B3E00B2A-25D3-11D4-A383-00C04F6BC619}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{B3E00B2A-25D3-11D4-A383-00C04F6BC619}");
		}
		#endregion
	}
}
