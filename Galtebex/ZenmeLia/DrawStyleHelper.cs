using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Galtebex.ZenmeLia
{
	/// <summary>
	/// Drawing of pill-shaped (fully rounded) parts, such as the tracker of AdvancedTrackBar.
	/// </summary>
	public static class DrawStyleHelper
	{
		/// <summary>
		/// DigitalReadoutBlue: the colour given, lit from the top like a lamp of a digital
		/// readout, inside a dark blue rim.
		/// </summary>
		public enum PillStyle { DigitalReadoutBlue }

		internal static GraphicsPath PillPath(Rectangle rect)
		{
			int d = Math.Max(1, Math.Min(rect.Width, rect.Height));
			GraphicsPath path = new GraphicsPath();
			path.AddArc(rect.X, rect.Y, d, d, 90, 180);
			path.AddArc(rect.Right - d, rect.Y, d, d, 270, 180);
			path.CloseFigure();
			return path;
		}

		internal static void DrawPill(Graphics g, Rectangle rect, Color color, PillStyle style)
		{
			if(rect.Width < 1 || rect.Height < 1)
				return;
			using(GraphicsPath path = PillPath(rect))
			using(LinearGradientBrush brush = new LinearGradientBrush(rect,
				ControlPaint.LightLight(color), color, LinearGradientMode.Vertical))
			using(Pen rim = new Pen(Color.FromArgb(0, 40, 100)))
			{
				g.FillPath(brush, path);
				g.DrawPath(rim, path);
			}
		}
	}
}
