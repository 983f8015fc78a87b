/*
 * Forwards the supplied class ID with one fixed category GUID to CatReg.Reg on Register and
 * CatReg.Unreg on Unregister, using matching literals.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for VectorizationPropertyPages.
	/// </summary>
	public class VectorizationPropertyPages : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{CC36327A-FB36-4318-8E92-A6A41B8C2763}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{CC36327A-FB36-4318-8E92-A6A41B8C2763}");
		}
		#endregion
	}
}
