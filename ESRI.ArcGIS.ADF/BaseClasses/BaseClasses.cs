using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

using ESRI.ArcGIS.SystemUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.esriSystem;

namespace ESRI.ArcGIS.ADF.BaseClasses
{
  #region BaseCommandBar class
  /// <summary>
  /// Base class for base types of command bars (menu or toolbar). Derived classes provide
  /// item IDs that make up the bar (via AddItem method). After the class instance is created,
  /// interop code will query item IDs via the methods of IMenuDef and IToolBarDef interfaces.
  /// </summary>
  public abstract class BaseCommandBar
  {
    /// <summary>
    /// One entry per item added, in the order it was added. Group is true when this item starts a
    /// new group on the bar.
    /// </summary>
    private struct BarItemInfo
    {
      public UID ItemID;
      public bool Group;
    }
    /// <summary>
    /// The list order is the order the items appear on the bar. The pos passed to BaseGetItemInfo
    /// is a zero-based index into this list.
    /// </summary>
    private List<BarItemInfo> m_itemInfos = new List<BarItemInfo>();
    /// <summary>
    /// Set by BeginGroup and cleared by the next AddItem(UID). Calling BeginGroup twice before
    /// adding an item has the same effect as calling it once.
    /// </summary>
    private bool m_beginGroupFlag;
    /// <summary>
    /// Created on first query. AsReadOnly wraps the list rather than copying it, so items added
    /// afterwards still show up in the count and lookups.
    /// </summary>
    private System.Collections.ObjectModel.ReadOnlyCollection<BarItemInfo> m_readOnlyItems;
    protected string m_barID;
    protected string m_barCaption;

    /// <summary>
    /// Initializes a new instance of the <see cref="BaseCommandBar" /> class.
    /// </summary>
    protected BaseCommandBar() { }

    /// <summary>
    /// Start a group (the next added item begins a new group in the command bar).
    /// </summary>
    protected void BeginGroup()
    {
      m_beginGroupFlag = true;
    }

    /// <summary>
    /// Add a new item to the command bar by its ProgID (subtype defaults to -1)
    /// </summary>
    /// <param name="itemID">The command string.</param>
    protected void AddItem(string itemID)
    {
      AddItem(itemID, -1);
    }

    /// <summary>
    /// Add a new item to the command bar by its GUID (subtype defaults to -1). 
    /// </summary>
    /// <param name="itemGuid">The GUID object.</param>
    protected void AddItem(Guid itemGuid)
    {
      AddItem(itemGuid, -1);
    }

    /// <summary>
    /// Add a new item to the command bar by its runtime type (subtype defaults to -1). 
    /// </summary>
    /// <param name="itemType">The item class type.</param>
    protected void AddItem(Type itemType)
    {
      AddItem(itemType, -1);
    }

    /// <summary>
    /// Add a new item to the command bar by its ProgID and subtype. 
    /// </summary>
    /// <param name="itemID">The ProgID.</param>
    /// <param name="subtype">The subtype.</param>
    protected void AddItem(string itemID, int subtype)
    {
      UID uid = new UIDClass();
      // If the UID rejects the string, the item still takes its position on the bar, holding an
      // empty GUID in braced form instead of throwing.
      try
      {
        uid.Value = itemID;
      }
      catch
      {
        uid.Value = Guid.Empty.ToString("B");
      }
      // The subtype is applied only when it is positive, so the default -1 and 0 both leave the
      // UID's own subtype.
      if (subtype > 0)
        uid.SubType = subtype;

      AddItem(uid);
    }

    /// <summary>
    /// Add a new item to the command bar by its GUID and subtype. 
    /// </summary>
    /// <param name="itemGuid">The GUID value.</param>
    /// <param name="subtype">The subtype.</param>
    protected void AddItem(Guid itemGuid, int subtype)
    {
      // The "B" format gives the braced form (32 hex digits in braces), which is the string form
      // the UID overload expects.
      AddItem(itemGuid.ToString("B"), subtype);
    }

