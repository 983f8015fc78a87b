/*
 * Passes the class ID and a fixed category GUID to CatReg.Reg on Register and CatReg.Unreg on
 * Unregister, repeating the same literal.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for WorkspaceFactory.
	/// </summary>
	public class WorkspaceFactory : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{07BC056E-DB8A-11D1-AA81-00C04FA33A15}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{07BC056E-DB8A-11D1-AA81-00C04FA33A15}");
		}
		#endregion
	}
}
