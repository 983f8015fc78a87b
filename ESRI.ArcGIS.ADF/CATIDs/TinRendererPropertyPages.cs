/*
 * Sends the supplied class ID with this fixed category GUID to CatReg.Reg or CatReg.Unreg, the two
 * methods differing only in the helper called.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for TinRendererPropertyPages.
	/// </summary>
	public class TinRendererPropertyPages : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{19283BDF-656F-11D3-9F57-00C04F6BC619}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{19283BDF-656F-11D3-9F57-00C04F6BC619}");
		}
		#endregion
	}
}
