using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Galtebex.GeoConversion;
using SignalTrack.Collectors;
using SignalTrack.Data;
using SignalTrack.Targeting;

namespace GallaTra
{
    public delegate void GeoLocationEventHandler(object sender, GeographicalLocation location);

    /// <summary>
    /// The base of the map controls: converts between map pixels and locations, turns the bearings
    /// and targets of a SourceBucket into display data, keeps the site widgets on the map, and
    /// raises the requests of the map's menus to the host form.
    /// </summary>
    public abstract class SolvanexMapUserControl : UserControl
    {
        // Display switches and drawing settings shared by every map.
        public static bool ShowBearingLines = true;
        public static bool ShowAverageBearingLines = true;
        public static bool ShowPositionEstimates = true;
        public static bool ShowAveragePositionEstimateEllipse = true;
        public static bool ShowAveragePositionEstimate = true;
        public static bool DrawEllipse = true;
        public static bool DrawHeatMap = false;
        public static bool ShowLatLong = true;
        public static bool ShowMGRS = false;
        public static int MGRSPrecision = 5;
        public static float LineWidth = 2f;
        public static int PositionEstimateSize = 8;
        public static Color PositionEstimateColor = Color.Yellow;
        public static Color AveragePositionEstimateColor = Color.Red;

        protected bool sitesLocked = true;
        protected Dictionary<Bearing, BearingDisplayData> bearingDisplayDataDictionary = new Dictionary<Bearing, BearingDisplayData>();
        protected Dictionary<DisplayTarget, TargetEstimateDisplayData> targetDisplayDataDictionary = new Dictionary<DisplayTarget, TargetEstimateDisplayData>();

        /// <summary>
        /// The Display drop-down of the map's toolbar: the location format of the readout.
        /// </summary>
        protected ToolStripDropDown geoDisplayContextMenu = new ContextMenuStrip();

        private Bearing bearingUnderMouse;
        private SourceDisplay draggedSource;

        protected SolvanexMapUserControl()
        {
            string[] names = { "Degrees", "Degrees Minutes", "Degrees Minutes Seconds", "MGRS" };
            GeographicalLocation.LocationFormat[] formats = { GeographicalLocation.LocationFormat.DEC, GeographicalLocation.LocationFormat.DM, GeographicalLocation.LocationFormat.DMS, GeographicalLocation.LocationFormat.MGRS };
            for (int i = 0; i < formats.Length; i++)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(names[i]) { Tag = formats[i] };
                item.Click += (sender, e) => LatLongFormat = (GeographicalLocation.LocationFormat)((ToolStripItem)sender).Tag;
                geoDisplayContextMenu.Items.Add(item);
            }
            geoDisplayContextMenu.Opening += (sender, e) =>
            {
                foreach (ToolStripMenuItem item in geoDisplayContextMenu.Items) item.Checked = LatLongFormat.Equals(item.Tag);
            };
        }

        public event EventHandler OpenMapRequest;
        public event EventHandler<MapTypeEventArgs> NewMapRequest;
        public event EventHandler<BearingEventArgs> BearingClick;
        public event EventHandler<TargetDisplayEventArgs> TargetClick;
        public event GeoLocationEventHandler NewLocalSite;
        public event GeoLocationEventHandler NewMobileSite;
        public event GeoLocationEventHandler NewVirtualSite;
        public event GeoLocationEventHandler NewBeaconSite;
        public event GeoLocationEventHandler NewRemoteSite;
        public event GeoLocationEventHandler SpeakerLocationSelected;

        /// <summary>
        /// The control the map is drawn on; site widgets are its children.
        /// </summary>
        public abstract Control DisplayControl { get; }

        /// <summary>
        /// The map's own toolbar, for the host to place in its window.
        /// </summary>
        public abstract ToolStrip mapToolStrip { get; }

        public abstract GeoRectangle MapRectangle { get; }
        public abstract GeographicalLocation MapCenter { get; }
        public abstract Point ConvertToPoint(GeographicalLocation loc);
        public abstract GeographicalLocation ConvertToLocation(int x, int y);
        public abstract Bitmap CaptureMapImageBitmap();

        /// <summary>
        /// Sets StartPt (the bearing's site), EndPt (where the line leaves the map) and OnMap.
        /// </summary>
        protected abstract void CalculateEndPoints(Bearing bearing, BearingDisplayData bData);

        protected abstract void UpdateMapLocationBar(GeographicalLocation loc);

