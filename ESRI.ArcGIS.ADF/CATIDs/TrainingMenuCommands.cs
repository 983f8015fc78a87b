/*
 * Registers or unregisters a class ID under one hard-coded category GUID by calling CatReg.Reg or
 * CatReg.Unreg with identical GUID strings.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Summary description for TrainingMenuCommands.
	/// </summary>
	public class TrainingMenuCommands : ESRI.ArcGIS.ADF.CATIDs.CatReg
	{
		#region COM Registration Function(s)
		public static void Register(string CLSID)
		{
			CatReg.Reg(CLSID, "{651063DC-E6DC-4840-9246-98E6F27B2381}");
		}
		public static void Unregister(string CLSID)
		{
			CatReg.Unreg(CLSID, "{651063DC-E6DC-4840-9246-98E6F27B2381}");
		}
		#endregion
	}
}
