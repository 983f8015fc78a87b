/*
 * Shows a raster map image whose geographic bounds are read from a 40-byte trailer at the end of
 * the same file. It converts between picture pixels and latitude/longitude through the linear
 * scale factors held in mapCoords. NewMap loads the bounds and the image, then ties the scaling to
 * the laid-out picture box size. Each zoom resizes the picture box, recomputes that scaling,
 * scrolls the parent panel and repositions the source displays. Painting converts stored
 * geographic points through ConvertToPoint on every pass, so bearing lines and target estimates
 * follow the current zoom. Context-menu items act on the location saved in the menu's Tag when it
 * opens, and several members cast the parent to a Panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using SignalTrack;
using SignalTrack.Data;
using SignalTrack.Targeting;
using Galtebex.GeoConversion;
using SignalTrack.Collectors;

namespace GallaTra {
    /// <summary>
    /// Fills in the base class's map operations for a single still image. It draws from
    /// dictionaries and display flags inherited from the base.
    /// </summary>
    public class SolvanexMapControl : SolvanexMapUserControl {
        #region Properties
		  /// <summary>
		  /// Magnification relative to the image's native pixel size. The zoom methods multiply or
		  /// divide it by the zoom factor, and AdjustAfterZoom reads it to enable or disable the
		  /// zoom-in controls. Only the setter switches the picture box back to Normal mode; the
		  /// zoom methods switch it to Zoom mode themselves before resizing.
		  /// </summary>
		  private double ZoomLevel {
				get { return zoomLevel; }
				set { zoomLevel = value;
					 // The value is rounded because zooming repeatedly multiplies and divides a
					 // double. Back at 1:1 the image is drawn at its native pixel size again.
					 if(Math.Round(zoomLevel,2) == 1.0) {
						pictureBox1.SizeMode = PictureBoxSizeMode.Normal;
					 }	
				}
		  }
        #endregion Properties
        #region Members
        /// <summary>
        /// Map bounds plus the scale factors and intercepts that turn longitude into x and latitude
        /// into y. It is null until NewMap runs, and becomes a fresh instance when loading fails.
        /// ConvertToPoint and ConvertToLocation both return 0,0 values while it is null.
        /// </summary>
        private MapCoords mapCoords;
        /// <summary>
        /// Starts at 1, which means the image is shown at native size.
        /// </summary>
        private double zoomLevel = 1;
		  /// <summary>
		  /// Kept so that CaptureMapImageBitmap can reload the image from disk.
		  /// </summary>
		  private string mapFileName;
        /// <summary>
        /// Set to false once the parent's Scroll event has been subscribed in pictureBox1_Paint, so
        /// that the handler is attached a single time.
        /// </summary>
        private bool firstTime = true;
        #endregion Members
        #region Constructor/Destructor
        
        #endregion Constructor/Destructor
        

        #region Embedded Classes
        #endregion Embedded Classes
		  /// <summary>
		  /// InitializeComponent must run before PerformClick, because the click handler sets
		  /// properties on the designer-created buttons and the picture box.
		  /// </summary>
		  public SolvanexMapControl() {
                InitializeComponent();
                // normalCursorButton starts unchecked, so this click checks it, sets the arrow
                // cursor and locks sites.
                normalCursorButton.PerformClick();  // initializes pointer state
				
		  }
    
    #region Public Region
        /// <summary>
        /// Exposes the picture box rather than the whole control. Positions on it are in image
        /// pixels, the same space that ConvertToPoint and ConvertToLocation use.
        /// </summary>
        public override Control DisplayControl {
            get { return pictureBox1; }
        }
        public override ToolStripMenuItem OpenNewMapButton{
            get{return newMapToolStripMenuItem;}
        }
        public ToolStripMenuItem NewESRIMapButton{
            get{return newESRIMapToolStripMenuItem;}
        }
        /// <summary>
        /// Geographic extent of the part of the picture visible in the parent panel. For example, a
        /// scroll offset of 700,300 with a 600x400 panel gives pixels 700..1300 across and 300..700
        /// down, and those two corners are converted. When the picture is smaller than the panel,
        /// its own size caps the rectangle.
        /// </summary>
        public override GeoRectangle MapRectangle {
            get {
                Panel sp = (Panel)this.Parent;
                int width = Math.Min(pictureBox1.Width, sp.ClientRectangle.Width);
                int height = Math.Min(pictureBox1.Height, sp.ClientRectangle.Height);
                // WinForms reports AutoScrollPosition as negative offsets. Subtracting it gives
                // the positive scroll offset into the picture.
                Rectangle imagerect = new Rectangle(sp.ClientRectangle.Left - sp.AutoScrollPosition.X,
                                                    sp.ClientRectangle.Top - sp.AutoScrollPosition.Y, width, height);

                GeographicalLocation upperLeft = ConvertToLocation(imagerect.Left, imagerect.Top);
                GeographicalLocation lowerRight = ConvertToLocation(imagerect.Right, imagerect.Bottom);

                return new GeoRectangle { UpperLeft = upperLeft, LowerRight = lowerRight };
            }
        }
        /// <summary>
        /// The base call runs first so that ShowLatLong and ShowMGRS are current. Unlike the
        /// LatLongFormat setter, this can leave both coordinate boxes visible at once. The text is
        /// then re-rendered from the last mouse location kept in the tag.
        /// </summary>
        public override void SetupLocationDisplayOptions() {
            base.SetupLocationDisplayOptions();
            dmsTextBox.Visible = ShowLatLong;
            toolStripSeparator2.Visible = ShowMGRS;
            mgrsTextBox.Visible = ShowMGRS;
            // The tag is null until the mouse has moved over the map, and then no text is set.
            GeographicalLocation tagLoc = (GeographicalLocation)dmsTextBox.Tag;
            if(tagLoc != null) {
                dmsTextBox.Text = tagLoc.ToString(LatLongFormat);
                mgrsTextBox.Text = tagLoc.ToString(Galtebex.GeoConversion.GeographicalLocation.LocationFormat.UTM_MGRS, MGRSPrecision);
            }
        }
        /// <summary>
        /// Sequence: record the file name, drop the old image, read the bounds from the trailer,
        /// load the image, lay out, compute scaling, then defer to the base. On any exception it
        /// shows the message in a top-most box, leaves mapCoords as a fresh instance and returns
        /// false.
        /// </summary>
        public override bool NewMap(string fileName) {
            try {
                mapFileName = fileName;
                // Child controls placed on the picture box are cleared together with the old image
                // when a new map replaces it.
                if(pictureBox1.Image != null) {
                    pictureBox1.Controls.Clear();
                    pictureBox1.Image.Dispose();
                }
                // The stream is opened only for reading the trailer, and it is closed again before
                // Image.FromFile opens the same file.
                FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                BinaryReader br = new BinaryReader(fs);
                // The map file ends in a 40-byte trailer. Its first 32 bytes hold four doubles in
                // the order left, bottom, right, top. This order must match the writer of the
                // file.
                fs.Position = fs.Length - 40;
                mapCoords = new MapCoords();
                mapCoords.left = br.ReadDouble();
                mapCoords.bottom = br.ReadDouble();
                mapCoords.right = br.ReadDouble();
                mapCoords.top = br.ReadDouble();
                br.Close();
                fs.Close();
                // Image.FromFile keeps the file locked until the image is disposed, which happens
                // on the next NewMap or in Dispose.
                Image image = Image.FromFile(fileName);
                pictureBox1.Image = image;
                // Mono sizes an AutoSize picture box when its parent lays out, not when the
                // image is set.
                PerformLayout();
                // At this point the picture box has its AutoSize size, so the scaling is computed
                // for the image's native pixel dimensions.
                mapCoords.CalculateScaling(pictureBox1.Width, pictureBox1.Height);
                return base.NewMap(fileName);
            } catch (Exception ex) {
                SignalTrack.TopMostMessageBox.Show(ex.Message, "File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                mapCoords = new MapCoords();
                return false;
            }
        }
        /// <summary>
        /// Zooms about the centre of the whole picture, not the visible window. For example, a
        /// 1200x800 picture zooms in about 600,400, which becomes 1200,800 in the 2400x1600 result.
        /// </summary>
        public override void Zoom(bool zoomIn) {
            Point zoomCenter = new Point(pictureBox1.Width / 2,
                                                      pictureBox1.Height / 2);
            if(zoomIn) {
                ZoomInOnPoint(zoomCenter, 2);
            } else {
                ZoomOutOnPoint(zoomCenter, 2);
            }
        }
        /// <summary>
        /// Zoom-in stops once ZoomLevel reaches 8. With the factor of 2 used here, the levels are
        /// 1, 2, 4 and 8.
        /// </summary>
        private void ZoomInOnPoint(Point ptToZoom, int amtToZoom) {
            if(ZoomLevel < 8) {
                // Zoom mode is set before the size changes, so the image stretches to the new box
                // size instead of AutoSize holding the box at the image's size.
                int h = amtToZoom * pictureBox1.Height;
                int w = amtToZoom * pictureBox1.Width;
                pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
                pictureBox1.Height = h;
                pictureBox1.Width = w;
                // The picture grew by the zoom factor, so the zoom point is scaled to keep it on
                // the same map spot.
                ptToZoom.X = ptToZoom.X * amtToZoom;
                ptToZoom.Y = ptToZoom.Y * amtToZoom;
                // The level is updated before AdjustAfterZoom runs, because that method reads it
                // to decide whether zoom-in stays enabled.
                ZoomLevel *= amtToZoom;
                AdjustAfterZoom(ptToZoom);
                pictureBox1.Invalidate();
            }
        }
        /// <summary>
        /// Scales must be recomputed before scrolling, because sites and targets are positioned
        /// from the new scale.
        /// </summary>
        private void AdjustAfterZoom(Point ptToZoom) {
            mapCoords.CalculateScaling(pictureBox1.Width, pictureBox1.Height);
            Panel p = (Panel)this.Parent;
            Rectangle panelRect = p.ClientRectangle;
            Rectangle imageRect = pictureBox1.ClientRectangle;
            // xMax and yMax are the largest scroll offsets the panel allows. They are clamped to 0
            // when the picture fits inside the panel.
            int xMax = imageRect.Width - panelRect.Width;
            int yMax = imageRect.Height - panelRect.Height;
            xMax = Math.Max(xMax, 0); yMax = Math.Max(yMax, 0);
            // This centres the panel on the zoom point, clamped to the scrollable range. For
            // example, with a panel 600 wide, an image 2400 wide and a point at x 1000, xHalf =
            // 700 and xMax = 1800, so the scroll goes to 700.
            int xHalf = ptToZoom.X - panelRect.Width / 2;
            int yHalf = ptToZoom.Y - panelRect.Height / 2;
            xHalf = Math.Max(xHalf, 0); yHalf = Math.Max(yHalf, 0);
            // The setter takes positive values even though the getter returns negative ones.
            p.AutoScrollPosition = new Point(Math.Min(xMax, xHalf), Math.Min(yMax, yHalf));
            // Each source display is repositioned because its pixel position comes from the scale
            // that was just recomputed.
            foreach(SourceDisplay sd in SourceDisplayManager.SourceDisplayList) {
                SetLocationOfSourceDisplay(sd);
            }
            if(ZoomLevel >= 8) {
                zoomInBtn.Enabled = false;
                zoomInToolStripMenuItem.Enabled = false;
            } else {
                zoomInToolStripMenuItem.Enabled = true;
                zoomInBtn.Enabled = true;
            }
            // Marks the view as changed, as the scroll handler also does.
            MapHasChanged = true;
        }

        /// <summary>
        /// Zoom-out has no lower bound here. Integer division truncates odd sizes, so repeated
        /// zooming can drift by a pixel.
        /// </summary>
        private void ZoomOutOnPoint(Point ptToZoom, int amtToZoom) {
            int w = pictureBox1.Width / amtToZoom;
            int h = pictureBox1.Height / amtToZoom;
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.Height = h;
            pictureBox1.Width = w;
            // The zoom point is divided in the same way as the picture, so a point at x 1000
            // becomes 500 in the half-size picture.
            ptToZoom.X = ptToZoom.X / amtToZoom;
            ptToZoom.Y = ptToZoom.Y / amtToZoom;
            ZoomLevel /= amtToZoom;
            AdjustAfterZoom(ptToZoom);
            pictureBox1.Invalidate();
        }
        public override void RefreshScreen() {
           
        }

        /// <summary>
        /// Copies the part of the native image that lies under the panel's current scroll offset
        /// and visible size, capped at the image's dimensions. The result is a new bitmap the
        /// caller receives.
        /// </summary>
        public override Bitmap CaptureMapImageBitmap() {
            // The capture reads the original file, so it is taken at native resolution whatever
            // the current zoom level.
            Image image = Image.FromFile(mapFileName);
            Panel sp = (Panel)this.Parent;
            int width = Math.Min(image.Width, sp.ClientRectangle.Width);
            int height = Math.Min(image.Height, sp.ClientRectangle.Height);
            Rectangle imagerect = new Rectangle(sp.ClientRectangle.Left - sp.AutoScrollPosition.X,
                                                sp.ClientRectangle.Top - sp.AutoScrollPosition.Y, width, height);
            // The visible window of the image is copied into a new bitmap with its origin at 0,0.
            Rectangle temprect = new Rectangle(0, 0, width, height);
            Bitmap image2 = new Bitmap(temprect.Width, temprect.Height);
            using(Graphics g = Graphics.FromImage(image2)) {
                g.DrawImage(image, temprect, imagerect, GraphicsUnit.Pixel);
            }     
            return image2;
        }
        /// <summary>
        /// Linear mapping. For example, with left -100 and xScaleFactor 1000 (a 1000-pixel-wide map
        /// one degree across), xIntercept is 100000, and longitude -99.5 gives 1000 × -99.5 +
        /// 100000 = 500. Results are rounded to the nearest pixel.
        /// </summary>
        public override Point ConvertToPoint(GeographicalLocation loc) {
            Point pt = new Point();
            if (loc != null && mapCoords != null) {
                double loc_long = loc.longitude.Value;
                double loc_lat = loc.latitude.Value;
            
                // x = xScaleFactor * (lon - left), because xIntercept = -left * xScaleFactor. A
                // null location or missing coordinates give point 0,0.
                pt.X = (int)Math.Round(mapCoords.xScaleFactor * loc_long + mapCoords.xIntercept);
                pt.Y = (int)Math.Round(mapCoords.yScaleFactor * loc_lat + mapCoords.yIntercept);
            }
            return pt;
        }
        public override Point ConvertToScreen(GeographicalLocation loc) {
            // The map point is converted as a point relative to this control, not the picture box.
            Point pt = ConvertToPoint(loc);
            return this.PointToScreen(pt);
        }
        public override GeographicalLocation MapCenter {
            // The centre is that of the whole, possibly zoomed, picture rather than the visible
            // panel area.
            get { return ConvertToLocation(pictureBox1.Width / 2, pictureBox1.Height / 2); }
        }
        /// <summary>
        /// Inverse of ConvertToPoint. With the same numbers, x 500 gives (500 - 100000) / 1000 =
        /// -99.5. Only xScaleFactor is checked before dividing.
        /// </summary>
        public override GeographicalLocation ConvertToLocation(int x, int y) {
            GeographicalLocation loc = new GeographicalLocation();

            // A zero scale means no map bounds were loaded, so location 0,0 is returned instead.
            if (mapCoords != null && mapCoords.xScaleFactor != 0) {
                loc.longitude = new Longitude((x - mapCoords.xIntercept) / mapCoords.xScaleFactor);
                loc.latitude = new Latitude((y - mapCoords.yIntercept) / mapCoords.yScaleFactor);
            } else {
                loc.latitude = new Latitude(0);
                loc.longitude = new Longitude(0);
            }
            return loc;
        }
        public override ToolStrip mapToolStrip { get { return toolStrip1; } }

        /// <summary>
        /// Setting a format changes which coordinate box is visible; getting it passes straight
        /// through to the base.
        /// </summary>
        protected override GeographicalLocation.LocationFormat LatLongFormat
        {
            get
            {
                return base.LatLongFormat;
            }

            set
            {
                base.LatLongFormat = value;
                // Exactly one coordinate box is visible. The MGRS box is used only for the MGRS
                // format.
                dmsTextBox.Visible = value != GeographicalLocation.LocationFormat.UTM_MGRS;
                mgrsTextBox.Visible = value == GeographicalLocation.LocationFormat.UTM_MGRS;
            }
        }

        /// <summary>
        /// Bearing lines are drawn first and targets after them, so targets appear on top. A line
        /// is drawn only when CalculateEndPoints marked it OnMap and the flag for its kind, average
        /// or single bearing, is on. Its ends are converted from geographic points on each paint.
        /// </summary>
        private void pictureBox1_Paint(object sender, PaintEventArgs e) {
					foreach(KeyValuePair<Bearing, BearingDisplayData> kvp in bearingDisplayDataDictionary) {
						if(kvp.Value.OnMap) {
							if((ShowAverageBearingLines && kvp.Value.BearingType == BearingDisplayData.BearingTypeEnum.avgBearing)
									|| (ShowBearingLines && kvp.Value.BearingType == BearingDisplayData.BearingTypeEnum.bearing)) {
								Point pt1 = ConvertToPoint(kvp.Value.StartPt);
								Point pt2 = ConvertToPoint(kvp.Value.EndPt);
								e.Graphics.DrawLine(new Pen(new SolidBrush(kvp.Value.Color), LineWidth), pt1, pt2);
							}
						}
					}
			  PaintTargets(e);
          // Parent may still be null when the control is built. The scroll handler is therefore
          // attached on the first paint that has a parent, and only once.
          Panel p = (Panel)this.Parent;
          if(p != null && firstTime) {
              p.Scroll += new ScrollEventHandler(SolvanexMapControl_Scroll);
              firstTime = false;
          }
		  }

        /// <summary>
        /// Any scroll of the parent panel marks the map as changed.
        /// </summary>
        void SolvanexMapControl_Scroll(object sender, ScrollEventArgs e) {
            MapHasChanged = true;
        }

        /// <summary>
        /// After the base handling, the parent panel scrolls so that the source display is visible.
        /// Nothing scrolls if there is no parent yet.
        /// </summary>
        protected override void ScrollIfNecessary(SourceDisplay sd) {
            base.ScrollIfNecessary(sd);
            Panel p = (Panel)this.Parent;
            if(p != null) {
                p.ScrollControlIntoView(sd);
            }
        }
        /// <summary>
        /// For each target it paints up to three layers in order: the instantaneous estimate
        /// circles, then the average ellipse as an outline or a heat map, then the filled location
        /// marker with its name label.
        /// </summary>
        private void PaintTargets(PaintEventArgs e) {
			  foreach(KeyValuePair<DisplayTarget, TargetEstimateDisplayData> kvp in targetDisplayDataDictionary) {
					if(ShowPositionEstimates) {
						// The Count > 0 check guards the divide below. Each later rectangle is
						// drawn more opaque. For example, 4 rectangles give amt 63 and alphas 63,
						// 126, 189 and 252.
						if(kvp.Value.InstantaneousEstimateRectangles.Count > 0) {
							int arg = PositionEstimateColor.ToArgb();
							int amt = 255 / kvp.Value.InstantaneousEstimateRectangles.Count;
							int shift = 0;
							SolidBrush sb = new SolidBrush(PositionEstimateColor);
							foreach(Rectangle r in kvp.Value.InstantaneousEstimateRectangles) {
								shift += amt;
								// Keeps the RGB of the estimate colour and replaces only the alpha
								// byte.
								arg = (arg & 0xffffff) | (shift << 24);
								sb.Color = Color.FromArgb(arg);
								e.Graphics.FillEllipse(sb, r);
							}
							sb.Dispose();
						}
					}
					// DrawEllipse is tested first, so when both it and DrawHeatMap are set, only
					// the outline is drawn.
					if(ShowAveragePositionEstimateEllipse && kvp.Value.EllipsePoints != null) {
						if(DrawEllipse) {
							e.Graphics.DrawLines(new Pen(kvp.Key.TargetColor, 3), kvp.Value.EllipsePoints); //ellipse   
						} else if(DrawHeatMap) {
							GraphicsPath path = new GraphicsPath();
							path.AddLines(kvp.Value.EllipsePoints);
							PathGradientBrush pgb = new PathGradientBrush(path);
							// x and y are the centre of the location rectangle. They serve as the
							// gradient centre and the point the name is centred on.
							int x = kvp.Value.LocationRectangle.Left + (kvp.Value.LocationRectangle.Right - kvp.Value.LocationRectangle.Left) / 2;
							int y = kvp.Value.LocationRectangle.Top + (kvp.Value.LocationRectangle.Bottom - kvp.Value.LocationRectangle.Top) / 2;
							pgb.CenterPoint = new PointF(x, y);
							pgb.CenterColor = kvp.Key.TargetColor;
							Color c = Color.FromArgb(255 - kvp.Key.TargetColor.R,
																	255 - kvp.Key.TargetColor.G,
																	255 - kvp.Key.TargetColor.B); //compute the opposite color
							// Masking with 0x3fffffff caps the surround alpha at 63, so the outer
							// edge of the gradient is mostly transparent.
							pgb.SurroundColors = new Color[] { Color.FromArgb(c.ToArgb() & 0x3fffffff) };
							e.Graphics.FillPath(pgb, path);
							// The text size is measured so that the name rectangle can be centred
							// on x,y.
							SizeF sz = e.Graphics.MeasureString(kvp.Value.Name, kvp.Value.NameFont);
							RectangleF textrect = new RectangleF(new PointF(x - sz.Width / 2, y - sz.Height / 2), sz);
							// The name text is forced fully opaque in the inverse colour so it
							// reads against the gradient centre.
							SolidBrush sb = new SolidBrush(Color.FromArgb(c.ToArgb() | unchecked((int)0xff000000)));
							e.Graphics.DrawString(kvp.Value.Name, kvp.Value.NameFont, sb, textrect);
						}
					}
					// In heat-map mode the name is already drawn at the centre, so the filled
					// marker and label are skipped.
					if(ShowAveragePositionEstimate && !DrawHeatMap && kvp.Value.EllipsePoints != null) {
						// The marker and the name background use the target colour, and the name
						// is written in the inverse colour so that it stands out.
						e.Graphics.FillEllipse(new SolidBrush(kvp.Key.TargetColor), kvp.Value.LocationRectangle);
						e.Graphics.FillRectangle(new SolidBrush(kvp.Key.TargetColor), kvp.Value.NameRectangle);
						SolidBrush b = new SolidBrush(Color.FromArgb(255 - kvp.Key.TargetColor.R, 255 - kvp.Key.TargetColor.G, 255 - kvp.Key.TargetColor.B));
						e.Graphics.DrawString(kvp.Value.Name, kvp.Value.NameFont, b, new PointF(kvp.Value.NameRectangle.Left, kvp.Value.NameRectangle.Top));
					}
				}
		  }


        /// <summary>
        /// The toolbar buttons zoom about the picture centre through Zoom. The context-menu items
        /// instead zoom about the right-click point.
        /// </summary>
        private void zoomInBtn_Click(object sender, EventArgs e) {
            Zoom(true);
        }
        private void zoomOutBtn_Click(object sender, EventArgs e) {
            Zoom(false);
        }
        /// <summary>
        /// These menu items are reached through contextMenuStrip1, whose Opening handler stores the
        /// click point in the zoom buttons' Tag before the menu is shown.
        /// </summary>
        private void zoomInToolStripMenuItem_Click(object sender, EventArgs e) {
            ZoomInOnPoint((Point)zoomInBtn.Tag, 2);
        }
        private void zoomOutToolStripMenuItem_Click(object sender, EventArgs e) {
            ZoomOutOnPoint((Point)zoomOutBtn.Tag, 2);
        }
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e) {
            // This is the mouse position in picture box coordinates, the same space that
            // ConvertToLocation expects.
            Point ptScreen = pictureBox1.PointToClient(Control.MousePosition);
            // The click point is saved so the context-menu zoom items zoom on it. The map location
            // is saved on the menu for the site, speaker and copy items.
            zoomOutBtn.Tag = zoomInBtn.Tag = ptScreen;
            this.contextMenuStrip1.Tag = ConvertToLocation(ptScreen.X, ptScreen.Y);
            // The speaker item is shown only when an mp3 editor exists. Its text depends on
            // whether a speaker is already selected.
            if(TargetTrackCDB.Hub.mp3Editor != null) {
                if(TargetTrackCDB.Hub.mp3Editor.GetCurrentlySelectedSpeaker() == null) {
                    this.setSpeakerLocationToolStripMenuItem.Text = "Add New Speaker at this location";
                } else {
                    this.setSpeakerLocationToolStripMenuItem.Text = "Set Speaker Location";
                }
                setSpeakerLocationToolStripMenuItem.Visible = true;
            } else {
                setSpeakerLocationToolStripMenuItem.Visible = false;
            }
        }
        /// <summary>
        /// Uses the location captured when the menu opened, not the current mouse position.
        /// </summary>
        private void setSpeakerLocationToolStripMenuItem_Click(object sender, EventArgs e) {
            GeographicalLocation loc = (GeographicalLocation)this.contextMenuStrip1.Tag;
            SpeakerLocationMenuItemSelected(loc);
        }

        /// <summary>
        /// The event coordinates are already relative to the picture box, so they convert directly.
        /// The location bar is updated before the base mouse-move handling runs.
        /// </summary>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e) {
            GeographicalLocation curPoint = ConvertToLocation(e.X, e.Y);
            UpdateMapLocationBar(curPoint);
            MouseMoveOnMap(sender, e);
        }

        /// <summary>
        /// A null bearing clears all tooltips. Otherwise the text has the source name on one line,
        /// then the bearing with one decimal and the S value. For example, a bearing of 5 shows as
        /// "5.0" and 123.46 as "123.5".
        /// </summary>
        protected override void DisplayBearingOnMap(Bearing b, Point location) {
            if(b == null) {
                toolTip1.RemoveAll();
                return;
            }
            base.DisplayBearingOnMap(b, location);
            string title = SourceData.SourceDictionary[b.GeoSourceID].GeoSourceData.Name;
            string text = title + "\nBearing = " + b.Value.ToString("##0.0") + ", S = " + b.SMeter.ToString();
            // The tooltip is shown only when its text changes, so repeated mouse moves over the
            // same bearing do not re-show it.
            if(text != toolTip1.GetToolTip(this)) {
                toolTip1.Show(text, this, location.X + 20, location.Y - 30);
            }
        }

        /// <summary>
        /// A null location is ignored. When both boxes are visible, only the DMS box gets new text.
        /// Both boxes use the location's default ToString.
        /// </summary>
        protected override void UpdateMapLocationBar(GeographicalLocation loc) {
            if (loc != null) {
                if (dmsTextBox.Visible == true) {
                    dmsTextBox.Text = loc.ToString();
                } else if (mgrsTextBox.Visible) {
                    mgrsTextBox.Text = loc.ToString();
                }
                // The last location is kept on both boxes so SetupLocationDisplayOptions can
                // reformat it when the display options change.
                dmsTextBox.Tag = loc;
                mgrsTextBox.Tag = loc;
            }
        }
        
        #endregion
        #region Clear Out Everything
        /// <summary>
        /// The picture is invalidated first, so the erased overlays are repainted after the base
        /// clears its data.
        /// </summary>
        public override void ClearOutEverything() {
            pictureBox1.Invalidate(); //erase previous paints
            base.ClearOutEverything();
        }
        #endregion Clear Out Everything

        /// <summary>
        /// Adds a fixed 9-point Courier New font and a name rectangle sized to the measured text on
        /// top of the base display data. The rectangle depends on LocationRectangle, which must
        /// already be set by the base.
        /// </summary>
        protected override TargetEstimateDisplayData GetTargetDisplayData(DisplayTarget td) {
            TargetEstimateDisplayData ret = base.GetTargetDisplayData(td);
            ret.NameFont = new System.Drawing.Font("Courier New", 9f);
            SizeF sz = pictureBox1.CreateGraphics().MeasureString(ret.Name, ret.NameFont);
            // The name label sits just above the location marker and starts at its right edge.
            ret.NameRectangle = new RectangleF(new PointF(ret.LocationRectangle.Right, ret.LocationRectangle.Top - sz.Height), sz);
            return ret;
        }

        /// <summary>
        /// Repaints only the three areas that a target occupies: the ellipse, the marker and the
        /// name label.
        /// </summary>
        protected override void InvalidateTarget(TargetEstimateDisplayData t) {
            base.InvalidateTarget(t);
            pictureBox1.Invalidate(t.EllipseRectangle);
            pictureBox1.Invalidate(t.LocationRectangle);
            // The name area is a RectangleF, so it is invalidated through a Region.
            pictureBox1.Invalidate(new Region(t.NameRectangle));
        }

		  /// <summary>
		  /// Finds where a bearing ray from its site leaves the map's bounding box, working in
		  /// degrees of latitude and longitude. Nothing is computed until a map is loaded. Bearings
		  /// are expected from 0 up to 360; a value of 360 or more matches no branch, and EndPt
		  /// keeps its previous value.
		  /// </summary>
		  protected override void CalculateEndPoints(Bearing bearing, BearingDisplayData bData) {
			if(mapCoords != null) {
				bData.StartPt = new GeographicalLocation(bearing.Location);
				double theta = bearing.Value;
				double xbg = bearing.Location.longitude.Value;
				double ybg = bearing.Location.latitude.Value;

				// The four cardinal bearings are handled directly because tan is zero or infinite
				// there, and the general edge-intersection formulas would divide by zero.
				if(theta == 0) {
					bData.EndPt = new GeographicalLocation();
					bData.EndPt.latitude.Value = mapCoords.top;
					bData.EndPt.longitude.Value = bearing.Location.longitude.Value;
				} else if(theta == 180) {
					bData.EndPt = new GeographicalLocation();
					bData.EndPt.latitude.Value = mapCoords.bottom;
					bData.EndPt.longitude.Value = bearing.Location.longitude.Value;
				} else if(theta == 90) {
					bData.EndPt = new GeographicalLocation();
					bData.EndPt.latitude.Value = bearing.Location.latitude.Value;
					bData.EndPt.longitude.Value = mapCoords.right;
				} else if(theta == 270) {
					bData.EndPt = new GeographicalLocation();
					bData.EndPt.latitude.Value = bearing.Location.latitude.Value;
					bData.EndPt.longitude.Value = mapCoords.left;
				} else {
					// Bearings are degrees clockwise from north. This converts one to the math
					// angle counter-clockwise from east in degree space, where a degree of
					// longitude spans cos(lat) of a degree of latitude. For example, on the equator
					// a bearing of 30 gives 60 degrees, and tan 60 ≈ 1.73.
					double thetaRad = Math.Atan2(Math.Cos(theta * Math.PI / 180) * Math.Cos(ybg * Math.PI / 180), Math.Sin(theta * Math.PI / 180));
					// In each quadrant the line is intersected with the two map edges it can
					// reach. The intersection that still lies within the map's span becomes the
					// end point.
					if(theta < 90) {
						// Top and right edges. For example, take a site at 0,0 on a map with right
						// 1 and top 1, and a bearing of 30. Then thetaRad is 60 degrees and tan is
						// 1.732, so dx = 0.577 and dy = 1.732. glx at longitude 0.577 is not
						// beyond the right edge, so the end is the top-edge crossing.
						double dy = (mapCoords.right - xbg) * Math.Tan(thetaRad);
						double dx = (mapCoords.top - ybg) / Math.Tan(thetaRad);
						GeographicalLocation glx = new GeographicalLocation(mapCoords.top, xbg + dx);
						GeographicalLocation gly = new GeographicalLocation(ybg + dy, mapCoords.right);
						if(glx.X > mapCoords.right) {
							bData.EndPt = gly;
						} else {
							bData.EndPt = glx;
						}
					} else if(theta < 180) {
						// Bottom and right edges. glx is the bottom-edge crossing and is kept
						// while its longitude stays left of the right edge; otherwise the
						// right-edge crossing gly is used.
						double dy = (mapCoords.right - xbg) * Math.Tan(thetaRad);
						double dx = (mapCoords.bottom - ybg) / Math.Tan(thetaRad);
						GeographicalLocation glx = new GeographicalLocation(mapCoords.bottom, (xbg + dx));
						GeographicalLocation gly = new GeographicalLocation(ybg + dy, mapCoords.right);
						if(glx.X < mapCoords.right) {
							bData.EndPt = glx;
						} else {
							bData.EndPt = gly;
						}
					} else if(theta < 270) {
						// Left and bottom edges. The bottom crossing is kept while its longitude
						// is still right of the left edge.
						double dx = (xbg - mapCoords.left) * Math.Tan(thetaRad);
						double dy = (ybg - mapCoords.bottom) / Math.Tan(thetaRad);
						GeographicalLocation glx = new GeographicalLocation(mapCoords.bottom, (xbg - dy));
						GeographicalLocation gly = new GeographicalLocation((ybg - dx), mapCoords.left);
						if(glx.X > mapCoords.left) {
							bData.EndPt = glx;
						} else {
							bData.EndPt = gly;
						}
					} else if(theta < 360) {
						// Left and top edges. The top crossing is kept while its longitude is
						// right of the left edge; otherwise the left-edge crossing is used.
						double dy = (mapCoords.left - xbg) * Math.Tan(thetaRad);
						double dx = (mapCoords.top - ybg) / Math.Tan(thetaRad);
						GeographicalLocation glx = new GeographicalLocation(mapCoords.top, (xbg + dx));
						GeographicalLocation gly = new GeographicalLocation((ybg + dy), mapCoords.left);
						if(glx.X > mapCoords.left) {
							bData.EndPt = glx;
						} else {
							bData.EndPt = gly;
						}
					}
				}
				// A line is drawn if either end lies strictly inside the map bounds. A point
				// exactly on an edge counts as off the map.
				bool startOnMap = LocationOnMap(bearing.Location);
				bool endOnMap = LocationOnMap(bData.EndPt);
				bData.OnMap = startOnMap || endOnMap;
			}
		}

        /// <summary>
        /// X is compared with longitude bounds and Y with latitude bounds. This needs a loaded
        /// mapCoords and assumes left &lt; right and bottom &lt; top.
        /// </summary>
        public override bool LocationOnMap(GeographicalLocation geoLoc) {
            return (geoLoc.Y < mapCoords.top) && (geoLoc.Y > mapCoords.bottom) && (geoLoc.X < mapCoords.right) && (geoLoc.X > mapCoords.left);
        }

        /// <summary>
        /// Repaints only the regions covered by bearing lines rather than the whole picture.
        /// </summary>
        protected override void InvalidateDisplayedBearings() {
            foreach(KeyValuePair<Bearing, BearingDisplayData> kvp in bearingDisplayDataDictionary) {
                try {
                    // Each bearing is invalidated on its own, and an exception from one does not
                    // stop the rest.
                    pictureBox1.Invalidate(kvp.Value.BearingLineRegion);
                } catch(Exception) {
                }
            }
        }

        /// <summary>
        /// Each "Add New" item passes the location captured when the context menu opened to the
        /// matching base event.
        /// </summary>
        private void addNewSiteToolStripMenuItem_Click(object sender, EventArgs e) {
            OnNewLocalSite((GeographicalLocation) contextMenuStrip1.Tag); 
        }

        private void virtualSiteToolStripMenuItem_Click(object sender, EventArgs e) {
            OnNewVirtualSite((GeographicalLocation) contextMenuStrip1.Tag); 
        }

        private void beaconToolStripMenuItem_Click(object sender, EventArgs e) {
            OnNewBeaconSite((GeographicalLocation) contextMenuStrip1.Tag); 
        }

        private void remoteSiteToolStripMenuItem_Click(object sender, EventArgs e) {
            OnNewRemoteSite((GeographicalLocation) contextMenuStrip1.Tag);
        }

        /// <summary>
        /// normalCursorButton and siteMoveButton act as a radio pair. Clicking the one already
        /// checked does nothing. Normal mode shows an arrow cursor and locks sites; site-move mode
        /// shows a cross and unlocks them.
        /// </summary>
        private void normalCursorButton_Click(object sender, EventArgs e) {
            if(!normalCursorButton.Checked) {
                normalCursorButton.Checked = true;
                pictureBox1.Cursor = Cursors.Arrow;
                siteMoveButton.Checked = false;
                sitesLocked = true;
            }
        }

        private void siteMoveButton_Click(object sender, EventArgs e) {
            if(!siteMoveButton.Checked) {
                siteMoveButton.Checked = true;
                pictureBox1.Cursor = Cursors.Cross;
                normalCursorButton.Checked = false;
                sitesLocked = false;
            }
        }

        private void mobileSiteToolStripMenuItem_Click(object sender, EventArgs e) {
            OnNewMobileSiteAdded((GeographicalLocation)this.contextMenuStrip1.Tag);
        }

        /// <summary>
        /// A plain click on the map clears any source selection.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e) {
            DeselectAllSources();
        }

        private void newMapToolStripMenuItem_Click(object sender, EventArgs e) {
            OnOpenMapRequest();
        }

        private void newESRIMapToolStripMenuItem_Click(object sender, EventArgs e) {
            OnNewMapRequest(MapTypeEventArgs.MapType.ESRI);
        }

        private void newGMapToolStripMenuItem_Click(object sender, EventArgs e) {
            OnNewMapRequest(MapTypeEventArgs.MapType.GMAP);
        }

        /// <summary>
        /// The copied text follows the global default format, not the format shown in this
        /// control's toolbar.
        /// </summary>
        private void copyLocationToolStripMenuItem_Click(object sender, EventArgs e) {
            if(GeographicalLocation.DefaultFormat == GeographicalLocation.LocationFormat.UTM_MGRS) {
                // The MGRS copy uses precision 5. Every other format uses the default ToString.
                Clipboard.SetText(((GeographicalLocation)contextMenuStrip1.Tag).ToString(GeographicalLocation.LocationFormat.UTM_MGRS, 5));
            } else {
                Clipboard.SetText(((GeographicalLocation)contextMenuStrip1.Tag).ToString());
            }
        }
        #region VERY NEW STUFF
        /// <summary>
        /// Forwards every mouse click on the picture to the base handler.
        /// </summary>
        private void pictureBox1_MouseClick_1(object sender, MouseEventArgs e) {
            MouseClickOnMap(sender, e);
        }
        #endregion VERY NEW STUFF

        #region Capture Map Image
        /// <summary>
        /// The image is saved only if the user confirms a file and the base capture returns a
        /// non-null image. The designer hides this button.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e) {
            using (SaveFileDialog sfd = new SaveFileDialog()) {
                if (sfd.ShowDialog() == DialogResult.OK) {
                    Image image = CaptureMapImageJPG();
                    if (image != null) {
                        image.Save(sfd.FileName);
                    }
                }
            }
        }
        #endregion Capture Map Image

        /// <summary>
        /// The map image is disposed here because it was created by Image.FromFile in NewMap.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
            // The image is disposed after the base dispose. The picture box does not dispose an
            // assigned image itself.
            if (pictureBox1.Image != null) {
                pictureBox1.Image.Dispose();
            }
        }

       

        /// <summary>
        /// Designer setup. It builds the context menu, the toolbar and the picture box, and wires
        /// every handler except the panel Scroll handler. The display drop-down uses the base's
        /// geoDisplayContextMenu. Some items start hidden or disabled: the map drop-down, the DMS
        /// box, the remote-site item and the capture button. The picture box starts in AutoSize
        /// mode, which NewMap relies on for the initial scaling.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SolvanexMapControl));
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
            this.siteMoveButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.displayDropDownMenuItem = new System.Windows.Forms.ToolStripDropDownButton();
            this.dmsTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.mgrsTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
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
            this.siteMoveButton,
            this.toolStripSeparator2,
            this.displayDropDownMenuItem,
            this.dmsTextBox,
            this.mgrsTextBox,
            this.toolStripButton1});
            this.toolStrip1.Location = new System.Drawing.Point(44, 43);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(351, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // mapToolStripDropDownButton
            // 
            this.mapToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mapToolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newESRIMapToolStripMenuItem,
            this.newMapToolStripMenuItem,
            this.newGMapToolStripMenuItem});
            this.mapToolStripDropDownButton.Enabled = false;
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
            this.dmsTextBox.Font = new System.Drawing.Font("Segoe UI", 9F);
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
            this.mgrsTextBox.Font = new System.Drawing.Font("Segoe UI", 9F);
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
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.pictureBox1.Location = new System.Drawing.Point(0, 1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(628, 472);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            this.pictureBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseClick_1);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            //
            // SolvanexMapControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.pictureBox1);
            this.Name = "SolvanexMapControl";
            this.Size = new System.Drawing.Size(631, 476);
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Owns the context menu and the tooltip, which are created with it, and is disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the map image and is the drawing surface and coordinate space for painting and for
        /// every conversion.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        /// <summary>
        /// Its Tag, like that of mgrsTextBox, holds the last location shown on the bar.
        /// </summary>
        private System.Windows.Forms.ToolStripTextBox dmsTextBox;
        private System.Windows.Forms.ToolStripTextBox mgrsTextBox;
        /// <summary>
        /// Besides being toolbar buttons, zoomInBtn and zoomOutBtn carry the right-click point in
        /// their Tag for the menu zoom items.
        /// </summary>
        private System.Windows.Forms.ToolStripButton zoomInBtn;
        private System.Windows.Forms.ToolStripButton zoomOutBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Its Tag holds the geographic location of the last right-click, which the site, speaker
        /// and copy items read.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem zoomInToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomOutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private ToolStripDropDownButton mapToolStripDropDownButton;
        private ToolStripMenuItem newMapToolStripMenuItem;
        private ToolStripMenuItem addNewSiteToolStripMenuItem;
        private ToolStripButton normalCursorButton;
        private ToolStripButton siteMoveButton;
        private ToolStripMenuItem siteToolStripMenuItem;
        private ToolStripMenuItem virtualSiteToolStripMenuItem;
        private ToolStripMenuItem beaconToolStripMenuItem;
        private ToolStripMenuItem mobileSiteToolStripMenuItem;
        private ToolStripMenuItem newESRIMapToolStripMenuItem;
        private ToolStripDropDownButton displayDropDownMenuItem;
        private ToolStripMenuItem setSpeakerLocationToolStripMenuItem;
        private ToolStripMenuItem copyLocationToolStripMenuItem;
        private ToolTip toolTip1;
        private ToolStripMenuItem newGMapToolStripMenuItem;
        private ToolStripButton toolStripButton1;
        private ToolStripMenuItem remoteSiteToolStripMenuItem;
    }
}
