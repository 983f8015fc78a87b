/*
 * Forwards the supplied class ID with this constant category GUID to CatReg.Reg or CatReg.Unreg;
 * changing the GUID requires editing both methods.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for WorkspacePropertyPages.
	/// </summary>
	public class WorkspacePropertyPages : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{C255D343-CB5C-11D2-9F3C-00C04F6BC626}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{C255D343-CB5C-11D2-9F3C-00C04F6BC626}");
		}
		#endregion
	}
}
