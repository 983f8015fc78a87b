/*
 * Forwards a class ID with a fixed category GUID to CatReg.Reg or CatReg.Unreg; changing the GUID
 * means editing both method bodies.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for TerrainPropertyPages.
	/// </summary>
	public class TerrainPropertyPages : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{32DBF620-5D33-4CEB-90E5-5A884DED680B}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{32DBF620-5D33-4CEB-90E5-5A884DED680B}");
		}
		#endregion
	}
}
