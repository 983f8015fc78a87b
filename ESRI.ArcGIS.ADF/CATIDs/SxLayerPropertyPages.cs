/*
 * Passes the class ID and a hard-coded category GUID to CatReg.Reg on Register and to CatReg.Unreg
 * on Unregister; edit both literals together.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for SxLayerPropertyPages.
	/// </summary>
	public class SxLayerPropertyPages : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{3F82C99B-1C5F-11D4-A381-00C04F6BC619}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{3F82C99B-1C5F-11D4-A381-00C04F6BC619}");
		}
		#endregion
	}
}
