/*
 * Passes the supplied class ID and a constant category GUID to CatReg.Reg when registering and
 * CatReg.Unreg when unregistering; keep both literals equal.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for WCSConnectionPropertiesPage.
	/// </summary>
	public class WCSConnectionPropertiesPage : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{E074D570-B784-43E7-8B57-A3737672CDF4}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{E074D570-B784-43E7-8B57-A3737672CDF4}");
		}
		#endregion
	}
}
