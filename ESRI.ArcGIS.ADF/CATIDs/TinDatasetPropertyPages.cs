/*
 * Forwards the given class ID and a hard-coded category GUID to CatReg.Reg on Register and
 * CatReg.Unreg on Unregister; both literals must match.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for TinDatasetPropertyPages.
	/// </summary>
	public class TinDatasetPropertyPages : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{2A3354C9-24E1-11D3-9F4C-00C04F6BC619}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{2A3354C9-24E1-11D3-9F4C-00C04F6BC619}");
		}
		#endregion
	}
}
