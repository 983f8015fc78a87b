/*
 * Passes the supplied class ID and a fixed category GUID to CatReg.Reg for registration and to
 * CatReg.Unreg for removal, using identical literals.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for SxContentsViews.
	/// </summary>
	public class SxContentsViews : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{BB07DB51-E57B-11D3-9F74-00C04F6BC619}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{BB07DB51-E57B-11D3-9F74-00C04F6BC619}");
		}
		#endregion
	}
}
