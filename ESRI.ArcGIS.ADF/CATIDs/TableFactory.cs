/*
 * Registers or unregisters a class ID under one fixed category GUID by forwarding both to
 * CatReg.Reg or CatReg.Unreg respectively.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for TableFactory.
	/// </summary>
	public class TableFactory : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{2D264034-4A12-440C-A00D-8C229AACD2E7}");
		}

		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{2D264034-4A12-440C-A00D-8C229AACD2E7}");
		}
		#endregion
	}
}
