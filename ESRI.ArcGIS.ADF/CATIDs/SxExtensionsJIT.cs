/*
 * Forwards a class ID with this fixed category GUID to CatReg.Reg or CatReg.Unreg; the two methods
 * differ only in which helper they call.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for SxExtensionsJIT.
	/// </summary>
	public class SxExtensionsJIT : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{836D800D-71B7-489E-A2F8-AEE3D77B06D7}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{836D800D-71B7-489E-A2F8-AEE3D77B06D7}");
		}
		#endregion
	}
}