    /// <summary>
    /// Add a new item to the command bar by its runtime type and subtype. 
    /// </summary>
    /// <param name="itemType">The item type.</param>
    /// <param name="subtype">The subtype.</param>
    protected void AddItem(Type itemType, int subtype)
    {
      // A null type adds nothing, and it does not consume a pending BeginGroup.
      if (itemType != null)
      {
        AddItem(itemType.GUID, subtype);
      }
    }

    /// <summary>
    /// Add a new item to the command bar by its UID. 
    /// </summary>
    /// <param name="itemUID">The UID.</param>
	protected void AddItem(UID itemUID)
    {
      BarItemInfo bif;
      bif.ItemID = itemUID;
      // The flag is copied here and then cleared, so only the first item added after BeginGroup
      // begins the group.
      bif.Group = m_beginGroupFlag; 
      
      m_itemInfos.Add(bif);

      // reset BeginGroup
      m_beginGroupFlag = false;
    }
	
    /// <summary>
    /// pos must be in the range 0 to BaseItemCount - 1. Outside that range the collection indexer
    /// throws ArgumentOutOfRangeException.
    /// </summary>
    internal void BaseGetItemInfo(int pos, IItemDef itemDef)
    {
      if (m_readOnlyItems == null)
        m_readOnlyItems = m_itemInfos.AsReadOnly();    
      BarItemInfo bif = m_readOnlyItems[pos];

      UID uid = bif.ItemID;
      // UID.Value is an object, so it is converted to the string form that IItemDef.ID takes.
      itemDef.ID = uid.Value.ToString();
      itemDef.SubType = uid.SubType;
      itemDef.Group = bif.Group;
    }

    internal int BaseItemCount
    {
      get
      {
        if (m_readOnlyItems == null)
          m_readOnlyItems = m_itemInfos.AsReadOnly();    
        return m_readOnlyItems.Count;
      }
    }
  }
  #endregion

  #region BaseMenu class
  /// <summary>
  /// Base class for menu. Derived classes provide item IDs that make up the bar (via AddItem method).
  /// After the class instance is created, interop code will query item IDs via the methods of IMenuDef.
  /// </summary>
  public abstract class BaseMenu : BaseCommandBar, IMenuDef
  {
    /// <summary>
    /// Gets the name.
    /// </summary>
    /// <value>The name.</value>
    public virtual string Name
    {
      // Returns whatever the derived class stored in m_barID, or null if it was never set.
      get { return m_barID; }
    }

    /// <summary>
    /// Gets the caption.
    /// </summary>
    /// <value>The caption.</value>
    public virtual string Caption
    {
      get { return m_barCaption; }
    }

    /// <summary>
    /// Gets the item info.
    /// </summary>
    /// <param name="pos">The POS.</param>
    /// <param name="itemDef">The item def.</param>
    /// <remarks>This pattern was chosen because COM interop does not directly expose
    /// a way for .NET implementers with properties decorated with ProcSignature to
    /// share the COM semantics by implementing properties.</remarks>
    public void GetItemInfo(int pos, IItemDef itemDef)
    {
      BaseGetItemInfo(pos, itemDef);
    }

    /// <summary>
    /// Gets the number of items for this menu.
    /// </summary>
    /// <value></value>
    /// <remarks>This pattern was chosen because COM interop does not directly expose
    /// a way for .NET implementers with properties decorated with ProcSignature to
    /// share the COM semantics by implementing properties.</remarks>
    public int ItemCount
    {
      get { return BaseItemCount; }
    }
  }
  #endregion

