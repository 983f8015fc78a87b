/*
 * Links each class name to one fixed GUID string, so a caller can register or unregister a class
 * ID against that GUID through the CatReg base. All 72 classes have the same shape. A static
 * Register passes the caller's CLSID and the class's literal to CatReg.Reg, and a static
 * Unregister passes the same two values to CatReg.Unreg. No class keeps state or needs an
 * instance, and the code here sets no call order. Unregister reaches the GUID that Register used
 * only because the literal is identical inside each pair. No two of the 72 literals are the same.
 */
namespace ESRI.ArcGIS.ADF.CATIDs {
    /// <summary>
    /// Only static members are declared, so callers write
    /// GxFeatureDatasetNewMenuCommands.Register(id) without creating an instance. Deriving from
    /// CatReg is not what routes the call, because the body names CatReg.Reg explicitly.
    /// </summary>
    public class GxFeatureDatasetNewMenuCommands : CatReg {
        /// <summary>
        /// The CLSID argument goes to CatReg.Reg unchanged. Any handling of a null or malformed
        /// string happens in CatReg, if anywhere, since this method does no checking.
        /// </summary>
        public static void Register(string CLSID) {
            // This literal shares its tail -CD06-11D2-9F40-00C04F6BC626 with many classes below.
            // It differs from the GxFolderNewMenuCommands literal only in the last digit of the
            // first group (707 here, 705 there), so a one-digit slip would quietly forward another
            // class's GUID.
            CatReg.Reg(CLSID, "{25C0E707-CD06-11D2-9F40-00C04F6BC626}");
        }
        
