/*
 * Register and Unregister hand the caller's class ID plus one constant category GUID to CatReg.Reg
 * or CatReg.Unreg; keep both literals in step.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for TextFilePropertyPages.
	/// </summary>
	public class TextFilePropertyPages : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{090BE115-10AB-11D4-AE05-00C04FA33A15}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{090BE115-10AB-11D4-AE05-00C04FA33A15}");
		}
		#endregion
	}
}
