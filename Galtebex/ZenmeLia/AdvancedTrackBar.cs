/*
 * Draws a horizontal slider by hand and turns clicks, drags, wheel and arrow keys into a
 * whole-number Value. TrackLeft, TrackWidth and TrackY place the track. XOfValue maps a value to a
 * pixel for painting, and SetValueAt maps a pixel back for the mouse. Every input path goes
 * through the Value setter, which clamps, repaints and raises ValueChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Galtebex.ZenmeLia
{
	/// <summary>
	/// Horizontal slider for a whole number from Minimum to Maximum. The tracker follows a click
	/// or drag on the track, the mouse wheel and the arrow keys; Value is kept within the range,
	/// and ValueChanged tells each change. Optional: Text at the top left, the value at the top
	/// right, ticks below the track; AutoSize1 makes the height fit what is shown.
	/// </summary>
	public class AdvancedTrackBar : Control
	{
		/// <summary>
		/// Minimum and Maximum are stored as given and do not re-clamp value, so it can sit outside
		/// new limits until Value is next set.
		/// </summary>
		private int minimum = 0;
		private int maximum = 100;
		private int value = 0;
		private bool autoSize1;

		public event ValueChangedHandler ValueChanged;

		public AdvancedTrackBar()
		{
			// UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer leave all drawing to
			// OnPaint. ResizeRedraw repaints on each resize because the track width follows Width.
			// Selectable lets the control take focus for the arrow keys.
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
				ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.Selectable, true);
			BorderColor = SystemColors.ActiveBorder;
			IndentHeight = 6;
			TickColor = Color.Gray;
			TickHeight = 4;
			TrackerColor = Color.SteelBlue;
			TrackerSize = new Size(10, 10);
			TrackLineColor = Color.DimGray;
			TrackLineHeight = 3;
		}

		public bool AutoSize1
		{
			get { return autoSize1; }
			set
			{
				autoSize1 = value;
				// Height is set only at this moment. With the defaults, a font 13 pixels high,
				// text and ticks, it is 2*6 + 10 + 13 + 5 = 40. Later changes to ShowText,
				// ShowTicks, TrackerSize or Font do not resize it.
				if(autoSize1)
					Height = 2 * IndentHeight + TrackerSize.Height + (ShowText || ShowValue ? Font.Height : 0) + (ShowTicks ? TickHeight + 1 : 0);
			}
		}

		public Color BorderColor { get; set; }
		public int IndentHeight { get; set; }
		public bool ShowText { get; set; }
		public bool ShowTicks { get; set; }
		public bool ShowValue { get; set; }
		public DrawStyleHelper.PillStyle SliderStyle { get; set; }
		public Color TickColor { get; set; }
		public int TickHeight { get; set; }
		public Color TrackerColor { get; set; }
		public Size TrackerSize { get; set; }
		public Color TrackLineColor { get; set; }
		public int TrackLineHeight { get; set; }

		public int Minimum
		{
			get { return minimum; }
			set { minimum = value; Invalidate(); }
		}

		public int Maximum
		{
			get { return maximum; }
			set { maximum = value; Invalidate(); }
		}

		public int Value
		{
			get { return value; }
			set
			{
				int kept = Math.Max(minimum, Math.Min(maximum, value));
				// A step past either end clamps back to the same value, so nothing repaints and no
				// event fires.
				if(kept == this.value)
					return;
				this.value = kept;
				Invalidate();
				if(ValueChanged != null)
					ValueChanged(this, kept);
			}
		}

		/// <summary>
		/// The track is inset by IndentHeight plus half a tracker so the tracker stays inside the
		/// control at both ends. TrackWidth is at least 1, so SetValueAt never divides by zero.
		/// </summary>
		private int TrackLeft { get { return IndentHeight + TrackerSize.Width / 2; } }
		private int TrackWidth { get { return Math.Max(1, Width - 2 * TrackLeft); } }
		private int TrackY { get { return (ShowText || ShowValue ? Font.Height : 0) + IndentHeight + TrackerSize.Height / 2; } }

		private int XOfValue(int v)
		{
			// Example: Width 220 with the defaults gives TrackLeft 11 and TrackWidth 198, so value
			// 50 of 0..100 lands at 11 + 50*198/100 = 110. The long cast keeps the product from
			// overflowing int.
			return (maximum == minimum) ? TrackLeft : TrackLeft + (int)((long)(v - minimum) * TrackWidth / (maximum - minimum));
		}

		private void SetValueAt(int x)
		{
			// This is the inverse of XOfValue, rounded: x = 110 gives round(99*100/198) = 50. A
			// point beyond either end of the track gives a value out of range, which the setter
			// clamps.
			Value = minimum + (int)Math.Round((double)(x - TrackLeft) * (maximum - minimum) / TrackWidth);
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			Graphics g = pe.Graphics;
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			if(ShowText)
				TextRenderer.DrawText(g, Text, Font, new Point(IndentHeight, 0), ForeColor);
			if(ShowValue)
				TextRenderer.DrawText(g, value.ToString(), Font, new Rectangle(0, 0, Width - IndentHeight, Font.Height),
					ForeColor, TextFormatFlags.Right);
			Rectangle line = new Rectangle(TrackLeft, TrackY - TrackLineHeight / 2, TrackWidth, Math.Max(1, TrackLineHeight));
			using(SolidBrush lineBrush = new SolidBrush(TrackLineColor))
			using(Pen border = new Pen(BorderColor))
			using(System.Drawing.Drawing2D.GraphicsPath path = DrawStyleHelper.PillPath(line))
			{
				g.FillPath(lineBrush, path);
				g.DrawPath(border, path);
			}
			if(ShowTicks && maximum > minimum)
			{
				// Ticks come at about a tenth of the range. 0..100 gives step 10 and eleven ticks,
				// while 0..25 gives step 2 and ticks 0 to 24, so the last tick need not sit at
				// Maximum.
				int step = Math.Max(1, (maximum - minimum) / 10);
				using(Pen tick = new Pen(TickColor))
				{
					int tickTop = TrackY + TrackerSize.Height / 2 + 1;
					for(int v = minimum; v <= maximum; v += step)
						g.DrawLine(tick, XOfValue(v), tickTop, XOfValue(v), tickTop + TickHeight);
				}
			}
			Rectangle tracker = new Rectangle(XOfValue(value) - TrackerSize.Width / 2, TrackY - TrackerSize.Height / 2,
				TrackerSize.Width, TrackerSize.Height);
			DrawStyleHelper.DrawPill(g, tracker, TrackerColor, SliderStyle);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			if(e.Button == MouseButtons.Left)
				SetValueAt(e.X);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if(e.Button == MouseButtons.Left)
				SetValueAt(e.X);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			Value += Math.Sign(e.Delta);
		}

		protected override bool IsInputKey(Keys keyData)
		{
			// Arrow keys normally move focus to the next control; marking them as input keys sends
			// them to OnKeyDown instead.
			return keyData == Keys.Left || keyData == Keys.Right || keyData == Keys.Up || keyData == Keys.Down ||
				base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if(e.KeyCode == Keys.Right || e.KeyCode == Keys.Up)
				Value++;
			else if(e.KeyCode == Keys.Left || e.KeyCode == Keys.Down)
				Value--;
		}
	}
}
