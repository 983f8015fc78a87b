// Stand-in for the ArcGIS host's ESRI.ArcGIS.SystemUI interop interfaces: the host reads command bars
// through IMenuDef/IToolBarDef and drives commands and tools through ICommand/ITool.
namespace ESRI.ArcGIS.SystemUI
{
    /// <summary>Filled in by a command bar for the host, one item at a time.</summary>
    public interface IItemDef
    {
        string ID { set; }
        int SubType { set; }
        bool Group { set; }
    }

    public interface IMenuDef
    {
        string Name { get; }
        string Caption { get; }
        void GetItemInfo(int pos, IItemDef itemDef);
        int ItemCount { get; }
    }

    public interface IToolBarDef
    {
        string Name { get; }
        string Caption { get; }
        void GetItemInfo(int pos, IItemDef itemDef);
        int ItemCount { get; }
    }

    public interface ICommand
    {
        int Bitmap { get; }
        string Caption { get; }
        string Category { get; }
        bool Checked { get; }
        bool Enabled { get; }
        int HelpContextID { get; }
        string HelpFile { get; }
        string Message { get; }
        string Name { get; }
        string Tooltip { get; }
        void OnClick();
        void OnCreate(object hook);
    }

    public interface ITool
    {
        int Cursor { get; }
        void OnMouseDown(int Button, int Shift, int X, int Y);
        void OnMouseUp(int Button, int Shift, int X, int Y);
        void OnMouseMove(int Button, int Shift, int X, int Y);
        void OnDblClick();
        void OnKeyDown(int keyCode, int Shift);
        void OnKeyUp(int keyCode, int Shift);
        bool OnContextMenu(int X, int Y);
        void Refresh(int hDC);
        bool Deactivate();
    }
}
