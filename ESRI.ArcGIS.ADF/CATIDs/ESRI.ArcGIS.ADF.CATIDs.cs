#region ArcGIS Component Category Registrar generated code
namespace ESRI.ArcGIS.ADF.CATIDs
{
    /// <summary>
    /// Provides CATIDs for the EditTemplatePropertyPages component category.
    /// </summary>
    public class EditTemplatePropertyPages: ESRI.ArcGIS.ADF.CatReg    {

		/// <summary>
		/// Register and Unregister must pass the same category id literal. Unregister can only
		/// remove the entry that Register wrote if both strings match exactly, so change them
		/// together.
		/// </summary>
		public static void Register(string CLSID)
		{
			// The component's class id is passed to Reg unchanged. Nothing here checks for null,
			// empty or malformed input, so any such handling happens in CatReg.
			Reg(CLSID, "{B6C88DB3-9E9E-4F5C-B5E7-7E76B2ADAA54}");
		}
		/// <summary>
		/// This is the counterpart of Register and targets the same category id. Calling it for a
		/// component that was never registered still goes to Unreg with the same arguments.
		/// </summary>
		public static void Unregister(string CLSID)
		{
			// This literal must stay identical to the one in Register above. A typo here would
			// leave the original registration in place.
			Unreg(CLSID, "{B6C88DB3-9E9E-4F5C-B5E7-7E76B2ADAA54}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the EditToolMenuCommands component category.
    /// </summary>
    public class EditToolMenuCommands: ESRI.ArcGIS.ADF.CatReg    {

		/// <summary>
		/// All these classes only pair a fixed category id with the caller's class id. Every
		/// registry operation is delegated to Reg and Unreg in CatReg.
		/// </summary>
		public static void Register(string CLSID)
		{
			Reg(CLSID, "{E98F1115-EFA4-41D7-9982-F733FF42BA0B}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{E98F1115-EFA4-41D7-9982-F733FF42BA0B}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the ElementPropertyPages component category.
    /// </summary>
    public class ElementPropertyPages: ESRI.ArcGIS.ADF.CatReg    {

		/// <summary>
		/// This category id differs from FrameElementPropertyPages only in the last digit of its
		/// first group (…95 here, …96 there). Editing one digit would register the component in the
		/// sibling category.
		/// </summary>
		public static void Register(string CLSID)
		{
			// This value is one step below FrameElementPropertyPages. Keep the two ids distinct.
			Reg(CLSID, "{43B21395-F1E2-11D2-B870-00600802E603}");
		}
		public static void Unregister(string CLSID)
		{
			// This must match the id in Register exactly, including the …95 ending, or the sibling
			// category is affected instead.
			Unreg(CLSID, "{43B21395-F1E2-11D2-B870-00600802E603}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the EndpointCoveredByPointErrorCommands component category.
    /// </summary>
    public class EndpointCoveredByPointErrorCommands: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{22CB4C7D-0ED3-4BE1-9A56-1B1D65EA0B50}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{22CB4C7D-0ED3-4BE1-9A56-1B1D65EA0B50}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the EngineDataDialogBrowser component category.
    /// </summary>
    public class EngineDataDialogBrowser: ESRI.ArcGIS.ADF.CatReg    {

		/// <summary>
		/// This follows the same pattern as the other classes. The id literal appears twice and
		/// both copies must stay equal.
		/// </summary>
		public static void Register(string CLSID)
		{
			Reg(CLSID, "{14C731E1-AAB5-4502-AD7D-08B6C963C997}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{14C731E1-AAB5-4502-AD7D-08B6C963C997}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the EngineEditTasks component category.
    /// </summary>
    public class EngineEditTasks: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{03B065EF-FA91-4B06-9E03-D5F40EF605E1}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{03B065EF-FA91-4B06-9E03-D5F40EF605E1}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the EngineExtension component category.
    /// </summary>
    public class EngineExtension: ESRI.ArcGIS.ADF.CatReg    {

		/// <summary>
		/// EngineExtension and EngineExtensionJIT have unrelated ids. Registering in one does not
		/// register in the other, so call both Register methods if both are needed.
		/// </summary>
		public static void Register(string CLSID)
		{
			Reg(CLSID, "{12E95019-C871-4853-B4FF-EA37847ABAA6}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{12E95019-C871-4853-B4FF-EA37847ABAA6}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the EngineExtensionJIT component category.
    /// </summary>
    public class EngineExtensionJIT: ESRI.ArcGIS.ADF.CatReg    {

		/// <summary>
		/// This is a separate category from EngineExtension with an independent id. Its
		/// registration and unregistration are handled only by this class.
		/// </summary>
		public static void Register(string CLSID)
		{
			Reg(CLSID, "{F17FC8EF-9576-45FA-ADA2-D80E2BA7DE1C}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{F17FC8EF-9576-45FA-ADA2-D80E2BA7DE1C}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the EngineNetworkAnalystWindowItemCategory component category.
    /// </summary>
    public class EngineNetworkAnalystWindowItemCategory: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{E194B8CD-E477-4A81-BDC7-8FCA8E4C62A1}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{E194B8CD-E477-4A81-BDC7-8FCA8E4C62A1}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the EngineRoutingServiceCategory component category.
    /// </summary>
    public class EngineRoutingServiceCategory: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{B4981936-C398-4354-B857-CB8AB4BF67FE}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{B4981936-C398-4354-B857-CB8AB4BF67FE}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the EngineSchematicCreateDiagramDialog component category.
    /// </summary>
    public class EngineSchematicCreateDiagramDialog: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{E6036C13-5FD0-4AAD-963E-BCF61E6CD646}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{E6036C13-5FD0-4AAD-963E-BCF61E6CD646}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the EngineSnapAgents component category.
    /// </summary>
    public class EngineSnapAgents: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{85382FF5-7283-4276-A467-5A75308D0C65}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{85382FF5-7283-4276-A467-5A75308D0C65}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the ESDAEngineMethods component category.
    /// </summary>
    public class ESDAEngineMethods: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{DA805B10-54D7-11D3-8D39-00C04F5B87B2}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{DA805B10-54D7-11D3-8D39-00C04F5B87B2}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the ESRIDeveloperKitLibraryHandlingExtensions component category.
    /// </summary>
    public class ESRIDeveloperKitLibraryHandlingExtensions: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{D25CC5EB-97E5-456C-88D2-66849B9C42CE}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{D25CC5EB-97E5-456C-88D2-66849B9C42CE}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the ESRIExportPropertyDialogs component category.
    /// </summary>
    public class ESRIExportPropertyDialogs: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{AE54680B-8099-4A93-8C29-6D727FBCF11A}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{AE54680B-8099-4A93-8C29-6D727FBCF11A}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the ESRIExportPropertyPages component category.
    /// </summary>
    public class ESRIExportPropertyPages: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{93755985-E8DC-403A-BE30-B59A32193142}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{93755985-E8DC-403A-BE30-B59A32193142}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the ESRIPrintEnginePropertyDialogs component category.
    /// </summary>
    public class ESRIPrintEnginePropertyDialogs: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{62CB8B33-AB40-4C3F-B3EE-A56EBF044D38}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{62CB8B33-AB40-4C3F-B3EE-A56EBF044D38}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the ESRIRasterPrintDrivers component category.
    /// </summary>
    public class ESRIRasterPrintDrivers: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{CB4F289F-4FA6-4B70-8F57-807C5A60308C}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{CB4F289F-4FA6-4B70-8F57-807C5A60308C}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the ESRIRasterPrintDriversPropertyPages component category.
    /// </summary>
    public class ESRIRasterPrintDriversPropertyPages: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{32079A2B-1A63-4A0F-A6D8-B5164D1BE269}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{32079A2B-1A63-4A0F-A6D8-B5164D1BE269}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the ExporterDrivers component category.
    /// </summary>
    public class ExporterDrivers: ESRI.ArcGIS.ADF.CatReg    {

		/// <summary>
		/// ExporterDrivers and ExporterPropertyPages share every group except the last character of
		/// the first one (…0991 versus …099A). Treat them as separate categories.
		/// </summary>
		public static void Register(string CLSID)
		{
			// The final hex digit of the first group is 1 here and A for ExporterPropertyPages.
			// Both classes otherwise read alike.
			Reg(CLSID, "{5FDE0991-7B12-11D2-ACF9-0000F87808EE}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{5FDE0991-7B12-11D2-ACF9-0000F87808EE}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the ExporterPropertyPages component category.
    /// </summary>
    public class ExporterPropertyPages: ESRI.ArcGIS.ADF.CatReg    {

		/// <summary>
		/// This class is the sibling of ExporterDrivers. Its id ends its first group in A, not 1.
		/// </summary>
		public static void Register(string CLSID)
		{
			// This id must keep the trailing A. Changing it to 1 would register the component as
			// an exporter driver.
			Reg(CLSID, "{5FDE099A-7B12-11D2-ACF9-0000F87808EE}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{5FDE099A-7B12-11D2-ACF9-0000F87808EE}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the Exports component category.
    /// </summary>
    public class Exports: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{66A7ECF7-9BE1-4E77-A8C7-42D3C62A2590}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{66A7ECF7-9BE1-4E77-A8C7-42D3C62A2590}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the FeatureClassPropertyPages component category.
    /// </summary>
    public class FeatureClassPropertyPages: ESRI.ArcGIS.ADF.CatReg    {

		/// <summary>
		/// FeatureClassPropertyPages (…818E) and GeometricNetworkPropertyPages (…818F) differ in
		/// one hex digit. Check both when editing either id.
		/// </summary>
		public static void Register(string CLSID)
		{
			// This value ends its first group in E, and its sibling ends in F.
			Reg(CLSID, "{750D818E-E0B5-11D2-99BF-0000F80372B4}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{750D818E-E0B5-11D2-99BF-0000F80372B4}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the FeatureConstructionAnnotationTools component category.
    /// </summary>
    public class FeatureConstructionAnnotationTools: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{1ADBF249-5F5C-4559-AD0D-A66126F4F260}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{1ADBF249-5F5C-4559-AD0D-A66126F4F260}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the FeatureConstructionCOGOLineTools component category.
    /// </summary>
    public class FeatureConstructionCOGOLineTools: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{DD3E22F8-54D1-45A4-B4B5-FD50707111EE}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{DD3E22F8-54D1-45A4-B4B5-FD50707111EE}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the FeatureConstructionDimensionTools component category.
    /// </summary>
    public class FeatureConstructionDimensionTools: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{12390BFF-231F-4DAC-B691-844D86357BFE}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{12390BFF-231F-4DAC-B691-844D86357BFE}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the FeatureConstructionGNLineTools component category.
    /// </summary>
    public class FeatureConstructionGNLineTools: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{63F44075-F9F0-4C70-8E5D-7B939A82478A}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{63F44075-F9F0-4C70-8E5D-7B939A82478A}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the FeatureConstructionMultipatchTools component category.
    /// </summary>
    public class FeatureConstructionMultipatchTools: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{F9B5A652-7B95-4043-93A0-33FC98935D06}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{F9B5A652-7B95-4043-93A0-33FC98935D06}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the FeatureConstructionMultipointTools component category.
    /// </summary>
    public class FeatureConstructionMultipointTools: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{9ABA92EC-D553-4EF6-BF6C-152275687DFC}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{9ABA92EC-D553-4EF6-BF6C-152275687DFC}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the FeatureConstructionPointTools component category.
    /// </summary>
    public class FeatureConstructionPointTools: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{64BB9AD9-E01F-46DD-BED3-0FC7FFEFE28C}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{64BB9AD9-E01F-46DD-BED3-0FC7FFEFE28C}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the FeatureConstructionPolygonTools component category.
    /// </summary>
    public class FeatureConstructionPolygonTools: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{D0567AD9-3F8D-4C51-8DEF-4321DB00C15C}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{D0567AD9-3F8D-4C51-8DEF-4321DB00C15C}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the FeatureConstructionPolylineTools component category.
    /// </summary>
    public class FeatureConstructionPolylineTools: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{2B615FA0-67AF-4F17-8E59-CE26152E7B96}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{2B615FA0-67AF-4F17-8E59-CE26152E7B96}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the FeatureConstructionTurnLineTools component category.
    /// </summary>
    public class FeatureConstructionTurnLineTools: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{6F0DF607-1AE3-4947-94A1-996CCA4A5E2A}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{6F0DF607-1AE3-4947-94A1-996CCA4A5E2A}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the FeatureDatasetPropertyPages component category.
    /// </summary>
    public class FeatureDatasetPropertyPages: ESRI.ArcGIS.ADF.CatReg    {

		/// <summary>
		/// This id shares its trailing groups with FeatureClassPropertyPages and
		/// GeographicCoordSysPropertyPages. Only the first groups tell them apart.
		/// </summary>
		public static void Register(string CLSID)
		{
			Reg(CLSID, "{6EDC31E1-E3AD-11D2-99C1-0000F80372B4}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{6EDC31E1-E3AD-11D2-99C1-0000F80372B4}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the FeatureLargerThanToleranceErrorCommands component category.
    /// </summary>
    public class FeatureLargerThanToleranceErrorCommands: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{C7567B1B-A072-4FFC-AD9C-A1C9F66DC54D}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{C7567B1B-A072-4FFC-AD9C-A1C9F66DC54D}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the FeatureLayerSymbology component category.
    /// </summary>
    public class FeatureLayerSymbology: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{7480BE41-EEA1-4E16-858C-B2AB6C92F720}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{7480BE41-EEA1-4E16-858C-B2AB6C92F720}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the FillSymbol component category.
    /// </summary>
    public class FillSymbol: ESRI.ArcGIS.ADF.CatReg    {

		/// <summary>
		/// This category id is used only in this class's two methods. Replace both occurrences
		/// together if it ever changes.
		/// </summary>
		public static void Register(string CLSID)
		{
			Reg(CLSID, "{5424FB02-5713-11D2-97E5-0080C7E04196}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{5424FB02-5713-11D2-97E5-0080C7E04196}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the FontMappingPropertyPages component category.
    /// </summary>
    public class FontMappingPropertyPages: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{FB5216EF-6AC6-11D3-9F4E-00C04F6BC8DD}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{FB5216EF-6AC6-11D3-9F4E-00C04F6BC8DD}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the FrameElementPropertyPages component category.
    /// </summary>
    public class FrameElementPropertyPages: ESRI.ArcGIS.ADF.CatReg    {

		/// <summary>
		/// This is the sibling of ElementPropertyPages, whose id ends its first group in 95 where
		/// this one ends in 96.
		/// </summary>
		public static void Register(string CLSID)
		{
			// This value is one step above ElementPropertyPages. Keep the two ids distinct.
			Reg(CLSID, "{43B21396-F1E2-11D2-B870-00600802E603}");
		}
		public static void Unregister(string CLSID)
		{
			// The same …96 literal as Register must be used here so removal targets this category
			// and not ElementPropertyPages.
			Unreg(CLSID, "{43B21396-F1E2-11D2-B870-00600802E603}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the GARenderers component category.
    /// </summary>
    public class GARenderers: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{60B20514-C449-11D3-A63F-0008C7BF3347}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{60B20514-C449-11D3-A63F-0008C7BF3347}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the GARenderersPropertyPages component category.
    /// </summary>
    public class GARenderersPropertyPages: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{22FA66AB-1522-4463-A230-89BFC071C16F}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{22FA66AB-1522-4463-A230-89BFC071C16F}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the GeoAnalysis component category.
    /// </summary>
    public class GeoAnalysis: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{3297E9C1-93A1-11D2-9F33-00C04F8ED1D7}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{3297E9C1-93A1-11D2-9F33-00C04F8ED1D7}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the GeodatabaseDistributedPropertyPages component category.
    /// </summary>
    public class GeodatabaseDistributedPropertyPages: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{235D92EF-9009-424C-A668-464157D3C9EE}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{235D92EF-9009-424C-A668-464157D3C9EE}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the GeodatabaseWorkspaceExtensions component category.
    /// </summary>
    public class GeodatabaseWorkspaceExtensions: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{DA10C1C7-09A3-11D4-9FAA-00C04F6BDF0C}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{DA10C1C7-09A3-11D4-9FAA-00C04F6BDF0C}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the GeoElementTools component category.
    /// </summary>
    public class GeoElementTools: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{B56A7C44-83D4-11D2-A2E9-080009B6F22B}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{B56A7C44-83D4-11D2-A2E9-080009B6F22B}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the GeographicCoordSysPropertyPages component category.
    /// </summary>
    public class GeographicCoordSysPropertyPages: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{7E9913E1-E22E-11D2-99C0-0000F80372B4}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{7E9913E1-E22E-11D2-99C0-0000F80372B4}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the GeometricEffect component category.
    /// </summary>
    public class GeometricEffect: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{72E05255-883F-441A-B29B-48FE55CF6A61}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{72E05255-883F-441A-B29B-48FE55CF6A61}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the GeometricNetworkPropertyPages component category.
    /// </summary>
    public class GeometricNetworkPropertyPages: ESRI.ArcGIS.ADF.CatReg    {

		/// <summary>
		/// This is the sibling of FeatureClassPropertyPages. The ids differ only in E versus F at
		/// the end of the first group.
		/// </summary>
		public static void Register(string CLSID)
		{
			// This id must end its first group in F. An E would file the component under
			// FeatureClassPropertyPages.
			Reg(CLSID, "{750D818F-E0B5-11D2-99BF-0000F80372B4}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{750D818F-E0B5-11D2-99BF-0000F80372B4}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the GeoObjectClassDescriptions component category.
    /// </summary>
    public class GeoObjectClassDescriptions: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{0813623A-A72E-11D2-8924-0000F877762D}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{0813623A-A72E-11D2-8924-0000F877762D}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the GeoObjectClassExtensions component category.
    /// </summary>
    public class GeoObjectClassExtensions: ESRI.ArcGIS.ADF.CatReg    {

		/// <summary>
		/// GeoObjectClassExtensions (…A322) and GeoObjects (…A321) differ in the last digit of the
		/// first group. Registering under the wrong one is easy to miss.
		/// </summary>
		public static void Register(string CLSID)
		{
			// This value ends in 2. GeoObjects uses the same id ending in 1.
			Reg(CLSID, "{D4E2A322-5D59-11D2-89FD-006097AFF44E}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{D4E2A322-5D59-11D2-89FD-006097AFF44E}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the GeoObjects component category.
    /// </summary>
    public class GeoObjects: ESRI.ArcGIS.ADF.CatReg    {

		/// <summary>
		/// This is the sibling of GeoObjectClassExtensions, and its id ends its first group in 1
		/// instead of 2.
		/// </summary>
		public static void Register(string CLSID)
		{
			// This id must keep the trailing 1 so the component lands in GeoObjects.
			Reg(CLSID, "{D4E2A321-5D59-11D2-89FD-006097AFF44E}");
		}
		public static void Unregister(string CLSID)
		{
			// The id here must match Register's …A321 exactly. Using the …A322 form would
			// unregister from GeoObjectClassExtensions.
			Unreg(CLSID, "{D4E2A321-5D59-11D2-89FD-006097AFF44E}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the GeoRefSaveAsDlg component category.
    /// </summary>
    public class GeoRefSaveAsDlg: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{9FB18846-5930-4D7A-AFBE-0FF2E4B6DA8C}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{9FB18846-5930-4D7A-AFBE-0FF2E4B6DA8C}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the GeostatExtensions component category.
    /// </summary>
    public class GeostatExtensions: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{ACCCD296-9D8E-4F6B-97F4-39D65330D891}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{ACCCD296-9D8E-4F6B-97F4-39D65330D891}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the GISServersCommands component category.
    /// </summary>
    public class GISServersCommands: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{4EC5CC19-FA65-49D1-A953-A67BE066C467}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{4EC5CC19-FA65-49D1-A953-A67BE066C467}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the GlobeAnimationTypes component category.
    /// </summary>
    public class GlobeAnimationTypes: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{350DE633-42A4-458D-B07B-35D3B10E12B6}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{350DE633-42A4-458D-B07B-35D3B10E12B6}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the GlobePropertyPages component category.
    /// </summary>
    public class GlobePropertyPages: ESRI.ArcGIS.ADF.CatReg    {

		/// <summary>
		/// GlobePropertyPages shares the 720E21xx-2199-11D6-B2B3-00508BCDDE28 pattern with the GMx
		/// categories. Only the last two hex digits of the first group separate them.
		/// </summary>
		public static void Register(string CLSID)
		{
			// This id ends in DA. The GMx classes use D2 through DE, so a single-character edit
			// can collide with one of them.
			Reg(CLSID, "{720E21DA-2199-11D6-B2B3-00508BCDDE28}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{720E21DA-2199-11D6-B2B3-00508BCDDE28}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the GMxBaseLayerPropertyPages component category.
    /// </summary>
    public class GMxBaseLayerPropertyPages: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{FD472D9C-43DB-4C67-B56E-A590CE7B47DC}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{FD472D9C-43DB-4C67-B56E-A590CE7B47DC}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the GMxCommandBars component category.
    /// </summary>
    public class GMxCommandBars: ESRI.ArcGIS.ADF.CatReg    {

		/// <summary>
		/// The GMx categories in this block share one id pattern, and only the last two digits of
		/// the first group differ: D2 Palettes, D3 CommandBars, D4 Commands, D6 Extensions, D7
		/// ContentsViews, D8 DockableWindows, D9 ContextAnalyzers, DB LayerPropertyPages, DC
		/// PropertyPages, DD Finders, DE OptionsPropertyPages.
		/// </summary>
		public static void Register(string CLSID)
		{
			// This value ends in D3. GMxCommands uses D4, so check the digit when editing.
			Reg(CLSID, "{720E21D3-2199-11D6-B2B3-00508BCDDE28}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{720E21D3-2199-11D6-B2B3-00508BCDDE28}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the GMxCommands component category.
    /// </summary>
    public class GMxCommands: ESRI.ArcGIS.ADF.CatReg    {

		/// <summary>
		/// This id is one step above GMxCommandBars. Keep the D4 suffix distinct from D3.
		/// </summary>
		public static void Register(string CLSID)
		{
			Reg(CLSID, "{720E21D4-2199-11D6-B2B3-00508BCDDE28}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{720E21D4-2199-11D6-B2B3-00508BCDDE28}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the GMxContentsViews component category.
    /// </summary>
    public class GMxContentsViews: ESRI.ArcGIS.ADF.CatReg    {

		/// <summary>
		/// This id ends in D7, between GMxExtensions (D6) and GMxDockableWindows (D8).
		/// </summary>
		public static void Register(string CLSID)
		{
			Reg(CLSID, "{720E21D7-2199-11D6-B2B3-00508BCDDE28}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{720E21D7-2199-11D6-B2B3-00508BCDDE28}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the GMxContextAnalyzers component category.
    /// </summary>
    public class GMxContextAnalyzers: ESRI.ArcGIS.ADF.CatReg    {

		/// <summary>
		/// This id ends in D9, and GMxDockableWindows is the neighbouring D8.
		/// </summary>
		public static void Register(string CLSID)
		{
			Reg(CLSID, "{720E21D9-2199-11D6-B2B3-00508BCDDE28}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{720E21D9-2199-11D6-B2B3-00508BCDDE28}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the GMxDockableWindows component category.
    /// </summary>
    public class GMxDockableWindows: ESRI.ArcGIS.ADF.CatReg    {

		/// <summary>
		/// This id ends in D8, not D9, which belongs to GMxContextAnalyzers.
		/// </summary>
		public static void Register(string CLSID)
		{
			Reg(CLSID, "{720E21D8-2199-11D6-B2B3-00508BCDDE28}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{720E21D8-2199-11D6-B2B3-00508BCDDE28}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the GMxExtensions component category.
    /// </summary>
    public class GMxExtensions: ESRI.ArcGIS.ADF.CatReg    {

		/// <summary>
		/// GMxExtensions uses the shared D6 pattern. GMxExtensionsJIT below does not follow that
		/// pattern, so the two cannot be derived from each other.
		/// </summary>
		public static void Register(string CLSID)
		{
			Reg(CLSID, "{720E21D6-2199-11D6-B2B3-00508BCDDE28}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{720E21D6-2199-11D6-B2B3-00508BCDDE28}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the GMxExtensionsJIT component category.
    /// </summary>
    public class GMxExtensionsJIT: ESRI.ArcGIS.ADF.CatReg    {

		/// <summary>
		/// This id has its own unrelated value, unlike GMxExtensions. Do not rebuild it from the
		/// 720E21xx pattern.
		/// </summary>
		public static void Register(string CLSID)
		{
			Reg(CLSID, "{99A23410-D290-41C8-83D8-123D37A1B67B}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{99A23410-D290-41C8-83D8-123D37A1B67B}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the GMxFinders component category.
    /// </summary>
    public class GMxFinders: ESRI.ArcGIS.ADF.CatReg    {

		/// <summary>
		/// This id ends in DD, between GMxPropertyPages (DC) and GMxOptionsPropertyPages (DE).
		/// </summary>
		public static void Register(string CLSID)
		{
			Reg(CLSID, "{720E21DD-2199-11D6-B2B3-00508BCDDE28}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{720E21DD-2199-11D6-B2B3-00508BCDDE28}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the GMxLayerPropertyPages component category.
    /// </summary>
    public class GMxLayerPropertyPages: ESRI.ArcGIS.ADF.CatReg    {

		/// <summary>
		/// This id ends in DB. GlobePropertyPages uses DA and GMxPropertyPages uses DC.
		/// </summary>
		public static void Register(string CLSID)
		{
			Reg(CLSID, "{720E21DB-2199-11D6-B2B3-00508BCDDE28}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{720E21DB-2199-11D6-B2B3-00508BCDDE28}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the GMxOptionsPropertyPages component category.
    /// </summary>
    public class GMxOptionsPropertyPages: ESRI.ArcGIS.ADF.CatReg    {

		/// <summary>
		/// This id ends in DE, the highest of the shared-pattern ids in this file.
		/// </summary>
		public static void Register(string CLSID)
		{
			Reg(CLSID, "{720E21DE-2199-11D6-B2B3-00508BCDDE28}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{720E21DE-2199-11D6-B2B3-00508BCDDE28}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the GMxPalettes component category.
    /// </summary>
    public class GMxPalettes: ESRI.ArcGIS.ADF.CatReg    {

		/// <summary>
		/// This id ends in D2, the lowest of the shared-pattern ids in this file.
		/// </summary>
		public static void Register(string CLSID)
		{
			Reg(CLSID, "{720E21D2-2199-11D6-B2B3-00508BCDDE28}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{720E21D2-2199-11D6-B2B3-00508BCDDE28}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the GMxPropertyPages component category.
    /// </summary>
    public class GMxPropertyPages: ESRI.ArcGIS.ADF.CatReg    {

		/// <summary>
		/// This id ends in DC, next to GMxLayerPropertyPages (DB) and GMxFinders (DD).
		/// </summary>
		public static void Register(string CLSID)
		{
			Reg(CLSID, "{720E21DC-2199-11D6-B2B3-00508BCDDE28}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{720E21DC-2199-11D6-B2B3-00508BCDDE28}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the GNEditorPropertyPages component category.
    /// </summary>
    public class GNEditorPropertyPages: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{583A720C-FC86-46A1-A6DD-E5C315076BEB}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{583A720C-FC86-46A1-A6DD-E5C315076BEB}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the GPDataTypeFactories component category.
    /// </summary>
    public class GPDataTypeFactories: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{CDA62C78-1221-4246-A622-61C354091657}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{CDA62C78-1221-4246-A622-61C354091657}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the GPFileTypes component category.
    /// </summary>
    public class GPFileTypes: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{B843DF6C-00FA-4BCB-B4E2-1BF6A0270C59}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{B843DF6C-00FA-4BCB-B4E2-1BF6A0270C59}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the GPFunctionFactories component category.
    /// </summary>
    public class GPFunctionFactories: ESRI.ArcGIS.ADF.CatReg    {

		/// <summary>
		/// GPFunctionFactories and GPFunctionFactoriesPrivate are distinct categories with
		/// unrelated ids, so each needs its own Register and Unregister call.
		/// </summary>
		public static void Register(string CLSID)
		{
			Reg(CLSID, "{FD939A4A-955D-4094-B440-77083E410F41}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{FD939A4A-955D-4094-B440-77083E410F41}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the GPFunctionFactoriesPrivate component category.
    /// </summary>
    public class GPFunctionFactoriesPrivate: ESRI.ArcGIS.ADF.CatReg    {

		/// <summary>
		/// This category is independent of GPFunctionFactories. Unregistering from one leaves the
		/// other untouched.
		/// </summary>
		public static void Register(string CLSID)
		{
			Reg(CLSID, "{6E264847-6AAF-4050-8CC9-16B0CDDD620D}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{6E264847-6AAF-4050-8CC9-16B0CDDD620D}");
		}
    }

    /// <summary>
    /// Provides CATIDs for the GPToolboxMetadataPropertyPages component category.
    /// </summary>
    public class GPToolboxMetadataPropertyPages: ESRI.ArcGIS.ADF.CatReg    {

		public static void Register(string CLSID)
		{
			Reg(CLSID, "{AB874504-AF04-4138-9372-54311F8A3064}");
		}
		public static void Unregister(string CLSID)
		{
			Unreg(CLSID, "{AB874504-AF04-4138-9372-54311F8A3064}");
		}
    }
}
#endregion
