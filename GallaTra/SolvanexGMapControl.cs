/*
 * Hosts a GMap.NET map inside the shared map user control and draws bearing lines, target
 * estimates, temporary pan markers and user placemarks on four separate overlays. The constructor
 * restores the map provider, zoom and center from application settings, wires map, tile-cache and
 * view events, and builds the overlays in a fixed drawing order. Data updates may arrive off the
 * UI thread, so every overlay change is marshalled to the map control before it is applied. A
 * toolbar of checkable tools sets the zoom mode, and that mode decides how mouse selections,
 * drags, marker moves and distance-calculator clicks are handled. Each pan or zoom pushes a view
 * onto a back/forward history that the previous/next buttons walk. Provider choices and placemarks
 * are saved as XML files in the map cache folder, and the view settings are written back through
 * the settings object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Win32;
using GallaTra.Properties;
using Galtebex.ZenmeLia;
using Galtebex.GeoConversion;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using SignalTrack;
using SignalTrack.Collectors;
using SignalTrack.Targeting;
using GMap.NET.WindowsForms.ToolTips;
using TargetTrackCDB;
using SignalTrack.Data;

namespace GallaTra
{
    public partial class SolvanexGMapControl : SolvanexMapUserControl
    {
        /// <summary>
        /// Active toolbar tool; the CheckedChanged handlers set it, and mouse handlers such as
        /// UpdateDistanceCalculator and the zoom-in selection handler read it.
        /// </summary>
        private enum ZoomMode
        {
            /// <summary>
            /// Plain select tool; the distance calculator only takes clicks in this mode.
            /// </summary>
            Normal,
            /// <summary>
            /// Dragging a selection rectangle zooms the map to fit it.
            /// </summary>
            ZoomIn,
            /// <summary>
            /// Dragging a selection rectangle zooms out in proportion to how small the rectangle
            /// is.
            /// </summary>
            ZoomOut,
            /// <summary>
            /// The map is dragged with the left button.
            /// </summary>
            Pan,
            /// <summary>
            /// Placemarks under the cursor can be dragged, because ManageToolStripButtons unlocks
            /// sites only for this tool.
            /// </summary>
            Move
        }

        /// <summary>
        /// Used with BeginInvoke to call a one-argument setter on the UI thread.
        /// </summary>
        private delegate void GenericDelegate<T>(T arg);

        /// <summary>
        /// Lets SetCursor post itself back to the UI thread.
        /// </summary>
        private delegate void SetCursorCallback(Cursor c);

        /// <summary>
        /// Holds one route per drawn bearing line; UpdateMap clears it before each redraw.
        /// </summary>
        private readonly GMapOverlay bearingOverlay;
        /// <summary>
        /// Holds target estimate dots, ellipses, heat-map polygons and target markers; cleared with
        /// the bearing layer on each redraw.
        /// </summary>
        private readonly GMapOverlay targetOverlay;
        private readonly GMapOverlay panOverlay;
        /// <summary>
        /// Holds user placemarks, which persist across data updates and are saved to and loaded
        /// from the placemark file.
        /// </summary>
        private readonly GMapOverlay placeMarkOverlay;

        /// <summary>
        /// Placemark currently being dragged; set on marker enter when sites are unlocked, cleared
        /// on mouse up or on leave without the left button held.
        /// </summary>
        private GMapMarker markerToMove;
        
        /// <summary>
        /// One entry in the view history: a map center and zoom level.
        /// </summary>
        class ViewDescriptor
        {
            public PointLatLng Position { get; set; }
            public double ZoomLevel { get; set; }
        }


        /// <summary>
        /// Back/forward history of map views with a cursor into the list, similar to browser
        /// navigation. Adding a view drops any views ahead of the cursor. The events tell the owner
        /// when the cursor reaches either end so the matching button can be disabled.
        /// </summary>
        class ViewManager
        {
            /// <summary>
            /// Raised when the cursor sits on the last view; the control disables the next button
            /// in response.
            /// </summary>
            public event EventHandler ReachedEnd;
            /// <summary>
            /// Raised when the cursor reaches the first view; the control disables the previous
            /// button in response.
            /// </summary>
            public event EventHandler ReachedBeginning;
            
            /// <summary>
            /// Position of the current view in viewList, or -1 before any view has been added.
            /// </summary>
            private int index;

            private readonly List<ViewDescriptor> viewList;

            public ViewManager()
            {
                index = -1;
                viewList = new List<ViewDescriptor>();
            }

            /// <summary>
            /// Starts the history with one view already recorded.
            /// </summary>
            public ViewManager(PointLatLng pos, double zoomLevel)
            {
                viewList = new List<ViewDescriptor>();
                AddNewView(pos, zoomLevel);
            }

            /// <summary>
            /// Records a new view after the current one, trimming any forward history first.
            /// Example: with views [A, B, C] and index 0 after two back steps, i starts at 3; the
            /// loop removes index 2, then index 1, and stops at 0. D is appended, giving [A, D]
            /// with index 1, and ReachedEnd fires because index is above 0.
            /// </summary>
            public void AddNewView(PointLatLng pos, double zoomLevel)
            {
                ViewDescriptor vd = new ViewDescriptor() { Position = pos, ZoomLevel = zoomLevel };
                int i = viewList.Count;
                //remove all views after the current view
                //since we're not at the head of the list we should clear it
                while (--i > index)
                {
                    viewList.RemoveAt(i);
                }
                viewList.Add(vd);
                ++index;
                if (index > 0)
                {
                    if (ReachedEnd != null)
                        ReachedEnd(this, null);
                }
            }

            /// <summary>
            /// Null until the first view is added, so callers must check before reading it.
            /// </summary>
            public ViewDescriptor CurrentView
            {
                get { return index >= 0 ? viewList[index] : null; }
            }

            public int ViewCount
            {
                get
                {
                    return viewList.Count;
                }
            }

            /// <summary>
            /// Reading this property moves the cursor forward by one unless it is already at the
            /// end, so every read changes state. ReachedEnd fires whenever the cursor ends on the
            /// last view, including when it was already there.
            /// </summary>
            public ViewDescriptor NextView
            {
                get
                {
                    if (index + 1 < viewList.Count)
                        ++index;
                    if (index == viewList.Count - 1)
                    {
                        if (ReachedEnd != null)
                            ReachedEnd(this, null);
                    }
                    
                    return viewList[index];
                }
            }

            /// <summary>
            /// Reading this property moves the cursor back by one unless it is already at 0; at 0
            /// it returns the first view again and raises ReachedBeginning.
            /// </summary>
            public ViewDescriptor PrevView
            {
                get
                {
                    if (index - 1 >= 0)
                        --index;
                    if (index == 0)
                    {
                        if (ReachedBeginning != null)
                            ReachedBeginning(this, null);
                    }
                    return viewList[index];
                }
            }
        }

        /// <summary>
        /// Shared by all instances; the file dialogs start in this folder and update it after each
        /// successful choice.
        /// </summary>
        private static string initialDirectory = null;
        public static string InitialDirectory
        {
            get { return initialDirectory; }
            // A saved InitialDirectory setting takes priority over the assigned value; the
            // existence check and folder creation below use the assigned value.
            set {
                if (String.IsNullOrEmpty(GallaTra.Properties.Settings.Default.InitialDirectory))
                    initialDirectory = value;
                else
                    initialDirectory = GallaTra.Properties.Settings.Default.InitialDirectory;

                if (!Directory.Exists(value))
                    Directory.CreateDirectory(value);
            }
        }

        /// <summary>
        /// Set while the previous/next buttons move the map, so the zoom change they cause does not
        /// add a new history entry.
        /// </summary>
        private bool suppressViewManagerUpdates=false;
        private ZoomMode zoomMode;

        /// <summary>
        /// Declared for keeping a cursor; the dialogs in this class save the cursor in locals
        /// instead.
        /// </summary>
        private Cursor savedCursor;

        /// <summary>
        /// Map view history driven by AddNewViewToViewManager and the previous/next buttons.
        /// </summary>
        readonly ViewManager viewManager;
        /// <summary>
        /// Providers offered in the selection dialog but not currently chosen; the constructor
        /// removes chosen ones so the two dictionaries never share a key at start-up.
        /// </summary>
        SerializableDictionary<Guid, string> availableMaps;
        /// <summary>
        /// Providers the user chose to list in the Map Provider submenu, keyed by provider Id;
        /// saved to MapProviderFileName.
        /// </summary>
        SerializableDictionary<Guid, string> userMapSelections;
        public override Control DisplayControl
        {
            get { return gMapControl1; }
        }

        public override ToolStrip mapToolStrip
        {
            get { return toolStrip1; }
        }

        /// <summary>
        /// Current center of the map as a GeographicalLocation.
        /// </summary>
        public override GeographicalLocation MapCenter
        {
            get { return new GeographicalLocation(gMapControl1.Position.Lat, gMapControl1.Position.Lng); }
        }
        
        /// <summary>
        /// The provider list is stored in the map cache folder, so it moves with that folder.
        /// </summary>
        private string MapProviderFileName
        {
            get { return gMapControl1.CacheLocation + "SelectedMapProviders.xml"; }
        }

        private string PlacemarkFileName
        {
            get { return this.gMapControl1.CacheLocation + "TargetTrackPlacemarks.xml"; }
        }

        /// <summary>
        /// Folder scanned by RestorePlacemarks for extra placemark icons. When the default
        /// directory is the user's documents folder, icons come from a product subfolder of it;
        /// otherwise from a Placemarks folder under the configured default directory.
        /// </summary>
        private string PlacemarkImageListDirectory
        {
            get
            {
                string defDir = GetDefaultDirectory();
                if (defDir == System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal))
                    return System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "Galtebex Systems\\TargetTrack\\Placemarks");
                else
                    return System.IO.Path.Combine(defDir, "Placemarks");
            }
        }
        /// <summary>
        /// Created once and shown or hidden by the context menu; its VisibleChanged handler adds
        /// and removes its overlay from the map.
        /// </summary>
        private DistanceCalculatorForm distanceCalcuator = new DistanceCalculatorForm();

        /// <summary>
        /// The settings upgrade runs before any setting is read, so values saved by an earlier
        /// build are migrated first and the flag is cleared so it runs only once.
        /// </summary>
        public SolvanexGMapControl()
        {
            InitializeComponent();
            if (Properties.Settings.Default.UpgradeSettings)
            {
                Properties.Settings.Default.Upgrade();
                Properties.Settings.Default.UpgradeSettings = false;
                Properties.Settings.Default.Save();
            }

            availableMaps = new SerializableDictionary<Guid, string>();

            // Subscribed before the provider and position are set so size changes during setup
            // update site locations and the view history.
            gMapControl1.OnMapSizeChanged += gMapControl1_OnMapSizeChanged;


            // The saved provider Id is parsed here; the loop below matches it against every
            // registered provider.
            Guid defaultMapGuid = new Guid(GallaTra.Properties.Settings.Default.MapGUID);

            GMapProvider.UserAgent = "www.mapclient.example/TargetTrack";

            // Every registered provider except the empty one becomes available, and the one whose
            // Id matches the saved Id becomes the current map.
            foreach (GMapProvider provider in GMapProviders.List)
            {
                if (provider.Id.Equals(defaultMapGuid))
                {
                    gMapControl1.MapProvider = provider;
                }
                if (provider != GMapProviders.EmptyProvider)
                    availableMaps.Add(provider.Id, provider.Name);
            }
            //make sure the current map is set to something
            if (gMapControl1.MapProvider == GMapProviders.EmptyProvider)
                gMapControl1.MapProvider = GMapProviders.OpenStreetMap;



            // A saved provider list replaces the default; without one, the list starts with just
            // the current provider so the Map Provider submenu is never empty.
            if (System.IO.File.Exists(MapProviderFileName))
            {

                XmlSerializer mySerializer = new XmlSerializer(typeof(SerializableDictionary<Guid, string>));
                using (FileStream myFileStream = new FileStream(MapProviderFileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    //Deserialize
                    userMapSelections = (SerializableDictionary<Guid, string>)mySerializer.Deserialize(myFileStream);
                }
            }
            else
            {
                userMapSelections = new SerializableDictionary<Guid, string>();
                userMapSelections.Add(gMapControl1.MapProvider.Id, gMapControl1.MapProvider.Name);
            }


            // Chosen providers are taken out of the available set so the selection dialog shows
            // each provider on only one side.
            foreach (var item in userMapSelections)
            {
                availableMaps.Remove(item.Key);
            }

            BuildMapProviderMenu();            
            // The designer leaves MinZoom and MaxZoom both at 2, so the range is widened to 2..21
            // here before the saved zoom level is assigned.
            gMapControl1.MaxZoom = 21;
            gMapControl1.MinZoom = 2;
            gMapControl1.Zoom = GallaTra.Properties.Settings.Default.ZoomLevel;
            gMapControl1.ShowCenter = false;
            gMapControl1.Position = new PointLatLng(GallaTra.Properties.Settings.Default.MapCenterLat, GallaTra.Properties.Settings.Default.MapCenterLng);


            // The history starts empty; the first zoom, drag or size change records the first
            // view.
            viewManager = new ViewManager();
            viewManager.ReachedBeginning += viewManager_ReachedBeginning;
            viewManager.ReachedEnd += viewManager_ReachedEnd;

            gMapControl1.OnMapZoomChanged += gMapControl1_OnMapZoomChanged;
            gMapControl1.OnMapDragEnded += gMapControl1_OnMapDragEnded;
            gMapControl1.OnMapDragBegan += gMapControl1_OnMapDragBegan;



            // Tile-cache events come from the shared GMaps instance rather than this map control,
            // and they drive the cache indicator and the export menu item.
            GMaps.Instance.OnTileCacheComplete += gMapControl1_TileCacheComplete;
            GMaps.Instance.OnTileCacheStart += gMapControl1_TileCacheStart;

            gMapControl1.OnTileLoadStart += gMapControl1_OnTileLoadStart;
            gMapControl1.OnTileLoadComplete += gMapControl1_OnTileLoadComplete;

            gMapControl1.OnRouteClick += gMapControl1_OnRouteClick;
                        

            // Dragging is off until the pan tool sets the drag button to Left.
            gMapControl1.DragButton = System.Windows.Forms.MouseButtons.None;
            gMapControl1.DisableFocusOnMouseEnter = true;

            // Overlays are added in this order, so placemarks are drawn above pan markers, targets
            // and bearing lines.
            bearingOverlay = new GMapOverlay("bearingLayer");
            targetOverlay = new GMapOverlay("targetLayer");
            panOverlay = new GMapOverlay("panLayer");
            placeMarkOverlay = new GMapOverlay("placeMarkLayer");
            gMapControl1.Overlays.Add(bearingOverlay);
            gMapControl1.Overlays.Add(targetOverlay);
            gMapControl1.Overlays.Add(panOverlay);
            gMapControl1.Overlays.Add(placeMarkOverlay);

            // Checked is set to the opposite of the saved setting so that PerformClick toggles it
            // back, which also applies the overlay visibility and menu state for that setting.
            showPlacemarksToolStripMenuItem.Checked = !GallaTra.Properties.Settings.Default.ShowPlacemarks;
            showPlacemarksToolStripMenuItem.PerformClick();
            // The ESRI menu entry is shown only when the ESRI map control reports it has been
            // initialized.
            newESRIMapToolStripMenuItem.Visible = SolvanexESRIMapControl.ESRIInitialized;
            zoomLevel.Text = gMapControl1.Zoom.ToString();

            distanceCalcuator.VisibleChanged += DistanceCalcuator_VisibleChanged;
        }

        /// <summary>
        /// Keeps the distance overlay on the map only while the calculator window is visible, so
        /// its drawing disappears when the window is hidden.
        /// </summary>
        private void DistanceCalcuator_VisibleChanged(object sender, EventArgs e)
        {
            if (distanceCalcuator.Visible)
            {
                gMapControl1.Overlays.Add(distanceCalcuator.DistanceOverlay);
            }
            else
            {
                gMapControl1.Overlays.Remove(distanceCalcuator.DistanceOverlay);
            }
        }

        /// <summary>
        /// Arrow keys shift the map by 22 pixels and then relocate site displays, because they are
        /// positioned separately from the map tiles. Shift+Up zooms to the next whole level, for
        /// example 12.4 becomes 13. Keys not listed go to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            int shiftIncriment = -(22);
         
            switch (keyData)
            {
                // shiftIncriment is -22, so Left offsets by +22 pixels and Right by -22.
                case Keys.Left:
                    gMapControl1.Offset(-shiftIncriment, 0);
                    UpdateSiteLocations();
                    return true;
                case Keys.Right:
                    gMapControl1.Offset(shiftIncriment, 0);
                    UpdateSiteLocations();
                    return true;
                case Keys.Up | Keys.Shift:
                    gMapControl1.Zoom = (int)gMapControl1.Zoom + 1;
                    return true;
                case Keys.Space | Keys.Shift | Keys.Back:
                    // Rounds the zoom up, then steps one level down: 12.4 gives (int)13.39 = 13,
                    // then 12; a whole 12 gives (int)12.99 = 12, then 11.
                    gMapControl1.Zoom = (int)(gMapControl1.Zoom + 0.99) - 1;
                    return true;
                case Keys.Up:
                    gMapControl1.Offset(0, -shiftIncriment);
                    UpdateSiteLocations();
                    return true;
                case Keys.Down:
                    gMapControl1.Offset(0, shiftIncriment);
                    UpdateSiteLocations();
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        void gMapControl1_OnTileLoadComplete(long ElapsedMilliseconds)
        {
        }

        /// <summary>
        /// Safe to call from any thread; off the UI thread the call is posted with BeginInvoke and
        /// returns before the cursor changes.
        /// </summary>
        private void SetCursor(Cursor c)
        {
            if (gMapControl1.InvokeRequired)
            {
                SetCursorCallback d = new SetCursorCallback(SetCursor);
                this.BeginInvoke(d, new object[] {c});
            }
            else
            {
                gMapControl1.Cursor = c;
            }
        }

        void gMapControl1_OnTileLoadStart()
        {
        }

        /// <summary>
        /// Raised by the shared tile cache once queued tiles are stored; the indicator drops to
        /// level 0 and map export is allowed again.
        /// </summary>
        void gMapControl1_TileCacheComplete()
        {
            cacheLoadedIndicator.Level = 0;
            cacheLoadedIndicator.ToolTipText = "Cache Download Complete";
            SaveMapMenuItemEnabled = true;
        }

        /// <summary>
        /// While tiles are being cached the indicator shows level 2 and map export is disabled,
        /// since the tile database is still being written.
        /// </summary>
        void gMapControl1_TileCacheStart()
        {
            cacheLoadedIndicator.Level = 2;
            cacheLoadedIndicator.ToolTipText = "Cache Download in Progress";
            SaveMapMenuItemEnabled = false;
        }

        /// <summary>
        /// Cache events may arrive on a worker thread, so the setter marshals to the UI thread
        /// before touching the menu item; the getter reads the menu item directly.
        /// </summary>
        private bool SaveMapMenuItemEnabled
        {
            //get this from the menu o simplify thread management
            get { return saveMapToolStripMenuItem.Enabled; }
            set
            {
                // InvokeRequired required compares the thread ID of the
                // calling thread to the thread ID of the creating thread.
                // If these threads are different, it returns true.
                if (this.InvokeRequired)
                {
                    GenericDelegate<bool> sb = new GenericDelegate<bool>(SetSaveMapMenuEnabled);
                    this.BeginInvoke(sb, new object[] {value});
                }
                else
                {
                    SetSaveMapMenuEnabled(value);
                }
            }
        }

        private void SetSaveMapMenuEnabled(bool value)
        {
            saveMapToolStripMenuItem.Enabled = value;
        }

        void viewManager_ReachedEnd(object sender, EventArgs e)
        {
            nextViewButton.Enabled = false;
        }

        void viewManager_ReachedBeginning(object sender, EventArgs e)
        {
            prevViewButton.Enabled = false;
        }

        /// <summary>
        /// Reports the visible area with the top-left and bottom-right corners taken from the map's
        /// view rectangle.
        /// </summary>
        public override GeoRectangle MapRectangle
        {
            get
            {
                RectLatLng r = gMapControl1.ViewArea;
                GeographicalLocation p1 = new GeographicalLocation(r.Top, r.Left);
                GeographicalLocation p2 = new GeographicalLocation(r.Bottom, r.Right);
                return new GeoRectangle() { UpperLeft = p1, LowerRight = p2 };
            }
        }

        /// <summary>
        /// Converts a location to map-control pixels; the casts truncate fractional pixels toward
        /// zero.
        /// </summary>
        public override Point ConvertToPoint(GeographicalLocation loc)
        {
            GPoint gp = gMapControl1.FromLatLngToLocal(new PointLatLng(loc.latitude.Value, loc.longitude.Value));
            return new Point((int)gp.X, (int)gp.Y);
        }

        /// <summary>
        /// Converts map-control pixel coordinates to latitude and longitude using the current
        /// provider's projection.
        /// </summary>
        public override GeographicalLocation ConvertToLocation(int x, int y)
        {
            PointLatLng r = gMapControl1.FromLocalToLatLng(x, y);
            return new GeographicalLocation(r.Lat, r.Lng);
        }

        protected override GeographicalLocation.LocationFormat LatLongFormat
        {
            get
            {
                return base.LatLongFormat;
            }
            // Choosing MGRS shows only the MGRS box; any other format shows only the lat/long box,
            // so exactly one of the two is visible.
            set
            {
                base.LatLongFormat = value;
                this.dmsTextBox.Visible = (value != GeographicalLocation.LocationFormat.MGRS);
                this.mgrsTextBox.Visible = (value == GeographicalLocation.LocationFormat.MGRS);
            }
        }

        /// <summary>
        /// Writes the location text into whichever box is visible, and stores the location in both
        /// boxes' Tag so it stays available whichever format is selected later. A null location
        /// leaves both boxes unchanged.
        /// </summary>
        protected override void  UpdateMapLocationBar(GeographicalLocation loc)
        {
            if (loc != null)
            {
                if (dmsTextBox.Visible)
                {
                    dmsTextBox.Text = loc.ToString();
                }
                else if (mgrsTextBox.Visible)
                {
                    mgrsTextBox.Text = loc.ToString();
                }
                dmsTextBox.Tag = loc;
                mgrsTextBox.Tag = loc;
            }
        }

        /// <summary>
        /// Tries to import the named file as a map tile database; failures are ignored so the base
        /// map setup runs either way.
        /// </summary>
        public override bool NewMap(string mapName)
        {
            try
            {
                GMaps.Instance.ImportFromGMDB(mapName);
            }
            catch (Exception)
            {
            }
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.ff ") + "New map initialization");
            return base.NewMap(mapName);
        }

        /// <summary>
        /// Bucket updates can come from other threads, so the redraw is queued to the map control's
        /// UI thread when needed.
        /// </summary>
        public override void UpdateMapData(SourceBucket bucket)
        {
            if (gMapControl1.InvokeRequired)
            {
                Action actionDelegate = () =>
                {
                    UpdateMap(bucket);
                };
                gMapControl1.BeginInvoke(actionDelegate);
            }
            else
            {
                UpdateMap(bucket);
            }
        }

        /// <summary>
        /// The bearing and target layers are cleared before base.UpdateMapData, so whatever is
        /// added to them afterwards, for example through GetBearingDisplayData and
        /// GetTargetDisplayData, starts from an empty layer. Placemarks and pan markers are left
        /// untouched. Refresh repaints at once rather than waiting for a later invalidate.
        /// </summary>
        void UpdateMap(SourceBucket bucket)
        {
            bearingOverlay.Routes.Clear();
            targetOverlay.Polygons.Clear();
            targetOverlay.Markers.Clear();
            base.UpdateMapData(bucket);
            this.gMapControl1.Refresh();
        }

        /// <summary>
        /// Takes the base result for the line's color and endpoints and adds a route only when the
        /// matching display flag is on: average bearings need ShowAverageBearingLines, original
        /// bearings need ShowBearingLines. The returned data is the same whether or not a route was
        /// drawn.
        /// </summary>
        protected override BearingDisplayData GetBearingDisplayData(Bearing bearing, Color color, BearingDisplayData.BearingTypeEnum type)
        {
            BearingDisplayData data = base.GetBearingDisplayData(bearing, color, type);
            if ((ShowAverageBearingLines && type == BearingDisplayData.BearingTypeEnum.avgBearing) || (ShowBearingLines && type == BearingDisplayData.BearingTypeEnum.origBearing))
            {
                string sourceName = SourceData.SourceDictionary[bearing.GeoSourceID].GeoSourceData.Name;
                // The route name doubles as its tooltip text; gMapControl1_OnRouteEnter shows
                // item.Name. The \r splits the source name and the values onto separate lines.
                string toolTip = sourceName + "\rBearing = " + bearing.Value.ToString("##0.0") + " S = " + bearing.SMeter.ToString();
                GMapRoute r = new GMapRoute(new List<PointLatLng>(), toolTip);
                // The Tag lets gMapControl1_OnRouteClick recognise the route as a bearing and
                // raise OnBearingClick with it.
                r.Tag = bearing;
                r.Stroke = new Pen(data.Color);
                r.Stroke.Width = LineWidth;

                r.Points.Add(new PointLatLng(data.StartPt.latitude.Value, data.StartPt.longitude.Value));
                r.Points.Add(new PointLatLng(data.EndPt.latitude.Value, data.EndPt.longitude.Value));

                // Routes must be hit-testable for the enter, leave and click events that drive
                // tooltips and bearing selection.
                r.IsHitTestVisible = true;
                if (gMapControl1.InvokeRequired)
                {

                    Action actionDelegate = () =>
                    {
                        bearingOverlay.Routes.Add(r);
                    };
                    gMapControl1.BeginInvoke(actionDelegate);
                }
                else
                {
                    bearingOverlay.Routes.Add(r);
                }
            }
            return data;
        }

        /// <summary>
        /// Finds where a bearing line from the bearing's location leaves the visible map area and
        /// stores both ends in bData. Exact north, south, east and west go straight to the matching
        /// edge, which also avoids a zero or infinite tangent below. Other bearings compute the
        /// crossing with the two edges the line heads toward and keep the one inside the view.
        /// </summary>
        protected override void CalculateEndPoints(Bearing bearing, BearingDisplayData bData)
        {
            double lon = bearing.Location.longitude.Value;
            double lat = bearing.Location.latitude.Value;
            double b = bearing.Value;
            RectLatLng r = gMapControl1.ViewArea;
            if (b == 0)
            {
                bData.EndPt = new GeographicalLocation();
                bData.EndPt.latitude.Value = r.Top;
                bData.EndPt.longitude.Value = lon;
            }	//top of Minimum box
            else if (b == 180)
            {
                bData.EndPt = new GeographicalLocation();
                bData.EndPt.latitude.Value = r.Bottom;
                bData.EndPt.longitude.Value = lon;
            }	//bottom of Minimum box
            else if (b == 90)
            {
                bData.EndPt = new GeographicalLocation();
                bData.EndPt.latitude.Value = lat;
                bData.EndPt.longitude.Value = r.Right;
            }	//right of Minimum box
            else if (b == 270)
            {
                bData.EndPt = new GeographicalLocation();
                bData.EndPt.latitude.Value = lat;
                bData.EndPt.longitude.Value = r.Left;
            }	//left of Minimum box
            else
            {
                //calculate other end of bearing line
                // rad is the bearing's direction in degree space, where a degree of longitude
                // spans cos(lat) of a degree of latitude; on the equator it is 90 - b.
                double rad = System.Math.Atan2(System.Math.Cos(b * System.Math.PI / 180.0) * System.Math.Cos(lat * System.Math.PI / 180.0), System.Math.Sin(b * System.Math.PI / 180.0));
                if (b < 90)
                {
                    // Bearings are compass degrees clockwise from north, while rad is the math
                    // angle counterclockwise from east, so tan(rad) is the slope in degrees
                    // latitude per degree longitude. Example: on the equator b = 45 gives rad = 45°
                    // and tan = 1, so from (lat 0, lon 20) with r.Top = 2 and r.Right = 23, clat = 3
                    // and clon = 2. The top crossing is (2, 22), which lies inside the right edge,
                    // so it is chosen.
                    double clat = (r.Right - lon) * System.Math.Tan(rad);
                    double clon = (r.Top - lat) / System.Math.Tan(rad);
                    GeographicalLocation top = new GeographicalLocation(r.Top, lon + clon);
                    GeographicalLocation right = new GeographicalLocation(lat + clat, r.Right);
                    if (top.X < r.Right)
                        bData.EndPt = top;
                    else
                        bData.EndPt = right;

                }
                else if (b < 180)
                {
                    double clat = (r.Right - lon) * System.Math.Tan(rad);
                    double clon = (r.Bottom - lat) / System.Math.Tan(rad);
                    GeographicalLocation bottom = new GeographicalLocation(r.Bottom, lon + clon);
                    GeographicalLocation right = new GeographicalLocation(lat + clat, r.Right);
                    if (bottom.X < r.Right)
                        bData.EndPt = bottom;
                    else
                        bData.EndPt = right;
                }
                else if (b < 270)
                {
                    double clat = (lon - r.Left) * System.Math.Tan(rad);
                    double clon = (lat - r.Bottom) / System.Math.Tan(System.Math.PI - rad);
                    GeographicalLocation bottom = new GeographicalLocation(r.Bottom, lon + clon);
                    GeographicalLocation left = new GeographicalLocation(lat - clat, r.Left);
                    if (bottom.X > r.Left)
                        bData.EndPt = bottom;
                    else
                        bData.EndPt = left;
                }
                else
                {
                    double clat = (r.Left - lon) * System.Math.Tan(rad);
                    double clon = (r.Top - lat) / System.Math.Tan(rad);

                    GeographicalLocation top = new GeographicalLocation(r.Top, lon + clon);
                    GeographicalLocation left = new GeographicalLocation(lat + clat, r.Left);
                    if (top.X > r.Left)
                        bData.EndPt = top;
                    else
                        bData.EndPt = left;
                }
            }
            // The start is the bearing's own location, which may lie outside the view.
            bData.StartPt = bearing.Location;

            bool startOnMap = LocationOnMap(bData.StartPt);
            bool endOnMap = LocationOnMap(bData.EndPt);
            //Bearing line is onMap if it starts on map or ends on map
            bData.OnMap = startOnMap | endOnMap;
        }

        /// <summary>
        /// Adds target drawings to the target layer depending on the display flags and returns data
        /// that carries only the target name. The ellipse, heat map and estimate marker all need
        /// more than one averaged bearing and a non-null target location.
        /// </summary>
        protected override TargetEstimateDisplayData GetTargetDisplayData(DisplayTarget td)
        {
            TargetEstimateDisplayData displayData = new TargetEstimateDisplayData
                                                        {
                                                            Name = td.Name
                                                        };
            if (ShowPositionEstimates && td.InstantaneousEstimateLocations.Count > 0)
            {
                // Each successive instantaneous estimate gets a higher Transparency value in equal
                // steps. Example: with 4 locations dColor is 255 / 4 = 63, so the dots get 63,
                // 126, 189 and 252 in list order.
                int dColor = 255/td.InstantaneousEstimateLocations.Count;
                int color = dColor;
                foreach (GeographicalLocation loc in td.InstantaneousEstimateLocations)
                {
                    GMapMarkerDot markCenter = new GMapMarkerDot(new PointLatLng(loc.latitude.Value,
                                                                                    loc.longitude.Value));
                    markCenter.MarkerSize = PositionEstimateSize;
                    markCenter.Color = PositionEstimateColor;
                    markCenter.Transparency = color;
                    color += dColor; 
                    AddTargetMarker(markCenter);
                }
            }
            if (ShowAveragePositionEstimateEllipse && td.AverageBearingsForTarget.Count > 1 && td.Location != null)
            {
                List<PointLatLng> list = new List<PointLatLng>();
                foreach (GeographicalLocation loc in td.PositionEstimate.EllipsePoints)
                {
                    list.Add(new PointLatLng(loc.latitude.Value, loc.longitude.Value));
                }
                // Heat-map mode takes priority over the plain ellipse; in heat-map mode no
                // estimate marker is added.
                if (DrawHeatMap)
                {
                    GMapGradienPolygon poly = new GMapGradienPolygon(list, td.Name);
                    poly.CenterColor = td.TargetColor;
                    // The outer color is the inverse of the estimate color with full alpha.
                    // Masking with 0x3fffffff keeps only the low six bits of alpha, so 255 becomes
                    // 63 and the RGB bytes are kept.
                    Color oColor = Color.FromArgb(255 - AveragePositionEstimateColor.R, 255 - AveragePositionEstimateColor.G, 255 - AveragePositionEstimateColor.B);
                    poly.OuterColor = Color.FromArgb(oColor.ToArgb() & 0x3fffffff);         //Reduce the outer color's alpha so it blends
                    // A fully transparent pen, so the gradient has no visible outline.
                    poly.Stroke = new Pen(new SolidBrush(Color.FromArgb(0, Color.AliceBlue)));
                    AddPolygon(poly);
                }
                else if (DrawEllipse)
                {
                    GMapPolygon poly = new GMapPolygon(list, "target");
                    poly.Stroke = new Pen(AveragePositionEstimateColor);
                    poly.Stroke.Width = 2;
                    // A fully transparent fill, so only the two-pixel outline of the ellipse
                    // shows.
                    poly.Fill = new SolidBrush(Color.FromArgb(0, Color.AliceBlue));
                    AddPolygon(poly);
                    if (ShowAveragePositionEstimate)
                    {
                        GMapMarkerTarget t = new GMapMarkerTarget(td.Name, new PointLatLng(td.PositionEstimate.EstimatedLocation.latitude.Value, td.PositionEstimate.EstimatedLocation.longitude.Value));
                        t.MarkerSize = PositionEstimateSize;
                        t.Color = AveragePositionEstimateColor;
                        t.IsHitTestVisible = true;
                        AddTargetMarker(t);
                        // The Tag lets gMapControl1_OnMarkerClick recognise the marker as a target
                        // and raise OnTargetClick.
                        t.Tag = td;
                    }
                }
                else if (ShowAveragePositionEstimate)
                {
                    GMapMarkerTarget t = new GMapMarkerTarget(td.Name, new PointLatLng(td.PositionEstimate.EstimatedLocation.latitude.Value, td.PositionEstimate.EstimatedLocation.longitude.Value));
                    t.MarkerSize = PositionEstimateSize;
                    t.Color = AveragePositionEstimateColor;
                    t.IsHitTestVisible = true;
                    AddTargetMarker(t);
                    t.Tag = td;
                }
            }
            else if (ShowAveragePositionEstimate && td.AverageBearingsForTarget.Count > 1 && td.Location != null)
            {
                    GMapMarkerTarget t = new GMapMarkerTarget(td.Name, new PointLatLng(td.PositionEstimate.EstimatedLocation.latitude.Value, td.PositionEstimate.EstimatedLocation.longitude.Value));
                    t.MarkerSize = PositionEstimateSize;
                    t.Color = AveragePositionEstimateColor;
                    t.IsHitTestVisible = true;
                    AddTargetMarker(t);
                    t.Tag = td;
            }
            return displayData;
        }

        /// <summary>
        /// Adds a polygon to the target layer on the map control's UI thread, queueing the add when
        /// called from another thread.
        /// </summary>
        private void AddPolygon(GMapPolygon p)
        {
            if (gMapControl1.InvokeRequired)
            {
                Action actionDelegate = () =>
                {
                    targetOverlay.Polygons.Add(p);
                };
                gMapControl1.BeginInvoke(actionDelegate);
            }
            else
            {
                targetOverlay.Polygons.Add(p);
            }
        }

        /// <summary>
        /// Adds a marker to the target layer on the map control's UI thread, queueing the add when
        /// called from another thread.
        /// </summary>
        private void AddTargetMarker(GMapMarker t)
        {
            if (gMapControl1.InvokeRequired)
            {
                Action actionDelegate = () =>
                {
                    targetOverlay.Markers.Add(t);
                };
                gMapControl1.BeginInvoke(actionDelegate);
            }
            else
            {
                targetOverlay.Markers.Add(t);
            }
        }

        /// <summary>
        /// Subscribed only while the zoom-in tool is checked; fits the map to the drawn rectangle
        /// and then clears the selection so it is not drawn.
        /// </summary>
        void gMapControl1_OnSelectionChange_ZoomIn(RectLatLng Selection, bool ZoomToFit)
        {   
            if (this.zoomMode == ZoomMode.ZoomIn)
            {
                gMapControl1.SetZoomToFitRect(Selection);
                gMapControl1.SelectedArea = RectLatLng.Empty;
            }
        }

        /// <summary>
        /// Zooms out by a factor based on the square root of the selected fraction of the view on
        /// each axis, keeping the smaller result and never going below MinZoom. Example: zoom 10,
        /// selection half the width and a quarter of the height gives 10 × 0.707 = 7.07 and 10 ×
        /// 0.5 = 5, so the new zoom is 5.
        /// </summary>
        void gMapControl1_OnSelectionChange_ZoomOut(RectLatLng Selection, bool ZoomToFit)
        {
            RectLatLng vp = gMapControl1.ViewArea;

            double wFactor = Selection.WidthLng / vp.WidthLng;
            double hFactor = Selection.HeightLat / vp.HeightLat;
            double minF = gMapControl1.MinZoom;
            double newZoom = Math.Max(this.gMapControl1.Zoom * Math.Sqrt(wFactor), minF);
            newZoom = Math.Min(this.gMapControl1.Zoom * Math.Sqrt(hFactor), newZoom);
            newZoom = Math.Max(newZoom, minF);

            gMapControl1.Zoom = newZoom;
            gMapControl1.SelectedArea = RectLatLng.Empty;
        }

        /// <summary>
        /// This method is invoked when the dragging begins.
        /// Visible source displays are replaced by markers while the map is dragged.
        /// </summary>
        void gMapControl1_OnMapDragBegan()
        {
            BeginPan();
        }

        /// <summary>
        /// Hides each visible source display and puts a marker in its place on the pan layer, so
        /// the sites move with the map tiles during the drag.
        /// </summary>
        private void BeginPan()
        {
            //for each visible site, make a marker with the same center, color and size
            foreach (SourceDisplay sd in SourceDisplayManager.SourceDisplayList)
            {
                if (sd.Visible)
                {
                    sd.Hide();
                    MakeMarkerFromSourceDisplay(sd);
                }
            }
        }

        /// <summary>
        /// Picks a marker shape by source type: fixed sites are squares, with a P for the primary
        /// site; virtual sites are squares with a V; beacons are dots with a B; mobile, remote and
        /// mobile-remote sources are triangles pointing along their heading. The marker takes the
        /// display's width and color.
        /// </summary>
        private void MakeMarkerFromSourceDisplay(SourceDisplay sd)
        {
            GMapMarkerSquare marker = null;
            switch (sd.Source.Type)
            {
                case GeoSource.GeoSourceType.ssFixed:
                    // Looks up the source by its Guid in the source dictionary to find out whether
                    // it is the primary site.
                    if (SourceData.SourceDictionary[sd.Source.Guid].IsPrimary)
                    {
                        //primary
                        marker = new GMapMarkerSquareWithLetter(new PointLatLng(sd.GeoLocation.latitude.Value, sd.GeoLocation.longitude.Value), 'P');
                    }
                    else
                    {
                        //normal site
                        marker = new GMapMarkerSquare(new PointLatLng(sd.GeoLocation.latitude.Value, sd.GeoLocation.longitude.Value));
                    }
                    break;
                case GeoSource.GeoSourceType.ssVirtual:
                    //square with V
                    marker = new GMapMarkerSquareWithLetter(new PointLatLng(sd.GeoLocation.latitude.Value, sd.GeoLocation.longitude.Value), 'V');
                    break;
                case GeoSource.GeoSourceType.ssBeacon:
                    //dot with B
                    marker = new GMapMarkerDotWithLetter(new PointLatLng(sd.GeoLocation.latitude.Value, sd.GeoLocation.longitude.Value), 'B');
                    break;
                case GeoSource.GeoSourceType.ssMobile:
                    //triangle
                    marker = new GMapMarkerMobile(new PointLatLng(sd.GeoLocation.latitude.Value, sd.GeoLocation.longitude.Value), sd.Heading);
                    break;
                case GeoSource.GeoSourceType.ssMobileRemote:
                    //triangle
                    marker = new GMapMarkerMobile(new PointLatLng(sd.GeoLocation.latitude.Value, sd.GeoLocation.longitude.Value), sd.Heading);
                    break;
                case GeoSource.GeoSourceType.ssRemote:
                    marker = new GMapMarkerMobile(new PointLatLng(sd.GeoLocation.latitude.Value, sd.GeoLocation.longitude.Value), sd.Heading);
                    break;
                default:
                    //square
                    marker = new GMapMarkerSquare(new PointLatLng(sd.GeoLocation.latitude.Value, sd.GeoLocation.longitude.Value));
                    break;
            }

            if (marker != null)
            {
                marker.MarkerSize = sd.Size.Width;
                marker.Color = sd.SourceColor;
                panOverlay.Markers.Add(marker);
            }
        }

        /// <summary>
        /// This method is invoked after the dragging map is completed.
        /// This is where the site positions need to be updated.
        /// </summary>
        void gMapControl1_OnMapDragEnded()
        {
            //first clear the overlay
            panOverlay.Markers.Clear();

            // Repositions the source displays for the new map center before the center is saved
            // and the view is recorded.
            UpdateSiteLocations();
            GallaTra.Properties.Settings.Default.MapCenterLat = gMapControl1.Position.Lat;
            GallaTra.Properties.Settings.Default.MapCenterLng = gMapControl1.Position.Lng;
            AddNewViewToViewManager();
            // Flags the map as changed so the base class can react to the new view.
            MapHasChanged = true;
        }

        /// <summary>
        /// Updates all source locations to their correct positions on the map
        /// </summary>
        void UpdateSiteLocations()
        {
            // Display positions are refreshed first, then each display is placed at its map
            // location. The zoom and center are saved to settings on every call, including each
            // arrow-key step.
            SourceDisplayManager.UpdateSourceDisplays();
            foreach (SourceDisplay sd in SourceDisplayManager.SourceDisplayList)
            {
                SetLocationOfSourceDisplay(sd);
            }
            GallaTra.Properties.Settings.Default.ZoomLevel = gMapControl1.Zoom;
            GallaTra.Properties.Settings.Default.MapCenterLat = gMapControl1.Position.Lat;
            GallaTra.Properties.Settings.Default.MapCenterLng = gMapControl1.Position.Lng;
            GallaTra.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// After the base class runs, pans the map just enough to bring the source display back
        /// inside a margin of 5% of the view on each side. Example: view latitudes 40 to 41 give a
        /// top limit of 40.95, so a site at 41.2 moves the center north by 0.25. The other displays
        /// are then repositioned; the one that triggered the scroll is skipped.
        /// </summary>
        protected override void ScrollIfNecessary(SourceDisplay sd)
        {
            base.ScrollIfNecessary(sd);
            RectLatLng vp = gMapControl1.ViewArea;
            double height = vp.Top - vp.Bottom;
            double width = vp.Right - vp.Left;
            double right = vp.Right - System.Math.Abs(0.05*width);    //5% buffer
            double left = vp.Left + System.Math.Abs(0.05*width);       //of window
            double top = vp.Top - System.Math.Abs(0.05 * height);
            double bottom = vp.Bottom + System.Math.Abs(0.05 * height);

            double latShift = 0;
            double lonShift = 0;
            if (sd.GeoLocation.latitude.Value > top)        //use window for height border
            {
                latShift = sd.GeoLocation.latitude.Value - top;
            }
            if (sd.GeoLocation.longitude.Value < left)        //use window for width border
            {
                lonShift = sd.GeoLocation.longitude.Value - left;
            }
            // The bottom test runs after the top test and overwrites its shift, and the right test
            // likewise overrides the left.
            if (sd.GeoLocation.latitude.Value < bottom)        //use window for height border
            {
                latShift = sd.GeoLocation.latitude.Value - bottom;
            }
            if (sd.GeoLocation.longitude.Value > right)        //use window for width border
            {
                lonShift = sd.GeoLocation.longitude.Value - right;
            }

            if (latShift != 0 || lonShift != 0)
            {
                gMapControl1.Position = new PointLatLng(gMapControl1.Position.Lat + latShift, gMapControl1.Position.Lng + lonShift);
                SourceDisplayManager.UpdateSourceDisplays();
                foreach (SourceDisplay disp in SourceDisplayManager.SourceDisplayList)
                {
                    if (disp != sd)
                        SetLocationOfSourceDisplay(disp);
                }
            }
        }

        /// <summary>
        /// The OnZoomChenged delegate that is called by the gMapControl
        /// </summary>
        void gMapControl1_OnMapZoomChanged()
        {            
            // Zoom changes reposition sites and add a history entry, unless the previous/next
            // buttons have suppressed history updates.
            UpdateSiteLocations();
            AddNewViewToViewManager();
            zoomLevel.Text = gMapControl1.Zoom.ToString();
            MapHasChanged = true;
        }
        
        /// <summary>
        /// A resize changes the visible area, so sites are repositioned and the view is recorded as
        /// for a zoom.
        /// </summary>
        void gMapControl1_OnMapSizeChanged()
        {            
            UpdateSiteLocations();
            AddNewViewToViewManager();
            MapHasChanged = true;
        }

        private void gMapControl1_Resize(object sender, EventArgs e)
        {
        }

        private void gMapControl1_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Shows the route's name, which is the bearing text set in GetBearingDisplayData, near the
        /// mouse, 20 pixels right and 30 above. A timer hides it after the tooltip's auto-pop
        /// delay.
        /// </summary>
        void gMapControl1_OnRouteEnter(GMapRoute item)
        {
            if (item.Name != toolTip1.GetToolTip(this))
            {
                Point loc = PointToClient(new Point(MousePosition.X, MousePosition.Y));
                toolTip1.Show(item.Name, this, loc.X + 20, loc.Y - 30);
                toolTipTimer.Interval = toolTip1.AutoPopDelay;
                toolTipTimer.Start();
            }
        }

        /// <summary>
        /// Leaving the route hides the tooltip and stops the timer so a later tick does not act on
        /// a newer tooltip.
        /// </summary>
        void gMapControl1_OnRouteLeave(GMapRoute item)
        {
            toolTipTimer.Stop();
            toolTip1.Hide(this);
        }
                
        #region event handlers

        /// <summary>
        /// Fires once after the auto-pop delay and hides the route tooltip.
        /// </summary>
        private void toolTipTimer_Tick(object sender, EventArgs e)
        {
            toolTipTimer.Stop();
            toolTip1.Hide(this);
        }

        /// <summary>
        /// Makes the toolbar tools act like radio buttons: only the clicked tool stays checked, and
        /// its CheckedChanged handler applies the mode. Sites and placemarks can be moved only with
        /// the move tool. For the zoom tools, Alt is not needed to draw a selection rectangle.
        /// </summary>
        private void ManageToolStripButtons(ToolStripButton sender)
        {
            siteMoveButton.Checked = (sender == siteMoveButton);
            normalCursorButton.Checked = (sender == normalCursorButton);
            zoomInBtn.Checked = (sender == zoomInBtn);
            zoomOutBtn.Checked = (sender == zoomOutBtn);
            panToolStripButton.Checked = (sender == panToolStripButton);
            sitesLocked = sender != siteMoveButton;
            gMapControl1.DisableAltForSelection = (sender == zoomOutBtn || sender == zoomInBtn);
        }

        private void normalCursorButton_CheckedChanged(object sender, EventArgs e)
        {
            if (normalCursorButton.Checked)
            {
                gMapControl1.Cursor = Cursors.Arrow;
                zoomMode = ZoomMode.Normal;
            }
        }

        private void siteMoveButton_CheckedChanged(object sender, EventArgs e)
        {
            if (siteMoveButton.Checked)
            {
                gMapControl1.Cursor = Cursors.Cross;
                zoomMode = ZoomMode.Move;
            }
        }

        /// <summary>
        /// CheckedChanged fires only when the state actually changes, so repeated clicks on the
        /// checked tool do not add a second selection handler. Unchecking removes the handler so a
        /// later selection does not zoom. The cursor is built from the button image with its
        /// hotspot at (8, 8).
        /// </summary>
        private void zoomInBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (zoomInBtn.Checked)
            {
                zoomMode = ZoomMode.ZoomIn;
                gMapControl1.OnSelectionChange += gMapControl1_OnSelectionChange_ZoomIn;
                gMapControl1.Cursor = CreateCursor(new Bitmap(this.zoomInBtn.Image), 8, 8);
            }
            else
                gMapControl1.OnSelectionChange -= gMapControl1_OnSelectionChange_ZoomIn;
        }

        /// <summary>
        /// Mirrors the zoom-in tool, with the zoom-out handler subscribed only while the tool is
        /// checked.
        /// </summary>
        private void zoomOutBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (zoomOutBtn.Checked)
            {
                zoomMode = ZoomMode.ZoomOut;
                gMapControl1.OnSelectionChange += gMapControl1_OnSelectionChange_ZoomOut;
                gMapControl1.Cursor = CreateCursor(new Bitmap(this.zoomOutBtn.Image), 8, 8);
            }
            else
                gMapControl1.OnSelectionChange -= gMapControl1_OnSelectionChange_ZoomOut;
        }

        /// <summary>
        /// The map can be dragged only while the pan tool is checked; unchecking sets the drag
        /// button back to None.
        /// </summary>
        private void panToolStripButton_CheckedChanged(object sender, EventArgs e)
        {

            if (panToolStripButton.Checked)
            {
                zoomMode = ZoomMode.Pan;
                gMapControl1.Cursor = CreateCursor(new Bitmap(this.panToolStripButton.Image), 8, 8); 
                gMapControl1.DragButton = System.Windows.Forms.MouseButtons.Left;
            }
            else
            {
                gMapControl1.DragButton = System.Windows.Forms.MouseButtons.None;
            }
        }

        /// <summary>
        /// A new view always becomes the last entry, so the next button is disabled. The previous
        /// button is enabled once there is more than one view to go back to.
        /// </summary>
        private void AddNewViewToViewManager()
        {
            if (!suppressViewManagerUpdates)
            {
                viewManager.AddNewView(gMapControl1.Position, gMapControl1.Zoom);
                nextViewButton.Enabled = false;
                if (viewManager.ViewCount > 1)
                    prevViewButton.Enabled = true;
            }
        }

        private void toolStripButton_Click(object sender, EventArgs e)
        {
            ManageToolStripButtons((ToolStripButton)sender);
        }

        /// <summary>
        /// Enabling Next first lets the ReachedBeginning handler disable Previous when the first
        /// view is reached. Setting the zoom raises the zoom-changed event, which would record a
        /// view without the suppress flag.
        /// </summary>
        private void prevViewButton_Click(object sender, EventArgs e)
        {
            suppressViewManagerUpdates = true;
            nextViewButton.Enabled = true;
            ViewDescriptor vd = viewManager.PrevView;
            gMapControl1.Position = vd.Position;
            gMapControl1.Zoom = vd.ZoomLevel;
            this.UpdateSiteLocations();
            suppressViewManagerUpdates = false;
        }

        /// <summary>
        /// Enables Previous first so that the ReachedEnd handler can disable Next when the last
        /// view is reached.
        /// </summary>
        private void nextViewButton_Click(object sender, EventArgs e)
        {
            suppressViewManagerUpdates = true;
            prevViewButton.Enabled = true;
            ViewDescriptor vd = viewManager.NextView;
            gMapControl1.Position = vd.Position;
            gMapControl1.Zoom = vd.ZoomLevel;
            this.UpdateSiteLocations();
            suppressViewManagerUpdates = false;
        }

        /// <summary>
        /// Exports the tiles stored for the current map through GMap.NET into a .gmdb file, showing
        /// a wait cursor meanwhile. The chosen folder becomes the starting folder for later dialogs
        /// and is saved to settings only when it changes.
        /// </summary>
        private void saveMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FileDialog fd = new SaveFileDialog())
            {
                fd.CheckPathExists = true;
                fd.CheckFileExists = false;
                fd.AddExtension = true;
                fd.DefaultExt = "gmdb";
                fd.ValidateNames = true;
                fd.Title = "Great Maps: Export map to database";
                fd.FileName = "DataExp";
                fd.InitialDirectory = initialDirectory;
                fd.Filter = "Great Maps(*.gmdb)|*.gmdb";
                fd.FilterIndex = 1;
                fd.RestoreDirectory = true;
                if (fd.ShowDialog() == DialogResult.OK)
                {
                    Cursor sc = gMapControl1.Cursor;
                    gMapControl1.Cursor = Cursors.WaitCursor;
                    if (GMaps.Instance.ExportToGMDB(fd.FileName))
                    {
                        MessageBox.Show("Export Successful", "Export to database", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Export Failed", "Export to database", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    initialDirectory = Path.GetDirectoryName(fd.FileName);
                    if (GallaTra.Properties.Settings.Default.InitialDirectory != initialDirectory)
                    {
                        GallaTra.Properties.Settings.Default.InitialDirectory = initialDirectory;
                        GallaTra.Properties.Settings.Default.Save();
                    }
                    gMapControl1.Cursor = sc;
                }
            }
        }

        /// <summary>
        /// Opening a map is left to whoever handles the open request raised by the base class.
        /// </summary>
        private void openMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnOpenMapRequest();
        }

        /// <summary>
        /// Imports tiles from a .gmdb file into the tile database and reloads the map on success so
        /// the new tiles are drawn.
        /// </summary>
        private void importMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FileDialog fd = new OpenFileDialog())
            {
                fd.CheckPathExists = true;
                fd.CheckFileExists = false;
                fd.AddExtension = true;
                fd.DefaultExt = "gmdb";
                fd.ValidateNames = true;
                fd.Title = "Great Maps: Import to database";
                fd.FileName = "DataImport";
                fd.InitialDirectory = initialDirectory;
                fd.Filter = "Great Maps(*.gmdb)|*.gmdb";
                fd.FilterIndex = 1;
                fd.RestoreDirectory = true;
                if (fd.ShowDialog() == DialogResult.OK)
                {
                    Cursor sc = gMapControl1.Cursor;
                    gMapControl1.Cursor = Cursors.WaitCursor;
                    if (GMaps.Instance.ImportFromGMDB(fd.FileName))
                    {
                        MessageBox.Show("Import Successful", "Great Maps", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        gMapControl1.ReloadMap();
                    }
                    else
                    {
                        MessageBox.Show("Import Failed", "Great Maps", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }

                    initialDirectory = Path.GetDirectoryName(fd.FileName);
                    if (GallaTra.Properties.Settings.Default.InitialDirectory != initialDirectory)
                    {
                        GallaTra.Properties.Settings.Default.InitialDirectory = initialDirectory;
                        GallaTra.Properties.Settings.Default.Save();
                    }
                    gMapControl1.Cursor = sc;
                }
            }
        }

        /// <summary>
        /// Copies the tile database file from the cache folder, built as
        /// CacheLocation\TileDBv5\&lt;language&gt;\Data.gmdb, to the chosen path. File.Copy is
        /// called without overwrite, and any failure is reported through the catch.
        /// </summary>
        private void exportDatabaseToFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog fd = new SaveFileDialog())
            {
                fd.CheckPathExists = true;
                fd.CheckFileExists = false;
                fd.AddExtension = true;
                fd.DefaultExt = "gmdb";
                fd.ValidateNames = true;
                fd.Title = "Great Maps: Export Database to File";
                fd.FileName = "DataExport";
                fd.InitialDirectory = initialDirectory;
                fd.Filter = "Great Maps(*.gmdb)|*.gmdb";
                fd.FilterIndex = 1;
                fd.RestoreDirectory = true;
                if (fd.ShowDialog() == DialogResult.OK)
                {
                    Cursor sc = gMapControl1.Cursor;
                    gMapControl1.Cursor = Cursors.WaitCursor;
                    try
                    {
                        string sd = Path.Combine(gMapControl1.CacheLocation, "TileDBv5");
                        sd += Path.DirectorySeparatorChar;
                        sd += GMapProvider.LanguageStr;
                        sd += Path.DirectorySeparatorChar;
                        File.Copy(sd + "Data.gmdb", fd.FileName);
                        MessageBox.Show("Database Export Complete", "Great Maps", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Export Failed " + ex.Message, "Export to database", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    gMapControl1.Cursor = sc;
                }
            }
        }

        /// <summary>
        /// Restores the general map menu when the mouse leaves any marker.
        /// </summary>
        private void gMapControl1_OnMarkerLeave(GMapMarker item)
        {
            gMapControl1.ContextMenuStrip = this.contextMenuStrip1;
            if (placeMarkOverlay.Markers.Contains(item))
            {
                //only clear move marker if mouse button is not pressed!
                if(MouseButtons != System.Windows.Forms.MouseButtons.Left)
                    markerToMove = null;
            }
        }

        /// <summary>
        /// Only placemarks react: the right-click menu switches to the placemark menu, and its Tag
        /// records which placemark the edit, delete and icon items act on.
        /// </summary>
        private void gMapControl1_OnMarkerEnter(GMapMarker item)
        {
            if (placeMarkOverlay.Markers.Contains(item))
            {
                if (!sitesLocked)
                {
                    markerToMove = item;
                }
                gMapControl1.ContextMenuStrip = this.placeMarkContextMenuStrip;
                placeMarkContextMenuStrip.Tag = item;
            }
        }

        /// <summary>
        /// Any mouse release ends a placemark drag.
        /// </summary>
        private void gMapControl1_MouseUp(object sender, MouseEventArgs e)
        {
            markerToMove = null;
        }

        /// <summary>
        /// Updates the coordinate readout on every move, and while the left button is held, moves
        /// the placemark under drag to the cursor position.
        /// </summary>
        private void gMapControl1_MouseMove(object sender, MouseEventArgs e)
        {            
            GeographicalLocation loc = ConvertToLocation(e.X, e.Y);
            UpdateMapLocationBar(loc);
            if (e.Button == MouseButtons.Left)
            {
                if (markerToMove != null)
                {
                    markerToMove.Position = new PointLatLng(loc.latitude.Value, loc.longitude.Value);
                }
            }
        }

        /// <summary>
        /// Any press on the map clears source selection before the distance calculator is given the
        /// point.
        /// </summary>
        private void gMapControl1_MouseDown(object sender, MouseEventArgs e)
        {
            DeselectAllSources();
            if (e.Button == MouseButtons.Left)
            {
                Point p = gMapControl1.PointToClient(MousePosition);

                UpdateDistanceCalculator(p);
            }
        }

        /// <summary>
        /// The exact type check means only a Tag whose type is exactly DisplayTarget raises
        /// OnTargetClick; other tags are ignored.
        /// </summary>
        private void gMapControl1_OnMarkerClick(GMapMarker item, MouseEventArgs e)
        {
            object t = item.Tag;
            if (t != null && t.GetType() == typeof(DisplayTarget))
            {
                OnTargetClick((DisplayTarget)t);

            }
            if (e.Button == MouseButtons.Left)
            {
                Point p = gMapControl1.PointToClient(MousePosition);

                UpdateDistanceCalculator(p);
            }
        }
        /// <summary>
        /// Feeds a clicked point to the distance calculator only in select mode while its window is
        /// visible. Shift alone sets the second point; any other modifier state, including Shift
        /// with Ctrl, sets the first.
        /// </summary>
        private void UpdateDistanceCalculator(Point p)
        {
            if (zoomMode == ZoomMode.Normal && distanceCalcuator.Visible)
            {
                //if shift select point 2 else select point 1
                GeographicalLocation loc = ConvertToLocation(p.X, p.Y);
                if(System.Windows.Forms.Control.ModifierKeys == Keys.Shift)
                {
                    distanceCalcuator.SetPoint2Position(loc);
                }
                else
                {
                    distanceCalcuator.SetPoint1Position(loc);
                }
            }
        }
        /// <summary>
        /// Bearing routes carry their Bearing in Tag, set in GetBearingDisplayData, which is handed
        /// to OnBearingClick.
        /// </summary>
        private void gMapControl1_OnRouteClick(GMapRoute item, MouseEventArgs e)
        {
            object t = item.Tag;
            if (t != null && t.GetType() == typeof(Bearing))
            {
                OnBearingClick((Bearing)t);
            }
            if (e.Button == MouseButtons.Left)
            {
                Point p = gMapControl1.PointToClient(MousePosition);

                UpdateDistanceCalculator(p);
            }
        }

        /// <summary>
        /// Clicks on a source display also feed the distance calculator, so a site can serve as a
        /// measuring point.
        /// </summary>
        protected override void OnMouseDownInSource(object sender, MouseEventArgs e)
        {
            base.OnMouseDownInSource(sender, e);
            if (e.Button == MouseButtons.Left)
            {
                Point p = gMapControl1.PointToClient(MousePosition);

                UpdateDistanceCalculator(p);
            }
        }

        /// <summary>
        /// Lets the user move providers between the available and chosen lists. If the current
        /// provider is no longer chosen, the first chosen provider is switched in. The submenu is
        /// rebuilt, and the file is replaced so the next start-up uses the new list.
        /// </summary>
        private void selectMapProvidersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MapSelectionDialog dlg = new MapSelectionDialog();
            dlg.AvailableMaps = availableMaps;
            dlg.SelectedMaps = userMapSelections;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                availableMaps = dlg.AvailableMaps;
                userMapSelections = dlg.SelectedMaps;
                //make sure the current map is in the list, if not select the first one in list and put it up
                if (!userMapSelections.ContainsKey(gMapControl1.MapProvider.Id))
                    SelectNewProvider(userMapSelections.First().Key);

                BuildMapProviderMenu();

                if (System.IO.File.Exists(MapProviderFileName))
                {
                    System.IO.File.Delete(MapProviderFileName);
                }

                XmlSerializer mySerializer = new XmlSerializer(typeof(SerializableDictionary<Guid, string>));
                using (var myWriter = new FileStream(MapProviderFileName, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    mySerializer.Serialize(myWriter, userMapSelections);
                }
            }
        }

        /// <summary>
        /// Builds one submenu item per chosen provider, with the provider Id stored in Tag, and
        /// checks the item for the current provider.
        /// </summary>
        private void BuildMapProviderMenu()
        {
            mapProviderToolStripMenuItem.DropDownItems.Clear();
            foreach (var selection in userMapSelections)
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem(selection.Value);
                menuItem.Tag = selection.Key;
                mapProviderToolStripMenuItem.DropDownItems.Add(menuItem);
                if (selection.Key.Equals(gMapControl1.MapProvider.Id))
                {
                    menuItem.Checked = true;
                }
            }
        }


        /// <summary>
        /// Clears every check mark and checks the clicked item; the provider is switched only when
        /// the clicked Id differs from the current one.
        /// </summary>
        private void mapProviderToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            foreach (ToolStripMenuItem mi in mapProviderToolStripMenuItem.DropDownItems)
            {
                mi.Checked = false;
            }
            ToolStripMenuItem itemClicked = (ToolStripMenuItem)e.ClickedItem;
            Guid providerId = (Guid)(itemClicked.Tag);
            itemClicked.Checked = true;
            //make sure it's a new provider
            if (!gMapControl1.MapProvider.Id.Equals(providerId))
            {
                SelectNewProvider(providerId);
            }
        }

        /// <summary>
        /// Finds the provider with the given Id, makes it current and saves the Id so the
        /// constructor picks it on the next start; an unknown Id changes nothing.
        /// </summary>
        private void SelectNewProvider(Guid providerGuid)
        {
            foreach (GMapProvider provider in GMapProviders.List)
            {

                Guid id = provider.Id;
                if (id.Equals(providerGuid))
                {
                    gMapControl1.MapProvider = provider;
                    GallaTra.Properties.Settings.Default.MapGUID = gMapControl1.MapProvider.Id.ToString();
                    GallaTra.Properties.Settings.Default.Save();
                    break;
                }
            }
        }
        #endregion

        /// <summary>
        /// The location comes from the context menu's Tag, set when the menu opened, so the site is
        /// placed where the right-click happened rather than where the mouse is now.
        /// </summary>
        private void siteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnNewLocalSite((GeographicalLocation)contextMenuStrip1.Tag);
        }

        private void mobileSiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnNewMobileSiteAdded((GeographicalLocation)contextMenuStrip1.Tag);
        }

        private void virtualSiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnNewVirtualSite((GeographicalLocation)contextMenuStrip1.Tag);
        }

        private void beaconToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnNewBeaconSite((GeographicalLocation)contextMenuStrip1.Tag);
        }

        private void remoteSiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnNewRemoteSite((GeographicalLocation)contextMenuStrip1.Tag);
        }
        /// <summary>
        /// Records the right-click point for the zoom buttons and its location for the menu items,
        /// which read contextMenuStrip1.Tag. The speaker item is shown only when an mp3 editor
        /// exists, and its text depends on whether a speaker is selected.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            Point p = gMapControl1.PointToClient(MousePosition);
            zoomOutBtn.Tag = zoomInBtn.Tag = p;
            contextMenuStrip1.Tag = ConvertToLocation(p.X, p.Y);
            if (Hub.mp3Editor != null)
            {
                if (Hub.mp3Editor.GetCurrentlySelectedSpeaker() == null)
                    setSpeakerLocationToolStripMenuItem.Text = "Add New Speaker at this location";
                else
                    this.setSpeakerLocationToolStripMenuItem.Text = "Set Speaker Location";
                setSpeakerLocationToolStripMenuItem.Visible = true;
            }
            else
                setSpeakerLocationToolStripMenuItem.Visible = false;

            if (this.distanceCalcuator.Visible)
                this.showDistanceCalculatorToolStripMenuItem.Text = "Hide Distance Calculator";
            else
                this.showDistanceCalculatorToolStripMenuItem.Text = "Calculate Distance...";
        }

        /// <summary>
        /// Centers on the right-click point, then steps the zoom up one level.
        /// </summary>
        private void zoomInToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GeographicalLocation loc = (GeographicalLocation)contextMenuStrip1.Tag;
            gMapControl1.Position = new PointLatLng(loc.latitude.Value, loc.longitude.Value);
            gMapControl1.Zoom++;
        }

        /// <summary>
        /// Centers on the right-click point, then steps the zoom down one level.
        /// </summary>
        private void zoomOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GeographicalLocation loc = (GeographicalLocation)contextMenuStrip1.Tag;
            gMapControl1.Position = new PointLatLng(loc.latitude.Value, loc.longitude.Value);
            gMapControl1.Zoom--;
        }

        /// <summary>
        /// MGRS is copied with the MGRS overload; other formats use the location's default text.
        /// </summary>
        private void copyLocationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GeographicalLocation.DefaultFormat != GeographicalLocation.LocationFormat.MGRS)
                Clipboard.SetText(((GeographicalLocation)contextMenuStrip1.Tag).ToString());
            else
                Clipboard.SetText(((GeographicalLocation)contextMenuStrip1.Tag).ToString(GeographicalLocation.LocationFormat.MGRS, 5));
        }

        /// <summary>
        /// Passes the right-click location to the base class's speaker handling.
        /// </summary>
        private void setSpeakerLocationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GeographicalLocation loc = (GeographicalLocation)contextMenuStrip1.Tag;
            this.SpeakerLocationMenuItemSelected(loc);
        }

        public override Bitmap CaptureMapImageBitmap()
        {
            return gMapControl1.GetMapImageBitMap();
        }

        /// <summary>
        /// The captured image is disposed whether or not the user saves it; the format follows the
        /// extension typed into the dialog.
        /// </summary>
        private void captureButton_Click(object sender, EventArgs e)
        {
            Image myimage = CaptureMapImageJPG();
            using (SaveFileDialog svd = new SaveFileDialog())
            {
                if (svd.ShowDialog() == DialogResult.OK)
                {
                    myimage.Save(svd.FileName);
                }
            }
            myimage.Dispose();
        }

        /// <summary>
        /// Asks the host, through the base class, for a new ESRI map.
        /// </summary>
        private void newESRIMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.OnNewMapRequest(MapTypeEventArgs.MapType.ESRI);
        }

        /// <summary>
        /// Changes the icon of the placemark stored in the menu's Tag by
        /// gMapControl1_OnMarkerEnter. The key is stored too, so saving and reloading keeps the
        /// chosen icon.
        /// </summary>
        private void placemarkIconMenu_Click(object sender, EventArgs e)
        {
            GMapPlacemark marker = (GMapPlacemark)placeMarkContextMenuStrip.Tag;
            if (marker != null)
            {
                marker.PlacemarkBitMap = new Bitmap(placemarkIconMenu.SelectedImage);
                marker.PlacemarkKey = placemarkIconMenu.Key;
                gMapControl1.Invalidate();
            }
        }

        /// <summary>
        /// Creates a placemark at the right-click location with the picked icon and opens the edit
        /// dialog, which may change its position and name. It is added only on OK; otherwise its
        /// bitmap resources are released through Dispose.
        /// </summary>
        private void placeMarkImageGrid_Click(object sender, EventArgs e)
        {
            if (this.placeMarkImageGrid.SelectedImage != null)
            {
                GeographicalLocation gloc = (GeographicalLocation)contextMenuStrip1.Tag;
                Bitmap bitmap = new Bitmap(this.placeMarkImageGrid.SelectedImage);
                GMapPlacemark marker = new GMapPlacemark(new PointLatLng(gloc.latitude.Value, gloc.longitude.Value), bitmap, placeMarkImageGrid.Key);
                marker.ToolTipText = "Placemark";
                PlacemarkDialog dlg = new PlacemarkDialog(marker, this.LatLongFormat);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    marker.Position = new PointLatLng(dlg.GeoLocation.latitude.Value, dlg.GeoLocation.longitude.Value);
                    marker.ToolTipText = dlg.SiteName;
                    placeMarkOverlay.Markers.Add(marker);
                }
                else
                    marker.Dispose();
            }
        }

        /// <summary>
        /// Edits the placemark chosen through the context menu, then clears the Tag so a later menu
        /// action cannot act on a placemark the mouse has left.
        /// </summary>
        private void editPlacemarkMenuItem_Click(object sender, EventArgs e)
        {
            GMapPlacemark marker = (GMapPlacemark)this.placeMarkContextMenuStrip.Tag;
            if (marker == null)
                return;
            PlacemarkDialog dlg = new PlacemarkDialog(marker, this.LatLongFormat);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                marker.Position = new PointLatLng(dlg.GeoLocation.latitude.Value, dlg.GeoLocation.longitude.Value);
                marker.ToolTipText = dlg.SiteName;
            }
            placeMarkContextMenuStrip.Tag = null;
        }

        /// <summary>
        /// After confirmation, removes and disposes the placemark and restores the general map
        /// menu, since the mouse may still be over where the marker was.
        /// </summary>
        private void deletePlacemarkMenuItem_Click(object sender, EventArgs e)
        {
            if (placeMarkContextMenuStrip.Tag != null)
            {
                GMapMarker marker = (GMapMarker)this.placeMarkContextMenuStrip.Tag;
                if (TopMostMessageBox.Show("Do you want to delete this placemark?", "Delete Placemark", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    placeMarkOverlay.Markers.Remove(marker);
                    marker.Dispose();
                    placeMarkContextMenuStrip.Tag = null;
                    gMapControl1.ContextMenuStrip = this.contextMenuStrip1;
                }
            }
        }

        /// <summary>
        /// Toggles placemark visibility together with the Add Placemark menu item and saves the
        /// choice, so the constructor restores it next time.
        /// </summary>
        private void showPlacemarksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (showPlacemarksToolStripMenuItem.Checked == true)
            {
                showPlacemarksToolStripMenuItem.Checked = false;
                placeMarkOverlay.IsVisibile = false;
                addPlacemarkToolStripMenuItem.Visible = false;
                GallaTra.Properties.Settings.Default.ShowPlacemarks = false;
            }
            else
            {
                showPlacemarksToolStripMenuItem.Checked = true;
                placeMarkOverlay.IsVisibile = true;
                addPlacemarkToolStripMenuItem.Visible = true;
                GallaTra.Properties.Settings.Default.ShowPlacemarks = true;
            }
            GallaTra.Properties.Settings.Default.Save();
            gMapControl1.Invalidate();
        }

        /// <summary>
        /// Replaces the placemark file with one entry per placemark holding its icon key, tooltip
        /// text and position. The loop casts every marker to GMapPlacemark, since only placemarks
        /// are added to this overlay.
        /// </summary>
        public void SavePlaceMarks()
        {
            if (System.IO.File.Exists(PlacemarkFileName))
                System.IO.File.Delete(PlacemarkFileName);

            List<PlacemarkDiscriptor> pList = new List<PlacemarkDiscriptor>();
            foreach (GMapPlacemark marker in placeMarkOverlay.Markers)
            {
                pList.Add(new PlacemarkDiscriptor()
                {
                    PlacemarkKey = marker.PlacemarkKey,
                    Description = marker.ToolTipText,
                    Latitude = marker.Position.Lat,
                    Longitude = marker.Position.Lng
                });
            }

            XmlSerializer mySerializer = new XmlSerializer(typeof(List<PlacemarkDiscriptor>));
            using (var myWriter = new FileStream(PlacemarkFileName, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                mySerializer.Serialize(myWriter, pList);
            }
        }

        /// <summary>
        /// Adds any icon files found in the placemark icon folder to the image list, using the file
        /// name as key; files that fail to load are skipped. The image list is given to both icon
        /// grids before reading the placemark file, because MakePlaceMarks looks icons up through
        /// placemarkIconMenu.ImageList.
        /// </summary>
        public void RestorePlacemarks()
        {
            if (Directory.Exists(PlacemarkImageListDirectory))
            {
                string[] fileList = Directory.GetFiles(PlacemarkImageListDirectory);
                foreach (string file in fileList)
                {
                    try
                    {
                        Image im = Image.FromFile(file);
                        placeMarkImageList.Images.Add(Path.GetFileName(file), im);
                    }
                    catch { }
                }
            }

            this.placeMarkImageGrid.ImageList = placeMarkImageList;
            this.placemarkIconMenu.ImageList = placeMarkImageList;
            
            ReadPlaceMarksFromFile(PlacemarkFileName);
        }

        /// <summary>
        /// Loads placemarks from the app's own XML format or from a GPX file; the extension test is
        /// case-sensitive, so other extensions, including upper-case ones, are ignored. Parse
        /// errors are shown to the user and no placemarks are added.
        /// </summary>
        private void ReadPlaceMarksFromFile(string fileName)
        {
            if (System.IO.File.Exists(fileName))
            {
                if (System.IO.Path.GetExtension(fileName) == ".xml")
                {
                    try
                    {
                        XmlSerializer mySerializer = new XmlSerializer(typeof(List<PlacemarkDiscriptor>));
                        List<PlacemarkDiscriptor> pList;
                        using (FileStream myFileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                        {
                            System.Xml.XmlReader reader = System.Xml.XmlReader.Create(myFileStream);
                            //Deserialize
                            pList = (List<PlacemarkDiscriptor>)mySerializer.Deserialize(reader);
                        }
                        MakePlaceMarks(pList);
                    }
                    catch (Exception e)
                    {
                        TopMostMessageBox.Show("Placemark file not formatted correctly. " + e.Message, "Placemark File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (System.IO.Path.GetExtension(fileName) == ".gpx")
                {
                    // GPX waypoints carry no icon, so the user picks one icon before parsing and
                    // every imported waypoint uses it.
                    PlacemarkIconSelectionDialog iconDlg = new PlacemarkIconSelectionDialog();
                    iconDlg.PlaceMarkImageList = placemarkIconMenu.ImageList;
                    iconDlg.ShowDialog();
                    try
                    {
                        XmlSerializer mySerializer = new XmlSerializer(typeof(gpx));
                        List<PlacemarkDiscriptor> pList = new List<PlacemarkDiscriptor>();
                        using (FileStream myFileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                        {
                            System.Xml.XmlReader reader = System.Xml.XmlReader.Create(myFileStream);
                            //Deserialize
                            gpx gpxList = (gpx)mySerializer.Deserialize(reader);
                            if (gpxList != null)
                            {
                                foreach (wpt pt in gpxList.wpt)
                                {
                                    PlacemarkDiscriptor pd = new PlacemarkDiscriptor();
                                    pd.Latitude = pt.lat;
                                    pd.Longitude = pt.lon;
                                    pd.Description = pt.name;
                                    pd.PlacemarkKey = iconDlg.ImageKey;
                                    pList.Add(pd);
                                }
                            }
                            MakePlaceMarks(pList);
                        }
                    }
                    catch (Exception e)
                    {
                        TopMostMessageBox.Show("Placemark file not formatted correctly. " + e.Message, "Placemark File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

        }

        /// <summary>
        /// Builds a placemark for each descriptor; a key missing from the image list makes the
        /// indexer return null, and the first image is used instead. The stored key is kept as it
        /// was, even when the fallback image is shown.
        /// </summary>
        private void MakePlaceMarks(List<PlacemarkDiscriptor> pList)
        {
            if (pList != null)
            {
                foreach (PlacemarkDiscriptor pd in pList)
                {
                    Image im = placemarkIconMenu.ImageList.Images[pd.PlacemarkKey];
                    if (im == null)
                        im = placemarkIconMenu.ImageList.Images[0];
                    Bitmap bitmap = new Bitmap(im);
                    GMapPlacemark marker = new GMapPlacemark(new PointLatLng(pd.Latitude, pd.Longitude), bitmap, pd.PlacemarkKey);
                    marker.ToolTipText = pd.Description;
                    placeMarkOverlay.Markers.Add(marker);
                }
            }
        }

        /// <summary>
        /// Writes the current placemarks to the cache file first, then copies that file to the
        /// chosen path, overwriting any existing file.
        /// </summary>
        private void exportPlacemarksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SavePlaceMarks();
            SaveFileDialog fd = new SaveFileDialog();
            fd.InitialDirectory = System.IO.Path.Combine(GetDefaultDirectory(), "Galtebex Systems");
            fd.Filter = "XML (*.xml)|*.xml";
            fd.DefaultExt = "xml";
            fd.FileName = string.Empty;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                System.IO.File.Copy(PlacemarkFileName, fd.FileName, true);
            }
        }

        /// <summary>
        /// Reads the default folder from the per-user registry key, creating the key when absent.
        /// When the key has no values, or has values but no DefaultDir, the user's documents folder
        /// is used.
        /// </summary>
        private static string GetDefaultDirectory()
        {
            RegistryKey winKey = Registry.CurrentUser.CreateSubKey("Software\\Galtebex Systems\\TargetTrack");
            string initialDir = string.Empty;
            if (winKey.ValueCount > 0)
            {
                initialDir = (string)winKey.GetValue("DefaultDir", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            }
            else
            {
                initialDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            winKey.Close();
            return initialDir;
        }

        /// <summary>
        /// Saves the placemark file and repaints after the dialog even when it is cancelled, so the
        /// file always matches what the overlay holds.
        /// </summary>
        private void importPlacemarksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.InitialDirectory = fd.InitialDirectory = System.IO.Path.Combine(GetDefaultDirectory(), "Galtebex Systems");
            fd.Filter = "Placmark Files(*.xml;*.gpx)|*.xml;*.gpx";
            fd.DefaultExt = "xml";
            if (fd.ShowDialog() == DialogResult.OK)
            {
                ReadPlaceMarksFromFile(fd.FileName);
            }
            this.SavePlaceMarks();
            gMapControl1.Invalidate();
        }

        /// <summary>
        /// Hides the placemark submenu while placemarks are hidden, and hides delete and export
        /// when there are none.
        /// </summary>
        private void mapToolStripDropDownButton_DropDownOpening(object sender, EventArgs e)
        {
            placemarksToolStripMenuItem.Visible = showPlacemarksToolStripMenuItem.Checked;
            deletePlacemarksToolStripMenuItem.Visible = (placeMarkOverlay.Markers.Count > 0);
            exportPlacemarksToolStripMenuItem.Visible = (placeMarkOverlay.Markers.Count > 0);
        }

        /// <summary>
        /// After confirmation, removes every placemark, resets the context menu and deletes the
        /// saved file so nothing returns on the next restore.
        /// </summary>
        private void deletePlacemarksToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (TopMostMessageBox.Show("Delete All Placemarks?\nThis cannot be undone!","Delete Placemarks",MessageBoxButtons.YesNo,MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                placeMarkOverlay.Markers.Clear();
                placeMarkContextMenuStrip.Tag = null;
                gMapControl1.ContextMenuStrip = this.contextMenuStrip1;
                //now delete the file
                if (System.IO.File.Exists(PlacemarkFileName))
                    System.IO.File.Delete(PlacemarkFileName);
            }
        }

        private void listPlacemarksToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Deleting entries older than the current time removes every tile stored in the primary
        /// cache up to now; errors are shown in a message box.
        /// </summary>
        private void clearMapCacheToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (TopMostMessageBox.Show("Do you want to clear the mapping cache memory", "Clear Cache Memory", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                try
                {
                    gMapControl1.Manager.PrimaryCache.DeleteOlderThan(DateTime.Now, null);
                    TopMostMessageBox.Show("Cache is clear", "Done");
                }
                catch (Exception ex)
                {
                    TopMostMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Opens Explorer with the tile database folder selected.
        /// </summary>
        private void openCacheFileLocationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string argument = "/select, \"" + gMapControl1.CacheLocation + "TileDBv5" + "\"";

                System.Diagnostics.Process.Start("explorer.exe", argument);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to open: " + ex.Message, "GMap.NET", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Toggles the calculator window; its VisibleChanged handler adds or removes the distance
        /// overlay, and the menu text names the next action.
        /// </summary>
        private void showDistanceCalculatorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.distanceCalcuator.Visible)
            {
                this.distanceCalcuator.Hide();
                this.showDistanceCalculatorToolStripMenuItem.Text = "Calculate Distance...";
            }
            else
            {
                this.distanceCalcuator.Show();
                this.showDistanceCalculatorToolStripMenuItem.Text = "Hide Distance Calculator";
            }
        }
    }
}
