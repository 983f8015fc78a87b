/*
 * Sends the caller's class ID and this fixed category GUID to CatReg.Reg in Register and
 * CatReg.Unreg in Unregister, with identical strings.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for WMSMapContextMenu.
	/// </summary>
	public class WMSMapContextMenu : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{C58809CB-1F58-4E42-BD42-1DEE0741DF0C}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{C58809CB-1F58-4E42-BD42-1DEE0741DF0C}");
		}
		#endregion
	}
}
