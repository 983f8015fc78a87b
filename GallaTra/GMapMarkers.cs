using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using GMap.NET;
using GMap.NET.WindowsForms;

namespace GallaTra
{
    /// <summary>
    /// A site on the GMap: a filled square of MarkerSize pixels in Color, centred on its position.
    /// </summary>
    public class GMapMarkerSquare : GMapMarker
    {
        protected Brush fill = new SolidBrush(Color.Blue);

        /// <summary>
        /// Drawn over the marker unless it is '\0'.
        /// </summary>
        protected char letter;
        private Color color = Color.Blue;
        private int markerSize;

        public GMapMarkerSquare(PointLatLng p) : base(p)
        {
            MarkerSize = 12;
        }

        public int MarkerSize
        {
            get { return markerSize; }
            set
            {
                markerSize = value;
                Size = new Size(value, value);
                Offset = new Point(-value / 2, -value / 2);
            }
        }

        public Color Color
        {
            get { return color; }
            set
            {
                color = value;
                fill = new SolidBrush(value);
            }
        }

        public override void OnRender(Graphics g)
        {
            g.FillRectangle(fill, LocalArea);
            g.DrawRectangle(Pens.Black, LocalArea);
            if (letter != '\0') DrawLetter(g, letter, LocalArea);
        }

        internal static void DrawLetter(Graphics g, char letter, Rectangle area)
        {
            using (Font font = new Font(FontFamily.GenericSansSerif, area.Height * 0.55f, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                StringFormat centred = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                g.DrawString(letter.ToString(), font, Brushes.Black, area, centred);
            }
        }

        /// <summary>
        /// A triangle inside area pointing along heading (degrees clockwise from north).
        /// </summary>
        internal static void FillTriangle(Graphics g, Brush brush, Rectangle area, double heading)
        {
            GraphicsState state = g.Save();
            g.TranslateTransform(area.X + area.Width / 2f, area.Y + area.Height / 2f);
            g.RotateTransform((float)heading);
            g.FillPolygon(brush, new[] { new PointF(0, -area.Height / 2f), new PointF(area.Width / 2f, area.Height / 2f), new PointF(-area.Width / 2f, area.Height / 2f) });
            g.Restore(state);
        }
    }

    /// <summary>
    /// A site square marked with a letter: P the primary site, V a virtual site.
    /// </summary>
    public class GMapMarkerSquareWithLetter : GMapMarkerSquare
    {
        public GMapMarkerSquareWithLetter(PointLatLng p, char letter) : base(p)
        {
            this.letter = letter;
        }
    }

    /// <summary>
    /// A dot of MarkerSize in Color, Transparency being its alpha (an instantaneous estimate).
    /// </summary>
    public class GMapMarkerDot : GMapMarkerSquare
    {
        public GMapMarkerDot(PointLatLng p) : base(p)
        {
            Transparency = 255;
        }

        public int Transparency { get; set; }

        public override void OnRender(Graphics g)
        {
            using (Brush brush = new SolidBrush(Color.FromArgb(Transparency, Color)))
            {
                g.FillEllipse(brush, LocalArea);
            }
            if (letter != '\0') DrawLetter(g, letter, LocalArea);
        }
    }

    /// <summary>
    /// A dot with a letter: B a beacon.
    /// </summary>
    public class GMapMarkerDotWithLetter : GMapMarkerDot
    {
        public GMapMarkerDotWithLetter(PointLatLng p, char letter) : base(p)
        {
            this.letter = letter;
        }
    }

    /// <summary>
    /// A mobile site: a triangle pointing along its heading.
    /// </summary>
    public class GMapMarkerMobile : GMapMarkerSquare
    {
        private readonly double heading;

        public GMapMarkerMobile(PointLatLng p, double heading) : base(p)
        {
            this.heading = heading;
        }

        public override void OnRender(Graphics g)
        {
            FillTriangle(g, fill, LocalArea, heading);
        }
    }

    /// <summary>
    /// A target's position estimate: a ring with cross hairs, and the target's name beside it.
    /// </summary>
    public class GMapMarkerTarget : GMapMarkerSquare
    {
        private readonly string name;

        public GMapMarkerTarget(string name, PointLatLng p) : base(p)
        {
            this.name = name;
        }

        public override void OnRender(Graphics g)
        {
            Rectangle area = LocalArea;
            using (Pen pen = new Pen(Color, 2))
            {
                g.DrawEllipse(pen, area);
                g.DrawLine(pen, area.Left - 3, area.Top + area.Height / 2, area.Right + 3, area.Top + area.Height / 2);
                g.DrawLine(pen, area.Left + area.Width / 2, area.Top - 3, area.Left + area.Width / 2, area.Bottom + 3);
            }
            using (Font font = new Font("Courier New", 9))
            {
                g.DrawString(name, font, fill, area.Right + 4, area.Top - font.Height);
            }
        }
    }

    /// <summary>
    /// An error ellipse drawn as a heat map: CenterColor at the centre fading to OuterColor at
    /// the edge, with the target's name in the middle.
    /// </summary>
    public class GMapGradienPolygon : GMapPolygon
    {
        public GMapGradienPolygon(List<PointLatLng> points, string name) : base(points, name)
        {
        }

        public Color CenterColor { get; set; }
        public Color OuterColor { get; set; }

        public override void OnRender(Graphics g)
        {
            Point[] points = LocalPoints;
            if (points.Length < 3) return;
            using (PathGradientBrush brush = new PathGradientBrush(points))
            {
                brush.CenterColor = CenterColor;
                brush.SurroundColors = new[] { OuterColor };
                g.FillPolygon(brush, points);
                g.DrawPolygon(Stroke, points);
                using (Font font = new Font("Courier New", 9))
                using (Brush text = new SolidBrush(Color.FromArgb(255, OuterColor)))
                {
                    SizeF size = g.MeasureString(Name, font);
                    g.DrawString(Name, font, text, brush.CenterPoint.X - size.Width / 2, brush.CenterPoint.Y - size.Height / 2);
                }
            }
        }
    }
}
