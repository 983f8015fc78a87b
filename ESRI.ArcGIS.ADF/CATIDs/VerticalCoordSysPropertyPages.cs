/*
 * Registers the given class ID under a single hard-coded category GUID through CatReg.Reg and
 * removes it through CatReg.Unreg with that same string.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Zusammenfassung für VerticalCoordSysPropertyPages.
	/// </summary>
	public class VerticalCoordSysPropertyPages : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM REgistrierungsfunktion(en)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{9D8F83A2-02DB-4464-8314-188C554ED6DC}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{9D8F83A2-02DB-4464-8314-188C554ED6DC}");
		}
		#endregion
	}
}
