/*
 * Register forwards the class ID and this category GUID to CatReg.Reg; Unregister sends the same
 * pair to CatReg.Unreg, so both strings must match.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for SxContextAnalyzers.
	/// </summary>
	public class SxContextAnalyzers : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{3BB42A1D-05A0-11D4-9F79-00C04F6BC619}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{3BB42A1D-05A0-11D4-9F79-00C04F6BC619}");
		}
		#endregion
	}
}
