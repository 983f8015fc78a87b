/*
 * Checks ADF helper classes without a running ArcGIS host. CATID classes register and unregister
 * under a new random CLSID in HKEY_CLASSES_ROOT, which the finally block removes. A small
 * BaseToolbar reports its items to an IItemDef that the test supplies. A BaseCustomLayer saves to
 * a MemoryStream through VariantStreamClass and loads back into a new layer. PersistenceHelper
 * round-trips a dictionary, and two null values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ESRI.ArcGIS.ADF.BaseClasses;
using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.ADF.Serialization;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.SystemUI;
using Microsoft.Win32;
using Xunit;

namespace TargetTrack.Tests
{
    public class EsriTests
    {
        [Fact]
        public void CategoryClasses_RegisterWritesImplementedCategory_UnregisterRemovesIt()
        {
            // One class for each way the CATID files name and call CatReg.
            var classes = new (Action<string> Register, Action<string> Unregister, string Catid)[]
            {
                (DDEditorExtensions.Register, DDEditorExtensions.Unregister, "{5431E9DA-782E-42FD-9DF3-D3A71A1BD1A4}"),
                (AreaCoverErrorCommands.Register, AreaCoverErrorCommands.Unregister, "{B8C9D62F-CCA4-4AD6-B7F9-08CBCAA265FD}"),
                (EditTemplatePropertyPages.Register, EditTemplatePropertyPages.Unregister, "{B6C88DB3-9E9E-4F5C-B5E7-7E76B2ADAA54}"),
                (GxFeatureDatasetNewMenuCommands.Register, GxFeatureDatasetNewMenuCommands.Unregister, "{25C0E707-CD06-11D2-9F40-00C04F6BC626}"),
                (SxCommands.Register, SxCommands.Unregister, "{F27D8292-A383-11D3-8206-0080C7597E71}"),
            };
            // The new GUID in braces ("B" format) gives a CLSID key that no installed class uses.
            string clsid = @"CLSID\" + Guid.NewGuid().ToString("B");
            try
            {
                foreach (var c in classes)
                {
                    string key = clsid + @"\Implemented Categories\" + c.Catid;
                    // Register takes the full path with its hive name, while the test opens keys
                    // relative to ClassesRoot.
                    c.Register(@"HKEY_CLASSES_ROOT\" + clsid);
                    using (RegistryKey k = Registry.ClassesRoot.OpenSubKey(key))
                        Assert.NotNull(k);
                    c.Unregister(@"HKEY_CLASSES_ROOT\" + clsid);
                    // Only the category key has to go; the CLSID key itself is removed in finally,
                    // with false so that an already missing key does not throw.
                    Assert.Null(Registry.ClassesRoot.OpenSubKey(key));
                }
            }
            finally
            {
                Registry.ClassesRoot.DeleteSubKeyTree(clsid, false);
            }
        }

        /// <summary>
        /// A plain IItemDef that GetItemInfo fills in.
        /// </summary>
        private sealed class ItemDef : IItemDef
        {
            public string ID { get; set; }
            public int SubType { get; set; }
            public bool Group { get; set; }
        }

        private sealed class Toolbar : BaseToolbar
        {
            public static readonly Guid First = new Guid("11111111-2222-3333-4444-555555555555");

            public Toolbar()
            {
                m_barID = "Test_Toolbar";
                AddItem(First);
                // BeginGroup marks the next item added, ZoomInTool, as the start of a group, so
                // only index 1 reports Group true.
                BeginGroup();
                AddItem("esriArcMapUI.ZoomInTool", 3);
                AddItem("esriArcMapUI.ZoomOutTool");
            }
        }

        [Fact]
        public void BaseToolbar_ReportsItemsAndGroupsToHost()
        {
            IToolBarDef bar = new Toolbar();
            Assert.Equal("Test_Toolbar", bar.Name);
            Assert.Equal(3, bar.ItemCount);
            var items = new List<ItemDef>();
            for (int i = 0; i < bar.ItemCount; i++)
            {
                var item = new ItemDef();
                bar.GetItemInfo(i, item);
                items.Add(item);
            }
            // An item added by Guid is reported by its ID in brace format.
            Assert.Equal(Toolbar.First.ToString("B"), items[0].ID);
            Assert.Equal(new[] { false, true, false }, items.ConvertAll(i => i.Group));
            // Only ZoomInTool was given a subtype; the other items report 0.
            Assert.Equal(new[] { 0, 3, 0 }, items.ConvertAll(i => i.SubType));
            Assert.Equal("esriArcMapUI.ZoomOutTool", items[2].ID);
        }

        private sealed class Layer : BaseCustomLayer
        {
            /// <summary>
            /// The UID is set on the saved layer; the loaded layer starts from null and must get it
            /// back from the stream.
            /// </summary>
            public Layer(string uid) { m_uid.Value = uid; }
            public override void Draw(esriDrawPhase drawPhase, IDisplay Display, ITrackCancel trackCancel) { }
        }

        [Fact]
        public void BaseCustomLayer_SavesAndLoadsStateThroughHostStream()
        {
            var saved = new Layer("{AAAAAAAA-0000-0000-0000-000000000001}") { Name = "Bearings", Visible = false, MaximumScale = 5000, Transparency = 40 };
            saved.AddExtension("ext");
            var data = new MemoryStream();
            // Save writes through the stream wrapper into data, which is rewound before Load.
            saved.Save(new VariantStreamClass(data));

            data.Position = 0;
            var loaded = new Layer(null);
            loaded.Load(new VariantStreamClass(data));
            Assert.Equal("{AAAAAAAA-0000-0000-0000-000000000001}", loaded.ID.Value);
            Assert.Equal("Bearings", loaded.Name);
            Assert.False(loaded.Visible);
            Assert.Equal(5000, loaded.MaximumScale);
            Assert.Equal(40, loaded.Transparency);
            // A layer transparency of 40 percent becomes 153 on the filter's 0 to 255 scale: 255 ×
            // (100 − 40) / 100 = 153.
            Assert.Equal(153, ((ITransparencyDisplayFilter)loaded.DisplayFilter).Transparency);
            Assert.Equal("ext", loaded.get_Extension(0));
            // Load reads exactly what Save wrote, ending at the end of the stream.
            Assert.Equal(data.Length, data.Position);
        }

        [Fact]
        public void PersistenceHelper_SavesAndLoadsSerializableObject()
        {
            var stream = new MemoryStream();
            PersistenceHelper.Save(stream, new Dictionary<string, double> { { "bearing", 271.5 } });
            stream.Position = 0;
            Dictionary<string, double> result = null;
            // The ref overload returns true on success and sets result to the loaded dictionary.
            Assert.True(PersistenceHelper.Load(stream, ref result));
            Assert.Equal(271.5, result["bearing"]);
        }

        [Fact]
        public void PersistenceHelper_UntypedLoad_GivesBackSavedNull()
        {
            var stream = new MemoryStream();
            // Two nulls of different types are written one after the other; the untyped Load reads
            // each back as null, in order.
            PersistenceHelper.Save<string>(stream, null);
            PersistenceHelper.Save<IEnvelope>(stream, null);
            stream.Position = 0;
            Assert.Null(PersistenceHelper.Load(stream));
            Assert.Null(PersistenceHelper.Load(stream));
        }
    }
}
