/*
 * Hands the caller's class ID and this category GUID to CatReg.Reg in Register and CatReg.Unreg in
 * Unregister, using the same literal twice.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for TablePropertyPages.
	/// </summary>
	public class TablePropertyPages : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{750D818D-E0B5-11D2-99BF-0000F80372B4}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{750D818D-E0B5-11D2-99BF-0000F80372B4}");
		}
		#endregion
	}
}
