/*
 * Register and Unregister forward the class ID plus this constant category GUID to CatReg.Reg and
 * CatReg.Unreg; both strings must stay identical.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for SxPropertyPages.
	/// </summary>
	public class SxPropertyPages : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{779E31F8-25E1-11D4-9B80-00C04FA33299}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{779E31F8-25E1-11D4-9B80-00C04FA33299}");
		}
		#endregion
	}
}
