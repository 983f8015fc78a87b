/*
 * Register and Unregister call CatReg.Reg and CatReg.Unreg with the supplied class ID and one
 * constant category GUID that must match in both.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for TableWindowPropertyPages.
	/// </summary>
	public class TableWindowPropertyPages : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{

		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{DA51F911-EA46-4E57-9B9E-2CF443D34CAB}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{DA51F911-EA46-4E57-9B9E-2CF443D34CAB}");
		}
		#endregion
	}
}
