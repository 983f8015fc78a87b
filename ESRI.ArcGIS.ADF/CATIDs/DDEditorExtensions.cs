/*
 * Adds and removes component-category entries for COM classes under HKEY_CLASSES_ROOT. Each public
 * class binds one fixed category ID and forwards its static Register and Unregister to the shared
 * Reg and Unreg helpers. Those helpers build a key path from the class string and that ID, then
 * create or delete the key. No state is kept between calls; every call acts on the registry
 * directly, so calls may repeat or come in any order without error from the helpers themselves. A
 * second abstract CatReg in the parent namespace derives from this one, so classes deriving from
 * that name reach the same helpers.
 */
namespace ESRI.ArcGIS.ADF.CATIDs
{
    using Microsoft.Win32;

    /// <summary>
    /// Helpers that record a COM class under a component category in HKEY_CLASSES_ROOT.
    /// </summary>
    public abstract class CatReg
    {
        /// <summary>
        /// For example, a CLSID string that begins with HKEY_CLASSES_ROOT\ (exactly 18 characters)
        /// followed by CLSID\{...} yields the path CLSID\{...}\Implemented Categories\{CATID}. A
        /// string shorter than 18 characters makes Substring throw ArgumentOutOfRangeException, and
        /// a null string throws before the registry is touched. Registering the same pair again
        /// opens the existing key instead of adding a second one. If the process cannot write to
        /// that hive, CreateSubKey throws rather than returning.
        /// </summary>
        internal static void Reg(string CLSID, string CATID) 
        { 
            // The first 18 characters of CLSID are dropped before building the key path, so
            // callers must pass the string in the form that this offset expects. CreateSubKey also
            // creates any missing parent keys.
            RegistryKey key = Registry.ClassesRoot.CreateSubKey(CLSID.Substring(18) + @"\Implemented Categories\" + CATID); 
        }

        /// <summary>
        /// Only the leaf key named by CATID is deleted. The Implemented Categories key and the
        /// class key stay behind, even when they become empty. The path is built exactly as in Reg,
        /// so the same 18-character offset applies, and a short string throws the same
        /// ArgumentOutOfRangeException. DeleteSubKey does not remove subtrees, so it throws
        /// InvalidOperationException if the category key has gained child keys.
        /// </summary>
        internal static void Unreg(string CLSID, string CATID) 
        { 
            // Passing false means a missing key is not an error, so unregistering twice or without
            // registering does nothing.
            Registry.ClassesRoot.DeleteSubKey(CLSID.Substring(18) + @"\Implemented Categories\" + CATID, false); 
        }
    }

    /// <summary>
    /// Each class below binds one category ID. Register and Unregister must use the same ID so that
    /// removal undoes exactly what was added.
    /// </summary>
    public class DDEditorExtensions: CatReg
    {
        /// <summary>
        /// Adds the Implemented Categories entry for this category under the given class.
        /// </summary>
        public static void Register(string CLSID) 
        { 
            // The ID is passed verbatim, braces included, and becomes the key name exactly as
            // written. Registry key names ignore case, so copies of this ID that differ only in
            // letter case address the same key.
            Reg(CLSID, "{5431E9DA-782E-42FD-9DF3-D3A71A1BD1A4}"); 
        }
        /// <summary>
        /// Removes only this category entry and leaves the rest of the class registration in place.
        /// </summary>
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{5431E9DA-782E-42FD-9DF3-D3A71A1BD1A4}"); 
        }
    }

