// Example: a tool and a toolbar as an ArcGIS add-in writes them with ESRI.ArcGIS.ADF, registered
// into their component categories as regasm would, then loaded and driven the way the host does it,
// through the stand-in's ICommand, ITool and IToolBarDef interfaces.
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;

using ESRI.ArcGIS.ADF.BaseClasses;
using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.SystemUI;

namespace Example
{
  /// <summary>
  /// The Guid becomes the class's CLSID, which RegKey turns into the registry path used by both
  /// registration methods.
  /// </summary>
  [Guid("6E1D3C52-7B0A-4F3E-9A41-2C5D8E0B7F11"), ComVisible(true)]
  public sealed class BearingTool : BaseTool
  {
    /// <summary>
    /// Main reads these strings back through Name, Caption, Category, Tooltip and Message.
    /// </summary>
    public BearingTool()
      : base(null, "Bearing", "TargetTrack", null, 0, null, "Draws a bearing from the clicked site", "TargetTrack_BearingTool", "Bearing")
    { }

    /// <summary>
    /// The method is private and static, which is why Program.Invoke searches with
    /// BindingFlags.Static and NonPublic.
    /// </summary>
    [ComRegisterFunction]
    static void Register(Type t) { SxCommands.Register(RegKey(t)); }

    [ComUnregisterFunction]
    static void Unregister(Type t) { SxCommands.Unregister(RegKey(t)); }

    /// <summary>
    /// The doubled braces in the format string give literal braces, so the path ends in
    /// \CLSID\{guid}. TrackToolbar reuses it with its own type.
    /// </summary>
    internal static string RegKey(Type t) { return string.Format("HKEY_CLASSES_ROOT\\CLSID\\{{{0}}}", t.GUID); }

    /// <summary>
    /// Main passes the toolbar as the hook, so Enabled reads true.
    /// </summary>
    public override void OnCreate(object hook) { m_enabled = hook != null; }

    public override void OnMouseDown(int Button, int Shift, int X, int Y)
    {
      Console.WriteLine("  tool: bearing from ({0},{1})", X, Y);
    }

    /// <summary>
    /// Main prints this as the context menu being handled.
    /// </summary>
    public override bool OnContextMenu(int X, int Y) { return true; }
  }

  [Guid("0B9F4A27-58C6-4D1E-8E2A-93F7C1D46A05"), ComVisible(true)]
  public sealed class TrackToolbar : BaseToolbar
  {
    public TrackToolbar()
    {
      m_barID = "TargetTrack_Toolbar";
      m_barCaption = "TargetTrack";
      // Items are added in display order, and GetItemInfo reports them back by index.
      AddItem(typeof(BearingTool));
      BeginGroup();
      AddItem("esriArcMapUI.ZoomInTool");
      AddItem("esriArcMapUI.MeasureTool", 2);
    }

    /// <summary>
    /// The key is built from this class's own GUID, because t is TrackToolbar.
    /// </summary>
    [ComRegisterFunction]
    static void Register(Type t) { SxCommandBars.Register(BearingTool.RegKey(t)); }

    [ComUnregisterFunction]
    static void Unregister(Type t) { SxCommandBars.Unregister(BearingTool.RegKey(t)); }
  }

  // The host's side of IItemDef: what a command bar reports for one item.
  sealed class ItemDef : IItemDef
  {
    public string ID { get; set; }
    public int SubType { get; set; }
    public bool Group { get; set; }
  }

  static class Program
  {
    static void Main()
    {
      Type[] classes = { typeof(BearingTool), typeof(TrackToolbar) };
      // Registration runs first, so Categories can show the keys it added.
      foreach (Type t in classes)
        Invoke(t, typeof(ComRegisterFunctionAttribute));
      Categories("registered", classes);

      IToolBarDef bar = new TrackToolbar();
      Console.WriteLine("toolbar {0} \"{1}\", {2} items:", bar.Name, bar.Caption, bar.ItemCount);
      for (int i = 0; i < bar.ItemCount; i++)
      {
        ItemDef item = new ItemDef();
        // GetItemInfo fills the object passed in. A fresh ItemDef per index keeps earlier values
        // from carrying over.
        bar.GetItemInfo(i, item);
        Console.WriteLine("  {0} subtype {1}{2}", item.ID, item.SubType, item.Group ? ", begins a group" : "");
      }

      ICommand command = new BearingTool();
      // A non-null hook is what enables the command.
      command.OnCreate(bar);
      Console.WriteLine("command {0} \"{1}\" ({2}): enabled {3}, tip \"{4}\", message \"{5}\"",
        command.Name, command.Caption, command.Category, command.Enabled, command.Tooltip, command.Message);
      ITool tool = (ITool)command;
      // OnClick comes before the mouse event, because a tool is made current before it receives
      // input.
      command.OnClick();
      tool.OnMouseDown(1, 0, 120, 80);
      Console.WriteLine("  context menu handled: {0}, may deactivate: {1}", tool.OnContextMenu(5, 5), tool.Deactivate());

      // Unregistering before the listing lets Categories show what the unregister methods removed.
      foreach (Type t in classes)
        Invoke(t, typeof(ComUnregisterFunctionAttribute));
      Categories("unregistered", classes);
      // With false, DeleteSubKeyTree does not throw when the key is already gone.
      foreach (Type t in classes)   // regasm /u also drops the rest of the class key
        Registry.ClassesRoot.DeleteSubKeyTree(string.Format("CLSID\\{{{0}}}", t.GUID), false);
    }

    // What regasm does: call the class's [ComRegisterFunction] or [ComUnregisterFunction] method.
    static void Invoke(Type t, Type attribute)
    {
      // Both Register and Unregister match the binding flags. IsDefined picks only the one
      // carrying the requested attribute, and null is the target because the methods are static.
      foreach (var m in t.GetMethods(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic))
        if (m.IsDefined(attribute, false))
          m.Invoke(null, new object[] { t });
    }

    static void Categories(string what, Type[] classes)
    {
      foreach (Type t in classes)
      {
        // OpenSubKey returns null for a missing key, which prints as an empty list.
        RegistryKey key = Registry.ClassesRoot.OpenSubKey(string.Format("CLSID\\{{{0}}}\\Implemented Categories", t.GUID));
        Console.WriteLine("{0} {1}: categories [{2}]", what, t.Name, key == null ? "" : string.Join(", ", key.GetSubKeyNames()));
      }
    }
  }
}
