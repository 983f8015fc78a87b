/*
 * Shows an image at a zoom factor and an origin, and lets the user zoom by click or wheel and pan
 * by dragging. Every view change goes through SetView, which clamps the origin to the image,
 * stores the zoom and origin, repaints and raises the events. ZoomAt works out the origin that
 * keeps one board point over the same image pixel. OnPaint draws from zoomFactor and origin alone,
 * and InvertColors and RotateFlip change only the shown copy, never initialImage.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace GallaTra
{
    /// <summary>
    /// An image viewer that zooms and pans: image pixel (x, y) is shown at ((x - Origin.X) ×
    /// ZoomFactor, (y - Origin.Y) × ZoomFactor). Zooming raises ZoomLevelChanged, panning
    /// OriginChanged, and both SetScrollPositions for the host's scrollbars.
    /// </summary>
    public class DrawingBoard : UserControl
    {
        /// <summary>
        /// NONE ignores clicks, ZOOMIN zooms in at a left click, and PAN drags the view while
        /// PanButton is held.
        /// </summary>
        public enum Mode { NONE, ZOOMIN, PAN }

        /// <summary>
        /// The event carries no data, so handlers must read Origin, ZoomFactor and
        /// ApparentImageSize back from the board.
        /// </summary>
        public delegate void SetScrollPositionsEventHandler();

        /// <summary>
        /// One zoom step doubles or halves the factor. Only ZoomAt clamps it to the range 1/16 to
        /// 16; ZoomFactor and fittoscreen set it unclamped.
        /// </summary>
        private const double ZoomStep = 2.0;
        private const double MaxZoom = 16.0;

        private Image image;
        private Image initialImage;
        private double zoomFactor = 1.0;
        private Point origin;
        private Point panStart;
        /// <summary>
        /// This is the origin at the press, so each drag move is measured from the press and
        /// rounding errors do not add up.
        /// </summary>
        private Point panStartOrigin;
        private bool panning;

        public DrawingBoard()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public event EventHandler ZoomLevelChanged;
        public event EventHandler OriginChanged;
        public event SetScrollPositionsEventHandler SetScrollPositions;

        public Mode PanMode { get; set; }
        public MouseButtons PanButton { get; set; }
        public bool ZoomOnMouseWheel { get; set; }

        /// <summary>
        /// Draws the image stretched over the whole board instead of zoomed.
        /// </summary>
        public bool StretchImageToFit { get; set; }

        /// <summary>
        /// The image shown; a new image is shown whole-pixel from its top-left corner.
        /// </summary>
        public Image Image
        {
            get { return image; }
            set
            {
                image = value;
                // The origin is reset first. If the zoom was already 1, SetView then sees no
                // change and returns early, which is why the repaint and scroll event follow
                // explicitly.
                origin = Point.Empty;
                SetView(1.0, Point.Empty);
                Invalidate();
                RaiseSetScrollPositions();
            }
        }

        /// <summary>
        /// The original image: setting it shows a copy, which InvertColors and RotateFlip change.
        /// </summary>
        public Image initialimage
        {
            get { return initialImage; }
            set
            {
                initialImage = value;
                // The image is copied so that InvertColors and RotateFlip leave initialImage
                // unchanged.
                Image = value == null ? null : new Bitmap(value);
            }
        }

        public double ZoomFactor
        {
            get { return zoomFactor; }
            set { SetView(value, origin); }
        }

        /// <summary>
        /// The image pixel at the board's top-left corner.
        /// </summary>
        public Point Origin
        {
            get { return origin; }
            set { SetView(zoomFactor, value); }
        }

        public Size ApparentImageSize
        {
            get
            {
                if (image == null) return Size.Empty;
                if (StretchImageToFit) return ClientSize;
                // The size is truncated, so a 1000-pixel-wide image at 0.3 reports 300.
                return new Size((int)(image.Width * zoomFactor), (int)(image.Height * zoomFactor));
            }
        }

        public void ZoomIn()
        {
            ZoomIn(new Point(ClientSize.Width / 2, ClientSize.Height / 2));
        }

        public void ZoomOut()
        {
            ZoomOut(new Point(ClientSize.Width / 2, ClientSize.Height / 2));
        }

        /// <summary>
        /// Zooms in one step keeping the image under p (board pixels) in place.
        /// </summary>
        public void ZoomIn(Point p)
        {
            // For example, zoom 1 becomes 2, and ZoomAt clamps it at 16.
            ZoomAt(p, zoomFactor * ZoomStep);
        }

        public void ZoomOut(Point p)
        {
            ZoomAt(p, zoomFactor / ZoomStep);
        }

        /// <summary>
        /// Shows the whole image.
        /// </summary>
        public void fittoscreen()
        {
            if (image == null) return;
            // The smaller ratio makes both sides fit. A 1600×900 image on an 800×600 board gives
            // min(0.5, 0.67) = 0.5.
            SetView(Math.Min((double)ClientSize.Width / image.Width, (double)ClientSize.Height / image.Height), Point.Empty);
        }

        public void InvertColors()
        {
            if (image == null) return;
            // With the row-vector ColorMatrix, each colour channel becomes 1 − c through the −1
            // diagonal and the last row's +1 offset. Alpha is kept.
            Bitmap inverted = new Bitmap(image.Width, image.Height);
            ColorMatrix negative = new ColorMatrix(new[]
            {
                new float[] { -1, 0, 0, 0, 0 }, new float[] { 0, -1, 0, 0, 0 }, new float[] { 0, 0, -1, 0, 0 },
                new float[] { 0, 0, 0, 1, 0 }, new float[] { 1, 1, 1, 0, 1 }
            });
            using (ImageAttributes attributes = new ImageAttributes())
            using (Graphics g = Graphics.FromImage(inverted))
            {
                attributes.SetColorMatrix(negative);
                g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }
            // No view change or zoom event is raised here, because the size is unchanged.
            image = inverted;
            Invalidate();
        }

        public void RotateFlip(RotateFlipType rotateFlipType)
        {
            if (image == null) return;
            // A 90° turn swaps width and height, so SetView re-clamps the origin. ZoomLevelChanged
            // is raised by hand because SetView raises nothing when the values are unchanged.
            image.RotateFlip(rotateFlipType);
            SetView(zoomFactor, origin);
            Invalidate();
            if (ZoomLevelChanged != null) ZoomLevelChanged(this, EventArgs.Empty);
            RaiseSetScrollPositions();
        }

        /// <summary>
        /// The board as shown, with what the Paint handlers draw over the image.
        /// </summary>
        public Bitmap GetDisplayedBitmap()
        {
            Bitmap bitmap = new Bitmap(ClientSize.Width, ClientSize.Height);
            DrawToBitmap(bitmap, new Rectangle(0, 0, ClientSize.Width, ClientSize.Height));
            return bitmap;
        }

        private void ZoomAt(Point p, double newZoom)
        {
            if (image == null) return;
            // Clamping here means repeated wheel steps stop at 16 and at 1/16.
            newZoom = Math.Max(1.0 / MaxZoom, Math.Min(MaxZoom, newZoom));
            // The image point under p is origin + p / zoom, and the new origin keeps it under p at
            // newZoom. For example, origin (100,50), zoom 1, p (200,100) and newZoom 2 give
            // (200,100); image pixel (300,150) is then drawn at (300−200)×2 = 200.
            SetView(newZoom, new Point((int)Math.Round(origin.X + p.X / zoomFactor - p.X / newZoom), (int)Math.Round(origin.Y + p.Y / zoomFactor - p.Y / newZoom)));
        }

        /// <summary>
        /// Applies a zoom and an origin, the origin kept where the board stays on the image. A
        /// zoom change raises ZoomLevelChanged, a pan alone OriginChanged.
        /// </summary>
        private void SetView(double newZoom, Point newOrigin)
        {
            if (image != null)
            {
                // The largest origin is the image width minus the visible width in image pixels:
                // 1000 − 400/2 = 800. Max(0, …) is applied last, so an image narrower than the
                // board stays at 0.
                newOrigin.X = Math.Max(0, Math.Min(newOrigin.X, image.Width - (int)(ClientSize.Width / newZoom)));
                newOrigin.Y = Math.Max(0, Math.Min(newOrigin.Y, image.Height - (int)(ClientSize.Height / newZoom)));
            }
            // Both changes are found before the fields are overwritten.
            bool zoomed = newZoom != zoomFactor, moved = newOrigin != origin;
            zoomFactor = newZoom;
            origin = newOrigin;
            // When nothing changed there is no repaint and no event is raised.
            if (!zoomed && !moved) return;
            Invalidate();
            if (zoomed && ZoomLevelChanged != null) ZoomLevelChanged(this, EventArgs.Empty);
            // A zoom that also moves the origin raises only ZoomLevelChanged.
            if (!zoomed && OriginChanged != null) OriginChanged(this, EventArgs.Empty);
            RaiseSetScrollPositions();
        }

        private void RaiseSetScrollPositions()
        {
            if (image != null && SetScrollPositions != null) SetScrollPositions();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (image != null)
            {
                if (StretchImageToFit)
                {
                    e.Graphics.DrawImage(image, ClientRectangle);
                }
                else
                {
                    // Pixel origin lands at board (0,0), and every image pixel is scaled by
                    // zoomFactor.
                    e.Graphics.DrawImage(image, (float)(-origin.X * zoomFactor), (float)(-origin.Y * zoomFactor), (float)(image.Width * zoomFactor), (float)(image.Height * zoomFactor));
                }
            }
            base.OnPaint(e);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // A resize changes the visible area, so the origin is re-clamped. The scroll event is
            // raised directly because SetView may see no change.
            SetView(zoomFactor, origin);
            RaiseSetScrollPositions();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Under Mono the wheel goes to the control with the focus.
            Focus();
            // ZOOMIN reacts only to the left button, while PAN uses the configured PanButton.
            if (PanMode == Mode.ZOOMIN && e.Button == MouseButtons.Left)
            {
                ZoomIn(e.Location);
            }
            else if (PanMode == Mode.PAN && e.Button == PanButton)
            {
                panning = true;
                panStart = e.Location;
                panStartOrigin = origin;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (panning)
            {
                // The drag distance is divided by zoom to turn it into image pixels, and its sign
                // is reversed: at zoom 2, dragging 40 px right moves the origin 20 left. The
                // Origin setter clamps the result.
                Origin = new Point(panStartOrigin.X - (int)((e.X - panStart.X) / zoomFactor), panStartOrigin.Y - (int)((e.Y - panStart.Y) / zoomFactor));
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Releasing any button ends a pan.
            panning = false;
            base.OnMouseUp(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!ZoomOnMouseWheel) return;
            // A positive Delta zooms in at the cursor, and any other value zooms out.
            if (e.Delta > 0) ZoomIn(e.Location);
            else ZoomOut(e.Location);
        }
    }
}
