/*
 * Registers the given class ID under a fixed category GUID through CatReg.Reg and removes it
 * through CatReg.Unreg with the same GUID string.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for SxGraphicPropertyPages.
	/// </summary>
	public class SxGraphicPropertyPages : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{

		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{A9521B7F-1F1E-11D6-A12D-00508BD60CB9}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{A9521B7F-1F1E-11D6-A12D-00508BD60CB9}");
		}
		#endregion
	}
}
