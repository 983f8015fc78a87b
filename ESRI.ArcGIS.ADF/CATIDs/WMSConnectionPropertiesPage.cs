/*
 * Registers or unregisters the supplied class ID under one constant category GUID by forwarding
 * both values to CatReg.Reg or CatReg.Unreg.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for WMSConnectionPropertiesPage.
	/// </summary>
	public class WMSConnectionPropertiesPage : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{AE0FAD19-7F6D-44F3-9AEA-F2EE7CA70E94}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{AE0FAD19-7F6D-44F3-9AEA-F2EE7CA70E94}");
		}
		#endregion
	}
}
