/*
 * Wraps CatReg.Reg and CatReg.Unreg for one category GUID, so callers only supply the class ID
 * being registered or unregistered.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for WCSConnectionContextMenu.
	/// </summary>
	public class WCSConnectionContextMenu : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{A2FC4D55-08B2-485B-AC47-C5C370942218}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{A2FC4D55-08B2-485B-AC47-C5C370942218}");
		}
		#endregion
	}
}
