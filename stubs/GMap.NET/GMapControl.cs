/*
 * Both coordinate conversions go through MercatorProjection pixel space at the current zoom and
 * shift by the pixel of Position less half the control size, so Position always sits at the middle
 * of the control. The selecting, dragPending and dragging flags carry state from mouse down to
 * move to up. A left press with Alt, or with DisableAltForSelection, grows SelectedArea, and a
 * DragButton press moves Position. A plain move hit-tests markers and routes, and a release that
 * neither dragged nor selected raises the click events. Painting goes background, grid, visible
 * overlays, tooltips of hovered markers, selection box, then the centre cross.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms.ToolTips;

// Stand-in for GMap.NET's map control: Web-Mercator view with zoom, position, dragging, wheel zoom,
// a selection box, overlays and hit tests. No tiles can be loaded here, so it paints EmptyTileColor
// with a latitude/longitude grid under the overlays.
namespace GMap.NET.WindowsForms
{
    public delegate void MarkerClick(GMapMarker item, MouseEventArgs e);
    public delegate void MarkerEnter(GMapMarker item);
    public delegate void MarkerLeave(GMapMarker item);
    public delegate void RouteClick(GMapRoute item, MouseEventArgs e);
    public delegate void RouteEnter(GMapRoute item);
    public delegate void RouteLeave(GMapRoute item);

    public enum HelperLineOptions { DontShow }

    public enum ScaleModes { Integer }

    public class GMapControl : Control
    {
        private static readonly double[] gridSteps = { 30, 10, 5, 2, 1, 0.5, 0.2, 0.1, 0.05, 0.02, 0.01, 0.005, 0.002, 0.001, 0.0005, 0.0002, 0.0001 };

        private readonly GMapToolTip toolTip = new GMapToolTip();
        private PointLatLng position;
        private double zoom;
        private Point dragStart;
        private double dragX, dragY;
        private bool dragPending, dragging, selecting;
        private PointLatLng selectionStart;

        public GMapControl()
        {
            DoubleBuffered = true;
            Overlays = new ObservableCollection<GMapOverlay>();
            Overlays.CollectionChanged += (sender, e) =>
            {
                if (e.NewItems != null)
                {
                    foreach (GMapOverlay overlay in e.NewItems) overlay.Control = this;
                }
                Invalidate();
            };
            MapProvider = GMapProviders.EmptyProvider;
            EmptyTileColor = Color.Navy;
            SelectedAreaFillColor = Color.FromArgb(33, Color.RoyalBlue);
            CanDragMap = MarkersEnabled = RoutesEnabled = PolygonsEnabled = MouseWheelZoomEnabled = true;
            DragButton = MouseButtons.Right;
            MinZoom = 2;
            MaxZoom = 17;
        }

        public event MarkerClick OnMarkerClick;
        public event MarkerEnter OnMarkerEnter;
        public event MarkerLeave OnMarkerLeave;
        public event RouteClick OnRouteClick;
        public event RouteEnter OnRouteEnter;
        public event RouteLeave OnRouteLeave;
        public event Action OnMapZoomChanged;
        public event Action OnMapSizeChanged;
        public event Action OnMapDragBegan;
        public event Action OnMapDragEnded;
        public event Action<RectLatLng, bool> OnSelectionChange;
        // Never raised: no tiles are loaded.
        public event Action OnTileLoadStart;
        public event Action<long> OnTileLoadComplete;

        // Settings of tile drawing and of GMap.NET's own options that change nothing here.
        public float Bearing { get; set; }
        public bool GrayScaleMode { get; set; }
        public bool NegativeMode { get; set; }
        public HelperLineOptions HelperLineOption { get; set; }
        public int LevelsKeepInMemmory { get; set; }
        public int RetryLoadTile { get; set; }
        public ScaleModes ScaleMode { get; set; }
        public bool ShowTileGridLines { get; set; }
        public bool DisableFocusOnMouseEnter { get; set; }
        public MouseWheelZoomType MouseWheelZoomType { get; set; }

        /// <summary>
        /// Only stored: GMap.NET reloads the map from a newly set provider, while here nothing is
        /// fetched or drawn from it.
        /// </summary>
        public GMapProvider MapProvider { get; set; }
        public Color EmptyTileColor { get; set; }
        public Color SelectedAreaFillColor { get; set; }
        public bool CanDragMap { get; set; }
        public bool MarkersEnabled { get; set; }
        public bool RoutesEnabled { get; set; }
        public bool PolygonsEnabled { get; set; }
        public bool MouseWheelZoomEnabled { get; set; }
        public bool ShowCenter { get; set; }

        /// <summary>
        /// A drag with the left button draws the selection box without Alt being held.
        /// </summary>
        public bool DisableAltForSelection { get; set; }

        /// <summary>
        /// The button that drags the map (None: the map is not dragged).
        /// </summary>
        public MouseButtons DragButton { get; set; }

        public int MinZoom { get; set; }
        public int MaxZoom { get; set; }
        public ObservableCollection<GMapOverlay> Overlays { get; private set; }
        public GMaps Manager { get { return GMaps.Instance; } }

        /// <summary>
        /// Folder of the map cache, ending with a directory separator; created when asked for.
        /// </summary>
        public string CacheLocation
        {
            get
            {
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GMap.NET") + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        /// <summary>
        /// Kept between MinZoom and MaxZoom; a change raises OnMapZoomChanged.
        /// </summary>
        public double Zoom
        {
            get { return zoom; }
            set
            {
                double newZoom = Math.Max(MinZoom, Math.Min(MaxZoom, value));
                if (newZoom == zoom) return;
                zoom = newZoom;
                Invalidate();
                if (OnMapZoomChanged != null) OnMapZoomChanged();
            }
        }

        /// <summary>
        /// The point at the centre of the control.
        /// </summary>
        public PointLatLng Position
        {
            get { return position; }
            set
            {
                position = value;
                Invalidate();
            }
        }

        public RectLatLng SelectedArea { get; set; }

        public RectLatLng ViewArea
        {
            get
            {
                PointLatLng topLeft = FromLocalToLatLng(0, 0), bottomRight = FromLocalToLatLng(Width, Height);
                return RectLatLng.FromLTRB(topLeft.Lng, topLeft.Lat, bottomRight.Lng, bottomRight.Lat);
            }
        }

        public GPoint FromLatLngToLocal(PointLatLng point)
        {
            double x, y, centreX, centreY;
            MercatorProjection.ToPixel(point, zoom, out x, out y);
            MercatorProjection.ToPixel(position, zoom, out centreX, out centreY);
            return new GPoint((long)Math.Round(x - centreX + Width / 2.0), (long)Math.Round(y - centreY + Height / 2.0));
        }

        public PointLatLng FromLocalToLatLng(int x, int y)
        {
            double centreX, centreY;
            MercatorProjection.ToPixel(position, zoom, out centreX, out centreY);
            return MercatorProjection.FromPixel(centreX + x - Width / 2.0, centreY + y - Height / 2.0, zoom);
        }

        /// <summary>
        /// Moves the map content x pixels right and y pixels down.
        /// </summary>
        public void Offset(int x, int y)
        {
            Position = FromLocalToLatLng(Width / 2 - x, Height / 2 - y);
        }

        /// <summary>
        /// Centres the box and takes the highest whole zoom that shows all of it.
        /// </summary>
        public bool SetZoomToFitRect(RectLatLng rect)
        {
            for (int z = MaxZoom; z >= MinZoom; z--)
            {
                double left, top, right, bottom;
                MercatorProjection.ToPixel(new PointLatLng(rect.Top, rect.Left), z, out left, out top);
                MercatorProjection.ToPixel(new PointLatLng(rect.Bottom, rect.Right), z, out right, out bottom);
                if (right - left <= Width && bottom - top <= Height)
                {
                    Position = MercatorProjection.FromPixel((left + right) / 2, (top + bottom) / 2, z);
                    Zoom = z;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only repaints: in GMap.NET this also reloads the map's tiles, of which this stub holds
        /// none.
        /// </summary>
        public void ReloadMap()
        {
            Invalidate();
        }

        public Bitmap GetMapImageBitMap()
        {
            Bitmap bitmap = new Bitmap(Width, Height);
            DrawToBitmap(bitmap, new Rectangle(0, 0, Width, Height));
            return bitmap;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
            if (OnMapSizeChanged != null) OnMapSizeChanged();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // The wheel goes to the control with the focus.
            Focus();
            if (e.Button == MouseButtons.Left && (DisableAltForSelection || ModifierKeys == Keys.Alt))
            {
                selecting = true;
                selectionStart = FromLocalToLatLng(e.X, e.Y);
            }
            else if (CanDragMap && e.Button == DragButton)
            {
                dragPending = true;
                dragStart = e.Location;
                MercatorProjection.ToPixel(position, zoom, out dragX, out dragY);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (selecting)
            {
                PointLatLng p = FromLocalToLatLng(e.X, e.Y);
                SelectedArea = RectLatLng.FromLTRB(Math.Min(p.Lng, selectionStart.Lng), Math.Max(p.Lat, selectionStart.Lat), Math.Max(p.Lng, selectionStart.Lng), Math.Min(p.Lat, selectionStart.Lat));
                Invalidate();
            }
            else if (dragPending)
            {
                if (!dragging)
                {
                    dragging = true;
                    if (OnMapDragBegan != null) OnMapDragBegan();
                }
                Position = MercatorProjection.FromPixel(dragX - (e.X - dragStart.X), dragY - (e.Y - dragStart.Y), zoom);
            }
            else
            {
                HitTest(e.Location);
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            bool wasDragging = dragging;
            dragPending = dragging = false;
            if (selecting)
            {
                selecting = false;
                // A box of a few pixels is a click, not a selection.
                if (Math.Abs(e.X - FromLatLngToLocal(selectionStart).X) > 3 && Math.Abs(e.Y - FromLatLngToLocal(selectionStart).Y) > 3)
                {
                    if (OnSelectionChange != null) OnSelectionChange(SelectedArea, false);
                    return;
                }
                SelectedArea = RectLatLng.Empty;
            }
            if (wasDragging)
            {
                if (OnMapDragEnded != null) OnMapDragEnded();
                return;
            }
            foreach (GMapMarker marker in Items(o => o.Markers).Where(m => m.IsHitTestVisible && LocalArea(m).Contains(e.Location)))
            {
                if (OnMarkerClick != null) OnMarkerClick(marker, e);
            }
            foreach (GMapRoute route in Items(o => o.Routes).Where(r => r.IsHitTestVisible && r.IsInside(e.Location)))
            {
                if (OnRouteClick != null) OnRouteClick(route, e);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!MouseWheelZoomEnabled) return;
            // The point under the mouse stays under it.
            PointLatLng underMouse = FromLocalToLatLng(e.X, e.Y);
            // MouseWheelZoomType is not read here: with MousePositionAndCenter GMap.NET brings the
            // point under the mouse to the centre, while this stub leaves it at its place on
            // screen.
            Zoom += Math.Sign(e.Delta);
            double x, y;
            MercatorProjection.ToPixel(underMouse, zoom, out x, out y);
            Position = MercatorProjection.FromPixel(x - e.X + Width / 2.0, y - e.Y + Height / 2.0, zoom);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(EmptyTileColor);
            DrawGrid(g);
            foreach (GMapOverlay overlay in Overlays.Where(o => o.IsVisibile).ToList())
            {
                if (RoutesEnabled) foreach (GMapRoute route in overlay.Routes.ToList()) route.OnRender(g);
                if (PolygonsEnabled) foreach (GMapPolygon polygon in overlay.Polygons.ToList()) polygon.OnRender(g);
                if (MarkersEnabled)
                {
                    foreach (GMapMarker marker in overlay.Markers.ToList())
                    {
                        LocalArea(marker);
                        marker.OnRender(g);
                    }
                }
            }
            foreach (GMapMarker marker in Items(o => o.Markers).Where(m => m.IsMouseOver && !string.IsNullOrEmpty(m.ToolTipText)))
            {
                toolTip.OnRender(g, marker);
            }
            if (!SelectedArea.IsEmpty)
            {
                GPoint topLeft = FromLatLngToLocal(new PointLatLng(SelectedArea.Top, SelectedArea.Left));
                GPoint bottomRight = FromLatLngToLocal(new PointLatLng(SelectedArea.Bottom, SelectedArea.Right));
                Rectangle box = Rectangle.FromLTRB((int)topLeft.X, (int)topLeft.Y, (int)bottomRight.X, (int)bottomRight.Y);
                using (Brush fill = new SolidBrush(SelectedAreaFillColor)) g.FillRectangle(fill, box);
                g.DrawRectangle(Pens.RoyalBlue, box);
            }
            if (ShowCenter)
            {
                g.DrawLine(Pens.Red, Width / 2 - 5, Height / 2, Width / 2 + 5, Height / 2);
                g.DrawLine(Pens.Red, Width / 2, Height / 2 - 5, Width / 2, Height / 2 + 5);
            }
            base.OnPaint(e);
        }

        /// <summary>
        /// The items of the visible overlays, markers only when MarkersEnabled and routes only when
        /// RoutesEnabled.
        /// </summary>
        private System.Collections.Generic.List<T> Items<T>(Func<GMapOverlay, Collection<T>> items)
        {
            bool enabled = typeof(T) == typeof(GMapMarker) ? MarkersEnabled : RoutesEnabled;
            return enabled ? Overlays.Where(o => o.IsVisibile).SelectMany(items).ToList() : new System.Collections.Generic.List<T>();
        }

        /// <summary>
        /// Places the marker at its position in the view and returns the area it covers.
        /// </summary>
        private Rectangle LocalArea(GMapMarker marker)
        {
            GPoint local = FromLatLngToLocal(marker.Position);
            marker.LocalPosition = new Point((int)local.X + marker.Offset.X, (int)local.Y + marker.Offset.Y);
            return marker.LocalArea;
        }

        /// <summary>
        /// Raises the enter and leave events of the markers and routes the mouse has come onto or
        /// gone off.
        /// </summary>
        private void HitTest(Point p)
        {
            foreach (GMapMarker marker in Items(o => o.Markers).Where(m => m.IsHitTestVisible))
            {
                bool over = LocalArea(marker).Contains(p);
                if (over == marker.IsMouseOver) continue;
                marker.IsMouseOver = over;
                Invalidate();
                if (over && OnMarkerEnter != null) OnMarkerEnter(marker);
                if (!over && OnMarkerLeave != null) OnMarkerLeave(marker);
            }
            foreach (GMapRoute route in Items(o => o.Routes).Where(r => r.IsHitTestVisible))
            {
                bool over = route.IsInside(p);
                if (over == route.IsMouseOver) continue;
                route.IsMouseOver = over;
                if (over && OnRouteEnter != null) OnRouteEnter(route);
                if (!over && OnRouteLeave != null) OnRouteLeave(route);
            }
        }

        /// <summary>
        /// Parallels and meridians about five to ten across the view, labelled in degrees.
        /// </summary>
        private void DrawGrid(Graphics g)
        {
            RectLatLng view = ViewArea;
            double step = gridSteps.FirstOrDefault(s => view.WidthLng / s >= 4);
            if (step == 0) step = gridSteps[gridSteps.Length - 1];
            using (Pen pen = new Pen(Color.FromArgb(96, Color.White)))
            {
                for (long i = (long)Math.Ceiling(view.Left / step); i * step <= view.Right; i++)
                {
                    int x = (int)FromLatLngToLocal(new PointLatLng(0, i * step)).X;
                    g.DrawLine(pen, x, 0, x, Height);
                    g.DrawString((i * step).ToString("0.####") + "°", Font, Brushes.LightGray, x + 2, 2);
                }
                for (long i = (long)Math.Ceiling(view.Bottom / step); i * step <= view.Top; i++)
                {
                    int y = (int)FromLatLngToLocal(new PointLatLng(i * step, position.Lng)).Y;
                    g.DrawLine(pen, 0, y, Width, y);
                    g.DrawString((i * step).ToString("0.####") + "°", Font, Brushes.LightGray, 2, y + 2);
                }
            }
        }
    }
}
