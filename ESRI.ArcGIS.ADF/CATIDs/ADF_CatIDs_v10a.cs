/*
 * Maps further named extension categories to fixed category GUID strings, in the same shape as the
 * sibling classes: each class derives from CatReg and offers static Register and Unregister hidden
 * with new. Each method forwards the caller's CLSID unchanged, together with a literal owned by
 * its class, to CatReg.Reg or CatReg.Unreg, and does nothing else. No class holds state, checks
 * input or handles exceptions, so behaviour on null, duplicate or unknown CLSIDs is decided
 * entirely by CatReg.
 */
using ESRI.ArcGIS.ADF.CATIDs;

namespace ESRI.ArcGIS.ADF.CATIDs
{
    /// <summary>
    /// CheckOutPropertyPages
    /// </summary>
    public class CheckOutPropertyPages : CatReg
    {
        /// <summary>
        /// Passes the caller's CLSID through untouched with this class's literal; the category
        /// cannot be chosen by the caller.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{2FB78DC2-0E92-41F5-93ED-475CEACB2693}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{2FB78DC2-0E92-41F5-93ED-475CEACB2693}");
        }
    }

    /// <summary>
    /// Classification Methods
    /// </summary>
    public class ClassificationMethods : CatReg
    {
        /// <summary>
        /// Example: ClassificationMethods.Register(id) becomes CatReg.Reg(id,
        /// "{F5B68AD5-EB4E-11D1-AAB9-00C04FA334B3}"), and Unregister(id) passes the same pair to
        /// CatReg.Unreg.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{F5B68AD5-EB4E-11D1-AAB9-00C04FA334B3}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{F5B68AD5-EB4E-11D1-AAB9-00C04FA334B3}");
        }
    }

    /// <summary>
    /// Clipboard Formats
    /// </summary>
    public class ClipboardFormats : CatReg
    {
        /// <summary>
        /// There is no return value and no handler, so an exception from CatReg.Reg is the only
        /// failure signal a caller receives.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{52BB5364-947E-11D2-ACFF-0000F87808EE}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{52BB5364-947E-11D2-ACFF-0000F87808EE}");
        }
    }

    /// <summary>
    /// Color Correction Pages
    /// </summary>
    public class ColorCorrectionPages : CatReg
    {
        /// <summary>
        /// Keep the two copies of the literal in this class identical, or a later Unregister will
        /// target another category.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{3745A6D7-50EF-11D3-9FF4-00C04F6BC8DD}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{3745A6D7-50EF-11D3-9FF4-00C04F6BC8DD}");
        }
    }

    /// <summary>
    /// Color Property Pages
    /// </summary>
    public class ColorPropertyPages : CatReg
    {
        /// <summary>
        /// Color property pages use their own literal, separate from the color ramp property page
        /// category.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{31CB4BD9-2FDC-11D3-9F58-00C04F6BC709}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{31CB4BD9-2FDC-11D3-9F58-00C04F6BC709}");
        }
    }

    /// <summary>
    /// Color Ramps
    /// </summary>
    public class ColorRamp : CatReg
    {
        /// <summary>
        /// The literals of ColorRamp and ColorRampPropetyPages differ only in their eighth
        /// character (1 against 2), so copying between these neighbours needs care.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{2411EC71-8BCC-11D2-A2EE-080009B6F22B}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{2411EC71-8BCC-11D2-A2EE-080009B6F22B}");
        }
    }

    /// <summary>
    /// Color Ramp Property Pages
    /// </summary>
    public class ColorRampPropetyPages : CatReg
    {
        /// <summary>
        /// The class name is used as written; callers must spell it exactly this way to reach this
        /// category.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{2411EC72-8BCC-11D2-A2EE-080009B6F22B}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{2411EC72-8BCC-11D2-A2EE-080009B6F22B}");
        }
    }

    /// <summary>
    /// Contents Custom Browsing Extensions
    /// </summary>
    public class ContentsViews : CatReg
    {
        /// <summary>
        /// Static and hidden with new, so calls must name ContentsViews itself; a call written
        /// through CatReg binds to CatReg's own members, if any.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{089874FC-CC18-11D2-9F39-00C04F6BC78E}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{089874FC-CC18-11D2-9F39-00C04F6BC78E}");
        }
    }

    /// <summary>
    /// ContentsWindowPropertyPages
    /// </summary>
    public class ContentsWindowPropertyPages : CatReg
    {
        /// <summary>
        /// Forwards a single call; contents window pages and contents views are registered under
        /// different literals.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{62125B17-5ADE-48F8-9041-1C18B0CAF56A}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{62125B17-5ADE-48F8-9041-1C18B0CAF56A}");
        }
    }

    /// <summary>
    /// Context Sensitive Help
    /// </summary>
    public class ContextAnalyzers : CatReg
    {
        /// <summary>
        /// The class name and the summary above differ; the category reached is set only by the
        /// literal below.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{0C452011-84CB-11D2-AE68-080009EC732A}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{0C452011-84CB-11D2-AE68-080009EC732A}");
        }
    }

    /// <summary>
    /// Controls Commands
    /// </summary>
    public class ControlsCommands : CatReg
    {
        /// <summary>
        /// The four Controls classes each carry an unrelated literal, so a command, menu, palette
        /// or toolbar must be registered through its own class.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{B284D891-22EE-4F12-A0A9-B1DDED9197F4}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{B284D891-22EE-4F12-A0A9-B1DDED9197F4}");
        }
    }

    /// <summary>
    /// Controls Menus
    /// </summary>
    public class ControlsMenus : CatReg
    {
        /// <summary>
        /// Registers menus only; a component that is also a command needs a separate
        /// ControlsCommands.Register call.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{B7D74382-06A8-483F-8FE5-6FB08FAA356A}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{B7D74382-06A8-483F-8FE5-6FB08FAA356A}");
        }
    }

    /// <summary>
    /// Controls Palettes
    /// </summary>
    public class ControlsPalettes : CatReg
    {
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{F278DFAD-3B0B-4708-99BF-227B113CB10B}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{F278DFAD-3B0B-4708-99BF-227B113CB10B}");
        }
    }

    /// <summary>
    /// Controls Toolbars
    /// </summary>
    public class ControlsToolbars : CatReg
    {
        /// <summary>
        /// Unregistering a toolbar here leaves any registration through the other Controls classes
        /// in place.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{5155BBC7-A6E9-4AF9-81DB-A16742D5A026}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{5155BBC7-A6E9-4AF9-81DB-A16742D5A026}");
        }
    }

    /// <summary>
    /// CoverageFeatureClassPropertyPages
    /// </summary>
    public class CoverageFeatureClassPropertyPages : CatReg
    {
        /// <summary>
        /// The two coverage literals differ only in their eighth character (4 here, 3 for
        /// CoveragePropertyPages), so check which class is being edited.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{5F7BBE84-E6EC-11D2-9F30-00C04F79927C}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{5F7BBE84-E6EC-11D2-9F30-00C04F79927C}");
        }
    }

    /// <summary>
    /// CoveragePropertyPages
    /// </summary>
    public class CoveragePropertyPages : CatReg
    {
        /// <summary>
        /// The partner of CoverageFeatureClassPropertyPages; the literals differ in the eighth
        /// character only.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{5F7BBE83-E6EC-11D2-9F30-00C04F79927C}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{5F7BBE83-E6EC-11D2-9F30-00C04F79927C}");
        }
    }

    /// <summary>
    /// CustomCheckOutPropertyPages
    /// </summary>
    public class CustomCheckOutPropertyPages : CatReg
    {
        /// <summary>
        /// Custom check-out pages use a literal unrelated to CheckOutPropertyPages, so registering
        /// under one does not affect the other.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{41F6E18F-F627-42F4-B5DA-E64A06D613C9}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{41F6E18F-F627-42F4-B5DA-E64A06D613C9}");
        }
    }

    /// <summary>
    /// Database Server Property Pages
    /// </summary>
    public class DatabaseServerPropertyPages : CatReg
    {
        /// <summary>
        /// The CLSID is a string, not a Guid, so any format check happens in CatReg, if anywhere.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{3A53529A-F2C2-4015-A61B-F8760FD4429E}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{3A53529A-F2C2-4015-A61B-F8760FD4429E}");
        }
    }

    /// <summary>
    /// DataExclusionPropertyPages
    /// </summary>
    public class DataExclusionPropertyPages : CatReg
    {
        /// <summary>
        /// Calls CatReg.Reg once and returns; nothing is cached, so each call goes to CatReg anew.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{75C2A63E-A98A-11D2-AB27-00C04FA334B3}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{75C2A63E-A98A-11D2-AB27-00C04FA334B3}");
        }
    }

    /// <summary>
    /// DataGraphPropertyPages
    /// </summary>
    public class DataGraphPropertyPages : CatReg
    {
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{977D75CF-E00C-11D3-A664-0008C7DF88DB}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{977D75CF-E00C-11D3-A664-0008C7DF88DB}");
        }
    }

    /// <summary>
    /// DataSamplingPropertyPages
    /// </summary>
    public class DataSamplingPropertyPages : CatReg
    {
        /// <summary>
        /// Data graph and data sampling pages are separate categories with separate literals.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{5C15FD91-2DB2-11D3-9F52-00C04F6BC709}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{5C15FD91-2DB2-11D3-9F52-00C04F6BC709}");
        }
    }

    /// <summary>
    /// Data Window Factory
    /// </summary>
    public class DataWindowFactory : CatReg
    {
        /// <summary>
        /// The data window category literal is fixed here; the caller supplies only the CLSID to
        /// add.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{B56A7C49-83D4-11D2-A2E9-080009B6F22B}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{B56A7C49-83D4-11D2-A2E9-080009B6F22B}");
        }
    }

    /// <summary>
    /// DDDAnalystOptionsPropertyPages
    /// </summary>
    public class DDDAnalystOptionsPropertyPages : CatReg
    {
        /// <summary>
        /// Both methods of this class name the same literal, which is what pairs registration with
        /// removal.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{FA38E30A-906F-4B90-94B5-68B8E33181EC}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{FA38E30A-906F-4B90-94B5-68B8E33181EC}");
        }
    }

    /// <summary>
    /// DDD Animation Extensions
    /// </summary>
    public class DDDAnimationTypes : CatReg
    {
        /// <summary>
        /// The class name and summary use different words; the literal alone decides the category.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{5980E69C-A95E-11D5-B2A0-00508BCDDE28}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{5980E69C-A95E-11D5-B2A0-00508BCDDE28}");
        }
    }

    /// <summary>
    /// DimensionConstructors
    /// </summary>
    public class DimensionConstructors : CatReg
    {
        /// <summary>
        /// Forwards with the dimension constructor literal and nothing more; behaviour on a
        /// repeated CLSID is up to CatReg.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{0864F69B-E975-11D3-9F79-00C04F6BDDD9}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{0864F69B-E975-11D3-9F79-00C04F6BDDD9}");
        }
    }

    /// <summary>
    /// Dynamic Text
    /// </summary>
    public class DynamicText : CatReg
    {
        /// <summary>
        /// No state or validation here; null handling for the CLSID is entirely CatReg's.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{9297C9A7-B79A-4D9B-B737-E463A5D15F06}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{9297C9A7-B79A-4D9B-B737-E463A5D15F06}");
        }
    }

    /// <summary>
    /// Editor Extensions
    /// </summary>
    public class EditorExtensions : CatReg
    {
        /// <summary>
        /// The three editor literals differ only in their eighth character: 1 here, 2 for
        /// EditorPropertyPages and 0 for EditTasks, so a slip would move a component into a
        /// neighbouring editor category.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{58122E51-D89C-11D2-9F25-00C04F6BC979}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{58122E51-D89C-11D2-9F25-00C04F6BC979}");
        }
    }

    /// <summary>
    /// Editor Property Pages
    /// </summary>
    public class EditorPropertyPages : CatReg
    {
        /// <summary>
        /// The middle of the three editor literals (2); compare it with EditorExtensions and
        /// EditTasks before changing it.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{58122E52-D89C-11D2-9F25-00C04F6BC979}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{58122E52-D89C-11D2-9F25-00C04F6BC979}");
        }
    }

    /// <summary>
    /// Editor Toolbars
    /// </summary>
    public class EditorToolbars : CatReg
    {
        /// <summary>
        /// Editor toolbars use a literal unrelated to the three other editor classes.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{0DA7AF0F-EA0F-4EC8-96EA-96642C8C7524}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{0DA7AF0F-EA0F-4EC8-96EA-96642C8C7524}");
        }
    }

    /// <summary>
    /// Edit Tasks
    /// </summary>
    public class EditTasks : CatReg
    {
        /// <summary>
        /// Shares every character but the eighth (0) with the EditorExtensions and
        /// EditorPropertyPages literals; Unregister must repeat this exact string.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{58122E50-D89C-11D2-9F25-00C04F6BC979}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{58122E50-D89C-11D2-9F25-00C04F6BC979}");
        }
    }
}