  #region BaseTool class
  /// <summary>
  /// Base class for tool. Derived classes must provide the <see cref="OnMouseDown"/>
  /// and the enabled condition via the <see cref="BaseCommand.OnCreate"/> so that interop
  /// code can query this information via the methods of ICommand and IToolBarItem.
  /// <para />
  /// <example>
  /// A tool can for example implement the OnCreate as follows:<para />
  /// public override void OnCreate(object hook)<para />
  /// {<para />
  /// &#160;enabled = (hook is IMap);<para />
  /// }
  ///<para />
  /// </example>
  /// </summary>
  public abstract class BaseTool : BaseCommand, ITool
  {
    /// <summary>
    /// The cursor shown while the tool is active.
    /// </summary>
    protected Cursor m_cursor;

    /// <summary>
    /// Indicates whether <see cref="BaseTool.Deactivate">Deactivate</see> will return true
    /// </summary>
    protected bool m_deactivate = true;

    /// <summary>
    /// Initializes a new instance of the <see cref="BaseTool" /> class.
    /// </summary>
    protected BaseTool() { }

    /// <summary>
    /// Initializes a new instance of the <see cref="BaseTool" /> class.
    /// </summary>
    /// <param name="bitmap">The bitmap.</param>
    /// <param name="caption">The caption.</param>
    /// <param name="category">The category.</param>
    /// <param name="cursor">The cursor.</param>
    /// <param name="helpContextId">The help context id.</param>
    /// <param name="helpFile">The help file.</param>
    /// <param name="message">The message.</param>
    /// <param name="name">The name.</param>
    /// <param name="toolTip">The tool tip.</param>
    protected BaseTool(Bitmap bitmap, string caption, string category, Cursor cursor, int helpContextId, string helpFile,
        string message, string name, string toolTip)
      : base(bitmap, caption, category, helpContextId, helpFile, message, name, toolTip)
    {
      m_cursor = cursor;
    }

    /// <summary>
    /// Gets the cursor.
    /// </summary>
    /// <value>The cursor.</value>
    public virtual int Cursor
    {
      get
      {
        // Returns 0 when no cursor was given. On a 64-bit process, IntPtr.ToInt32 throws
        // OverflowException if the handle does not fit in 32 bits.
        if (m_cursor != null)
          return m_cursor.Handle.ToInt32();
        else
          return 0; 
      }
    }

    /// <summary>
    /// Raises the <see cref="E:MouseDown"/> event.
    /// </summary>
    /// <param name="Button">The button.</param>
    /// <param name="Shift">The shift.</param>
    /// <param name="X">The X.</param>
    /// <param name="Y">The Y.</param>
    public virtual void OnMouseDown(int Button, int Shift, int X, int Y)
    { }

    /// <summary>
    /// Raises the <see cref="E:MouseUp"/> event.
    /// </summary>
    /// <param name="Button">The button.</param>
    /// <param name="Shift">The shift.</param>
    /// <param name="X">The X.</param>
    /// <param name="Y">The Y.</param>
    public virtual void OnMouseUp(int Button, int Shift, int X, int Y)
    { }

    /// <summary>
    /// Raises the <see cref="E:KeyDown"/> event.
    /// </summary>
    /// <param name="keyCode">The key code.</param>
    /// <param name="Shift">The shift.</param>
    public virtual void OnKeyDown(int keyCode, int Shift)
    { }

    /// <summary>
    /// Raises the <see cref="E:KeyUp"/> event.
    /// </summary>
    /// <param name="keyCode">The key code.</param>
    /// <param name="Shift">The shift.</param>
    public virtual void OnKeyUp(int keyCode, int Shift)
    { }

    /// <summary>
    /// Raises the <see cref="E:MouseMove"/> event.
    /// </summary>
    /// <param name="Button">The button.</param>
    /// <param name="Shift">The shift.</param>
    /// <param name="X">The X.</param>
    /// <param name="Y">The Y.</param>
    public virtual void OnMouseMove(int Button, int Shift, int X, int Y)
    { }

    /// <summary>
    /// Raises the <see cref="E:ContextMenu"/> event.
    /// </summary>
    /// <param name="X">The X.</param>
    /// <param name="Y">The Y.</param>
    /// <returns></returns>
    public virtual bool OnContextMenu(int X, int Y)
    {
      // Returning false reports that the tool did not handle the context menu.
      return false;
    }

