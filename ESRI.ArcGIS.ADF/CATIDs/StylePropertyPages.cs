/*
 * Hands a COM class ID and a fixed category GUID to CatReg.Reg in Register and CatReg.Unreg in
 * Unregister; both GUID literals must stay identical.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for StylePropertyPages.
	/// </summary>
	public class StylePropertyPages : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{B6DD2405-29D6-11D3-B8AD-00600802E603}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{B6DD2405-29D6-11D3-B8AD-00600802E603}");
		}
		#endregion
	}
}