        /// <summary>
        /// Must pass exactly the literal used in Register above. If only one copy is edited,
        /// Unregister hands CatReg.Unreg a GUID that Register never passed to CatReg.Reg.
        /// </summary>
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{25C0E707-CD06-11D2-9F40-00C04F6BC626}");
        }
    }

    /// <summary>
    /// This GUID ends its first group in E700, and GxPrjFileContextMenuCommands further down ends
    /// in E701. When editing either class, compare both literals in both methods.
    /// </summary>
    public class GxFileContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{25C0E700-CD06-11D2-9F40-00C04F6BC626}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{25C0E700-CD06-11D2-9F40-00C04F6BC626}");
        }
    }

    /// <summary>
    /// First of three filter classes in a row. Their GUIDs have no common part, so none can be
    /// worked out from another, and each must be copied character for character.
    /// </summary>
    public class GxFilterFeatureClasses : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{FBFDAC87-FE57-4ABA-B5AA-571C78B6399D}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{FBFDAC87-FE57-4ABA-B5AA-571C78B6399D}");
        }
    }

    public class GxFilterFeatureDatasets : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{3EB92610-DB62-465E-A326-8E0E71C24C20}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{3EB92610-DB62-465E-A326-8E0E71C24C20}");
        }
    }

    /// <summary>
    /// Like every class here, Register and Unregister are one-line forwards. Adding logic to just
    /// one of them would make the pair treat the same CLSID differently.
    /// </summary>
    public class GxFilterTables : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{5FC6B144-22A8-487F-A208-67C34877F120}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{5FC6B144-22A8-487F-A208-67C34877F120}");
        }
    }

    public class GxFolderConnectionsContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{D057B230-029E-4D27-94C9-A16C81FF4C6B}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{D057B230-029E-4D27-94C9-A16C81FF4C6B}");
        }
    }

    /// <summary>
    /// The first group here is 25C0E6F4. GxRemoteDatabaseContextMenuCommands uses 25C0E6F6 and
    /// GxRemoteDatabaseFolderContextMenuCommands uses 25C0E6F2, one hex digit apart with the same
    /// tail, so these three are easy to mix up.
    /// </summary>
    public class GxFolderContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{25C0E6F4-CD06-11D2-9F40-00C04F6BC626}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{25C0E6F4-CD06-11D2-9F40-00C04F6BC626}");
        }
    }

    /// <summary>
    /// This class and GxFeatureDatasetNewMenuCommands above use consecutive-looking literals (705
    /// and 707) with the same tail. Keep each literal with its own class when reordering or copying
    /// code.
    /// </summary>
    public class GxFolderNewMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{25C0E705-CD06-11D2-9F40-00C04F6BC626}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{25C0E705-CD06-11D2-9F40-00C04F6BC626}");
        }
    }

    /// <summary>
    /// This GUID has nothing in common with GxFolderNewMenuCommands, so the two classes forward
    /// different literals and cannot stand in for each other.
    /// </summary>
    public class GxFolderNewMenuCommandsAV : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{1A9A50A4-F123-4CEC-93DC-8AF1CE0CDDA0}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{1A9A50A4-F123-4CEC-93DC-8AF1CE0CDDA0}");
        }
    }

    /// <summary>
    /// Ends its first group in 6FB. GxRasterDatasetContextMenuCommands (6FC),
    /// GxRasterBandContextMenuCommands (6FD) and GxGridContextMenuCommands (6FE) follow in sequence
    /// with the same tail, so a one-digit change lands on a neighbour's GUID.
    /// </summary>
    public class GxGeometricNetworkContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{25C0E6FB-CD06-11D2-9F40-00C04F6BC626}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{25C0E6FB-CD06-11D2-9F40-00C04F6BC626}");
        }
    }

    /// <summary>
    /// This class and GxGlobePropertyPages differ only in the last digit of the first group (E4
    /// here, E3 there). Swapping them would forward the other class's GUID, and nothing in this
    /// code would report it.
    /// </summary>
    public class GxGlobeContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{720E21E4-2199-11D6-B2B3-00508BCDDE28}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{720E21E4-2199-11D6-B2B3-00508BCDDE28}");
        }
    }

    public class GxGlobePropertyPages : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{720E21E3-2199-11D6-B2B3-00508BCDDE28}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{720E21E3-2199-11D6-B2B3-00508BCDDE28}");
        }
    }

    public class GxGridContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{25C0E6FE-CD06-11D2-9F40-00C04F6BC626}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{25C0E6FE-CD06-11D2-9F40-00C04F6BC626}");
        }
    }

    /// <summary>
    /// First of three InfoTable classes (context, export and to-feature-class menus). Their
    /// literals are unrelated, so registering under one passes nothing to CatReg for the other two.
    /// </summary>
    public class GxInfoTableContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{25B9A231-E6C7-11D2-9F30-00C04F79927C}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{25B9A231-E6C7-11D2-9F30-00C04F79927C}");
        }
    }

    public class GxInfoTableExportMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{A6BF6E99-EB70-11D2-9F31-00C04F79927C}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{A6BF6E99-EB70-11D2-9F31-00C04F79927C}");
        }
    }

    public class GxInfoTableToFeatureClassMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{506187AA-301B-11D4-9FC8-00C04F6BDF06}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{506187AA-301B-11D4-9FC8-00C04F6BDF06}");
        }
    }

    /// <summary>
    /// Use the class name as it stands. Callers reach these methods by class name, so renaming a
    /// class breaks every call to its Register and Unregister at compile time.
    /// </summary>
    public class GxISCDefContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{314CE10E-93A6-4F44-A4C2-0E598EF51CED}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{314CE10E-93A6-4F44-A4C2-0E598EF51CED}");
        }
    }

    /// <summary>
    /// The first group here is 25C0E702, and GxMapContextMenuCommands uses 25C0E703 with the same
    /// tail. Keep each literal with its own class.
    /// </summary>
    public class GxLayerContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{25C0E702-CD06-11D2-9F40-00C04F6BC626}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{25C0E702-CD06-11D2-9F40-00C04F6BC626}");
        }
    }

    public class GxLayerFilters : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{C2C372C2-1EB4-4101-9A38-992536A5C0D0}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{C2C372C2-1EB4-4101-9A38-992536A5C0D0}");
        }
    }

    /// <summary>
    /// GxLocatorContextMenuCommands and GxLocatorFolderContextMenuCommands share the tail
    /// -11D3-9F51-00C04F6BDF06 but have different first groups. GxLocatorMenus after them is
    /// unrelated to both.
    /// </summary>
    public class GxLocatorContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{940C2D60-4AAD-11D3-9F51-00C04F6BDF06}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{940C2D60-4AAD-11D3-9F51-00C04F6BDF06}");
        }
    }

    public class GxLocatorFolderContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{E62D6CB4-4AB0-11D3-9F51-00C04F6BDF06}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{E62D6CB4-4AB0-11D3-9F51-00C04F6BDF06}");
        }
    }

    public class GxLocatorMenus : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{55EFFA76-622C-11D3-9F60-00C04F8ED1C4}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{55EFFA76-622C-11D3-9F60-00C04F8ED1C4}");
        }
    }

    public class GxMapContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{25C0E703-CD06-11D2-9F40-00C04F6BC626}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{25C0E703-CD06-11D2-9F40-00C04F6BC626}");
        }
    }

    /// <summary>
    /// The literal here is unlike every other in the file. Copying this class as a template for a
    /// new one needs a new GUID in both methods, or the two classes would forward the same string.
    /// </summary>
    public class GxMapPropertyPages : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{2044F8C9-D8D7-11D2-99BE-0000F80372B4}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{2044F8C9-D8D7-11D2-99BE-0000F80372B4}");
        }
    }

    /// <summary>
    /// The exporter and importer GUIDs differ only in the last digit of the first group (CF2 here,
    /// CF1 in GxMetadataImporter). The same tail also appears in GxSearchEngines at the end.
    /// </summary>
    public class GxMetadataExporter : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{E5FB4CF2-660C-11D3-A68B-0008C7D3AE50}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{E5FB4CF2-660C-11D3-A68B-0008C7D3AE50}");
        }
    }

    /// <summary>
    /// Mirror of GxMetadataExporter with the CF1 literal. Register and Unregister below must both
    /// keep CF1, not CF2.
    /// </summary>
    public class GxMetadataImporter : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{E5FB4CF1-660C-11D3-A68B-0008C7D3AE50}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{E5FB4CF1-660C-11D3-A68B-0008C7D3AE50}");
        }
    }

    public class GxMosaicDatasetContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{37906F42-FE82-42E9-8E47-0E6FED53DCEA}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{37906F42-FE82-42E9-8E47-0E6FED53DCEA}");
        }
    }

    /// <summary>
    /// GxMSDFileContextMenuCommands and GxMSDFilePropertyPages are paired by name only. Their GUIDs
    /// share nothing, so each pair of calls has to be made separately for a CLSID that belongs
    /// under both.
    /// </summary>
    public class GxMSDFileContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{2F628DAC-36EE-474C-94EC-3B41E8CDBAD7}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{2F628DAC-36EE-474C-94EC-3B41E8CDBAD7}");
        }
    }

    public class GxMSDFilePropertyPages : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{B3F9C298-D73F-4485-B831-2E2687AC6010}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{B3F9C298-D73F-4485-B831-2E2687AC6010}");
        }
    }

    /// <summary>
    /// The multiple-selection context and export classes use unrelated literals. A CLSID registered
    /// through one is passed to CatReg only with that class's GUID.
    /// </summary>
    public class GxMultipleSelectionContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{35DB0ACD-1DAF-11D3-9FAE-00C04F6BC626}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{35DB0ACD-1DAF-11D3-9FAE-00C04F6BC626}");
        }
    }

    public class GxMultipleSelectionExportMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{3236816E-9515-4F06-BA58-878010A5285E}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{3236816E-9515-4F06-BA58-878010A5285E}");
        }
    }

    public class GxNetworkDatasetContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{34E1368B-5FC5-45E0-9767-31CB0E7D4714}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{34E1368B-5FC5-45E0-9767-31CB0E7D4714}");
        }
    }

    /// <summary>
    /// Same shape as the menu classes, despite a different kind of name. Nothing in the class sets
    /// it apart except the GUID it forwards.
    /// </summary>
    public class GxObjectFactory : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{65D77504-895C-11D2-AF5D-080009EC734B}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{65D77504-895C-11D2-AF5D-080009EC734B}");
        }
    }

    public class GxObjectFilters : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{BB8F3045-1D26-11D3-9F55-00C04F6BC69E}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{BB8F3045-1D26-11D3-9F55-00C04F6BC69E}");
        }
    }

    /// <summary>
    /// The two OleDB classes, like the two Package classes after them, each forward their own
    /// literal. Their Register and Unregister methods do not call each other.
    /// </summary>
    public class GxOleDBDatabaseContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{8F4CFA6B-B38E-4E4B-9AB1-E1AFB3CBB569}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{8F4CFA6B-B38E-4E4B-9AB1-E1AFB3CBB569}");
        }
    }

    public class GxOleDBTableContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{44C34C54-E41B-40EF-AC63-8D25A9FC01FA}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{44C34C54-E41B-40EF-AC63-8D25A9FC01FA}");
        }
    }

    public class GxPackageContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{760041EF-3BAC-4167-B7C7-A52051A9E404}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{760041EF-3BAC-4167-B7C7-A52051A9E404}");
        }
    }

    public class GxPackagePropertyPages : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{065188C9-4749-429F-9E39-A9B76313EFF9}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{065188C9-4749-429F-9E39-A9B76313EFF9}");
        }
    }

    /// <summary>
    /// Has the same one-line forwards as all the others. Registering the same CLSID twice simply
    /// makes two identical CatReg.Reg calls, and the outcome is up to CatReg.
    /// </summary>
    public class GxPalettes : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{5F08CBCB-E91F-11D1-AEE8-080009EC734B}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{5F08CBCB-E91F-11D1-AEE8-080009EC734B}");
        }
    }

    /// <summary>
    /// Paired with GxPCCoverageFeatureClassContextMenuCommands, whose first group ends in 7F where
    /// this one ends in 7E, with the same tail.
    /// </summary>
    public class GxPCCoverageContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{4B6C687E-66D2-11D3-9F36-00C04F79927C}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{4B6C687E-66D2-11D3-9F36-00C04F79927C}");
        }
    }

    public class GxPCCoverageFeatureClassContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{4B6C687F-66D2-11D3-9F36-00C04F79927C}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{4B6C687F-66D2-11D3-9F36-00C04F79927C}");
        }
    }

    /// <summary>
    /// The PMF map context menu and property pages GUIDs share nothing, so the two classes can be
    /// registered on their own.
    /// </summary>
    public class GxPMFMapContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{F7F3ABF6-FB3C-4E7F-9F38-D45DCDF5F30C}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{F7F3ABF6-FB3C-4E7F-9F38-D45DCDF5F30C}");
        }
    }

    public class GxPMFMapPropertyPages : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{C00B1F2C-52D1-404F-8DD5-E3694FD60E00}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{C00B1F2C-52D1-404F-8DD5-E3694FD60E00}");
        }
    }

    public class GxPre70CoverageContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{C65A2BB4-32ED-11D3-9F33-00C04F79927C}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{C65A2BB4-32ED-11D3-9F33-00C04F79927C}");
        }
    }

    /// <summary>
    /// For example, GxPreviews.Register(id) becomes CatReg.Reg(id,
    /// "{3EEA2CB0-A730-11D2-AF6D-080009EC734B}"), and GxPreviews.Unregister(id) becomes
    /// CatReg.Unreg with the same id and literal. The id is whatever string the caller passes.
    /// </summary>
    public class GxPreviews : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{3EEA2CB0-A730-11D2-AF6D-080009EC734B}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{3EEA2CB0-A730-11D2-AF6D-080009EC734B}");
        }
    }

    /// <summary>
    /// Ends in E701, one above GxFileContextMenuCommands (E700), with the same tail.
    /// </summary>
    public class GxPrjFileContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{25C0E701-CD06-11D2-9F40-00C04F6BC626}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{25C0E701-CD06-11D2-9F40-00C04F6BC626}");
        }
    }

    public class GxRasterBandContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{25C0E6FD-CD06-11D2-9F40-00C04F6BC626}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{25C0E6FD-CD06-11D2-9F40-00C04F6BC626}");
        }
    }

    /// <summary>
    /// Four raster catalog classes follow in a row (context menu, filters, item menu, views), each
    /// forwarding its own unrelated GUID.
    /// </summary>
    public class GxRasterCatalogContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{CDD15DB8-E364-4A0B-A6E8-2D111CA4E92D}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{CDD15DB8-E364-4A0B-A6E8-2D111CA4E92D}");
        }
    }

    public class GxRasterCatalogFilters : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{683FB8AE-517B-47BB-9C00-F89015ADAB60}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{683FB8AE-517B-47BB-9C00-F89015ADAB60}");
        }
    }

    public class GxRasterCatalogItemContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{549B0B62-95CF-4D99-BB69-B18D05DA40A1}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{549B0B62-95CF-4D99-BB69-B18D05DA40A1}");
        }
    }

    public class GxRasterCatalogViews : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{699AD2EC-FE3E-493C-9112-4B18E2CEC0D6}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{699AD2EC-FE3E-493C-9112-4B18E2CEC0D6}");
        }
    }

    public class GxRasterDatasetContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{25C0E6FC-CD06-11D2-9F40-00C04F6BC626}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{25C0E6FC-CD06-11D2-9F40-00C04F6BC626}");
        }
    }

    /// <summary>
    /// First of five ReadOnly classes, each with its own literal. A CLSID registered through one of
    /// them is passed to CatReg with that GUID only.
    /// </summary>
    public class GxReadOnlyFeatureClassContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{A44C92BC-79D6-4F89-A0A8-40CDCC279EDC}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{A44C92BC-79D6-4F89-A0A8-40CDCC279EDC}");
        }
    }

    public class GxReadOnlyFeatureDatasetContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{5484E3DE-86FB-489C-8EB1-73EC4A0E4485}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{5484E3DE-86FB-489C-8EB1-73EC4A0E4485}");
        }
    }

    public class GxReadOnlyNetworkContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{4EFCD3A2-F27F-4F60-953B-74BCB0736514}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{4EFCD3A2-F27F-4F60-953B-74BCB0736514}");
        }
    }

    public class GxReadOnlyStandaloneFeatureClassContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{D1E6735C-4464-4875-8673-59D94A603C3C}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{D1E6735C-4464-4875-8673-59D94A603C3C}");
        }
    }

    public class GxReadOnlyTableContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{3BF096DF-B346-46AF-99E2-AFB52ED90F4E}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{3BF096DF-B346-46AF-99E2-AFB52ED90F4E}");
        }
    }

    public class GxRelationshipClassContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{6C9CB46D-DCA2-11D2-9F54-00C04F6BC626}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{6C9CB46D-DCA2-11D2-9F54-00C04F6BC626}");
        }
    }

    /// <summary>
    /// The database context and folder context literals here (6F6 and 6F2) differ by one digit.
    /// Check both when editing either class.
    /// </summary>
    public class GxRemoteDatabaseContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{25C0E6F6-CD06-11D2-9F40-00C04F6BC626}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{25C0E6F6-CD06-11D2-9F40-00C04F6BC626}");
        }
    }

    public class GxRemoteDatabaseFolderContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{25C0E6F2-CD06-11D2-9F40-00C04F6BC626}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{25C0E6F2-CD06-11D2-9F40-00C04F6BC626}");
        }
    }

    public class GxRootObjects : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{6E208C9A-DBD3-11D2-9F2F-00C04F6BC69E}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{6E208C9A-DBD3-11D2-9F2F-00C04F6BC69E}");
        }
    }

    /// <summary>
    /// The scene context menu and property pages GUIDs share the tail -11D4-AB88-0008C73FD50C but
    /// have different first groups (3E804E72 and A72131C2).
    /// </summary>
    public class GxSceneContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{3E804E72-8FE3-11D4-AB88-0008C73FD50C}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{3E804E72-8FE3-11D4-AB88-0008C73FD50C}");
        }
    }

    public class GxScenePropertyPages : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{A72131C2-90FA-11D4-AB88-0008C73FD50C}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{A72131C2-90FA-11D4-AB88-0008C73FD50C}");
        }
    }

    /// <summary>
    /// Six Schematic classes follow, one for each menu or folder name. All six literals are
    /// unrelated, so a new class here needs its own GUID rather than reusing one of these.
    /// </summary>
    public class GxSchematicDatasetContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{F3756085-8657-49EC-906D-ECB7CD0920A4}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{F3756085-8657-49EC-906D-ECB7CD0920A4}");
        }
    }

    public class GxSchematicDatasetExportMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{AF648EAA-F94A-4307-928B-C4DC2B7555C7}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{AF648EAA-F94A-4307-928B-C4DC2B7555C7}");
        }
    }

    public class GxSchematicDatasetNewMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{A16670E7-25F8-4C08-BFEB-33501DFEF120}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{A16670E7-25F8-4C08-BFEB-33501DFEF120}");
        }
    }

    public class GxSchematicDiagramContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{3B1FD8BD-FF79-4CE3-B0B2-83F2319BDE52}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{3B1FD8BD-FF79-4CE3-B0B2-83F2319BDE52}");
        }
    }

    public class GxSchematicFolderContextMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{9D65F80B-FA2A-4093-A259-59FDEFE78068}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{9D65F80B-FA2A-4093-A259-59FDEFE78068}");
        }
    }

    public class GxSchematicFolderNewMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{0BCA803D-BCF6-49D1-9749-2157D083CC52}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{0BCA803D-BCF6-49D1-9749-2157D083CC52}");
        }
    }

    /// <summary>
    /// The two SDC export classes forward different literals. Registering feature-class and table
    /// export commands for one CLSID takes a Register call on each class.
    /// </summary>
    public class GxSDCFeatureClassExportMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{95BCD5A1-8C27-4ACE-9675-BFF5391CE339}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{95BCD5A1-8C27-4ACE-9675-BFF5391CE339}");
        }
    }

    public class GxSDCTableExportMenuCommands : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{291B2148-0495-43AC-9108-F9891917A0D1}");
        }
        
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{291B2148-0495-43AC-9108-F9891917A0D1}");
        }
    }

    /// <summary>
    /// Last class in the file. Like the rest it keeps no state, so its methods can be called
    /// without calling anything else first.
    /// </summary>
    public class GxSearchEngines : CatReg {
        public static void Register(string CLSID) {
            CatReg.Reg(CLSID, "{1236649F-CD2B-11D3-A6F0-0008C7D3AE50}");
        }
        
        /// <summary>
        /// Mirror of Register above with the same literal. Its tail matches the metadata exporter
        /// and importer, but its first group differs from both.
        /// </summary>
        public static void Unregister(string CLSID) {
            CatReg.Unreg(CLSID, "{1236649F-CD2B-11D3-A6F0-0008C7D3AE50}");
        }
    }
}
