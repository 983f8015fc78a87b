/*
 * Passes the given class ID and one hard-coded category GUID to CatReg.Reg when registering and
 * CatReg.Unreg when unregistering, with identical strings.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for TerrainRendererPropertyPages.
	/// </summary>
	public class TerrainRendererPropertyPages : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{0F2D0B33-8ABE-44F5-86DA-B134E22B0BB5}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{0F2D0B33-8ABE-44F5-86DA-B134E22B0BB5}");
		}
		#endregion
	}
}