    /// <summary>
    /// Calls when the tool is set as the current tool. This method should return true if it allowed itself to be deactivated,
    /// false otherwise.
    /// </summary>
    /// <returns></returns>
    public virtual bool Deactivate()
    {
      // A derived class can set m_deactivate to false to refuse being replaced as the current
      // tool.
      return m_deactivate;
    }

    /// <summary>
    /// Called when it is time to refresh, for example if the display has been invalidated so the tool can cleanup anything it has drawn in display.
    /// </summary>
    /// <param name="hDC">The windows device context to draw into.</param>
    public virtual void Refresh(int hDC)
    {
    }

    /// <summary>
    /// Handler for double clicking
    /// </summary>
    public virtual void OnDblClick()
    {
    }
  }
  #endregion

  #region BaseDynamicLayer class

  /// <summary>
  /// This class provides a basic implementation for a dynamic layer.
  /// </summary>
  public abstract class BaseDynamicLayer : ILayer, IDynamicLayer, IGeoDataset, ESRI.ArcGIS.esriSystem.IPersistVariant,
                                 ILayerGeneralProperties, ILayerExtensions, IPublishLayer, IDocumentVersionSupportGEN
  {
    /// <summary>
    /// Save writes this value first. Load accepts 1 through c_Version and reads the same field
    /// sequence for every version it accepts.
    /// </summary>
    private const int c_Version = 2;

    #region "Members"

    public virtual IEnvelope Extent
    {
      get { return m_extent; }
    }
    protected IEnvelope m_extent;
    public virtual ISpatialReference SpatialReference
    {
      get { return m_spatialRef; }
    }
    protected ISpatialReference m_spatialRef;
    protected ISpatialReference m_mapSpatialRef;

    #endregion
    #region "Variables"

    protected string m_sName;
    protected bool m_visible;
    protected bool m_IsCached;

    protected double m_MaximumScale;
    protected double m_MinimumScale;
    protected bool m_ShowTips; 

    protected bool m_bIsImmediateDirty;
    protected bool m_bIsCompiledDirty;

    #endregion


    /// <summary>
    /// Defaults: visible, not cached, both scales 0, an empty extent, an unknown coordinate system,
    /// a UID with no value, and no extensions.
    /// </summary>
    public BaseDynamicLayer()
    {
      m_sName = "";
      m_visible = true;
      m_IsCached = false;

      m_MaximumScale = 0;
      m_MinimumScale = 0;

      m_extent = new EnvelopeClass();
      m_extent.SetEmpty();

      m_spatialRef = new UnknownCoordinateSystemClass();
      m_uid = new UIDClass();

      m_extensions = new ArrayClass();
    }

    #region "Layer implementation"

    protected bool m_bValid = true;
    public virtual ESRI.ArcGIS.esriSystem.UID ID
    {
      get { return m_uid; }
    }
    /// <summary>
    /// The reads must follow exactly the order Save writes. Any change to the order or to a type
    /// makes the casts throw InvalidCastException or assign values to the wrong fields.
    /// </summary>
    public virtual void Load(ESRI.ArcGIS.esriSystem.IVariantStream Stream)
    {
      int nVersion = (int)Stream.Read();
      // Rejects zero, negative, and newer versions. A stream written by a later c_Version cannot
      // be loaded here.
      if ((nVersion > c_Version) || (nVersion <= 0))
        throw new Exception("Wrong class version!");

      m_extent = (IEnvelope)Stream.Read();
      m_spatialRef = (ISpatialReference)Stream.Read();
      m_uid = (ESRI.ArcGIS.esriSystem.UID)Stream.Read();
      m_sName = (string)Stream.Read();

      m_visible = (bool)Stream.Read();
      m_IsCached = (bool)Stream.Read();
      m_bValid = (bool)Stream.Read();

      m_MaximumScale = (double)Stream.Read();
      m_MinimumScale = (double)Stream.Read();
      m_ShowTips = (bool)Stream.Read();
      m_bIsImmediateDirty = (bool)Stream.Read();
      m_bIsCompiledDirty = (bool)Stream.Read();
      m_nRecompileRate = (int)Stream.Read();

      // Extensions are replaced, not appended, so any added before Load are discarded.
      m_extensions = new ArrayClass();
      int nExtCount = (int)Stream.Read();
      for (int n = 0; n < nExtCount; n++)
      {
        m_extensions.Add(Stream.Read());
      }
    }

    /// <summary>
    /// The field order here defines the persisted format that Load reads back. Reordering these
    /// writes breaks existing documents.
    /// </summary>
    public virtual void Save(IVariantStream Stream)
    {
      Stream.Write(c_Version);
      Stream.Write(m_extent);
      Stream.Write(m_spatialRef);
      Stream.Write(m_uid);
      Stream.Write(m_sName);

      Stream.Write(m_visible);
      Stream.Write(m_IsCached);
      Stream.Write(m_bValid);

      Stream.Write(m_MaximumScale);
      Stream.Write(m_MinimumScale);
      Stream.Write(m_ShowTips);
      Stream.Write(m_bIsImmediateDirty);
      Stream.Write(m_bIsCompiledDirty);
      Stream.Write(m_nRecompileRate);

      // The count is written before the elements so that Load knows how many reads follow.
      Stream.Write(m_extensions.Count);
      for (int n = 0; n < m_extensions.Count; n++)
      {
        Stream.Write(m_extensions.get_Element(n));
      }
    }
    public virtual bool ShowTips
    {
      get { return m_ShowTips; }
      set { m_ShowTips = value; }
    }
    /// <summary>
    /// Returns the same envelope object as Extent, not a copy.
    /// </summary>
    public virtual IEnvelope AreaOfInterest
    {
      get { return m_extent; }
    }

    public virtual bool Visible
    {
      get { return m_visible; }
      set { m_visible = value; }
    }

    public virtual bool Cached
    {
      get { return m_IsCached; }
      set { m_IsCached = value; }
    }


    public virtual double MinimumScale
    {
      get { return m_MinimumScale; }
      set { m_MinimumScale = value; }
    }


    public virtual bool Valid
    {
      get { return m_bValid; }
    }


    public virtual string Name
    {
      get { return m_sName; }
      set { m_sName = value; }
    }

    public virtual double MaximumScale
    {
      get { return m_MaximumScale; }
      set { m_MaximumScale = value; }
    }

    /// <summary>
    /// Only the geography phase is reported.
    /// </summary>
    public virtual int SupportedDrawPhases
    {
      get { return (int)ESRI.ArcGIS.esriSystem.esriDrawPhase.esriDPGeography; }
    }

    /// <summary>
    /// The map's spatial reference set through ILayer is kept apart from the layer's own. The
    /// public SpatialReference getter still returns m_spatialRef.
    /// </summary>
    ISpatialReference ILayer.SpatialReference
    {
      set { m_mapSpatialRef = value; }
    }

    public virtual string get_TipText(double X, double Y, double Tolerance)
    {
      return null;
    }

    public virtual void Draw(ESRI.ArcGIS.esriSystem.esriDrawPhase drawPhase, ESRI.ArcGIS.Display.IDisplay Display,
                             ESRI.ArcGIS.esriSystem.ITrackCancel trackCancel)
    {
    }
    #endregion

    #region "DynamicLayer implementation"
    /// <summary>
    /// Any phase other than compiled or immediate is reported as not dirty.
    /// </summary>
    public virtual bool get_DynamicLayerDirty(esriDynamicDrawPhase DynamicDrawPhase)
    {
      switch (DynamicDrawPhase)
      {
        case esriDynamicDrawPhase.esriDDPCompiled:
          return m_bIsCompiledDirty;
        case esriDynamicDrawPhase.esriDDPImmediate:
          return m_bIsImmediateDirty;
      }
      return false;
    }

    /// <summary>
    /// Dirty flags for phases other than compiled or immediate are ignored.
    /// </summary>
    public virtual void set_DynamicLayerDirty(esriDynamicDrawPhase DynamicDrawPhase, bool Dirty)
    {
      switch (DynamicDrawPhase)
      {
        case esriDynamicDrawPhase.esriDDPCompiled:
          m_bIsCompiledDirty = Dirty;
          break;
        case esriDynamicDrawPhase.esriDDPImmediate:
          m_bIsImmediateDirty = Dirty;
          break;
      }
    }
    /// <summary>
    /// The default is -1. Load overwrites it with the saved value.
    /// </summary>
    protected int m_nRecompileRate = -1;
    public virtual int DynamicRecompileRate
    {
      get { return m_nRecompileRate; }
    }

    public abstract void DrawDynamicLayer(esriDynamicDrawPhase DynamicDrawPhase, ESRI.ArcGIS.Display.IDisplay Display,
                                          ESRI.ArcGIS.Display.IDynamicDisplay DynamicDisplay);
    #endregion

    #region "GeoLayer implementation"
    public virtual double LastMaximumScale
    {
      get { return 0; }
    }

    public virtual double LastMinimumScale
    {
      get { return 0; }
    }


    public virtual string LayerDescription
    {
      get { return null; }
      set { }
    }

    #endregion

    #region "LayerExtensions implementation"

    /// <summary>
    /// Indexes outside 0 to Count - 1 are ignored instead of throwing. On an empty list, every
    /// index is ignored.
    /// </summary>
    public virtual void RemoveExtension(int Index)
    {
      if ((Index < 0) || (Index > (m_extensions.Count - 1)))
        return;

      m_extensions.Remove(Index);
    }

    public virtual int ExtensionCount
    {
      get { return m_extensions.Count; }
    }

    /// <summary>
    /// A null extension is dropped, so the count only grows for real objects.
    /// </summary>
    public virtual void AddExtension(object ext)
    {
      if (ext == null)
        return;

      m_extensions.Add(ext);
    }

    protected ESRI.ArcGIS.esriSystem.UID m_uid;
    public virtual object get_Extension(int Index)
    {
      if ((Index < 0) || (Index > (m_extensions.Count - 1)))
        return null;

      return m_extensions.get_Element(Index);
    }
    protected ESRI.ArcGIS.esriSystem.IArray m_extensions;

    #endregion 

    #region "Cleanup/Dispose"
    /// <summary>
    /// Only the extent and spatial reference are released. After this, Extent, AreaOfInterest and
    /// SpatialReference return null, and Save writes those nulls.
    /// </summary>
    public virtual void Dispose()
    {
      m_extent = null;
      m_spatialRef = null;
    }

    #endregion

    #region "DataValidity"

    public virtual bool DataValid
    {
      get { return true; }
    }
    #endregion

    #region "On Server implementation"
    public virtual void PrepareForPublishing()
    {
    }

    public virtual string PublishingDescription
    {
      get { return null; }
    }

    public virtual bool SupportsPublishing
    {
      get { return false; }
    }
    #endregion

    #region "DataDetails"
    public virtual string get_DataDetails(string bsPadding)
    {
      return null;
    }

    #endregion

    #region "Document Version document implementation"
    /// <summary>
    /// Returns null, so no converted object is offered for an unsupported document version.
    /// </summary>
    public object ConvertToSupportedObject(esriArcGISVersion docVersion)
    {
      return null;
    }

    /// <summary>
    /// Any version enum value below esriArcGISVersion93 is reported as unsupported.
    /// </summary>
    public bool IsSupportedAtVersion(esriArcGISVersion docVersion)
    {
      //We are supported only at 93 and later
      if (docVersion < esriArcGISVersion.esriArcGISVersion93)
		  return false;
	  else
		  return true;
    }

	#endregion
}
  #endregion
}
