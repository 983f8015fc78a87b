/*
 * Passes the given class ID and this fixed category GUID to CatReg.Reg in Register and
 * CatReg.Unreg in Unregister; the two literals must agree.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for TransformationMethods.
	/// </summary>
	public class TransformationMethods : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{D9246646-BEDB-4D2B-88B0-5B94D1BBD5A7}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{D9246646-BEDB-4D2B-88B0-5B94D1BBD5A7}");
		}
		#endregion
	}
}
