/*
 * Sends the supplied class ID and one fixed category GUID to CatReg.Reg or CatReg.Unreg, with the
 * same literal repeated in both methods.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for SxPalettes.
	/// </summary>
	public class SxPalettes : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{A51B87D1-A383-11D3-8206-0080C7597E71}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{A51B87D1-A383-11D3-8206-0080C7597E71}");
		}
		#endregion
	}
}
