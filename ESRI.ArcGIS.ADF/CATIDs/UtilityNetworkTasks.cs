/*
 * Hands the class ID and a hard-coded category GUID to CatReg.Reg or CatReg.Unreg; changing the
 * GUID requires editing both method bodies.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for UtilityNetworkTasks.
	/// </summary>
	public class UtilityNetworkTasks : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{39DC1B4F-BE34-11D2-BABE-00C04FA33C20}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{39DC1B4F-BE34-11D2-BABE-00C04FA33C20}");
		}
		#endregion
	}
}
