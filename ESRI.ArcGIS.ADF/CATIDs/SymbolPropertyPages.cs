/*
 * Static wrappers passing the given class ID and a single hard-coded category GUID to CatReg.Reg
 * for registration and CatReg.Unreg for removal.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for SymbolPropertyPages.
	/// </summary>
	public class SymbolPropertyPages : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{818B37C0-F34E-11D2-BC8F-0080C7E04196}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{818B37C0-F34E-11D2-BC8F-0080C7E04196}");
		}
		#endregion
	}
}
