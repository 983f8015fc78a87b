using System;
using System.Drawing;

using ESRI.ArcGIS.SystemUI;

namespace ESRI.ArcGIS.ADF.BaseClasses
{
  #region BaseCommand class
  /// <summary>
  /// Base class for commands (and, through BaseTool, tools). Derived classes set the fields, either
  /// through the constructor or directly, and decide in <see cref="OnCreate"/> whether they are
  /// enabled; the host reads them through ICommand.
  /// </summary>
  public abstract class BaseCommand : ICommand
  {
    protected Bitmap m_bitmap;
    protected string m_caption;
    protected string m_category;
    protected int m_helpID;
    protected string m_helpFile;
    protected string m_message;
    protected string m_name;
    protected string m_toolTip;
    protected bool m_enabled = true;
    protected bool m_checked;
    private IntPtr m_hBitmap;

    /// <summary>
    /// Initializes a new instance of the <see cref="BaseCommand" /> class.
    /// </summary>
    protected BaseCommand() { }

    /// <summary>
    /// Initializes a new instance of the <see cref="BaseCommand" /> class.
    /// </summary>
    protected BaseCommand(Bitmap bitmap, string caption, string category, int helpContextId, string helpFile,
        string message, string name, string toolTip)
    {
      m_bitmap = bitmap;
      m_caption = caption;
      m_category = category;
      m_helpID = helpContextId;
      m_helpFile = helpFile;
      m_message = message;
      m_name = name;
      m_toolTip = toolTip;
    }

    /// <summary>
    /// The bitmap as a native HBITMAP handle (0 without a bitmap), made once on first use.
    /// </summary>
    public virtual int Bitmap
    {
      get
      {
        if (m_bitmap == null)
          return 0;
        if (m_hBitmap == IntPtr.Zero)
          m_hBitmap = BitmapConverter.GetHBitmap(m_bitmap);
        return m_hBitmap.ToInt32();
      }
    }

    public virtual string Caption { get { return m_caption; } }
    public virtual string Category { get { return m_category; } }
    public virtual bool Checked { get { return m_checked; } }
    public virtual bool Enabled { get { return m_enabled; } }
    public virtual int HelpContextID { get { return m_helpID; } }
    public virtual string HelpFile { get { return m_helpFile; } }
    public virtual string Message { get { return m_message; } }
    public virtual string Name { get { return m_name; } }
    public virtual string Tooltip { get { return m_toolTip; } }

    /// <summary>
    /// Called when the user clicks the command (for a tool: when it is made the current tool).
    /// </summary>
    public virtual void OnClick()
    {
    }

    /// <summary>
    /// Called once by the host after creating the command, with the host object (for example
    /// the application or map); set <see cref="m_enabled"/> here.
    /// </summary>
    public abstract void OnCreate(object hook);
  }
  #endregion
}
