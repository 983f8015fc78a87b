/*
 * Static helpers forwarding the caller's class ID and a single category GUID literal to CatReg.Reg
 * for registration and CatReg.Unreg for removal.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for TraceTasks.
	/// </summary>
	public class TraceTasks : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{5BF495FA-95D1-11D2-AAEB-00C04FA37D59}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{5BF495FA-95D1-11D2-AAEB-00C04FA37D59}");
		}
		#endregion
	}
}
