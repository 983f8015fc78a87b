/*
 * Wraps CatReg.Reg and CatReg.Unreg for one category GUID, so callers pass only the class ID to
 * add or remove.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for TextSymbol.
	/// </summary>
	public class TextSymbol : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{5424FB03-5713-11D2-97E5-0080C7E04196}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{5424FB03-5713-11D2-97E5-0080C7E04196}");
		}
		#endregion
	}
}
