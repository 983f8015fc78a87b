/*
 * Static Register and Unregister pass the caller's class ID and this constant category GUID to
 * CatReg.Reg and CatReg.Unreg respectively.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for VersionPropertyPages.
	/// </summary>
	public class VersionPropertyPages : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{0224F7BC-F736-11D2-9F2E-00C04F6BC979}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{0224F7BC-F736-11D2-9F2E-00C04F6BC979}");
		}
		#endregion
	}
}
