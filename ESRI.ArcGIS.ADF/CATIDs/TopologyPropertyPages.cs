/*
 * Register and Unregister pass the class ID and one constant category GUID to CatReg.Reg and
 * CatReg.Unreg; editing the GUID means changing both.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for TopologyPropertyPages.
	/// </summary>
	public class TopologyPropertyPages : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{0D74B021-D997-4CBD-9A35-F22DDFB29519}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{0D74B021-D997-4CBD-9A35-F22DDFB29519}");
		}
		#endregion
	}
}
