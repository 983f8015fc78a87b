/*
 * Static Register and Unregister forward the class ID and this category GUID to CatReg.Reg and
 * CatReg.Unreg, repeating the literal.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for TextBackground.
	/// </summary>
	public class TextBackground : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{F8AEACE0-25D1-11D3-80DA-0080C79F0371}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{F8AEACE0-25D1-11D3-80DA-0080C79F0371}");
		}
		#endregion
	}
}
