/*
 * Register and Unregister forward the given class ID plus one hard-coded category GUID to
 * CatReg.Reg and CatReg.Unreg; both literals must match.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for WorkspaceDatasetExtensions.
	/// </summary>
	public class WorkspaceDatasetExtensions : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{F9196CDC-C3F2-4AE6-A1B2-6A364141E873}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{F9196CDC-C3F2-4AE6-A1B2-6A364141E873}");
		}
		#endregion
	}
}
