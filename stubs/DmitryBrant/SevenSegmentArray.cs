// Stand-in for DmitryBrant.CustomControls.SevenSegmentArray, Dmitry Brant's seven-segment LED
// readout control, which no package registry serves. Written from its one caller,
// ZenmeLia.FrequencyControl: a row of ArrayCount seven-segment digits showing Value, right-aligned.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DmitryBrant.CustomControls
{
    /// <summary>
    /// Row of ArrayCount seven-segment digits. Value is text: digits, '-' and ' ' take one digit
    /// each, and a '.' lights the decimal point of the digit before it (when DecimalShow is set).
    /// The last ArrayCount digits are shown, right-aligned. Lit segments are drawn in ColorLight,
    /// unlit ones in ColorDark, on ColorBackground. ElementWidth is the segment thickness on a
    /// digit grid 48 units wide and 80 high; ItalicFactor slants the digits; ElementPadding is
    /// the space around each digit.
    /// </summary>
    public class SevenSegmentArray : Control
    {
        // Segments a (top), b (top right), c (bottom right), d (bottom), e (bottom left),
        // f (top left), g (middle) are bits 0 to 6.
        private static readonly int[] digitSegments = { 0x3F, 0x06, 0x5B, 0x4F, 0x66, 0x6D, 0x7D, 0x07, 0x7F, 0x6F };
        private const int MinusSegments = 0x40;
        private const float GridWidth = 48, GridHeight = 80;

        private byte arrayCount = 4;
        private string value = string.Empty;
        private Color colorBackground = Color.Black, colorDark = Color.DimGray, colorLight = Color.Red;
        private bool decimalShow = true;
        private Padding elementPadding = new Padding(4);
        private int elementWidth = 10;
        private float italicFactor;

        public SevenSegmentArray()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public byte ArrayCount { get { return arrayCount; } set { arrayCount = value; Invalidate(); } }
        public string Value { get { return value; } set { this.value = value ?? string.Empty; Invalidate(); } }
        public Color ColorBackground { get { return colorBackground; } set { colorBackground = value; Invalidate(); } }
        public Color ColorDark { get { return colorDark; } set { colorDark = value; Invalidate(); } }
        public Color ColorLight { get { return colorLight; } set { colorLight = value; Invalidate(); } }
        public bool DecimalShow { get { return decimalShow; } set { decimalShow = value; Invalidate(); } }
        public Padding ElementPadding { get { return elementPadding; } set { elementPadding = value; Invalidate(); } }
        public int ElementWidth { get { return elementWidth; } set { elementWidth = value; Invalidate(); } }
        public float ItalicFactor { get { return italicFactor; } set { italicFactor = value; Invalidate(); } }

        /// <summary>
        /// One entry per digit: its lit segments, with bit 7 for the decimal point.
        /// </summary>
        private List<int> Digits()
        {
            List<int> digits = new List<int>();
            foreach (char c in value)
            {
                if (c == '.' || c == ',')
                {
                    if (digits.Count == 0) digits.Add(0);
                    digits[digits.Count - 1] |= 0x80;
                }
                else if (c >= '0' && c <= '9') digits.Add(digitSegments[c - '0']);
                else if (c == '-') digits.Add(MinusSegments);
                else digits.Add(0);
            }
            if (digits.Count > arrayCount) digits.RemoveRange(0, digits.Count - arrayCount);
            while (digits.Count < arrayCount) digits.Insert(0, 0);
            return digits;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(colorBackground);
            if (arrayCount == 0) return;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            List<int> digits = Digits();
            float cellWidth = (float)Width / arrayCount;
            for (int i = 0; i < digits.Count; i++)
            {
                RectangleF cell = new RectangleF(i * cellWidth + elementPadding.Left, elementPadding.Top,
                    cellWidth - elementPadding.Horizontal, Height - elementPadding.Vertical);
                if (cell.Width > 0 && cell.Height > 0) DrawDigit(e.Graphics, cell, digits[i]);
            }
        }

        private void DrawDigit(Graphics g, RectangleF cell, int segments)
        {
            float t = elementWidth;
            float fullWidth = GridWidth + t + 4;   // room for the decimal point on the right
            using (Matrix m = new Matrix())
            {
                m.Translate(cell.X, cell.Y);
                m.Scale(cell.Width / fullWidth, cell.Height / GridHeight);
                m.Translate(italicFactor * GridHeight, 0);
                m.Shear(-italicFactor, 0);
                g.Transform = m;
            }
            float left = t / 2, right = GridWidth - t / 2, top = t / 2, middle = GridHeight / 2, bottom = GridHeight - t / 2;
            PointF[][] shapes =
            {
                Horizontal(left, right, top), Vertical(right, top, middle), Vertical(right, middle, bottom),
                Horizontal(left, right, bottom), Vertical(left, middle, bottom), Vertical(left, top, middle),
                Horizontal(left, right, middle)
            };
            using (SolidBrush lit = new SolidBrush(colorLight))
            using (SolidBrush dark = new SolidBrush(colorDark))
            {
                for (int s = 0; s < 7; s++)
                    g.FillPolygon((segments & (1 << s)) != 0 ? lit : dark, shapes[s]);
                if (decimalShow)
                    g.FillEllipse((segments & 0x80) != 0 ? lit : dark, GridWidth + 2, GridHeight - t, t, t);
            }
            g.ResetTransform();
        }

        // A segment is a six-sided bar with pointed ends, one unit short of each end for a gap.
        private PointF[] Horizontal(float x1, float x2, float y)
        {
            float h = elementWidth / 2f;
            x1 += 1; x2 -= 1;
            return new[] { new PointF(x1, y), new PointF(x1 + h, y - h), new PointF(x2 - h, y - h),
                new PointF(x2, y), new PointF(x2 - h, y + h), new PointF(x1 + h, y + h) };
        }

        private PointF[] Vertical(float x, float y1, float y2)
        {
            float h = elementWidth / 2f;
            y1 += 1; y2 -= 1;
            return new[] { new PointF(x, y1), new PointF(x + h, y1 + h), new PointF(x + h, y2 - h),
                new PointF(x, y2), new PointF(x - h, y2 - h), new PointF(x - h, y1 + h) };
        }
    }
}
