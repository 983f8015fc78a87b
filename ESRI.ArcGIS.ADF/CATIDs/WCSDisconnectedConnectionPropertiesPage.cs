/*
 * Register and Unregister hand the given class ID with one fixed category GUID to CatReg.Reg and
 * CatReg.Unreg; editing the GUID means changing both copies.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for WCSDisconnectedConnectionPropertiesPage.
	/// </summary>
	public class WCSDisconnectedConnectionPropertiesPage : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{CAA46CEC-2324-4968-A492-FEE997B3C7AF}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{CAA46CEC-2324-4968-A492-FEE997B3C7AF}");
		}
		#endregion
	}
}
