/*
 * Static Register and Unregister pass the caller's class ID plus one hard-coded category GUID to
 * CatReg.Reg and CatReg.Unreg respectively.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for SxCommands.
	/// </summary>
	public class SxCommands : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{F27D8292-A383-11D3-8206-0080C7597E71}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{F27D8292-A383-11D3-8206-0080C7597E71}");
		}
		#endregion
	}
}
