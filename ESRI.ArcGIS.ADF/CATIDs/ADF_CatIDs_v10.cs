/*
 * Maps each named extension category to one fixed category GUID string, so a caller holding a
 * component's CLSID can add it to or remove it from that category by naming the class. Every class
 * derives from CatReg and declares static Register and Unregister with new; each method is a
 * single call that forwards the caller's CLSID unchanged, with the class's own literal, to
 * CatReg.Reg or CatReg.Unreg. No class keeps state, checks its argument or catches exceptions, so
 * the real work, checks and failures belong to CatReg. Within each class both methods carry the
 * same literal, which keeps a later Unregister aimed at the category Register used.
 */
using System;
using ESRI.ArcGIS.ADF.CATIDs;

namespace ESRI.ArcGIS.ADF.CATIDs
{
    /// <summary>
    /// Custom Area Coverage Error Commands
    /// </summary>
    public class AreaCoverErrorCommands : CatReg
    {
        /// <summary>
        /// Forwards the caller's CLSID unchanged, paired with this class's category literal, to
        /// CatReg.Reg; nothing is checked here, so a null or malformed CLSID reaches CatReg exactly
        /// as given.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{B8C9D62F-CCA4-4AD6-B7F9-08CBCAA265FD}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{B8C9D62F-CCA4-4AD6-B7F9-08CBCAA265FD}");
        }
    }

    /// <summary>
    /// Custom Area Gap Error Commands
    /// </summary>
    public class AreaGapErrorCommands : CatReg
    {
        /// <summary>
        /// Because Register is static and declared with new, a call must name AreaGapErrorCommands;
        /// if CatReg has a static Register of its own, a call written as CatReg.Register reaches
        /// that one instead, since static calls bind to the type named at the call.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{B4728E0C-1E64-4504-826C-F39DF8A3123F}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{B4728E0C-1E64-4504-826C-F39DF8A3123F}");
        }
    }

    /// <summary>
    /// Custom Area Overlap Error Commands
    /// </summary>
    public class AreaOverlapErrorCommands : CatReg
    {
        /// <summary>
        /// Returns void and has no handler, so the only sign of failure a caller can get is an
        /// exception thrown by CatReg.Reg, which passes straight through to it.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{697D68A5-8FB3-41B2-AF2C-F74405783AE8}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{697D68A5-8FB3-41B2-AF2C-F74405783AE8}");
        }
    }

    /// <summary>
    /// Area Patches
    /// </summary>
    public class AreaPatches : CatReg
    {
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{F21E3E7B-E3BA-11D2-B868-00600802E603}");
        }

        /// <summary>
        /// Unregister must pass exactly the literal that Register passes; changing one of the two
        /// copies in this class would leave a later Unregister aimed at a different category from
        /// the one the CLSID was added to.
        /// </summary>
        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{F21E3E7B-E3BA-11D2-B868-00600802E603}");
        }
    }

    /// <summary>
    /// Custom Area Tessellate Error Commands
    /// </summary>
    public class AreaTessellateErrorCommands : CatReg
    {
        /// <summary>
        /// The class holds no fields, so repeated or concurrent calls share nothing here; what
        /// happens when the same CLSID is registered twice depends only on CatReg.Reg.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{F90C3728-7DB1-4158-8CBB-A362F7157C81}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{F90C3728-7DB1-4158-8CBB-A362F7157C81}");
        }
    }

    /// <summary>
    /// Attribute Transfer Types
    /// </summary>
    public class AttributeTransferTypes : CatReg
    {
        /// <summary>
        /// The literal is written in braces with upper-case hex, the same format every sibling
        /// class uses, so an entry copied from here keeps that format.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{51C6C6AB-DACE-49DB-AF63-32F241C35E49}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{51C6C6AB-DACE-49DB-AF63-32F241C35E49}");
        }
    }

    /// <summary>
    /// AVFLayer Source Importers
    /// </summary>
    public class AVFSrcImporters : CatReg
    {
        /// <summary>
        /// This literal differs from the one in AVThemeImporters only in its eighth character (4
        /// against 1), so a slip when copying between the two classes would send components to the
        /// other importer category without any error.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{56BBC8A4-E583-11D3-9FD8-00C04F6BC78E}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{56BBC8A4-E583-11D3-9FD8-00C04F6BC78E}");
        }
    }

    /// <summary>
    /// AVTheme Source Importers
    /// </summary>
    public class AVThemeImporters : CatReg
    {
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{56BBC8A1-E583-11D3-9FD8-00C04F6BC78E}");
        }

        /// <summary>
        /// To reverse an earlier registration a caller passes the same CLSID string it gave
        /// Register; the category half of the pair is supplied here and cannot be chosen by the
        /// caller.
        /// </summary>
        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{56BBC8A1-E583-11D3-9FD8-00C04F6BC78E}");
        }
    }

    /// <summary>
    /// Backgrounds
    /// </summary>
    public class Backgrounds : CatReg
    {
        /// <summary>
        /// The literal here and the one in Borders differ only in the eighth character (A against
        /// 9), so check which of the two classes is being edited.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{EB5A6D3A-DE07-11D2-B868-00600802E603}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{EB5A6D3A-DE07-11D2-B868-00600802E603}");
        }
    }

    /// <summary>
    /// Binary Graphics Library Filters
    /// </summary>
    public class BGL : CatReg
    {
        /// <summary>
        /// Calls CatReg.Reg only once, with this class's own literal, so registering through BGL
        /// does not also place the component under any of the BGL-prefixed classes that follow.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{ABA69297-080C-4DAC-AA6F-3E4DCB8DC532}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{ABA69297-080C-4DAC-AA6F-3E4DCB8DC532}");
        }
    }

    /// <summary>
    /// Binary Graphics Library Color Ramps
    /// </summary>
    public class BGLColorRamps : CatReg
    {
        /// <summary>
        /// This category is separate from the one used by ColorRamp; registering a component here
        /// does not make it appear under ColorRamp, and the reverse holds too.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{081B5868-8775-4606-A9B8-FC2FB26899BB}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{081B5868-8775-4606-A9B8-FC2FB26899BB}");
        }
    }

    /// <summary>
    /// Binary Graphics Library Colors
    /// </summary>
    public class BGLColors : CatReg
    {
        /// <summary>
        /// Example: BGLColors.Register(id) becomes CatReg.Reg(id,
        /// "{54418511-BA7E-4636-866C-397D86A4963E}"), and BGLColors.Unregister(id) becomes
        /// CatReg.Unreg(id) with that same literal.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{54418511-BA7E-4636-866C-397D86A4963E}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{54418511-BA7E-4636-866C-397D86A4963E}");
        }
    }

    /// <summary>
    /// Binary Graphics Library Custom Operation
    /// </summary>
    public class BGLCustomOps : CatReg
    {
        /// <summary>
        /// The CLSID parameter is a string, not a Guid, so no parsing or format check happens
        /// before CatReg receives it.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{01142BBE-0AFE-4441-B2EF-4AF36A707CCF}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{01142BBE-0AFE-4441-B2EF-4AF36A707CCF}");
        }
    }

    /// <summary>
    /// Binary Graphics Library Fill Operation Effects
    /// </summary>
    public class BGLFillOpEffect : CatReg
    {
        /// <summary>
        /// BGLFillOpEffect and BGLFillOps carry unrelated literals, so a component meant for one of
        /// them must be registered through that exact class.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{B21AE9FB-018D-4B83-91CC-39DF96F4D765}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{B21AE9FB-018D-4B83-91CC-39DF96F4D765}");
        }
    }

    /// <summary>
    /// Binary Graphics Library Fill Operations
    /// </summary>
    public class BGLFillOps : CatReg
    {
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{90B28B5E-2434-447C-9C14-41715BA27E80}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{90B28B5E-2434-447C-9C14-41715BA27E80}");
        }
    }

    /// <summary>
    /// Binary Graphics Library Geometric Effects
    /// </summary>
    public class BGLGeometricEffects : CatReg
    {
        /// <summary>
        /// Like its siblings, this forwards one call and adds nothing, so changing how registration
        /// works means changing CatReg, not this class.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{A27F1503-F123-4D10-86C3-432C4FF8AF64}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{A27F1503-F123-4D10-86C3-432C4FF8AF64}");
        }
    }

    /// <summary>
    /// Binary Graphics Library Image Decoders
    /// </summary>
    public class BGLIMAGEDECODERS : CatReg
    {
        /// <summary>
        /// Decoders and encoders are separate categories with different literals; a component that
        /// serves both has to be registered through this class and through BGLIMAGEENCODERS in
        /// turn.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{FAB7D910-C5AA-4CD6-AE47-726E18E56AE5}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{FAB7D910-C5AA-4CD6-AE47-726E18E56AE5}");
        }
    }

    /// <summary>
    /// Binary Graphics Library Image Encoders
    /// </summary>
    public class BGLIMAGEENCODERS : CatReg
    {
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{2A0D3C2A-A198-4819-AF97-ED5E25F14A68}");
        }

        /// <summary>
        /// Removing a component from the encoder category leaves any decoder registration made
        /// through BGLIMAGEDECODERS untouched, since only this class's literal is passed.
        /// </summary>
        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{2A0D3C2A-A198-4819-AF97-ED5E25F14A68}");
        }
    }

    /// <summary>
    /// Binary Graphics Library Marker Placements
    /// </summary>
    public class BGLMarkerPlacements : CatReg
    {
        /// <summary>
        /// Marker placements and marker symbols use different literals, so the two classes are not
        /// interchangeable even though their names share a prefix.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{0EDB51E1-752A-4211-A2EA-66670006A6A4}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{0EDB51E1-752A-4211-A2EA-66670006A6A4}");
        }
    }

    /// <summary>
    /// Binary Graphics Library Marker Symbols
    /// </summary>
    public class BGLMarkerSymbols : CatReg
    {
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{BA521553-F7B5-4950-AC60-EC2699763526}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{BA521553-F7B5-4950-AC60-EC2699763526}");
        }
    }

    /// <summary>
    /// Binary Graphics Library Painting Operations
    /// </summary>
    public class BGLPaintingOps : CatReg
    {
        /// <summary>
        /// Each call is independent of the others in this class; Register and Unregister may be
        /// called in any order, and any rule about that order would live in CatReg.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{E3EFE76C-8A0B-40FD-AE64-49E5604C9A38}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{E3EFE76C-8A0B-40FD-AE64-49E5604C9A38}");
        }
    }

    /// <summary>
    /// Binary Graphics Library Patterns
    /// </summary>
    public class BGLPatterns : CatReg
    {
        /// <summary>
        /// The literal appears twice, once per method; keeping both copies identical is the only
        /// link between registering and unregistering in this class.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{77D689FE-2979-4517-8259-6465B37F0E61}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{77D689FE-2979-4517-8259-6465B37F0E61}");
        }
    }

    /// <summary>
    /// Binary Graphics Library Simple Symbols
    /// </summary>
    public class BGLSimpleSymbols : CatReg
    {
        /// <summary>
        /// BGLSymbols, BGLSimpleSymbols, BGLMarkerSymbols and BGLTextSymbols each name a separate
        /// literal, so registering under one of them does not add the component to the other three.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{78582C83-2A4F-4B12-88E5-8E6C293DC5FD}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{78582C83-2A4F-4B12-88E5-8E6C293DC5FD}");
        }
    }

    /// <summary>
    /// Binary Graphics Library Stroke Operations
    /// </summary>
    public class BGLStrokeOps : CatReg
    {
        /// <summary>
        /// An exception thrown by CatReg.Reg leaves this method at once; there is no cleanup step
        /// here to skip.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{354B72BE-5FDF-4B94-B7A7-F7653D9216B7}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{354B72BE-5FDF-4B94-B7A7-F7653D9216B7}");
        }
    }

    /// <summary>
    /// Binary Graphics Library Symbols
    /// </summary>
    public class BGLSymbols : CatReg
    {
        /// <summary>
        /// This literal is distinct from the one in BGLSimpleSymbols, despite the similar names.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{DC3250F3-BDBE-42AA-A5C0-5E77A0EB15CE}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{DC3250F3-BDBE-42AA-A5C0-5E77A0EB15CE}");
        }
    }

    /// <summary>
    /// Binary Graphics Library Text Symbols
    /// </summary>
    public class BGLTextSymbols : CatReg
    {
        /// <summary>
        /// Text symbols get their own category literal, separate from the other symbol classes in
        /// this group.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{F552A120-AB8D-49CC-8C23-8B19D6A8A6D5}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{F552A120-AB8D-49CC-8C23-8B19D6A8A6D5}");
        }
    }

    /// <summary>
    /// Borders
    /// </summary>
    public class Borders : CatReg
    {
        /// <summary>
        /// Shares its first seven characters with the Backgrounds literal and differs only in the
        /// eighth (9 against A), so edits to either class need care.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{EB5A6D39-DE07-11D2-B868-00600802E603}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{EB5A6D39-DE07-11D2-B868-00600802E603}");
        }
    }

    /// <summary>
    /// Custom Boundary Coincidence Error Commands
    /// </summary>
    public class BoundaryCoincidenceErrorCommands : CatReg
    {
        /// <summary>
        /// Boundary coincidence and boundary cover errors are registered under different literals,
        /// so the two command classes are not interchangeable.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{78CEB2AE-E575-4A37-A067-478711A85D15}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{78CEB2AE-E575-4A37-A067-478711A85D15}");
        }
    }

    /// <summary>
    /// Custom Boundary Cover Error Commands
    /// </summary>
    public class BoundaryCoverErrorCommands : CatReg
    {
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{1C766272-65BB-4F6E-93A5-3F196F5BA59C}");
        }

        /// <summary>
        /// Unregisters only from this class's category; a component also registered through
        /// BoundaryCoincidenceErrorCommands stays there.
        /// </summary>
        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{1C766272-65BB-4F6E-93A5-3F196F5BA59C}");
        }
    }

    /// <summary>
    /// BuildMethods
    /// </summary>
    public class BuildMethods : CatReg
    {
        /// <summary>
        /// The literal passed here is the whole category choice; the caller supplies only the
        /// component's CLSID.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{16B2A5BC-9805-4F61-AFF9-6B43D8E9E401}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{16B2A5BC-9805-4F61-AFF9-6B43D8E9E401}");
        }
    }

    /// <summary>
    /// Cadastral Editor Pages
    /// </summary>
    public class CadastralEditorPages : CatReg
    {
        /// <summary>
        /// Each of the four cadastral classes carries its own literal, so a component that belongs
        /// in several of them must be registered once through each.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{DB89CF8D-FB81-4900-9BFE-37D83C376825}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{DB89CF8D-FB81-4900-9BFE-37D83C376825}");
        }
    }

    /// <summary>
    /// Cadastral Editor Tool Property Pages
    /// </summary>
    public class CadastralFabricPropertyPages : CatReg
    {
        /// <summary>
        /// The class name and the summary above differ in wording; the category used is the literal
        /// below, whatever the name suggests.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{6BC02511-2FFD-4D04-B98A-BB999D5A0062}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{6BC02511-2FFD-4D04-B98A-BB999D5A0062}");
        }
    }

    /// <summary>
    /// Cadastral Fabric Object Options Pages
    /// </summary>
    public class CadastralOptionPages : CatReg
    {
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{8543A60D-BB09-453B-8636-7C05B0A90ABB}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{8543A60D-BB09-453B-8636-7C05B0A90ABB}");
        }
    }

    /// <summary>
    /// Cadastral Fabric Default Pages
    /// </summary>
    public class CadastralPlanPages : CatReg
    {
        /// <summary>
        /// Same one-call pattern as its cadastral siblings, with a literal unrelated to theirs.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{0829B6F2-79A2-4CCC-BC50-7535634E065F}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{0829B6F2-79A2-4CCC-BC50-7535634E065F}");
        }
    }

    /// <summary>
    /// CAD Drawing Property Pages
    /// </summary>
    public class CadDrawingPropertyPages : CatReg
    {
        /// <summary>
        /// The three CAD property page literals differ only in their eighth character: C7 here, C6
        /// for feature classes and C5 for features, so a copying slip moves a page into a
        /// neighbouring category.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{83EEE9C7-0CB1-11D3-9B35-00C04FA33299}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{83EEE9C7-0CB1-11D3-9B35-00C04FA33299}");
        }
    }

    /// <summary>
    /// CAD Feature Class Property Pages
    /// </summary>
    public class CadFeatureClassPropertyPages : CatReg
    {
        /// <summary>
        /// The middle member of the three CAD literals (C6); compare it with
        /// CadDrawingPropertyPages and CadFeaturePropertyPages before changing it.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{83EEE9C6-0CB1-11D3-9B35-00C04FA33299}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{83EEE9C6-0CB1-11D3-9B35-00C04FA33299}");
        }
    }

    /// <summary>
    /// CAD Feature Property Pages
    /// </summary>
    public class CadFeaturePropertyPages : CatReg
    {
        /// <summary>
        /// Ends in the same suffix as the other two CAD classes and differs only in its eighth
        /// character (C5).
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{83EEE9C5-0CB1-11D3-9B35-00C04FA33299}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{83EEE9C5-0CB1-11D3-9B35-00C04FA33299}");
        }
    }

    /// <summary>
    /// CartoXBasemapLayerAnalyzers
    /// </summary>
    public class CartoXBasemapLayerAnalyzers : CatReg
    {
        /// <summary>
        /// Layer analyzers and map analyzers for the same source use different literals, so a
        /// component that analyzes both must be registered through both classes.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{607EF61A-37AB-4FE3-A332-544355E5B8D4}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{607EF61A-37AB-4FE3-A332-544355E5B8D4}");
        }
    }

    /// <summary>
    /// CartoXBasemapLayerMapAnalyzer
    /// </summary>
    public class CartoXBasemapLayerMapAnalyzers : CatReg
    {
        /// <summary>
        /// Registering here affects only the map analyzer category; the layer analyzer class just
        /// above is separate.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{0A49BC57-E700-4F8A-A143-54FDD9DC2C36}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{0A49BC57-E700-4F8A-A143-54FDD9DC2C36}");
        }
    }

    /// <summary>
    /// CartoXMXDLayerAnalyzers
    /// </summary>
    public class CartoXMXDLayerAnalyzers : CatReg
    {
        /// <summary>
        /// Forwards to CatReg.Reg with the MXD layer analyzer literal; the map analyzer counterpart
        /// is a different class with a different literal.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{E995934E-0ABF-4A7E-A1E6-198124C0589D}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{E995934E-0ABF-4A7E-A1E6-198124C0589D}");
        }
    }

    /// <summary>
    /// CartoXMXDMapAnalyzers
    /// </summary>
    public class CartoXMXDMapAnalyzers : CatReg
    {
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{9B6D3B87-67BE-4E08-A295-E58E2114630A}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{9B6D3B87-67BE-4E08-A295-E58E2114630A}");
        }
    }

    /// <summary>
    /// CartoXPackagerLayerAnalyzers
    /// </summary>
    public class CartoXPackagerLayerAnalyzers : CatReg
    {
        /// <summary>
        /// Packager layer and map analyzers form a pair like the basemap, MXD and server pairs,
        /// each half with its own literal.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{BD9C2D01-443C-4E7E-9AAC-9EC4BA1EA91C}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{BD9C2D01-443C-4E7E-9AAC-9EC4BA1EA91C}");
        }
    }

    /// <summary>
    /// CartoXPackagerMapAnalyzers
    /// </summary>
    public class CartoXPackagerMapAnalyzers : CatReg
    {
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{5A89BAF7-1DBC-4D21-BB7B-DB3E515212BC}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{5A89BAF7-1DBC-4D21-BB7B-DB3E515212BC}");
        }
    }

    /// <summary>
    /// CartoXTargets
    /// </summary>
    public class CartoXPublishTargets : CatReg
    {
        /// <summary>
        /// The class name and the summary above use different wording; only the literal determines
        /// the category reached.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{7BC19923-E346-4935-8891-D8911153F8AF}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{7BC19923-E346-4935-8891-D8911153F8AF}");
        }
    }

    /// <summary>
    /// CartoXServerLayerAnalyzers
    /// </summary>
    public class CartoXServerLayerAnalyzers : CatReg
    {
        /// <summary>
        /// Server layer analyzers have a literal separate from the server map analyzers that
        /// follow.
        /// </summary>
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{346F6F5D-1B47-4678-8DF9-8E0172D85383}");
        }

        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{346F6F5D-1B47-4678-8DF9-8E0172D85383}");
        }
    }

    /// <summary>
    /// CartoXServerMapAnalyzers
    /// </summary>
    public class CartoXServerMapAnalyzers : CatReg
    {
        public static new void Register(string CLSID)
        {
            CatReg.Reg(CLSID, "{DF5665C7-3368-45CD-B12E-7B317F458886}");
        }

        /// <summary>
        /// Undoes a registration made through CartoXServerMapAnalyzers.Register only when the
        /// caller passes the same CLSID string given then.
        /// </summary>
        public static new void Unregister(string CLSID)
        {
            CatReg.Unreg(CLSID, "{DF5665C7-3368-45CD-B12E-7B317F458886}");
        }
    }
}
