using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Galtebex.GeoConversion;
using SignalTrack.Collectors;

namespace GallaTra
{
    /// <summary>
    /// The on-map widget of a site, laid over the map's display control at the site's place: a
    /// square in the site's colour, with P for the primary site, V for a virtual site, a dot with B
    /// for a beacon and a triangle along Heading for a mobile site. A selected site is framed.
    /// </summary>
    public class SourceDisplay : Control
    {
        private static readonly ToolTip toolTip = new ToolTip();
        private bool selected;

        public SourceDisplay(GeoSource source, Color color)
        {
            Source = source;
            SourceColor = color;
            Size = new Size(14, 14);
            DoubleBuffered = true;
            toolTip.SetToolTip(this, source.Name);
        }

        public GeoSource Source { get; private set; }
        public Color SourceColor { get; set; }

        /// <summary>
        /// Direction of travel of a mobile site, degrees clockwise from north.
        /// </summary>
        public double Heading { get; set; }

        public GeographicalLocation GeoLocation
        {
            get { return Source.Location; }
        }

        public bool Selected
        {
            get { return selected; }
            set
            {
                selected = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle inside = new Rectangle(1, 1, Width - 2, Height - 2);
            g.Clear(selected ? Color.White : Color.Black);
            using (Brush fill = new SolidBrush(SourceColor))
            {
                SourceData data;
                switch (Source.Type)
                {
                    case GeoSource.GeoSourceType.ssMobile:
                    case GeoSource.GeoSourceType.ssMobileRemote:
                    case GeoSource.GeoSourceType.ssRemote:
                        GMapMarkerSquare.FillTriangle(g, fill, inside, Heading);
                        break;
                    case GeoSource.GeoSourceType.ssBeacon:
                        g.FillEllipse(fill, inside);
                        GMapMarkerSquare.DrawLetter(g, 'B', inside);
                        break;
                    case GeoSource.GeoSourceType.ssVirtual:
                        g.FillRectangle(fill, inside);
                        GMapMarkerSquare.DrawLetter(g, 'V', inside);
                        break;
                    default:
                        g.FillRectangle(fill, inside);
                        if (SourceData.SourceDictionary.TryGetValue(Source.Guid, out data) && data.IsPrimary) GMapMarkerSquare.DrawLetter(g, 'P', inside);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// The site widgets of the real-time sources, one a site, each in its own colour.
    /// </summary>
    public static class SourceDisplayManager
    {
        private static readonly Color[] siteColors = { Color.DodgerBlue, Color.LimeGreen, Color.Orange, Color.Violet, Color.Gold, Color.Turquoise, Color.Salmon, Color.Khaki };
        private static readonly List<SourceDisplay> sourceDisplayList = new List<SourceDisplay>();
        private static int sitesMade;

        public static List<SourceDisplay> SourceDisplayList
        {
            get { return sourceDisplayList; }
        }

        /// <summary>
        /// Makes the list match the sources of the real-time bucket: a widget for each new source,
        /// and none for a source that has gone.
        /// </summary>
        public static void UpdateSourceDisplays()
        {
            List<GeoSource> sources = SourceBucket.RealTimeSourceBucket.SourceList.ToList();
            foreach (SourceDisplay gone in sourceDisplayList.Where(sd => !sources.Contains(sd.Source)).ToList())
            {
                sourceDisplayList.Remove(gone);
                gone.Dispose();
            }
            foreach (GeoSource source in sources.Where(s => !sourceDisplayList.Any(sd => sd.Source == s)))
            {
                sourceDisplayList.Add(new SourceDisplay(source, siteColors[sitesMade++ % siteColors.Length]));
            }
        }
    }
}
