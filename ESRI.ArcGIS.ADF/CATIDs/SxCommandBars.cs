/*
 * Registers or unregisters the given class ID under one fixed category GUID by calling CatReg.Reg
 * or CatReg.Unreg with that same literal.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for SxCommandBars.
	/// </summary>
	public class SxCommandBars : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{F27D8291-A383-11D3-8206-0080C7597E71}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{F27D8291-A383-11D3-8206-0080C7597E71}");
		}
		#endregion
	}
}
