/*
 * Keeps two optional points, each set by the host, and after every change rebuilds the result text
 * and the red dots and line on DistanceOverlay through ShowResult. The form only fills
 * DistanceOverlay; the host has to add it to a map. Closing by the user hides the form, so the
 * points and the overlay remain until it is shown again.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Galtebex.GeoConversion;
using GMap.NET;
using GMap.NET.WindowsForms;
using SignalTrack.Targeting;

namespace GallaTra
{
    /// <summary>
    /// Shows the great-circle distance and bearing from point 1 to point 2, and draws the two
    /// points and the line between them on DistanceOverlay. Closing it only hides it.
    /// </summary>
    public class DistanceCalculatorForm : Form
    {
        private readonly Label resultLabel = new Label { Dock = DockStyle.Fill, Padding = new Padding(6) };
        private GeographicalLocation point1, point2;

        public DistanceCalculatorForm()
        {
            Text = "Distance Calculator";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            TopMost = true;
            ClientSize = new Size(300, 90);
            Controls.Add(resultLabel);
            // Created before ShowResult runs, because ShowResult clears the overlay's routes and
            // markers first.
            DistanceOverlay = new GMapOverlay("distanceLayer");
            ShowResult();
        }

        public GMapOverlay DistanceOverlay { get; private set; }

        public void SetPoint1Position(GeographicalLocation loc)
        {
            point1 = loc;
            ShowResult();
        }

        public void SetPoint2Position(GeographicalLocation loc)
        {
            point2 = loc;
            ShowResult();
        }

        private void ShowResult()
        {
            // Everything is redrawn from point1 and point2 alone, so no dot or line from an
            // earlier point remains.
            DistanceOverlay.Routes.Clear();
            DistanceOverlay.Markers.Clear();
            string text = "Point 1 (click): " + GeographicalLocation.ToString(point1) + "\nPoint 2 (Shift+click): " + GeographicalLocation.ToString(point2);
            foreach (GeographicalLocation point in new[] { point1, point2 })
            {
                // PointLatLng takes latitude first, so Y goes in as latitude and X as longitude.
                if (point != null) DistanceOverlay.Markers.Add(new GMapMarkerDot(new PointLatLng(point.Y, point.X)) { Color = Color.Red, MarkerSize = 8 });
            }
            if (point1 != null && point2 != null)
            {
                // Only with both points set: the distance is divided by 1000 and shown as km to
                // three decimals, and the bearing to one decimal.
                text += string.Format("\nDistance {0:0.000} km, bearing {1:0.0}°", GreatCircle.Distance(point1, point2) / 1000.0, GreatCircle.Bearing(point1, point2));
                GMapRoute line = new GMapRoute(new List<PointLatLng> { new PointLatLng(point1.Y, point1.X), new PointLatLng(point2.Y, point2.X) }, "distance");
                line.Stroke = new Pen(Color.Red, 2);
                DistanceOverlay.Routes.Add(line);
            }
            resultLabel.Text = text;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a close by the user becomes Hide; a close for any other reason, such as the
            // application exiting, goes ahead.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
