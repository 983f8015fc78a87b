/*
 * Imitates GMap.NET's map overlay with its routes, polygons and markers: an overlay keeps three
 * observable collections whose change handler sets each added item's Overlay and asks the
 * overlay's Control, once one is set, to repaint. Routes and polygons turn their latitude and
 * longitude points into control pixels through Overlay.Control each time they are drawn or
 * hit-tested, so they need an overlay that is already on a control.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;

// Stand-in for GMap.NET: overlays and the routes, polygons and markers drawn on them.
namespace GMap.NET.WindowsForms
{
    /// <summary>
    /// A layer of the map; GMapControl draws its routes, polygons and markers in that order.
    /// </summary>
    public class GMapOverlay
    {
        public GMapOverlay(string id)
        {
            Id = id;
            IsVisibile = true;
            Markers = NewCollection<GMapMarker>(m => m.Overlay = this);
            Routes = NewCollection<GMapRoute>(r => r.Overlay = this);
            Polygons = NewCollection<GMapPolygon>(p => p.Overlay = this);
        }

        public string Id { get; private set; }
        public bool IsVisibile { get; set; }
        public GMapControl Control { get; internal set; }
        public ObservableCollection<GMapMarker> Markers { get; private set; }
        public ObservableCollection<GMapRoute> Routes { get; private set; }
        public ObservableCollection<GMapPolygon> Polygons { get; private set; }

        private ObservableCollection<T> NewCollection<T>(Action<T> attach)
        {
            ObservableCollection<T> collection = new ObservableCollection<T>();
            collection.CollectionChanged += (sender, e) =>
            {
                if (e.NewItems != null)
                {
                    foreach (T item in e.NewItems) attach(item);
                }
                if (Control != null) Control.Invalidate();
            };
            return collection;
        }
    }

    /// <summary>
    /// A point item of the map, drawn by OnRender at LocalPosition (its position in control
    /// pixels plus Offset) over the area of Size.
    /// </summary>
    public abstract class GMapMarker : ISerializable
    {
        private PointLatLng position;

        protected GMapMarker()
        {
            IsHitTestVisible = true;
        }

        protected GMapMarker(PointLatLng position) : this()
        {
            this.position = position;
        }

        protected GMapMarker(SerializationInfo info, StreamingContext context) : this()
        {
            position = new PointLatLng(info.GetDouble("Lat"), info.GetDouble("Lng"));
        }

        public PointLatLng Position
        {
            get { return position; }
            set
            {
                position = value;
                if (Overlay != null && Overlay.Control != null) Overlay.Control.Invalidate();
            }
        }

        public Point LocalPosition { get; set; }
        public Point Offset { get; set; }
        public Size Size { get; set; }
        public Rectangle LocalArea { get { return new Rectangle(LocalPosition, Size); } }
        public string ToolTipText { get; set; }
        public object Tag { get; set; }
        public bool IsHitTestVisible { get; set; }
        public bool IsMouseOver { get; internal set; }
        public GMapOverlay Overlay { get; internal set; }

        public virtual void OnRender(Graphics g)
        {
        }

        public virtual void Dispose()
        {
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Lat", position.Lat);
            info.AddValue("Lng", position.Lng);
        }
    }

    /// <summary>
    /// A line through Points, drawn with Stroke.
    /// </summary>
    public class GMapRoute
    {
        public GMapRoute(IEnumerable<PointLatLng> points, string name)
        {
            Points = new List<PointLatLng>(points);
            Name = name;
            Stroke = new Pen(Color.FromArgb(144, Color.MidnightBlue), 5);
        }

        public string Name { get; set; }
        public List<PointLatLng> Points { get; private set; }
        public Pen Stroke { get; set; }
        public object Tag { get; set; }
        public bool IsHitTestVisible { get; set; }
        public bool IsMouseOver { get; internal set; }
        public GMapOverlay Overlay { get; internal set; }

        /// <summary>
        /// Points in control pixels.
        /// </summary>
        protected Point[] LocalPoints
        {
            get
            {
                return Points.Select(p => Overlay.Control.FromLatLngToLocal(p)).Select(p => new Point((int)p.X, (int)p.Y)).ToArray();
            }
        }

        public virtual void OnRender(Graphics g)
        {
            Point[] points = LocalPoints;
            if (points.Length > 1) g.DrawLines(Stroke, points);
        }

        /// <summary>
        /// True when p lies within the stroke (at least 3 pixels either side) of a segment.
        /// </summary>
        internal bool IsInside(Point p)
        {
            Point[] points = LocalPoints;
            double reach = Math.Max(Stroke.Width / 2.0, 3.0);
            for (int i = 1; i < points.Length; i++)
            {
                double dx = points[i].X - points[i - 1].X, dy = points[i].Y - points[i - 1].Y;
                double length2 = dx * dx + dy * dy;
                double t = length2 == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - points[i - 1].X) * dx + (p.Y - points[i - 1].Y) * dy) / length2));
                double ex = points[i - 1].X + t * dx - p.X, ey = points[i - 1].Y + t * dy - p.Y;
                if (ex * ex + ey * ey <= reach * reach) return true;
            }
            return false;
        }
    }

    /// <summary>
    /// A closed area through Points, filled with Fill and outlined with Stroke.
    /// </summary>
    public class GMapPolygon : GMapRoute
    {
        public GMapPolygon(List<PointLatLng> points, string name) : base(points, name)
        {
            Fill = new SolidBrush(Color.FromArgb(155, Color.MidnightBlue));
        }

        public Brush Fill { get; set; }

        public override void OnRender(Graphics g)
        {
            Point[] points = LocalPoints;
            if (points.Length < 3) return;
            g.FillPolygon(Fill, points);
            g.DrawPolygon(Stroke, points);
        }
    }
}

namespace GMap.NET.WindowsForms.ToolTips
{
    /// <summary>
    /// The text box GMapControl draws beside a marker under the mouse that has a ToolTipText.
    /// </summary>
    public class GMapToolTip
    {
        /// <summary>
        /// Font, colours and padding are fixed here, whereas GMap.NET's GMapToolTip takes them from
        /// its own Font, Fill, Stroke and Foreground properties.
        /// </summary>
        private static readonly Font font = new Font(FontFamily.GenericSansSerif, 8.25f, FontStyle.Bold);

        public virtual void OnRender(Graphics g, GMapMarker marker)
        {
            SizeF size = g.MeasureString(marker.ToolTipText, font);
            RectangleF box = new RectangleF(marker.LocalArea.Right + 4, marker.LocalArea.Top - size.Height - 4, size.Width + 6, size.Height + 4);
            g.FillRectangle(Brushes.AliceBlue, box);
            g.DrawRectangle(Pens.MidnightBlue, box.X, box.Y, box.Width, box.Height);
            g.DrawString(marker.ToolTipText, font, Brushes.Navy, box.X + 3, box.Y + 2);
        }
    }
}
