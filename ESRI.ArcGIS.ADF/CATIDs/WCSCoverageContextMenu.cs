/*
 * Forwards the caller's class ID and this hard-coded category GUID to CatReg.Reg or CatReg.Unreg,
 * the methods differing only in the helper used.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for WCSCoverageContextMenu.
	/// </summary>
	public class WCSCoverageContextMenu : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{0117DC8D-7FE7-403F-BF6A-F4722A391651}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{0117DC8D-7FE7-403F-BF6A-F4722A391651}");
		}
		#endregion
	}
}
