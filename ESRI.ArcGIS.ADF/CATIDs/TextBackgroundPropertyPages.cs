/*
 * Registers the supplied class ID under a single fixed category GUID via CatReg.Reg and removes it
 * via CatReg.Unreg using that same GUID.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for TextBackgroundPropertyPages.
	/// </summary>
	public class TextBackgroundPropertyPages : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{F1CAF8B0-25C3-11D3-80DA-0080C79F0371}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{F1CAF8B0-25C3-11D3-80DA-0080C79F0371}");
		}
		#endregion
	}
}