        public virtual ToolStripMenuItem OpenNewMapButton
        {
            get { return null; }
        }

        /// <summary>
        /// True once the view has moved or zoomed, until the host clears it.
        /// </summary>
        public bool MapHasChanged { get; set; }

        /// <summary>
        /// The format of the location readout; it is the program's default location format.
        /// </summary>
        protected virtual GeographicalLocation.LocationFormat LatLongFormat
        {
            get { return GeographicalLocation.DefaultFormat; }
            set { GeographicalLocation.DefaultFormat = value; }
        }

        /// <summary>
        /// Loads the map named mapName; the base places the site widgets on it.
        /// </summary>
        public virtual bool NewMap(string mapName)
        {
            foreach (SourceDisplay sd in SourceDisplayManager.SourceDisplayList) SetLocationOfSourceDisplay(sd);
            MapHasChanged = true;
            DisplayControl.Invalidate();
            return true;
        }

        /// <summary>
        /// Applies the display options: the location readout follows the default format.
        /// </summary>
        public virtual void SetupLocationDisplayOptions()
        {
            LatLongFormat = GeographicalLocation.DefaultFormat;
        }

        /// <summary>
        /// Shows the sites, bearings and targets of the bucket: single bearings in their site's
        /// colour, each target's average bearings and estimate in the target's colour.
        /// </summary>
        public virtual void UpdateMapData(SourceBucket bucket)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<SourceBucket>(UpdateMapData), bucket);
                return;
            }
            SourceDisplayManager.UpdateSourceDisplays();
            foreach (SourceDisplay sd in SourceDisplayManager.SourceDisplayList) SetLocationOfSourceDisplay(sd);
            ClearOutEverything();
            foreach (Bearing bearing in bucket.Bearings)
            {
                SourceDisplay site = SourceDisplayManager.SourceDisplayList.FirstOrDefault(sd => sd.Source.Guid == bearing.GeoSourceID);
                bearingDisplayDataDictionary[bearing] = GetBearingDisplayData(bearing, site == null ? Color.Black : site.SourceColor, BearingDisplayData.BearingTypeEnum.bearing);
            }
            foreach (DisplayTarget target in bucket.Targets)
            {
                foreach (Bearing average in target.AverageBearingsForTarget)
                {
                    bearingDisplayDataDictionary[average] = GetBearingDisplayData(average, target.TargetColor, BearingDisplayData.BearingTypeEnum.avgBearing);
                }
                targetDisplayDataDictionary[target] = GetTargetDisplayData(target);
            }
            InvalidateDisplayedData();
        }

        protected virtual BearingDisplayData GetBearingDisplayData(Bearing bearing, Color color, BearingDisplayData.BearingTypeEnum type)
        {
            BearingDisplayData data = new BearingDisplayData { Color = color, BearingType = type };
            CalculateEndPoints(bearing, data);
            if (data.StartPt != null && data.EndPt != null)
            {
                Point start = ConvertToPoint(data.StartPt), end = ConvertToPoint(data.EndPt);
                data.BearingLineRegion = Rectangle.Inflate(Rectangle.FromLTRB(Math.Min(start.X, end.X), Math.Min(start.Y, end.Y), Math.Max(start.X, end.X), Math.Max(start.Y, end.Y)), (int)LineWidth + 1, (int)LineWidth + 1);
            }
            return data;
        }

        /// <summary>
        /// The pixel geometry of a target: its single-bearing estimates, and when it has a
        /// position estimate, the estimate and its error ellipse.
        /// </summary>
        protected virtual TargetEstimateDisplayData GetTargetDisplayData(DisplayTarget target)
        {
            TargetEstimateDisplayData data = new TargetEstimateDisplayData { Name = target.Name };
            foreach (GeographicalLocation loc in target.InstantaneousEstimateLocations)
            {
                data.InstantaneousEstimateRectangles.Add(CenteredSquare(ConvertToPoint(loc), PositionEstimateSize));
            }
            if (target.PositionEstimate != null)
            {
                data.LocationRectangle = CenteredSquare(ConvertToPoint(target.Location), PositionEstimateSize);
                data.EllipsePoints = target.PositionEstimate.EllipsePoints.Select(ConvertToPoint).ToArray();
                data.EllipseRectangle = Rectangle.FromLTRB(data.EllipsePoints.Min(p => p.X) - 2, data.EllipsePoints.Min(p => p.Y) - 2, data.EllipsePoints.Max(p => p.X) + 2, data.EllipsePoints.Max(p => p.Y) + 2);
            }
            return data;
        }

        private static Rectangle CenteredSquare(Point centre, int size)
        {
            return new Rectangle(centre.X - size / 2, centre.Y - size / 2, size, size);
        }

        protected virtual void InvalidateTarget(TargetEstimateDisplayData t)
        {
        }

        protected virtual void InvalidateDisplayedBearings()
        {
        }

        /// <summary>
        /// A bearing has come under the mouse at location, or b is null: the mouse has left it.
        /// </summary>
        protected virtual void DisplayBearingOnMap(Bearing b, Point location)
        {
        }

        /// <summary>
        /// Called while a site is dragged, so the map can keep it in view.
        /// </summary>
        protected virtual void ScrollIfNecessary(SourceDisplay sd)
        {
        }

        public virtual Point ConvertToScreen(GeographicalLocation loc)
        {
            return DisplayControl.PointToScreen(ConvertToPoint(loc));
        }

        public virtual bool LocationOnMap(GeographicalLocation loc)
        {
            GeoRectangle map = MapRectangle;
            return loc.Y <= map.Top.Value && loc.Y >= map.Bottom.Value && loc.X >= map.Left.Value && loc.X <= map.Right.Value;
        }

        public virtual void Zoom(bool zoomIn)
        {
        }

        public virtual void RefreshScreen()
        {
            DisplayControl.Invalidate();
        }

        /// <summary>
        /// Forgets the bearings and targets shown.
        /// </summary>
        public virtual void ClearOutEverything()
        {
            InvalidateDisplayedData();
            bearingDisplayDataDictionary.Clear();
            targetDisplayDataDictionary.Clear();
        }

        private void InvalidateDisplayedData()
        {
            InvalidateDisplayedBearings();
            foreach (TargetEstimateDisplayData data in targetDisplayDataDictionary.Values) InvalidateTarget(data);
        }

        /// <summary>
        /// The visible map as a JPEG image.
        /// </summary>
        public Image CaptureMapImageJPG()
        {
            using (Bitmap bitmap = CaptureMapImageBitmap())
            {
                MemoryStream stream = new MemoryStream();
                bitmap.Save(stream, ImageFormat.Jpeg);
                return Image.FromStream(stream);
            }
        }

        /// <summary>
        /// Centres the site widget on its site and shows it while it is on the display control.
        /// </summary>
        protected void SetLocationOfSourceDisplay(SourceDisplay sd)
        {
            if (sd.Parent != DisplayControl)
            {
                DisplayControl.Controls.Add(sd);
                sd.MouseDown += OnMouseDownInSource;
                sd.MouseMove += MouseMoveInSource;
                sd.MouseUp += (sender, e) => draggedSource = null;
            }
            Point p = ConvertToPoint(sd.GeoLocation);
            sd.Location = new Point(p.X - sd.Width / 2, p.Y - sd.Height / 2);
            sd.Visible = DisplayControl.ClientRectangle.Contains(p);
        }

        /// <summary>
        /// Selects the site; in site-move mode a left press starts dragging it.
        /// </summary>
        protected virtual void OnMouseDownInSource(object sender, MouseEventArgs e)
        {
            SourceDisplay sd = (SourceDisplay)sender;
            if (sd.Parent != DisplayControl) return;
            DeselectAllSources();
            sd.Selected = true;
            draggedSource = !sitesLocked && e.Button == MouseButtons.Left ? sd : null;
        }

        private void MouseMoveInSource(object sender, MouseEventArgs e)
        {
            SourceDisplay sd = (SourceDisplay)sender;
            if (sd != draggedSource || sd.Parent != DisplayControl) return;
            Point p = DisplayControl.PointToClient(sd.PointToScreen(e.Location));
            GeographicalLocation loc = ConvertToLocation(p.X, p.Y);
            sd.Source.Data.Latitude = loc.Y;
            sd.Source.Data.Longitude = loc.X;
            SetLocationOfSourceDisplay(sd);
            ScrollIfNecessary(sd);
            MapHasChanged = true;
        }

        /// <summary>
        /// Reports the bearing line the mouse comes onto or leaves.
        /// </summary>
        protected void MouseMoveOnMap(object sender, MouseEventArgs e)
        {
            Bearing found = null;
            foreach (KeyValuePair<Bearing, BearingDisplayData> kvp in bearingDisplayDataDictionary)
            {
                if (kvp.Value.OnMap && DistanceToLine(e.Location, ConvertToPoint(kvp.Value.StartPt), ConvertToPoint(kvp.Value.EndPt)) <= LineWidth / 2 + 3) found = kvp.Key;
            }
            if (found != bearingUnderMouse) DisplayBearingOnMap(found, e.Location);
            bearingUnderMouse = found;
        }

        /// <summary>
        /// A click on a target estimate or a bearing line raises its click event.
        /// </summary>
        protected void MouseClickOnMap(object sender, MouseEventArgs e)
        {
            DisplayTarget target = targetDisplayDataDictionary.FirstOrDefault(kvp => kvp.Value.LocationRectangle.Contains(e.Location)).Key;
            if (target != null) OnTargetClick(target);
            else if (bearingUnderMouse != null) OnBearingClick(bearingUnderMouse);
        }

        private static double DistanceToLine(Point p, Point a, Point b)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y, length2 = dx * dx + dy * dy;
            double t = length2 == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / length2));
            return Math.Sqrt(Math.Pow(a.X + t * dx - p.X, 2) + Math.Pow(a.Y + t * dy - p.Y, 2));
        }

        public static void DeselectAllSources()
        {
            foreach (SourceDisplay sd in SourceDisplayManager.SourceDisplayList) sd.Selected = false;
        }

        /// <summary>
        /// A cursor showing bitmap, with its hot spot at (hotX, hotY): a 32-bit .cur image.
        /// </summary>
        public static Cursor CreateCursor(Bitmap bitmap, int hotX, int hotY)
        {
            int maskStride = (bitmap.Width + 31) / 32 * 4;
            int imageSize = 40 + bitmap.Width * bitmap.Height * 4 + maskStride * bitmap.Height;
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write((short)0); writer.Write((short)2); writer.Write((short)1);
            writer.Write((byte)bitmap.Width); writer.Write((byte)bitmap.Height); writer.Write((short)0);
            writer.Write((short)hotX); writer.Write((short)hotY); writer.Write(imageSize); writer.Write(22);
            writer.Write(40); writer.Write(bitmap.Width); writer.Write(bitmap.Height * 2); writer.Write((short)1); writer.Write((short)32);
            writer.Write(0); writer.Write(imageSize - 40); writer.Write(0); writer.Write(0); writer.Write(0); writer.Write(0);
            for (int y = bitmap.Height - 1; y >= 0; y--)
            {
                for (int x = 0; x < bitmap.Width; x++) writer.Write(bitmap.GetPixel(x, y).ToArgb());
            }
            for (int y = bitmap.Height - 1; y >= 0; y--)
            {
                byte[] row = new byte[maskStride];
                for (int x = 0; x < bitmap.Width; x++)
                {
                    if (bitmap.GetPixel(x, y).A < 128) row[x / 8] |= (byte)(0x80 >> (x % 8));
                }
                writer.Write(row);
            }
            stream.Position = 0;
            return new Cursor(stream);
        }

        protected void OnOpenMapRequest()
        {
            if (OpenMapRequest != null) OpenMapRequest(this, EventArgs.Empty);
        }

        protected void OnNewMapRequest(MapTypeEventArgs.MapType type)
        {
            if (NewMapRequest != null) NewMapRequest(this, new MapTypeEventArgs(type));
        }

        protected void OnBearingClick(Bearing bearing)
        {
            if (BearingClick != null) BearingClick(this, new BearingEventArgs(bearing));
        }

        protected void OnTargetClick(DisplayTarget target)
        {
            if (TargetClick != null) TargetClick(this, new TargetDisplayEventArgs(target));
        }

        protected void OnNewLocalSite(GeographicalLocation loc)
        {
            if (NewLocalSite != null) NewLocalSite(this, loc);
        }

        protected void OnNewMobileSiteAdded(GeographicalLocation loc)
        {
            if (NewMobileSite != null) NewMobileSite(this, loc);
        }

        protected void OnNewVirtualSite(GeographicalLocation loc)
        {
            if (NewVirtualSite != null) NewVirtualSite(this, loc);
        }

        protected void OnNewBeaconSite(GeographicalLocation loc)
        {
            if (NewBeaconSite != null) NewBeaconSite(this, loc);
        }

        protected void OnNewRemoteSite(GeographicalLocation loc)
        {
            if (NewRemoteSite != null) NewRemoteSite(this, loc);
        }

        protected void SpeakerLocationMenuItemSelected(GeographicalLocation loc)
        {
            if (SpeakerLocationSelected != null) SpeakerLocationSelected(this, loc);
        }
    }
}
