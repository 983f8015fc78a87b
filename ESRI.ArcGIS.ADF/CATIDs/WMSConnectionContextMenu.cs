/*
 * Static helpers passing the class ID and a single category GUID literal to CatReg.Reg for
 * registration and to CatReg.Unreg for removal.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for WMSConnectionContextMenu.
	/// </summary>
	public class WMSConnectionContextMenu : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{A7E52477-92EF-4111-85F8-6A95860934B7}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{A7E52477-92EF-4111-85F8-6A95860934B7}");
		}
		#endregion
	}
}
