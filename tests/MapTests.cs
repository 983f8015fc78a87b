/*
 * Checks the map controls against known geometry. A GMap-based control, built 800×600 around a
 * chosen point, must convert points and locations in Web Mercator and must export placemarks and
 * import them back from XML and GPX files. Bearings from two sites put in the real-time
 * SourceBucket must draw two lines, a target marker where they cross, and report the target when
 * it is clicked. Bitmap maps must take their bounds from five doubles appended to the image file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Galtebex.GeoConversion;
using GallaTra;
using GMap.NET;
using GMap.NET.WindowsForms;
using SignalTrack.Collectors;
using SignalTrack.Data;
using SignalTrack.Targeting;
using Xunit;

namespace TargetTrack.Tests
{
    /// <summary>
    /// Shares this collection with ReceiverTests, which also adds and deletes real-time sources in
    /// SourceBucket.
    /// </summary>
    [Collection("RealTimeSourceBucket")]
    public class MapTests
    {
        /// <summary>
        /// Builds the control with an 800×600 size and sets the inner GMapControl's size, centre
        /// and zoom directly, so the given point sits at local pixel (400, 300).
        /// </summary>
        private static SolvanexGMapControl NewGMap(double lat, double lng, int zoom)
        {
            // The outer control's size is copied to the inner view, which is the one that converts
            // coordinates.
            SolvanexGMapControl map = new SolvanexGMapControl { Size = new Size(800, 600) };
            GMapControl view = (GMapControl)map.DisplayControl;
            view.Size = map.Size;
            view.Position = new PointLatLng(lat, lng);
            view.Zoom = zoom;
            return map;
        }

        [Fact]
        public void GMap_PointsAndLocationsRoundTripInWebMercator()
        {
            // Zooms 3, 9 and 16 cover coarse, middle and fine pixel scales.
            foreach (int zoom in new[] { 3, 9, 16 })
            {
                using (SolvanexGMapControl map = NewGMap(45.2, -75.6, zoom))
                {
                    // At zoom z the world is 256·2^z pixels wide for 360°. At zoom 9 that is
                    // 131072 px, about 0.0027466° per pixel.
                    double degreesPerPixel = 360.0 / (256 * Math.Pow(2, zoom));
                    // The point is 200 px of longitude east and 150 px-widths of degrees north of
                    // the centre. Longitude is linear in x, but latitude is not, so y is checked
                    // against the Mercator formula below.
                    GeographicalLocation loc = new GeographicalLocation(45.2 + 150 * degreesPerPixel, -75.6 + 200 * degreesPerPixel);
                    Point p = map.ConvertToPoint(loc);
                    // A location read back from the integer pixel may be off by up to one pixel's
                    // worth of degrees.
                    GeographicalLocation back = map.ConvertToLocation(p.X, p.Y);

                    // The view's centre must land exactly on the middle of 800×600.
                    Assert.Equal(new Point(400, 300), map.ConvertToPoint(new GeographicalLocation(45.2, -75.6)));
                    Assert.InRange(Math.Abs(back.Y - loc.Y), 0, degreesPerPixel);
                    Assert.InRange(Math.Abs(back.X - loc.X), 0, degreesPerPixel);
                    // North is up; latitudes are spaced as Web Mercator spaces them.
                    Assert.Equal(200, p.X - 400);
                    // Mercator y in pixels is ln(tan(π/4 + φ/2)) · worldWidth / 2π, where
                    // lat·π/360 is φ/2 in radians.
                    Func<double, double> mercatorY = lat => Math.Log(Math.Tan(Math.PI / 4 + lat * Math.PI / 360)) * 256 * Math.Pow(2, zoom) / (2 * Math.PI);
                    // Screen y grows downward, so 300 − p.Y is the height above centre. It must
                    // match the Mercator difference to within one pixel of rounding.
                    Assert.InRange(300 - p.Y - (mercatorY(loc.Y) - mercatorY(45.2)), -1, 1);
                }
            }
        }

        [Fact]
        public void Placemarks_ExportedThenImportedAsXmlAndGpx_ComeBackTheSame()
        {
            using (SolvanexGMapControl map = NewGMap(45.2, -75.6, 10))
            {
                // The placemark layer is looked up right after this call, and Single needs exactly
                // one overlay with that id.
                map.RestorePlacemarks();
                GMapControl view = (GMapControl)map.DisplayControl;
                GMapOverlay layer = view.Overlays.Single(o => o.Id == "placeMarkLayer");
                layer.Markers.Clear();
                // Each placemark carries an icon key. A blank 16×16 bitmap is enough because only
                // keys, names and positions are compared.
                layer.Markers.Add(new GMapPlacemark(new PointLatLng(45.25, -75.7), new Bitmap(16, 16), "red-pushpin.png") { ToolTipText = "Bridge" });
                layer.Markers.Add(new GMapPlacemark(new PointLatLng(45.1, -75.45), new Bitmap(16, 16), "arrow.png") { ToolTipText = "Tower" });
                // Joins key, tooltip, latitude and longitude of every marker in layer order.
                // String equality therefore also checks that order and icon keys come back
                // unchanged.
                Func<string> placemarks = () => string.Join(";", layer.Markers.Cast<GMapPlacemark>().Select(m => m.PlacemarkKey + " " + m.ToolTipText + " " + m.Position.Lat + " " + m.Position.Lng));
                string exported = placemarks();

                // Export writes the placemark file and copies it; import reads a chosen .xml or .gpx file. The user's own
                // placemark file is put back afterwards.
                string placemarkFile = view.CacheLocation + "TargetTrackPlacemarks.xml";
                // The user's existing placemark file is kept in memory, since SavePlaceMarks
                // writes to that fixed path.
                byte[] usersPlacemarks = File.Exists(placemarkFile) ? File.ReadAllBytes(placemarkFile) : null;
                map.SavePlaceMarks();
                string xmlFile = Path.Combine(Path.GetTempPath(), "MapTests.xml"), gpxFile = Path.Combine(Path.GetTempPath(), "MapTests.gpx");
                // The saved file is copied out before the user's bytes are written back, or before
                // the file is deleted if there was none.
                File.Copy(placemarkFile, xmlFile, true);
                if (usersPlacemarks != null) File.WriteAllBytes(placemarkFile, usersPlacemarks); else File.Delete(placemarkFile);
                // The GPX copy is made with XmlSerializer from the same markers. It holds only
                // lat, lon and name, with no icon key.
                gpx waypoints = new gpx();
                waypoints.wpt.AddRange(layer.Markers.Select(m => new wpt { lat = m.Position.Lat, lon = m.Position.Lng, name = m.ToolTipText }));
                using (FileStream file = File.Create(gpxFile)) new XmlSerializer(typeof(gpx)).Serialize(file, waypoints);
                // The import method is private and is found by name. If it is renamed, GetMethod
                // returns null and Invoke throws.
                MethodInfo import = typeof(SolvanexGMapControl).GetMethod("ReadPlaceMarksFromFile", BindingFlags.NonPublic | BindingFlags.Instance);

                // The layer is emptied so the comparison sees only what the import added.
                layer.Markers.Clear();
                import.Invoke(map, new object[] { xmlFile });
                Assert.Equal(exported, placemarks());

                // A GPX file carries no icons: the icon dialog (closed at once) gives the first one to all.
                layer.Markers.Clear();
                // This is a Windows Forms timer, so Tick runs on this thread inside the dialog's
                // modal loop. Every 200 ms it closes any icon dialog; without it the GPX import
                // would block.
                using (Timer closer = new Timer { Interval = 200 })
                {
                    closer.Tick += (sender, e) => Application.OpenForms.OfType<PlacemarkIconSelectionDialog>().ToList().ForEach(f => f.Close());
                    closer.Start();
                    import.Invoke(map, new object[] { gpxFile });
                }
                // Only the icon key changes: Bridge gets arrow.png while names and positions
                // match. The GPX waypoints must keep the export order.
                Assert.Equal(exported.Replace("red-pushpin.png", "arrow.png"), placemarks());
            }
        }

        [Fact]
        public void BearingsFromTwoSites_DrawTwoRoutesAndATargetMarkerWhereTheyCross()
        {
            GeographicalLocation target = new GeographicalLocation(45.30, -75.60);
            // Two sites, one west and one south-east of the target, each with a new GUID, so the
            // bucket creates a separate real-time source for each.
            List<GeoSource> sites = new[] { new GeographicalLocation(45.20, -75.80), new GeographicalLocation(45.10, -75.50) }
                .Select(loc => new GeoSource(new GeoSourceData { GUID = Guid.NewGuid(), Name = "DF", Latitude = loc.Y, Longitude = loc.X, StdDev = 1 })).ToList();
            // These static switches make each site draw one plain bearing line, so exactly two
            // routes are expected.
            SolvanexMapUserControl.ShowBearingLines = true;
            SolvanexMapUserControl.ShowAverageBearingLines = false;
            try
            {
                foreach (GeoSource site in sites)
                {
                    SourceBucket.AddRealTimeSource(site);
                    // Each bearing points from its site to the target along the great circle, so
                    // the two lines should cross at the target.
                    SourceBucket.RealTimeSourceBucket.AddBearing(new Bearing { GeoSourceID = site.Guid, Value = GreatCircle.Bearing(site.Location, target), Location = site.Location, Frequency = 150.1, DTG = DateTime.Now });
                }
                using (SolvanexGMapControl map = NewGMap(45.2, -75.65, 11))
                {
                    GMapControl view = (GMapControl)map.DisplayControl;
                    // The lines, site displays and target marker are all drawn from the bucket's
                    // contents.
                    map.UpdateMapData(SourceBucket.RealTimeSourceBucket);

                    // Route points are turned into local pixels and truncated to integers, which
                    // the 3 px tolerance below allows for.
                    List<Point[]> routes = view.Overlays.SelectMany(o => o.Routes).Select(r => r.Points.Select(p => view.FromLatLngToLocal(p)).Select(p => new Point((int)p.X, (int)p.Y)).ToArray()).ToList();
                    // Single fails if the crossing produced no target marker or more than one.
                    GMapMarkerTarget marker = view.Overlays.SelectMany(o => o.Markers).OfType<GMapMarkerTarget>().Single();
                    GPoint at = view.FromLatLngToLocal(marker.Position);
                    Assert.Equal(2, routes.Count);
                    Assert.Equal(2, view.Controls.OfType<SourceDisplay>().Count(sd => sd.Visible));
                    // Crossing of the two lines p + t (q - p).
                    Point a = routes[0][0], b = routes[0][1], c = routes[1][0], d = routes[1][1];
                    // Solving a + t(b−a) = c + s(d−c) with 2D cross products gives t =
                    // ((c−a)×(d−c)) / ((b−a)×(d−c)). A zero denominator means parallel lines.
                    double t = ((c.X - a.X) * (d.Y - c.Y) - (c.Y - a.Y) * (d.X - c.X)) / (double)((b.X - a.X) * (d.Y - c.Y) - (b.Y - a.Y) * (d.X - c.X));
                    Assert.InRange(Math.Abs(a.X + t * (b.X - a.X) - at.X), 0, 3);
                    Assert.InRange(Math.Abs(a.Y + t * (b.Y - a.Y) - at.Y), 0, 3);

                    // A click on the marker reports the target.
                    DisplayTarget clicked = null;
                    map.TargetClick += (sender, e) => clicked = e.Target;
                    // Invoking the base Control.OnMouseUp through reflection still runs the map
                    // view's override, as a real click would.
                    MethodInfo mouseUp = typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance);
                    mouseUp.Invoke(view, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)at.X, (int)at.Y, 0) });
                    // The event must hand over the bucket's own target object, not a copy.
                    Assert.Same(SourceBucket.RealTimeSourceBucket.Targets.Single(), clicked);
                }
            }
            finally
            {
                // The sites are removed even on failure, so later tests in the collection do not
                // see them.
                sites.ForEach(SourceBucket.DeleteRealTimeSource);
            }
        }

        [Fact]
        public void BitmapMap_ImageCornersMapToTheBoundsInItsTrailer()
        {
            string file = Path.Combine(Path.GetTempPath(), "MapTests.bmp");
            // A blank 400×300 BMP, followed by five doubles written by BinaryWriter as 8-byte
            // little-endian values.
            using (Bitmap image = new Bitmap(400, 300)) image.Save(file, ImageFormat.Bmp);
            using (BinaryWriter trailer = new BinaryWriter(new FileStream(file, FileMode.Append)))
            {
                // The assertions below show the order: left longitude, bottom latitude, right
                // longitude, top latitude, then a fifth value of 0.
                foreach (double bound in new[] { -75.9, 45.0, -75.4, 45.4, 0 }) trailer.Write(bound);
            }
            // Both bitmap map controls must read the same trailer format and give the same
            // results.
            foreach (SolvanexMapUserControl map in new SolvanexMapUserControl[] { new GaltebexMapControl(), new SolvanexMapControl() })
            {
                using (map)
                {
                    // NewMap reports with true that the image and its bounds were loaded.
                    Assert.True(map.NewMap(file));
                    GeographicalLocation topLeft = map.ConvertToLocation(0, 0), bottomRight = map.ConvertToLocation(400, 300);
                    Assert.Equal(45.4, topLeft.Y, 9);
                    Assert.Equal(-75.9, topLeft.X, 9);
                    Assert.Equal(45.0, bottomRight.Y, 9);
                    Assert.Equal(-75.4, bottomRight.X, 9);
                    // The mapping is linear here: the pixel centre (200, 150) is the midpoint of
                    // the bounds, ((45.0+45.4)/2, (−75.9−75.4)/2) = (45.2, −75.65).
                    Assert.Equal(new Point(200, 150), map.ConvertToPoint(new GeographicalLocation(45.2, -75.65)));
                }
            }
        }
    }
}
