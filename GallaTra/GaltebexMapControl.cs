/*
 * Displays a raster map image on a zoomable, pannable DrawingBoard and draws bearing lines and
 * target position estimates over it, translating between geographic locations and board pixels.
 * NewMap reads the map bounds from doubles stored near the end of the image file, and mapCoords
 * turns them into scale factors and intercepts that ConvertToPoint and ConvertToLocation combine
 * with the board's Origin and ZoomFactor. The zoom handler recomputes that scaling for the zoomed
 * image size. Each origin change sets panning and restarts a 50 ms timer, and overlays are skipped
 * until the timer fires and repaints. The same tick records the settled view in a nested back and
 * forward history, while Back and Forward set SuppressViewAdd so that replaying a stored view is
 * not recorded again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using Galtebex.GeoConversion;
using SignalTrack.Targeting;
using SignalTrack.Data;
using SignalTrack;
using SignalTrack.Localization;
using TargetTrackCDB;
using SignalTrack.Collectors;
using System.Drawing.Drawing2D;

namespace GallaTra
{
    /// <summary>
    /// Summary description for GaltebexMapControl.
    /// </summary>
    public class GaltebexMapControl : SolvanexMapUserControl
    {
        // Map membvers.
        private MapCoords mapCoords;
        /// <summary>
        /// Set to the path given to NewMap before the file is opened, so it holds that path even
        /// when loading fails.
        /// </summary>
        private string mapFileName;
        /// <summary>
        /// Up to ScrollbarsVisible, these members forward to DrawingBoard1, which keeps the actual
        /// state; reading one after the board changes it returns the board's current value.
        /// </summary>
        public DrawingBoard.Mode PanMode
        {
            get { return DrawingBoard1.PanMode; }
            set { DrawingBoard1.PanMode = value; }
        }
        public MouseButtons PanButton
        {
            get { return DrawingBoard1.PanButton; }
            set { DrawingBoard1.PanButton = value; }
        }
        public bool ZoomOnMouseWheel
        {
            get { return DrawingBoard1.ZoomOnMouseWheel; }
            set { DrawingBoard1.ZoomOnMouseWheel = value; }
        }
        public double ZoomFactor
        {
            get { return DrawingBoard1.ZoomFactor; }
            set { DrawingBoard1.ZoomFactor = value; }
        }
        /// <summary>
        /// Origin is in image pixels: ConvertToPoint and ConvertToLocation multiply it by
        /// ZoomFactor to get the screen offset, and the scroll bars that set it use the image width
        /// and height as their maximum.
        /// </summary>
        public Point Origin
        {
            get { return DrawingBoard1.Origin; }
            set { DrawingBoard1.Origin = value; }
        }
        public bool StretchImageToFit
        {
            get { return DrawingBoard1.StretchImageToFit; }
            set { DrawingBoard1.StretchImageToFit = value; }
        }
        public Size ApparentImageSize
        {
            get { return DrawingBoard1.ApparentImageSize; }
        }
        public void fittoscreen()
        {
            DrawingBoard1.fittoscreen();
        }
        public void InvertColors()
        {
            DrawingBoard1.InvertColors();
        }
        public void ZoomIn()
        {
            DrawingBoard1.ZoomIn();
        }
        public void ZoomOut()
        {
            DrawingBoard1.ZoomOut();
        }
        /// <summary>
        /// Starts true to match the designer layout, where both scroll bars are shown beside the
        /// board.
        /// </summary>
        private bool m_ScrollVisible = true;
        public bool ScrollbarsVisible
        {
            get { return m_ScrollVisible; }
            set
            {
                m_ScrollVisible = value;
                this.HScrollBar1.Visible = value;
                this.VScrollBar1.Visible = value;
                // With the bars hidden the board fills the control; with them shown it shrinks to
                // leave room at the right and bottom. For example, a 943 by 474 client area with
                // 17-pixel bars gives a 926 by 457 board, which is the designer size.
                if (!value)
                {
                    DrawingBoard1.Dock = System.Windows.Forms.DockStyle.Fill;
                }
                else
                {
                    DrawingBoard1.Dock = System.Windows.Forms.DockStyle.None;
                    DrawingBoard1.Location = new Point(0, 0);
                    DrawingBoard1.Width = this.ClientSize.Width - VScrollBar1.Width;
                    DrawingBoard1.Height = this.ClientSize.Height - HScrollBar1.Height;
                }
            }
        }
        public System.Drawing.Image Image
        {
            get { return DrawingBoard1.Image; }
            set
            {
                DrawingBoard1.Image = value;
                // Without an image there is nothing to scroll, so both bars are disabled; a
                // non-null image leaves DrawingBoard1_SetScrollPositions to enable them.
                if (value == null)
                {
                    HScrollBar1.Enabled = false;
                    VScrollBar1.Enabled = false;
                }
            }
        }
        // you would not use this for setting the background image on purpose... just asigning
        // it a value is enough to start a chain of events and updates
        public System.Drawing.Image initialimage
        {
            get { return DrawingBoard1.initialimage; }
            set
            {
                DrawingBoard1.initialimage = value;
                if (value == null)
                {
                    HScrollBar1.Enabled = false;
                    VScrollBar1.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Declared new so that assigning BackgroundImage on this control sets the board's
        /// background rather than the user control's own, with the same scroll bar handling as
        /// Image.
        /// </summary>
        public new System.Drawing.Image BackgroundImage
        {
            get { return DrawingBoard1.BackgroundImage; }
            set
            {
                DrawingBoard1.BackgroundImage = value;
                if (value == null)
                {
                    HScrollBar1.Enabled = false;
                    VScrollBar1.Enabled = false;
                }
            }
        }
        public void RotateFlip(RotateFlipType RotateFlipType)
        {
            DrawingBoard1.RotateFlip(RotateFlipType);
        }

        #region drawing board handlers and events
        /// <summary>
        /// Handles the board's SetScrollPositions event and keeps the scroll bars in step with the
        /// board's zoom and origin. The visible extent in image pixels is the board size divided by
        /// the zoom factor. A 926-pixel-wide board at zoom 2 shows 463 image pixels, so for a
        /// 2000-pixel image the horizontal bar gets LargeChange 463 and Maximum 2000, and its Value
        /// can then reach 1538, the last origin that still fills the board.
        /// </summary>
        private void DrawingBoard1_SetScrollPositions()
        {
            // Specify how and when to scroll
            int ptx = DrawingBoard1.Origin.X;
            int pty = DrawingBoard1.Origin.Y;
            int picturewidth = (int)Math.Round(DrawingBoard1.Width / DrawingBoard1.ZoomFactor, MidpointRounding.AwayFromZero);
            int pictureheight = (int)Math.Round(DrawingBoard1.Height / DrawingBoard1.ZoomFactor, MidpointRounding.AwayFromZero);

            // Maximum is set before Value below because the scroll bar rejects a Value above
            // Maximum; DrawingBoard1.Image must be non-null when this event is raised.
            HScrollBar1.Maximum = DrawingBoard1.Image.Width;
            VScrollBar1.Maximum = DrawingBoard1.Image.Height;

            // The non-short-circuit | evaluates both sides, which have no side effects here. When
            // the whole width fits or the image is stretched, the bar is disabled and reset to 0;
            // if that changes its Value, ValueChanged moves Origin to match.
            if (picturewidth >= DrawingBoard1.Image.Width | StretchImageToFit)
            {
                HScrollBar1.Enabled = false;
                HScrollBar1.Value = 0;
            }
            else
            {
                HScrollBar1.LargeChange = picturewidth;
                HScrollBar1.Enabled = true;
                // Puts the thumb at the board's current origin so the bar and the board agree.
                HScrollBar1.Value = ptx;
            }

            if (pictureheight >= DrawingBoard1.Image.Height | StretchImageToFit)
            {
                VScrollBar1.Enabled = false;
                VScrollBar1.Value = 0;
            }
            else
            {
                VScrollBar1.Enabled = true;
                VScrollBar1.LargeChange = pictureheight;
                VScrollBar1.Value = pty;
            }

            // Each source display is repositioned after the scroll update so it follows the moved
            // map.
            foreach (SourceDisplay sd in SourceDisplayManager.SourceDisplayList)
                SetLocationOfSourceDisplay(sd);
        }

        /// <summary>
        /// Both bars share this handler, so the origin is rebuilt from both current values
        /// whichever bar moved, and the map is flagged as changed.
        /// </summary>
        private void ScrollBar_ValueChanged(object sender, System.EventArgs e)
        {
            DrawingBoard1.Origin = new Point(HScrollBar1.Value, VScrollBar1.Value);
            MapHasChanged = true;
        }

        /// <summary>
        /// Wired only to the horizontal bar in InitializeComponent. Dragging the thumb turns
        /// history recording off so intermediate positions are not saved; the end of any scroll
        /// turns it back on and records the final origin and zoom as one view.
        /// </summary>
        private void ScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.Type == ScrollEventType.EndScroll)
            {
                viewManager.SuppressViewAdd = false;
                viewManager.AddNewView(DrawingBoard1.Origin, DrawingBoard1.ZoomFactor);
            }
            if (e.Type == ScrollEventType.ThumbTrack)
                viewManager.SuppressViewAdd = true;
        }
        #endregion

        /// <summary>
        /// Hooks the board's zoom, paint and origin events, creates the debounce timer and starts
        /// the view history with the board's initial origin and zoom. The history then holds one
        /// view at index 0 and Back stays disabled. InitializeComponent must run first because
        /// every handler here refers to controls it creates.
        /// </summary>
        public GaltebexMapControl()
        {
            //This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // these routines are used to handle interaction between maps
            // and targets passed in.
            DrawingBoard1.ZoomLevelChanged += new EventHandler(DrawingBoard1_ZoomLevelChanged);
            DrawingBoard1.Paint += new PaintEventHandler(DrawingBoard1_Paint);
            DrawingBoard1.OriginChanged += new EventHandler(DrawingBoard1_OriginChanged);

            ocTimer = new System.Windows.Forms.Timer();
            // Each origin change restarts this timer, so it ticks 50 ms after the last change of a
            // drag or scroll rather than after each one.
            ocTimer.Interval = 50;
            ocTimer.Tick += new EventHandler(OcTimer_Tick);

            // The Select tool is active at start, matching the PanMode NONE set by the designer.
            normalCursorButton.Checked = true;

            MapHasChanged = false;

            // Shown only when SolvanexESRIMapControl.ESRIInitialized is true.
            newESRIMapToolStripMenuItem.Visible = SolvanexESRIMapControl.ESRIInitialized;
            viewManager = new ViewManager(DrawingBoard1.Origin, DrawingBoard1.ZoomFactor);
            viewManager.ReachedEnd += new EventHandler(ViewManager_ReachedEnd);
            viewManager.ReachedBeginning += new EventHandler(ViewManager_ReachedBeginning);
        }

        /// <summary>
        /// Raised when PrevView lands on index 0, and by Clear. Back is disabled, and Forward is
        /// enabled when more than one view exists, since a later view then remains.
        /// </summary>
        private void ViewManager_ReachedBeginning(object sender, EventArgs e)
        {
            prevViewButton.Enabled = false;
            if (viewManager.ViewCount > 1)
                nextViewButton.Enabled = true;
        }

        /// <summary>
        /// Raised by AddNewView whenever the new index is above 0, by NextView on the last view,
        /// and by Clear. Forward is disabled, and Back is enabled when more than one view exists.
        /// </summary>
        private void ViewManager_ReachedEnd(object sender, EventArgs e)
        {
            nextViewButton.Enabled = false;
            if (viewManager.ViewCount > 1)
                prevViewButton.Enabled = true;
        }

        private void OcTimer_Tick(object sender, EventArgs e)
        {
            // The timer fires once, then marks panning as finished and repaints the bearings and
            // targets skipped meanwhile. It records the view before lifting suppression, so a view
            // reached through Back or Forward is not added again.
            ocTimer.Stop();
            panning = false;
            DrawingBoard1.Invalidate();
            viewManager.AddNewView(DrawingBoard1.Origin, DrawingBoard1.ZoomFactor);
            viewManager.SuppressViewAdd = false;
        }

        /// <summary>
        /// Stop then Start restarts the countdown. With origin changes every 20 ms during a drag
        /// the timer never fires; it ticks once 50 ms after the last change and clears panning.
        /// </summary>
        private void DrawingBoard1_OriginChanged(object sender, EventArgs e)
        {
            panning = true;
            ocTimer.Stop();
            ocTimer.Start();
        }

        /// <summary>
        /// True from an origin change until the timer tick; while it is set, Paint skips bearings
        /// and targets.
        /// </summary>
        private bool panning;
        private System.Windows.Forms.Timer ocTimer;
        /// <summary>
        /// Back and forward history of origin and zoom pairs; the constructor creates it, so it is
        /// never null once the control exists.
        /// </summary>
        private ViewManager viewManager;
        /// <summary>
        /// Bearing end points are kept as geographic locations and converted with ConvertToPoint on
        /// every paint, so the lines follow the current origin and zoom. A line is drawn only when
        /// its OnMap flag is set and the display flag for its type, average or single bearing, is
        /// on.
        /// </summary>
        private void DrawingBoard1_Paint(object sender, PaintEventArgs e)
        {
            if (!panning)
            {
                // Draw bearings
                foreach (KeyValuePair<Bearing, BearingDisplayData> kvp in bearingDisplayDataDictionary)
                {
                    if (kvp.Value.OnMap)
                    {
                        if ((SolvanexMapUserControl.ShowAverageBearingLines && kvp.Value.BearingType == BearingDisplayData.BearingTypeEnum.avgBearing)
                            || (SolvanexMapUserControl.ShowBearingLines && kvp.Value.BearingType == BearingDisplayData.BearingTypeEnum.bearing))
                        {
                            Point pt = ConvertToPoint(kvp.Value.StartPt);
                            Point pt2 = ConvertToPoint(kvp.Value.EndPt);
                            e.Graphics.DrawLine(new Pen(new SolidBrush(kvp.Value.Color), LineWidth), pt, pt2);
                        }
                    }
                }
                // Draw targets
                PaintTargets(e);
            }
        }

        /// <summary>
        /// Draws up to three optional layers per target, in dictionary order: the instantaneous
        /// estimate ellipses, the average ellipse as either an outline or a heat map, and the
        /// average position marker with its name.
        /// </summary>
        private void PaintTargets(PaintEventArgs e)
        {
            // draw positions and ellipses
            foreach (KeyValuePair<DisplayTarget, TargetEstimateDisplayData> kvp in targetDisplayDataDictionary)
            {
                if (SolvanexMapUserControl.ShowPositionEstimates && kvp.Value.InstantaneousEstimateRectangles.Count > 0)
                {
                    int colorVal = PositionEstimateColor.ToArgb();
                    // Alpha rises in equal steps, so later rectangles in the list are more opaque:
                    // 5 rectangles give a step of 51 and alphas of 51, 102, 153, 204 and 255.
                    // Integer division makes the step 0 for more than 255 rectangles, so every
                    // ellipse is then fully transparent; the Count check above keeps the divisor
                    // from being zero.
                    int alphaRange = 255 / kvp.Value.InstantaneousEstimateRectangles.Count;
                    int alpha = 0;
                    SolidBrush brush = new SolidBrush(PositionEstimateColor);
                    foreach (Rectangle rect in kvp.Value.InstantaneousEstimateRectangles)
                    {
                        alpha = alpha + alphaRange;
                        // The mask keeps the red, green and blue bytes of PositionEstimateColor
                        // and the shift puts the current alpha in the top byte; the one brush is
                        // reused by changing its Color and is disposed after the loop.
                        colorVal = (colorVal & 0x00FFFFFF) | (alpha << 24);
                        brush.Color = Color.FromArgb(colorVal);
                        e.Graphics.FillEllipse(brush, rect);
                    }
                    brush.Dispose();
                }
                if (SolvanexMapUserControl.ShowAveragePositionEstimateEllipse && kvp.Value.EllipsePoints != null)
                {
                    // The outline is drawn 3 pixels wide in the target colour. DrawEllipse takes
                    // precedence over DrawHeatMap when both flags are set.
                    if (SolvanexMapUserControl.DrawEllipse) e.Graphics.DrawLines(new Pen(kvp.Key.TargetColor, 3), kvp.Value.EllipsePoints);
                    else if (SolvanexMapUserControl.DrawHeatMap)
                    {
                        // The heat map fills the ellipse outline with a gradient from the target
                        // colour at the centre of LocationRectangle to its inverse at the edge, so
                        // red (255, 0, 0) fades to cyan (0, 255, 255).
                        GraphicsPath gp = new GraphicsPath();
                        gp.AddLines(kvp.Value.EllipsePoints);
                        PathGradientBrush pb = new PathGradientBrush(gp);
                        {
                            // Midpoint by integer division: Left 100 and Right 111 give 100 + 11 /
                            // 2 = 105.
                            int Ex = kvp.Value.LocationRectangle.Left + (kvp.Value.LocationRectangle.Right - kvp.Value.LocationRectangle.Left) / 2;
                            int Ey = kvp.Value.LocationRectangle.Top + (kvp.Value.LocationRectangle.Bottom - kvp.Value.LocationRectangle.Top) / 2;
                            pb.CenterPoint = new PointF(Ex, Ey);
                            pb.CenterColor = kvp.Key.TargetColor;
                            Color surroundColor = Color.FromArgb(255 - kvp.Key.TargetColor.R, 255 - kvp.Key.TargetColor.G, 255 - kvp.Key.TargetColor.B);
                            // A colour built from three components is opaque, so masking with
                            // 0x3FFFFFFF drops its alpha from 255 to 63 and keeps the edge
                            // translucent.
                            pb.SurroundColors = new Color[] { Color.FromArgb(surroundColor.ToArgb() & 0x3FFFFFFF) };
                            e.Graphics.FillPath(pb, gp);
                            SizeF sz = e.Graphics.MeasureString(kvp.Value.Name, kvp.Value.NameFont);
                            // The name is centred on the same point by offsetting it by half its
                            // measured width and height.
                            RectangleF rect = new RectangleF(new PointF(Ex - sz.Width / 2, Ey - sz.Height / 2), sz);
                            // OR with 0xFF000000 sets the alpha byte to 255 for an opaque label;
                            // unchecked is needed because the constant exceeds the range of int.
                            SolidBrush brush = new SolidBrush(Color.FromArgb(surroundColor.ToArgb() | unchecked((int)0xFF000000)));
                            e.Graphics.DrawString(kvp.Value.Name, kvp.Value.NameFont, brush, rect);
                        }
                    }
                }
                // Skipped in heat-map mode, where the name is already drawn at the gradient's
                // centre; like the ellipse, it needs EllipsePoints. The marker and the name box
                // are filled in the target colour, and the text is drawn in the inverse colour
                // from the box's top-left corner.
                if (SolvanexMapUserControl.ShowAveragePositionEstimate && !SolvanexMapUserControl.DrawHeatMap && kvp.Value.EllipsePoints != null)
                {
                    e.Graphics.FillEllipse(new SolidBrush(kvp.Key.TargetColor), kvp.Value.LocationRectangle);
                    e.Graphics.FillRectangle(new SolidBrush(kvp.Key.TargetColor), kvp.Value.NameRectangle);
                    SolidBrush sb = new SolidBrush(Color.FromArgb(255 - kvp.Key.TargetColor.R, 255 - kvp.Key.TargetColor.G, 255 - kvp.Key.TargetColor.B));
                    e.Graphics.DrawString(kvp.Value.Name, kvp.Value.NameFont, sb, new PointF(kvp.Value.NameRectangle.Left, kvp.Value.NameRectangle.Top));
                }
            }
        }

        /// <summary>
        /// Extends the base data with a 9-point label font and a name rectangle sized to the
        /// measured text. The rectangle is placed with its lower-left corner at the location
        /// marker's upper-right: Right 200, Top 150 and a text height of 14 put the box at (200,
        /// 136).
        /// </summary>
        protected override TargetEstimateDisplayData GetTargetDisplayData(DisplayTarget td)
        {
            TargetEstimateDisplayData teDisplayData = base.GetTargetDisplayData(td);
            teDisplayData.NameFont = new Font("Courier New", 9);
            // CreateGraphics gives a graphics object for measuring outside a paint event, so the
            // box matches the text PaintTargets later draws with the same font.
            SizeF ls = DrawingBoard1.CreateGraphics().MeasureString(teDisplayData.Name, teDisplayData.NameFont);
            teDisplayData.NameRectangle = new RectangleF(new PointF(teDisplayData.LocationRectangle.Right, teDisplayData.LocationRectangle.Top - ls.Height), ls);
            return teDisplayData;
        }

        /// <summary>
        /// Invalidates the three areas a target occupies, its ellipse, marker and name, so the next
        /// paint redraws them; the name area is a RectangleF and is passed as a Region.
        /// </summary>
        protected override void InvalidateTarget(TargetEstimateDisplayData t)
        {
            base.InvalidateTarget(t);
            DrawingBoard1.Invalidate(t.EllipseRectangle);
            DrawingBoard1.Invalidate(t.LocationRectangle);
            DrawingBoard1.Invalidate(new Region(t.NameRectangle));
        }

        public override ToolStrip mapToolStrip { get { return toolStrip1; } }

        /// <summary>
        /// Switches which location box is visible: only the MGRS box for MGRS, otherwise only the
        /// latitude and longitude box.
        /// </summary>
        protected override GeographicalLocation.LocationFormat LatLongFormat
        {
            get { return base.LatLongFormat; }
            set
            {
                base.LatLongFormat = value;
                dmsTextBox.Visible = value != GeographicalLocation.LocationFormat.MGRS;
                mgrsTextBox.Visible = value == GeographicalLocation.LocationFormat.MGRS;
            }
        }

        public override Control DisplayControl { get { return DrawingBoard1; } }
        public override ToolStripMenuItem OpenNewMapButton { get { return newMapToolStripMenuItem; } }
        public ToolStripMenuItem NewESRIMapButton { get { return newESRIMapToolStripMenuItem; } }
        
        /// <summary>
        /// Geographic extent of the visible board, found by converting its corner pixels (0, 0) and
        /// (Width, Height); with no map loaded, both corners come back as 0, 0.
        /// </summary>
        public override GeoRectangle MapRectangle
        {
            get
            {
                GeographicalLocation UL = ConvertToLocation(0, 0);
                GeographicalLocation LR = ConvertToLocation(DrawingBoard1.Width, DrawingBoard1.Height);
                return new GeoRectangle() { UpperLeft = UL, LowerRight = LR };
            }
        }
        /// <summary>
        /// A null location is ignored. Only the visible box gets text, but both tags keep the
        /// location so SetupLocationDisplayOptions can redisplay it in a new format without a mouse
        /// move.
        /// </summary>
        protected override void UpdateMapLocationBar(GeographicalLocation loc)
        {
            if (loc != null)
            {
                if (dmsTextBox.Visible)
                    dmsTextBox.Text = loc.ToString();
                else if (mgrsTextBox.Visible)
                    mgrsTextBox.Text = loc.ToString();
                dmsTextBox.Tag = loc;
                mgrsTextBox.Tag = loc;
            }
        }
        /// <summary>
        /// Visibility comes from the global display flags, and the last location stored in the tag
        /// is reformatted into both boxes. Before any mouse move the tag is null and the text is
        /// left as it is.
        /// </summary>
        public override void SetupLocationDisplayOptions()
        {
            base.SetupLocationDisplayOptions();
            dmsTextBox.Visible = SolvanexMapUserControl.ShowLatLong;
            toolStripSeparator2.Visible = SolvanexMapUserControl.ShowMGRS;
            mgrsTextBox.Visible = SolvanexMapUserControl.ShowMGRS;
            GeographicalLocation loc = (GeographicalLocation)dmsTextBox.Tag;
            if (loc != null)
            {
                dmsTextBox.Text = loc.ToString(LatLongFormat);
                mgrsTextBox.Text = loc.ToString(GeographicalLocation.LocationFormat.MGRS, SolvanexMapUserControl.MGRSPrecision);
            }
        }

        /// <summary>
        /// Only calls the base implementation.
        /// </summary>
        protected override void DisplayBearingOnMap(Bearing b, Point location)
        {
            base.DisplayBearingOnMap(b, location);
        }

        /// <summary>
        /// Returns the bitmap the board currently displays.
        /// </summary>
        public override Bitmap CaptureMapImageBitmap() { return DrawingBoard1.GetDisplayedBitmap(); }

        // calculate the end points for the bearing and determine if it on the currently visible
        // on the map
        protected override void CalculateEndPoints(Bearing bearing, BearingDisplayData bData)
        {
            // Calculate endpoints for bearing lines 
            bData.StartPt = new GeographicalLocation(bearing.Location);
            double bear = bearing.Value;
            double sellon = bearing.Location.longitude.Value;
            double sellat = bearing.Location.latitude.Value;

            // The edges come from the view at the time of the call, so the end point lies on the
            // edge of what was visible then; after a pan or zoom it stays there until this method
            // runs again.
            GeoRectangle gl = MapRectangle;

            // Exact cardinal bearings are handled first because the tangent used below is infinite
            // or zero there. North and south run to the top or bottom edge at the same longitude,
            // and east and west to the right or left edge at the same latitude. A bearing below 0
            // or from 360 up matches no branch and leaves EndPt as it was.
            if (bear == 0)
            {
                bData.EndPt = new GeographicalLocation();
                bData.EndPt.latitude.Value = gl.Top.Value;
                bData.EndPt.longitude.Value = bearing.Location.longitude.Value;
            }
            else if (bear == 180)
            {
                bData.EndPt = new GeographicalLocation();
                bData.EndPt.latitude.Value = gl.Bottom.Value;
                bData.EndPt.longitude.Value = bearing.Location.longitude.Value;
            }
            else if (bear == 90)
            {
                bData.EndPt = new GeographicalLocation();
                bData.EndPt.latitude.Value = bearing.Location.latitude.Value;
                bData.EndPt.longitude.Value = gl.Right.Value;
            }
            else if (bear == 270)
            {
                bData.EndPt = new GeographicalLocation();
                bData.EndPt.latitude.Value = bearing.Location.latitude.Value;
                bData.EndPt.longitude.Value = gl.Left.Value;
            }
            else
            {
                // Bearings are degrees clockwise from north. This converts them to a math angle
                // measured counter-clockwise from east in degree space, where a degree of longitude
                // spans cos(lat) of a degree of latitude: on the equator bearing 30 becomes 60
                // degrees and bearing 300 becomes 150 degrees.
                double bearingRad = Math.Atan2(Math.Cos(bear * Math.PI / 180) * Math.Cos(sellat * Math.PI / 180), Math.Sin(bear * Math.PI / 180));

                // Each quadrant works out where the line crosses the two map edges it heads
                // toward, then keeps the crossing that lies within the map. On the equator at
                // bearing 45 the tangent is 1, so the line reaches the top and right edges after equal degree
                // offsets.
                if (bear < 90)
                { // first quadrant
                    // Here the line heads up and to the right: pt is where it meets the top edge
                    // and pt2 where it meets the right edge. From longitude 10 and latitude 0 at
                    // bearing 45, with Top 1 and Right 12, pt is (lat 1, lon 11) and pt2 is (lat
                    // 2, lon 12); pt2 lies above the top, so the top crossing is the one on the
                    // map.
                    double x1 = (gl.Right.Value - sellon) * Math.Tan(bearingRad);
                    double y1 = (gl.Top.Value - sellat) / Math.Tan(bearingRad);
                    GeographicalLocation pt = new GeographicalLocation(gl.Top.Value, sellon + y1);
                    GeographicalLocation pt2 = new GeographicalLocation(sellat + x1, gl.Right.Value);
                    if (pt.X > gl.Right.Value)
                        bData.EndPt = pt2;
                    else
                        bData.EndPt = pt;
                }
                else if (bear < 180)
                { // second quadrant
                    // The tangent is negative here, about -1 at bearing 135 on the equator. x1
                    // therefore lowers the latitude at the right edge, and y2, a negative offset
                    // divided by a negative tangent, moves the bottom crossing east.
                    double x1 = (gl.Right.Value - sellon) * Math.Tan(bearingRad);
                    double y2 = (gl.Bottom.Value - sellat) / Math.Tan(bearingRad);
                    GeographicalLocation pt = new GeographicalLocation(gl.Bottom.Value, sellon + y2);
                    GeographicalLocation pt2 = new GeographicalLocation(sellat + x1, gl.Right.Value);
                    if (pt.X < gl.Right.Value)
                        bData.EndPt = pt;
                    else
                        bData.EndPt = pt2;
                }
                else if (bear < 270)
                { // third quadrant
                    // Both offsets are measured from the point toward the left and bottom edges
                    // and then subtracted, moving the crossings west and south; the tangent is 1
                    // at bearing 225 on the equator.
                    double x2 = (sellon - gl.Left.Value) * Math.Tan(bearingRad);
                    double y2 = (sellat - gl.Bottom.Value) / Math.Tan(bearingRad);
                    GeographicalLocation pt = new GeographicalLocation(gl.Bottom.Value, sellon - y2);
                    GeographicalLocation pt2 = new GeographicalLocation(sellat - x2, gl.Left.Value);
                    if (pt.X > gl.Left.Value)
                        bData.EndPt = pt;
                    else
                        bData.EndPt = pt2;
                }
                else if (bear < 360)
                { // fourth quadrant
                    // At bearing 315 on the equator the tangent is -1, so the negative distance to
                    // the left edge becomes a northward latitude offset, and y1 becomes a westward
                    // longitude offset.
                    double x2 = (gl.Left.Value - sellon) * Math.Tan(bearingRad);
                    double y1 = (gl.Top.Value - sellat) / Math.Tan(bearingRad);
                    GeographicalLocation pt = new GeographicalLocation(gl.Top.Value, sellon + y1);
                    GeographicalLocation pt2 = new GeographicalLocation(sellat + x2, gl.Left.Value);
                    if (pt.X > gl.Left.Value)
                        bData.EndPt = pt;
                    else
                        bData.EndPt = pt2;
                }
            }
            // A bearing is shown when either its start or its end lies on the map.
            bool onmap1 = LocationOnMap(bearing.Location);
            bool onmap2 = LocationOnMap(bData.EndPt);
            bData.OnMap = onmap1 || onmap2;
        }

        /// <summary>
        /// Inverse of ConvertToPoint: longitude = (x - xIntercept + Origin.X * zoom) /
        /// xScaleFactor. With scale 100, intercept -1000 and origin 0, pixel x 500 gives (500 +
        /// 1000) / 100 = 15. Without a map, or with a zero x scale, it returns latitude and
        /// longitude 0 rather than dividing by zero; the y scale is not checked.
        /// </summary>
        public override GeographicalLocation ConvertToLocation(int x, int y)
        {
            GeographicalLocation loc = new GeographicalLocation();
            if (mapCoords != null && mapCoords.xScaleFactor != 0)
            {
                loc.longitude = new Longitude((x - mapCoords.xIntercept + Origin.X * DrawingBoard1.ZoomFactor) / mapCoords.xScaleFactor);
                loc.latitude = new Latitude((y - mapCoords.yIntercept + Origin.Y * DrawingBoard1.ZoomFactor) / mapCoords.yScaleFactor);
            }
            else
            {
                loc.latitude = new Latitude(0.0);
                loc.longitude = new Longitude(0.0);
            }
            return loc;
        }
        /// <summary>
        /// Maps a location to board pixels with x = xScaleFactor * longitude + xIntercept -
        /// Origin.X * zoom. With the numbers above, longitude 15 gives 1500 - 1000 = 500, undoing
        /// ConvertToLocation. Math.Round's default rounds ties to even; a null location or no map
        /// gives (0, 0).
        /// </summary>
        public override Point ConvertToPoint(GeographicalLocation loc)
        {
            Point p;
            if (loc != null && mapCoords != null)
            {
                p = new Point();
                p.X = (int)Math.Round(mapCoords.xScaleFactor * loc.longitude.Value + mapCoords.xIntercept - Origin.X * DrawingBoard1.ZoomFactor);
                p.Y = (int)Math.Round(mapCoords.yScaleFactor * loc.latitude.Value + mapCoords.yIntercept - Origin.Y * DrawingBoard1.ZoomFactor);
            }
            else
                p = new Point();
            return p;
        }
        /// <summary>
        /// The board point is passed to this control's PointToScreen, so it is measured from this
        /// control's client origin rather than the board's.
        /// </summary>
        public override Point ConvertToScreen( GeographicalLocation loc )
        {
            Point p = ConvertToPoint( loc);
            return PointToScreen( p );
        }
        /// <summary>
        /// Reads the map bounds as four doubles, in the order left, bottom, right, top, from the 32
        /// bytes that begin 40 bytes before the end of the file. It then loads the same file as a
        /// bitmap and scales mapCoords to its pixel size. Any exception, such as a missing file, a
        /// file under 40 bytes or one the bitmap decoder rejects, shows a message and returns
        /// false.
        /// </summary>
        public override bool NewMap(string mapName)
        {
            mapFileName = mapName;
            try
            {
                // We want to read the double values at the end of the
                FileStream fs = new FileStream(mapName, FileMode.Open, FileAccess.Read);
                BinaryReader fd = new BinaryReader(fs);
                // The first thing we want to do is determine the length
                fs.Position = fs.Length - 40;
                mapCoords = new MapCoords();
                mapCoords.left = fd.ReadDouble();
                mapCoords.bottom = fd.ReadDouble();
                mapCoords.right = fd.ReadDouble();
                mapCoords.top = fd.ReadDouble();
                // The streams are closed before the Bitmap opens the file again by path.
                fd.Close();
                fs.Close();
                fs.Dispose();
                Bitmap bmp = new Bitmap(mapName);
                // Assigning Image goes through this control's setter. CalculateScaling then uses
                // the full bitmap size, and the zoom handler later rescales to the zoomed size.
                Image = bmp;
                mapCoords.CalculateScaling(bmp.Width, bmp.Height);
                // Docking fills the parent; base.NewMap is called only after a successful load,
                // and its result is returned.
                this.Dock = DockStyle.Fill;
                return base.NewMap(mapName);
            }
            catch (System.Exception e)
            {
                TopMostMessageBox.Show(e.Message, "Map File Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                // After a failure mapCoords is a fresh MapCoords rather than the partly filled
                // one, so no bounds from the failed file remain.
                mapCoords = new MapCoords();
                return false;
            }
        }

        /// <summary>
        /// Midpoint of the visible rectangle's corners: upper-left (lat 5, lon 10) and lower-right
        /// (lat 3, lon 12) give latitude 4 and longitude 11.
        /// </summary>
        public override GeographicalLocation MapCenter
        {
            get
            {
                double lon, lat;
                GeoRectangle gl = MapRectangle;
                lon = (gl.LowerRight.longitude.Value + gl.UpperLeft.longitude.Value) / 2;
                lat = (gl.UpperLeft.latitude.Value + gl.LowerRight.latitude.Value) / 2;
                return new GeographicalLocation(lat, lon);
            }
        }
        /// <summary>
        /// ApparentImageSize is the image size after zoom, so recomputing the scaling here keeps
        /// ConvertToPoint in zoomed pixels; the source displays are then moved and the map is
        /// flagged as changed. mapCoords must already be set, as it is after NewMap.
        /// </summary>
        private void DrawingBoard1_ZoomLevelChanged(object sender, EventArgs e)
        {

            mapCoords.CalculateScaling(DrawingBoard1.ApparentImageSize.Width, DrawingBoard1.ApparentImageSize.Height);

            foreach (SourceDisplay sd in SourceDisplayManager.SourceDisplayList)
                SetLocationOfSourceDisplay(sd);

            MapHasChanged = true;
            // A zoom applied by Back or Forward is not added while suppression holds; the origin
            // timer lifts it once the whole view is applied.
            viewManager.AddNewView(DrawingBoard1.Origin, DrawingBoard1.ZoomFactor);
        }
        #region DrawingBoard toolstrip and context menu handlers

        /// <summary>
        /// On every board mouse move, shows the geographic position under the cursor in the
        /// location bar and then passes the event to MouseMoveOnMap. base.OnMouseMove raises this
        /// control's own MouseMove with board coordinates.
        /// </summary>
        private void DrawingBoard1_MouseMove(object sender, MouseEventArgs e)
        {
            base.OnMouseMove(e);
            GeographicalLocation loc = ConvertToLocation(e.X, e.Y);
            UpdateMapLocationBar(loc);
            MouseMoveOnMap(sender, e);
        }

        /// <summary>
        /// Each bearing line's region is invalidated separately and any exception is swallowed, so
        /// one failing region does not stop the rest.
        /// </summary>
        protected override void InvalidateDisplayedBearings()
        {
            foreach (KeyValuePair<Bearing, BearingDisplayData> kvp in bearingDisplayDataDictionary)
            {
                try
                {
                    DrawingBoard1.Invalidate(kvp.Value.BearingLineRegion);
                }
                catch (Exception)
                { }
            }
        }
        #region context menu handelers
        /// <summary>
        /// Records where the menu was opened, in board coordinates and as a location in the menu's
        /// Tag, so every menu action uses that spot rather than where the item is later clicked.
        /// The speaker item shows only when the editor exists. It is labelled to add a speaker when
        /// none is selected and to set the selected speaker's location otherwise.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            Point Mousepoint = DrawingBoard1.PointToClient(System.Windows.Forms.Control.MousePosition);
            zoomOutBtn.Tag = zoomInBtn.Tag = Mousepoint;
            contextMenuStrip1.Tag = ConvertToLocation(Mousepoint.X, Mousepoint.Y);

            if (Hub.mp3Editor != null)
            {
                if (Hub.mp3Editor.GetCurrentlySelectedSpeaker() == null)
                    setSpeakerLocationToolStripMenuItem.Text = "Add New Speaker at this location";
                else
                    setSpeakerLocationToolStripMenuItem.Text = "Set Speaker Location";
                setSpeakerLocationToolStripMenuItem.Visible = true;
            }
            else
                setSpeakerLocationToolStripMenuItem.Visible = false;
        }
        private void setSpeakerLocationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GeographicalLocation glLoc = (GeographicalLocation)contextMenuStrip1.Tag;
            SpeakerLocationMenuItemSelected(glLoc);
        }
        /// <summary>
        /// Each add-site item passes the location stored when the menu opened to the matching
        /// base-class hook.
        /// </summary>
        private void addNewSiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnNewLocalSite((GeographicalLocation)contextMenuStrip1.Tag);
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
        private void mobileSiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnNewMobileSiteAdded((GeographicalLocation)contextMenuStrip1.Tag);
        }
        private void zoomInToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The stored location is converted back to a board point with the current origin and
            // zoom, which have not changed since the menu opened. The point passed to ZoomIn is
            // therefore the spot where the menu was opened, to within rounding.
            Point p = ConvertToPoint((GeographicalLocation)contextMenuStrip1.Tag);
            DrawingBoard1.ZoomIn(p);
        }
        private void zoomOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Point p = ConvertToPoint((GeographicalLocation)contextMenuStrip1.Tag);
            DrawingBoard1.ZoomOut(p);
        }
        private void copyLocationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // When the default format is MGRS, the copied text uses precision 5; otherwise it uses
            // the location's default ToString format.
            if (GeographicalLocation.DefaultFormat == GeographicalLocation.LocationFormat.MGRS)
                Clipboard.SetText(((GeographicalLocation)contextMenuStrip1.Tag).ToString(GeographicalLocation.LocationFormat.MGRS, 5));
            else
                Clipboard.SetText(((GeographicalLocation)contextMenuStrip1.Tag).ToString());
        }

        #endregion
        #region map file menu handlers
        /// <summary>
        /// Each map menu item only raises a request; loading the map is left to whoever handles
        /// OnOpenMapRequest or OnNewMapRequest.
        /// </summary>
        private void newMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnOpenMapRequest();
        }
        private void newESRIMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnNewMapRequest(MapTypeEventArgs.MapType.ESRI);
        }
        private void newGMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnNewMapRequest(MapTypeEventArgs.MapType.GMAP);
        }
        #endregion
        #endregion
        #region toolstrip button handlers

        /// <summary>
        /// Clears every tool button, locks sites and restores the default cursor. Each mode handler
        /// calls it first so exactly one tool ends up checked, and only the site move tool unlocks
        /// sites afterwards.
        /// </summary>
        void ReferenceButtons()
        {
            zoomInBtn.Checked = false;
            panToolStripButton.Checked = false;
            normalCursorButton.Checked = false;
            siteMoveButton.Checked = false;
            sitesLocked = true;
            DrawingBoard1.Cursor = System.Windows.Forms.Cursors.Default;
         }

        /// <summary>
        /// Clicking an already checked tool does nothing. The cursor is built from the button's
        /// image with its hotspot at (8, 8).
        /// </summary>
        private void zoomInBtn_Click(object sender, EventArgs e)
        {
            if (!zoomInBtn.Checked)
            {
                ReferenceButtons();
                zoomInBtn.Checked = true;
                DrawingBoard1.PanMode = DrawingBoard.Mode.ZOOMIN;
                
                DrawingBoard1.Cursor = SolvanexMapUserControl.CreateCursor(new Bitmap(zoomInBtn.Image), 8, 8);
            }
        }
        /// <summary>
        /// Zooms out one step at once; unlike Zoom In it is not a mode and leaves the checked tool
        /// as it is.
        /// </summary>
        private void zoomOutBtn_Click(object sender, EventArgs e)
        {
            DrawingBoard1.ZoomOut();
        }
        private void normalCursorButton_Click(object sender, EventArgs e)
        {
            if (!normalCursorButton.Checked)
            {
                ReferenceButtons();
                normalCursorButton.Checked = true;
                DrawingBoard1.PanMode = DrawingBoard.Mode.NONE;
                DrawingBoard1.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        /// <summary>
        /// Site move turns off board panning, uses a cross cursor, and is the only tool that sets
        /// sitesLocked to false.
        /// </summary>
        private void siteMoveButton_Click(object sender, EventArgs e)
        {
            if (!siteMoveButton.Checked)
            {
                ReferenceButtons();
                siteMoveButton.Checked = true;
                DrawingBoard1.PanMode = DrawingBoard.Mode.NONE;
                DrawingBoard1.Cursor = System.Windows.Forms.Cursors.Cross;
                sitesLocked = false;
            }
        }
        #endregion
        #region class ViewDescriptor
        /// <summary>
        /// One history entry: a board origin and zoom factor pair.
        /// </summary>
        private class ViewDescriptor
        {
            public Point Origin { get; set; }
            public double ZoomFactor { get; set; }
        }
        #endregion
        #region class ViewManager
        /// <summary>
        /// This class manages a list of ViewDescriptors and the index into the list. 
        /// If a new ViewDescriptor is added when not at the end of the list, then the
        ///   subsequent views are removed from the list.
        /// </summary>
        private class ViewManager
        {
            /// <summary>
            /// Position of the current view in viewList; it is -1 before any view has been added.
            /// </summary>
            int index;
            List<ViewDescriptor> viewList;

            public event EventHandler ReachedEnd;
            public event EventHandler ReachedBeginning;

            /// <summary>
            /// While true, AddNewView ignores calls. The control sets it for thumb drags and for
            /// Back and Forward, and lifts it at the end of a scroll or on the timer tick.
            /// </summary>
            public bool SuppressViewAdd { get; set; }

            #region constructors
            /// <summary>
            /// Starts empty with Index -1, so the first AddNewView puts its view at index 0.
            /// </summary>
            public ViewManager()
            {
                Index = -1;
                viewList = new List<ViewDescriptor>();
            }

            /// <summary>
            /// Records the starting view at index 0; ReachedEnd is not raised for it because the
            /// index is not above 0.
            /// </summary>
            public ViewManager(Point pos, double zoomLevel)
            {
                Index = -1;
                viewList = new List<ViewDescriptor>();
                AddNewView(pos, zoomLevel);
            }
            #endregion

            #region public
            /// <summary>
            /// Replaces the history with one default view, origin (0, 0) and zoom 1, and raises
            /// both events so that Back and Forward are disabled. Index is left unchanged.
            /// </summary>
            public void Clear()
            {
                viewList.Clear();
                viewList.Add(new ViewDescriptor() { Origin = Point.Empty, ZoomFactor = 1.0 });
                ReachedBeginning?.Invoke(this, new EventArgs());
                ReachedEnd?.Invoke(this, new EventArgs());
            }
            /// <summary>
            /// Discards every view after the current one and appends the new view. With 4 views at
            /// Index 1, indexes 3 and 2 are removed, the new view becomes index 2, and the list
            /// holds 3 views. ReachedEnd is raised whenever the new index is above 0, and identical
            /// consecutive views are not merged.
            /// </summary>
            public void AddNewView(Point pos, double zoomLevel)
            {
                if (!SuppressViewAdd)
                {
                    ViewDescriptor vd = new ViewDescriptor { Origin = pos, ZoomFactor = zoomLevel };
                    int x = viewList.Count;
                    // The pre-decrement starts at the last index and stops at Index, so the
                    // current view is kept; with Index -1 every view is removed.
                    while (--x > Index)
                    {
                        viewList.RemoveAt(x);
                    }
                    viewList.Add(vd);
                    ++Index;
                    if (Index > 0)
                        ReachedEnd?.Invoke(this, null);
                }
            }

            /// <summary>
            /// Null only while no view has been added.
            /// </summary>
            public ViewDescriptor CurrentView => Index >= 0 ? viewList[Index] : null;
            public int ViewCount => viewList.Count;

            /// <summary>
            /// Each read moves forward one view unless it is already at the last, and raises
            /// ReachedEnd when the result is the last view, so reading it twice advances twice. The
            /// list must not be empty.
            /// </summary>
            public ViewDescriptor NextView
            {
                get
                {
                    if (Index + 1 < viewList.Count)
                        Index++;
                    if (Index == viewList.Count - 1)
                        ReachedEnd?.Invoke(this, null);
                    return viewList[Index];
                }
            }
            /// <summary>
            /// Mirror of NextView: each read steps back one view unless it is at index 0, and
            /// raises ReachedBeginning when the result is index 0.
            /// </summary>
            public ViewDescriptor PrevView
            {
                get
                {
                    if (Index - 1 >= 0)
                        Index--;
                    if (Index == 0)
                        ReachedBeginning?.Invoke(this, null);
                    return viewList[Index];
                }
            }

            public int Index
            {
                get
                {
                    return index;
                }
                set
                {
                    index = value;
                }
            }
            #endregion
        }
        #endregion

        private void panToolStripButton_Click(object sender, EventArgs e)
        {
            // Pan tool: dragging on the board moves the origin, and the cursor is built from the
            // button's image with its hotspot at (8, 8).
            if (!panToolStripButton.Checked)
            {
                ReferenceButtons();
                panToolStripButton.Checked = true;
                DrawingBoard1.PanMode = DrawingBoard.Mode.PAN;
                DrawingBoard1.Cursor = SolvanexMapUserControl.CreateCursor(new Bitmap(panToolStripButton.Image), 8, 8);
            }
        }

        private void prevViewButton_Click(object sender, EventArgs e)
        {
            // History recording is suppressed so that applying the stored zoom and origin does not
            // add a new view. The timer lifts the suppression afterwards.
            viewManager.SuppressViewAdd = true;
            // Origin is set after ZoomFactor, so the stored origin is the one that remains even if
            // the zoom change moves the origin.
            ViewDescriptor vd = viewManager.PrevView;
            DrawingBoard1.ZoomFactor = vd.ZoomFactor;
            DrawingBoard1.Origin = vd.Origin;
            // Starting the timer here does not depend on OriginChanged, so the tick still comes
            // within 50 ms; it records nothing while suppressed and then lifts the suppression.
            ocTimer.Start();
            // A later view now exists, so Forward is enabled; PrevView disables Back through
            // ReachedBeginning once it reaches the first view.
            nextViewButton.Enabled = true;
        }

        /// <summary>
        /// Mirror of Back: NextView raises ReachedEnd on the last view to disable Forward, and Back
        /// is enabled because an earlier view now exists.
        /// </summary>
        private void nextViewButton_Click(object sender, EventArgs e)
        {
            viewManager.SuppressViewAdd = true;
            ViewDescriptor vd = viewManager.NextView;
            DrawingBoard1.ZoomFactor = vd.ZoomFactor;
            DrawingBoard1.Origin = vd.Origin;
            ocTimer.Start();
            prevViewButton.Enabled = true;
        }

        /// <summary>
        /// A click on the board clears the selection of all sources.
        /// </summary>
        private void DrawingBoard1_Click(object sender, EventArgs e)
        {
            SolvanexMapUserControl.DeselectAllSources();
        }

        /// <summary>
        /// After the base handling, asks the board to scroll so that the source display control
        /// lies within its visible area.
        /// </summary>
        protected override void ScrollIfNecessary(SourceDisplay sd)
        {
            base.ScrollIfNecessary(sd);
            DrawingBoard1.ScrollControlIntoView(sd);
        }

        #region Component Designer generated code
        /// <summary>
        /// Holds the components created with this container, such as the context menu, so that
        /// Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The board that shows the map image and raises the zoom, origin, paint and scroll events
        /// this control handles; it is internal, so other code in the assembly can reach it.
        /// </summary>
        internal DrawingBoard DrawingBoard1;
        internal System.Windows.Forms.VScrollBar VScrollBar1;
        internal System.Windows.Forms.HScrollBar HScrollBar1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripDropDownButton mapToolStripDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem newESRIMapToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newMapToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newGMapToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton normalCursorButton;
        private System.Windows.Forms.ToolStripButton zoomInBtn;
        private System.Windows.Forms.ToolStripButton zoomOutBtn;
        private System.Windows.Forms.ToolStripButton siteMoveButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripDropDownButton displayDropDownMenuItem;
        private System.Windows.Forms.ToolStripTextBox dmsTextBox;
        private System.Windows.Forms.ToolStripTextBox mgrsTextBox;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem zoomInToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomOutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addNewSiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mobileSiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem virtualSiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem beaconToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem remoteSiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyLocationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setSpeakerLocationToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton panToolStripButton;
        private System.Windows.Forms.ToolStripButton prevViewButton;
        private System.Windows.Forms.ToolStripButton nextViewButton;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container's components are disposed only on explicit disposal, not when called
            // from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GaltebexMapControl));
            this.VScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.HScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.DrawingBoard1 = new DrawingBoard();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.zoomInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addNewSiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.siteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mobileSiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.virtualSiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.beaconToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.remoteSiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setSpeakerLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.mapToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.newESRIMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newGMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.normalCursorButton = new System.Windows.Forms.ToolStripButton();
            this.zoomInBtn = new System.Windows.Forms.ToolStripButton();
            this.zoomOutBtn = new System.Windows.Forms.ToolStripButton();
            this.panToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.siteMoveButton = new System.Windows.Forms.ToolStripButton();
            this.prevViewButton = new System.Windows.Forms.ToolStripButton();
            this.nextViewButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.displayDropDownMenuItem = new System.Windows.Forms.ToolStripDropDownButton();
            this.dmsTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.mgrsTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // VScrollBar1
            // 
            this.VScrollBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.VScrollBar1.Enabled = false;
            this.VScrollBar1.LargeChange = 20;
            this.VScrollBar1.Location = new System.Drawing.Point(925, 0);
            this.VScrollBar1.Name = "VScrollBar1";
            this.VScrollBar1.Size = new System.Drawing.Size(17, 456);
            this.VScrollBar1.TabIndex = 1;
            this.VScrollBar1.ValueChanged += new System.EventHandler(this.ScrollBar_ValueChanged);
            // 
            // HScrollBar1
            // 
            this.HScrollBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.HScrollBar1.Enabled = false;
            this.HScrollBar1.LargeChange = 20;
            this.HScrollBar1.Location = new System.Drawing.Point(0, 456);
            this.HScrollBar1.Name = "HScrollBar1";
            this.HScrollBar1.Size = new System.Drawing.Size(926, 17);
            this.HScrollBar1.TabIndex = 2;
            this.HScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.ScrollBar1_Scroll);
            this.HScrollBar1.ValueChanged += new System.EventHandler(this.ScrollBar_ValueChanged);
            // 
            // DrawingBoard1
            // 
            this.DrawingBoard1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DrawingBoard1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DrawingBoard1.ContextMenuStrip = this.contextMenuStrip1;
            this.DrawingBoard1.Image = null;
            this.DrawingBoard1.initialimage = null;
            this.DrawingBoard1.Location = new System.Drawing.Point(0, -1);
            this.DrawingBoard1.Name = "DrawingBoard1";
            this.DrawingBoard1.Origin = new System.Drawing.Point(0, 0);
            this.DrawingBoard1.PanButton = System.Windows.Forms.MouseButtons.Left;
            this.DrawingBoard1.PanMode = DrawingBoard.Mode.NONE;
            this.DrawingBoard1.Size = new System.Drawing.Size(926, 457);
            this.DrawingBoard1.StretchImageToFit = false;
            this.DrawingBoard1.TabIndex = 0;
            this.DrawingBoard1.ZoomFactor = 1D;
            this.DrawingBoard1.ZoomOnMouseWheel = true;
            this.DrawingBoard1.SetScrollPositions += new DrawingBoard.SetScrollPositionsEventHandler(this.DrawingBoard1_SetScrollPositions);
            this.DrawingBoard1.Click += new System.EventHandler(this.DrawingBoard1_Click);
            this.DrawingBoard1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DrawingBoard1_MouseMove);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoomInToolStripMenuItem,
            this.zoomOutToolStripMenuItem,
            this.addNewSiteToolStripMenuItem,
            this.copyLocationToolStripMenuItem,
            this.setSpeakerLocationToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(184, 114);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // zoomInToolStripMenuItem
            // 
            this.zoomInToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("zoomInToolStripMenuItem.Image")));
            this.zoomInToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomInToolStripMenuItem.Name = "zoomInToolStripMenuItem";
            this.zoomInToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.zoomInToolStripMenuItem.Text = "Zoom In";
            this.zoomInToolStripMenuItem.Click += new System.EventHandler(this.zoomInToolStripMenuItem_Click);
            // 
            // zoomOutToolStripMenuItem
            // 
            this.zoomOutToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("zoomOutToolStripMenuItem.Image")));
            this.zoomOutToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomOutToolStripMenuItem.Name = "zoomOutToolStripMenuItem";
            this.zoomOutToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.zoomOutToolStripMenuItem.Text = "Zoom Out";
            this.zoomOutToolStripMenuItem.Click += new System.EventHandler(this.zoomOutToolStripMenuItem_Click);
            // 
            // addNewSiteToolStripMenuItem
            // 
            this.addNewSiteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.siteToolStripMenuItem,
            this.mobileSiteToolStripMenuItem,
            this.virtualSiteToolStripMenuItem,
            this.beaconToolStripMenuItem,
            this.remoteSiteToolStripMenuItem});
            this.addNewSiteToolStripMenuItem.Name = "addNewSiteToolStripMenuItem";
            this.addNewSiteToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.addNewSiteToolStripMenuItem.Text = "Add New";
            // 
            // siteToolStripMenuItem
            // 
            this.siteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("siteToolStripMenuItem.Image")));
            this.siteToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.siteToolStripMenuItem.Name = "siteToolStripMenuItem";
            this.siteToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.siteToolStripMenuItem.Text = "Fixed Site...";
            this.siteToolStripMenuItem.Click += new System.EventHandler(this.addNewSiteToolStripMenuItem_Click);
            // 
            // mobileSiteToolStripMenuItem
            // 
            this.mobileSiteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("mobileSiteToolStripMenuItem.Image")));
            this.mobileSiteToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.mobileSiteToolStripMenuItem.Name = "mobileSiteToolStripMenuItem";
            this.mobileSiteToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.mobileSiteToolStripMenuItem.Text = "Mobile Site...";
            this.mobileSiteToolStripMenuItem.Click += new System.EventHandler(this.mobileSiteToolStripMenuItem_Click);
            // 
            // virtualSiteToolStripMenuItem
            // 
            this.virtualSiteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("virtualSiteToolStripMenuItem.Image")));
            this.virtualSiteToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.virtualSiteToolStripMenuItem.Name = "virtualSiteToolStripMenuItem";
            this.virtualSiteToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.virtualSiteToolStripMenuItem.Text = "Virtual Site";
            this.virtualSiteToolStripMenuItem.Click += new System.EventHandler(this.virtualSiteToolStripMenuItem_Click);
            // 
            // beaconToolStripMenuItem
            // 
            this.beaconToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("beaconToolStripMenuItem.Image")));
            this.beaconToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.beaconToolStripMenuItem.Name = "beaconToolStripMenuItem";
            this.beaconToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.beaconToolStripMenuItem.Text = "Beacon";
            this.beaconToolStripMenuItem.Click += new System.EventHandler(this.beaconToolStripMenuItem_Click);
            // 
            // remoteSiteToolStripMenuItem
            // 
            this.remoteSiteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("remoteSiteToolStripMenuItem.Image")));
            this.remoteSiteToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.remoteSiteToolStripMenuItem.Name = "remoteSiteToolStripMenuItem";
            this.remoteSiteToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.remoteSiteToolStripMenuItem.Text = "Remote Site";
            this.remoteSiteToolStripMenuItem.Visible = false;
            this.remoteSiteToolStripMenuItem.Click += new System.EventHandler(this.remoteSiteToolStripMenuItem_Click);
            // 
            // copyLocationToolStripMenuItem
            // 
            this.copyLocationToolStripMenuItem.Name = "copyLocationToolStripMenuItem";
            this.copyLocationToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.copyLocationToolStripMenuItem.Text = "Copy Location";
            this.copyLocationToolStripMenuItem.Click += new System.EventHandler(this.copyLocationToolStripMenuItem_Click);
            // 
            // setSpeakerLocationToolStripMenuItem
            // 
            this.setSpeakerLocationToolStripMenuItem.Name = "setSpeakerLocationToolStripMenuItem";
            this.setSpeakerLocationToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.setSpeakerLocationToolStripMenuItem.Text = "Set Speaker Location";
            this.setSpeakerLocationToolStripMenuItem.Click += new System.EventHandler(this.setSpeakerLocationToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mapToolStripDropDownButton,
            this.toolStripSeparator3,
            this.normalCursorButton,
            this.zoomInBtn,
            this.zoomOutBtn,
            this.panToolStripButton,
            this.siteMoveButton,
            this.prevViewButton,
            this.nextViewButton,
            this.toolStripSeparator2,
            this.displayDropDownMenuItem,
            this.dmsTextBox,
            this.mgrsTextBox,
            this.toolStripButton1});
            this.toolStrip1.Location = new System.Drawing.Point(15, 23);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(420, 25);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // mapToolStripDropDownButton
            // 
            this.mapToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mapToolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newESRIMapToolStripMenuItem,
            this.newMapToolStripMenuItem,
            this.newGMapToolStripMenuItem});
            this.mapToolStripDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("mapToolStripDropDownButton.Image")));
            this.mapToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mapToolStripDropDownButton.Name = "mapToolStripDropDownButton";
            this.mapToolStripDropDownButton.Size = new System.Drawing.Size(44, 22);
            this.mapToolStripDropDownButton.Text = "Map";
            this.mapToolStripDropDownButton.ToolTipText = "Map Menu";
            // 
            // newESRIMapToolStripMenuItem
            // 
            this.newESRIMapToolStripMenuItem.Name = "newESRIMapToolStripMenuItem";
            this.newESRIMapToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.newESRIMapToolStripMenuItem.Text = "New ESRI Map";
            this.newESRIMapToolStripMenuItem.Click += new System.EventHandler(this.newESRIMapToolStripMenuItem_Click);
            // 
            // newMapToolStripMenuItem
            // 
            this.newMapToolStripMenuItem.Name = "newMapToolStripMenuItem";
            this.newMapToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.newMapToolStripMenuItem.Text = "Open Map...";
            this.newMapToolStripMenuItem.Click += new System.EventHandler(this.newMapToolStripMenuItem_Click);
            // 
            // newGMapToolStripMenuItem
            // 
            this.newGMapToolStripMenuItem.Name = "newGMapToolStripMenuItem";
            this.newGMapToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.newGMapToolStripMenuItem.Text = "New Great Map";
            this.newGMapToolStripMenuItem.Click += new System.EventHandler(this.newGMapToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // normalCursorButton
            // 
            this.normalCursorButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.normalCursorButton.Image = ((System.Drawing.Image)(resources.GetObject("normalCursorButton.Image")));
            this.normalCursorButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.normalCursorButton.Name = "normalCursorButton";
            this.normalCursorButton.Size = new System.Drawing.Size(23, 22);
            this.normalCursorButton.Text = "normalCursorButton";
            this.normalCursorButton.ToolTipText = "Select";
            this.normalCursorButton.Click += new System.EventHandler(this.normalCursorButton_Click);
            // 
            // zoomInBtn
            // 
            this.zoomInBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomInBtn.Image = ((System.Drawing.Image)(resources.GetObject("zoomInBtn.Image")));
            this.zoomInBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomInBtn.Name = "zoomInBtn";
            this.zoomInBtn.Size = new System.Drawing.Size(23, 22);
            this.zoomInBtn.Text = "Zoom In";
            this.zoomInBtn.Click += new System.EventHandler(this.zoomInBtn_Click);
            // 
            // zoomOutBtn
            // 
            this.zoomOutBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomOutBtn.Image = ((System.Drawing.Image)(resources.GetObject("zoomOutBtn.Image")));
            this.zoomOutBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomOutBtn.Name = "zoomOutBtn";
            this.zoomOutBtn.Size = new System.Drawing.Size(23, 22);
            this.zoomOutBtn.Text = "Zoom Out";
            this.zoomOutBtn.Click += new System.EventHandler(this.zoomOutBtn_Click);
            // 
            // panToolStripButton
            // 
            this.panToolStripButton.BackColor = System.Drawing.SystemColors.Control;
            this.panToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.panToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("panToolStripButton.Image")));
            this.panToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.panToolStripButton.Name = "panToolStripButton";
            this.panToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.panToolStripButton.Text = "panToolStripButton";
            this.panToolStripButton.ToolTipText = "Pan";
            this.panToolStripButton.Click += new System.EventHandler(this.panToolStripButton_Click);
            // 
            // siteMoveButton
            // 
            this.siteMoveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.siteMoveButton.Image = ((System.Drawing.Image)(resources.GetObject("siteMoveButton.Image")));
            this.siteMoveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.siteMoveButton.Name = "siteMoveButton";
            this.siteMoveButton.Size = new System.Drawing.Size(23, 22);
            this.siteMoveButton.Text = "toolStripButton1";
            this.siteMoveButton.ToolTipText = "Site Move";
            this.siteMoveButton.Click += new System.EventHandler(this.siteMoveButton_Click);
            // 
            // prevViewButton
            // 
            this.prevViewButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.prevViewButton.Enabled = false;
            this.prevViewButton.Image = ((System.Drawing.Image)(resources.GetObject("prevViewButton.Image")));
            this.prevViewButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.prevViewButton.Name = "prevViewButton";
            this.prevViewButton.Size = new System.Drawing.Size(23, 22);
            this.prevViewButton.Text = "prevViewButton";
            this.prevViewButton.ToolTipText = "Previous View";
            this.prevViewButton.Click += new System.EventHandler(this.prevViewButton_Click);
            // 
            // nextViewButton
            // 
            this.nextViewButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.nextViewButton.Enabled = false;
            this.nextViewButton.Image = ((System.Drawing.Image)(resources.GetObject("nextViewButton.Image")));
            this.nextViewButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.nextViewButton.Name = "nextViewButton";
            this.nextViewButton.Size = new System.Drawing.Size(23, 22);
            this.nextViewButton.Text = "nextViewButton";
            this.nextViewButton.ToolTipText = "Next View";
            this.nextViewButton.Click += new System.EventHandler(this.nextViewButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // displayDropDownMenuItem
            // 
            this.displayDropDownMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.displayDropDownMenuItem.DropDown = this.geoDisplayContextMenu;
            this.displayDropDownMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("displayDropDownMenuItem.Image")));
            this.displayDropDownMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.displayDropDownMenuItem.Name = "displayDropDownMenuItem";
            this.displayDropDownMenuItem.Size = new System.Drawing.Size(58, 22);
            this.displayDropDownMenuItem.Text = "Display";
            // 
            // dmsTextBox
            // 
            this.dmsTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.dmsTextBox.Name = "dmsTextBox";
            this.dmsTextBox.ReadOnly = true;
            this.dmsTextBox.Size = new System.Drawing.Size(190, 25);
            // Mono lays a tool strip text box out at its preferred width, which is 0; the minimum
            // size keeps the designed width.
            this.dmsTextBox.TextBox.MinimumSize = new System.Drawing.Size(190, 25);
            this.dmsTextBox.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.dmsTextBox.ToolTipText = "Latitude and Longitude";
            this.dmsTextBox.Visible = false;
            // 
            // mgrsTextBox
            // 
            this.mgrsTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.mgrsTextBox.Name = "mgrsTextBox";
            this.mgrsTextBox.ReadOnly = true;
            this.mgrsTextBox.Size = new System.Drawing.Size(140, 25);
            this.mgrsTextBox.TextBox.MinimumSize = new System.Drawing.Size(140, 25);
            this.mgrsTextBox.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.ToolTipText = "Capture Map";
            this.toolStripButton1.Visible = false;
            // 
            // GaltebexMapControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.HScrollBar1);
            this.Controls.Add(this.VScrollBar1);
            this.Controls.Add(this.DrawingBoard1);
            this.Name = "GaltebexMapControl";
            this.Size = new System.Drawing.Size(943, 474);
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