    /// <summary>
    /// This class has the same shape as the one above, with its own ID. Calling Register on several
    /// of these classes for one CLSID adds one sibling key per category, all under the same
    /// Implemented Categories key.
    /// </summary>
    public class DDEditorPropertyPages: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{12EB2053-1F2C-4FBA-A3B8-63369A4A6685}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{12EB2053-1F2C-4FBA-A3B8-63369A4A6685}"); 
        }
    }

    /// <summary>
    /// Categories are independent of one another. Unregistering this one for a class leaves that
    /// class's other category keys untouched, and registering it does not depend on any other
    /// category being present.
    /// </summary>
    public class DDExtensions: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{A1523ADD-FB91-11D4-80FC-00C04FA0ADF8}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{A1523ADD-FB91-11D4-80FC-00C04FA0ADF8}"); 
        }
    }

    /// <summary>
    /// These classes are not abstract, so they can be created with the default constructor. They
    /// hold no fields, however, and all of their work happens in the static members.
    /// </summary>
    public class DDFeatureConstructionAnnotationTools: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{5BA362E2-100F-43FA-992D-5BA50E8FEEFC}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{5BA362E2-100F-43FA-992D-5BA50E8FEEFC}"); 
        }
    }

    public class DDFeatureConstructionCOGOLineTools: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{C66DF60C-2092-4C54-86C0-C258EB763EE1}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{C66DF60C-2092-4C54-86C0-C258EB763EE1}"); 
        }
    }

    public class DDFeatureConstructionDimensionTools: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{7F72F79E-2D24-4FA9-8DCC-9D75C05B42A0}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{7F72F79E-2D24-4FA9-8DCC-9D75C05B42A0}"); 
        }
    }

    public class DDFeatureConstructionGNLineTools: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{807B6341-3140-4610-BB8A-907D493F1BF7}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{807B6341-3140-4610-BB8A-907D493F1BF7}"); 
        }
    }

    /// <summary>
    /// Each wrapper adds no checks of its own. Every input rule of Reg and Unreg applies unchanged,
    /// including the 18-character offset and the exceptions for short or null strings.
    /// </summary>
    public class DDFeatureConstructionMultipatchTools: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{38B142CD-90C4-4D53-AC2D-45811CFB8305}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{38B142CD-90C4-4D53-AC2D-45811CFB8305}"); 
        }
    }

    public class DDFeatureConstructionMultipointTools: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{7608DAD4-BF34-419C-B8C6-1B121EAA0600}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{7608DAD4-BF34-419C-B8C6-1B121EAA0600}"); 
        }
    }

    public class DDFeatureConstructionPointTools: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{F5963D2F-A8C8-4B05-A708-A09790832EC3}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{F5963D2F-A8C8-4B05-A708-A09790832EC3}"); 
        }
    }

    public class DDFeatureConstructionPolygonTools: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{4F019991-9574-41BE-A09C-B6FF84F9B803}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{4F019991-9574-41BE-A09C-B6FF84F9B803}"); 
        }
    }

    public class DDFeatureConstructionPolylineTools: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{B4113DD7-80A9-4AEF-888D-A55DF130B62F}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{B4113DD7-80A9-4AEF-888D-A55DF130B62F}"); 
        }
    }

    public class DDFeatureConstructionTurnLineTools: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{6368BA26-CBA4-4098-9D88-33AF58DA348C}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{6368BA26-CBA4-4098-9D88-33AF58DA348C}"); 
        }
    }

    /// <summary>
    /// Reg and Unreg are internal, so code outside this assembly can reach them only through public
    /// wrappers like these, each fixed to one category ID.
    /// </summary>
    public class AdjustmentMethodPropertyPages: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{0772EAEC-F5B4-4F2C-BFE8-019861BD3A43}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{0772EAEC-F5B4-4F2C-BFE8-019861BD3A43}"); 
        }
    }

    public class AdjustmentPropertyPages: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{3E15409F-572B-47DE-91C3-7F310CE04F5B}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{3E15409F-572B-47DE-91C3-7F310CE04F5B}"); 
        }
    }

    public class AGAnimationKeyframePropertyPages: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{40E36900-0A42-4CB7-8748-2623538D1D85}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{40E36900-0A42-4CB7-8748-2623538D1D85}"); 
        }
    }

    public class AGAnimationPropertyPages: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{E0D5ED2C-FD68-4435-A345-0EF45D11DED9}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{E0D5ED2C-FD68-4435-A345-0EF45D11DED9}"); 
        }
    }

    public class AGAnimationTrackPropertyPages: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{59242FFB-0BBB-49FB-B335-3F0B5756B314}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{59242FFB-0BBB-49FB-B335-3F0B5756B314}"); 
        }
    }

    /// <summary>
    /// Register followed by Unregister leaves the Implemented Categories key in place. A later
    /// Register reuses that existing key and adds only the category leaf again.
    /// </summary>
    public class AGSCatalogPropertyPages: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{89372E3D-B764-463D-A06E-F78392BF6CCC}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{89372E3D-B764-463D-A06E-F78392BF6CCC}"); 
        }
    }

    public class AGSConnAdminPropertyPages: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{FF24A8D2-3D84-498A-857A-8F1401531932}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{FF24A8D2-3D84-498A-857A-8F1401531932}"); 
        }
    }

    public class AGSConnUserPropertyPages: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{BF0BA580-58C6-402C-8E85-A88712E26DEF}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{BF0BA580-58C6-402C-8E85-A88712E26DEF}"); 
        }
    }

    public class AGSFolderPropertyPages: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{BB787DEF-4CC7-4DC2-A8F1-AD1A93D5BFF9}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{BB787DEF-4CC7-4DC2-A8F1-AD1A93D5BFF9}"); 
        }
    }

    public class AGSGeocodePropertyPages: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{882BDC69-9C26-419E-BEEF-61C99AD2C6AB}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{882BDC69-9C26-419E-BEEF-61C99AD2C6AB}"); 
        }
    }

    public class AGSGeoDataServerPropertyPages: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{45EFCD1F-56BE-4D67-888E-C690F56B4FF8}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{45EFCD1F-56BE-4D67-888E-C690F56B4FF8}"); 
        }
    }

    /// <summary>
    /// Here, too, the literal in Unregister must match the one in Register character for character,
    /// apart from letter case. Otherwise the delete targets a different leaf key, and the
    /// registered one stays behind.
    /// </summary>
    public class AGSGeometryPropertyPages: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{BE4BF931-0F64-4F5C-B2FA-8C70553995B9}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{BE4BF931-0F64-4F5C-B2FA-8C70553995B9}"); 
        }
    }

    public class AGSGeoprocessingPropertyPages: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{51CD7E6A-7A07-45D5-9C70-694FB2201013}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{51CD7E6A-7A07-45D5-9C70-694FB2201013}"); 
        }
    }

    public class AGSGlobeServerPropertyPages: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{0B383534-8C15-4458-A953-B02575BD1834}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{0B383534-8C15-4458-A953-B02575BD1834}"); 
        }
    }

    public class AGSImagePropertyPages: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{CC35E6C6-8D16-4F51-BC3E-784E0E4D03E5}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{CC35E6C6-8D16-4F51-BC3E-784E0E4D03E5}"); 
        }
    }

    public class AGSMapPropertyPages: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{4B6512F1-6D5A-4A7F-968F-760A01780569}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{4B6512F1-6D5A-4A7F-968F-760A01780569}"); 
        }
    }

    /// <summary>
    /// The order in which different categories are registered or removed has no effect. Each call
    /// touches only its own leaf key beneath the shared parent.
    /// </summary>
    public class AGSParameterPages: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{EF160A6A-E93D-408B-BEC2-176135550BD2}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{EF160A6A-E93D-408B-BEC2-176135550BD2}"); 
        }
    }

    public class AGSServerPropertyPages: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{0BA29352-DAF3-49C2-BD4F-D3C32350E955}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{0BA29352-DAF3-49C2-BD4F-D3C32350E955}"); 
        }
    }

    public class AGSSOEParameterPages: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{A585A585-B58B-4560-80E3-87A411859379}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{A585A585-B58B-4560-80E3-87A411859379}"); 
        }
    }

    /// <summary>
    /// Repeating Register for this category and class is harmless, because CreateSubKey opens the
    /// existing key. Repeating Unregister is also harmless, because the helper passes false for a
    /// missing key.
    /// </summary>
    public class AnimationVideoExporters: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{E133E49C-536A-4647-8ED3-63F8DC6016D5}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{E133E49C-536A-4647-8ED3-63F8DC6016D5}"); 
        }
    }

    public class AnnoEditToolMenuCommands: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{76A8ECAD-B02F-4A89-9EE0-AEA83B5BB2A2}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{76A8ECAD-B02F-4A89-9EE0-AEA83B5BB2A2}"); 
        }
    }

    public class AnnotationConstructors: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{7AE18D82-7FA4-4053-97B9-F65627D92FFD}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{7AE18D82-7FA4-4053-97B9-F65627D92FFD}"); 
        }
    }

    public class AnnotationExpresionPages: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{F3E803A1-6EC5-11D2-A2C6-080009B6F22B}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{F3E803A1-6EC5-11D2-A2C6-080009B6F22B}"); 
        }
    }

    /// <summary>
    /// Class names here are only labels for the bound ID. The registry entry is named by the ID
    /// string alone, so renaming a class changes no key, while changing the literal does.
    /// </summary>
    public class AnnotationExpressionParsers: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{02D588E1-3D42-11D2-A2A2-080009B6F22B}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{02D588E1-3D42-11D2-A2A2-080009B6F22B}"); 
        }
    }

    public class AnnotationPlacementPages: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{2B5310E1-6EC9-11D2-A2C6-080009B6F22B}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{2B5310E1-6EC9-11D2-A2C6-080009B6F22B}"); 
        }
    }

    public class AnnotationPlacementPluginPages: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{E4EF2AAE-F050-4070-9CDF-8823F4D4992B}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{E4EF2AAE-F050-4070-9CDF-8823F4D4992B}"); 
        }
    }

    public class AnnotationPropertiesConverters: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{6ED8B756-1BAA-12D3-9FB3-00C04F6BB7A6}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{6ED8B756-1BAA-12D3-9FB3-00C04F6BB7A6}"); 
        }
    }

    /// <summary>
    /// Like every class in this namespace, this one passes the class string through untouched. Any
    /// trimming or formatting of CLSID must happen before the call so that the 18-character offset
    /// lands where expected.
    /// </summary>
    public class ArcToolboxTools: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{B5E9A20C-0D77-11D4-9FE0-00C04F6BC61D}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{B5E9A20C-0D77-11D4-9FE0-00C04F6BC61D}"); 
        }
    }

    public class ArcToolboxViews: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{318BD39C-284F-4771-8957-8958FD8FA295}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{318BD39C-284F-4771-8957-8958FD8FA295}"); 
        }
    }

    /// <summary>
    /// Long class names have no effect on the key path. Only the CLSID string and the fixed ID are
    /// combined, and the result is used as a single nested path under HKEY_CLASSES_ROOT.
    /// </summary>
    public class AreaBoundaryCoveredByAreaBoundaryErrorCommands: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{C934A77D-F1ED-4638-848A-121CB3841BC4}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{C934A77D-F1ED-4638-848A-121CB3841BC4}"); 
        }
    }

    public class AreaContainsOnePointErrorCommands: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{E85A9A2C-8BE1-4DC2-B366-DD09FCBAA61D}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{E85A9A2C-8BE1-4DC2-B366-DD09FCBAA61D}"); 
        }
    }

    public class AreaContainsPointErrorCommands: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{24752620-351E-44B2-908F-22BC1969E6F0}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{24752620-351E-44B2-908F-22BC1969E6F0}"); 
        }
    }

    /// <summary>
    /// This is the last binding in this namespace. A new category follows the same pattern: one
    /// class deriving from CatReg, with the same ID literal repeated in both Register and
    /// Unregister.
    /// </summary>
    public class AreaCoveredByAreaErrorCommands: CatReg
    {
        public static void Register(string CLSID) 
        { 
            Reg(CLSID, "{DE141B42-A4F1-4D8B-8F39-7126E2F5216D}"); 
        }
        public static void Unregister(string CLSID) 
        { 
            Unreg(CLSID, "{DE141B42-A4F1-4D8B-8F39-7126E2F5216D}"); 
        }
    }
}

namespace ESRI.ArcGIS.ADF
{
    /// <summary>
    /// The name the classes in ESRI.ArcGIS.ADF.CATIDs.cs derive from: the same CatReg as above.
    /// </summary>
    public abstract class CatReg : CATIDs.CatReg { }
}
