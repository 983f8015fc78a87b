using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Galtebex.ZenmeLia
{
	/// <summary>
	/// Shapes and colour schemes of MyXPButton.
	/// </summary>
	public class emunType
	{
		public enum BtnShape { Rectangle }

		public enum XPStyle { Blue }
	}

	/// <summary>
	/// Button drawn in the XP look: a face shaded from white to light blue (reversed while held
	/// down) inside a dark blue frame, the image centred and then moved by AdjustImageLocation,
	/// and the text centred in ForeColor.
	/// </summary>
	public class MyXPButton : Button
	{
		private bool pressed;

		public Point AdjustImageLocation { get; set; }

		public emunType.BtnShape BtnShape { get; set; }

		public emunType.XPStyle BtnStyle { get; set; }

		protected override void OnMouseDown(MouseEventArgs e)
		{
			pressed = true;
			Invalidate();
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			pressed = false;
			Invalidate();
			base.OnMouseUp(e);
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
			Color light = Color.White;
			Color blue = Color.FromArgb(166, 202, 240);
			using(LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle,
				pressed ? blue : light, pressed ? light : blue, LinearGradientMode.Vertical))
			{
				pe.Graphics.FillRectangle(brush, ClientRectangle);
			}
			using(Pen pen = new Pen(Color.FromArgb(0, 60, 116)))
			{
				pe.Graphics.DrawRectangle(pen, rect);
			}
			if(Image != null)
			{
				Point at = new Point((Width - Image.Width) / 2 + AdjustImageLocation.X,
					(Height - Image.Height) / 2 + AdjustImageLocation.Y);
				if(Enabled)
					pe.Graphics.DrawImage(Image, at.X, at.Y, Image.Width, Image.Height);
				else
					ControlPaint.DrawImageDisabled(pe.Graphics, Image, at.X, at.Y, BackColor);
			}
			TextRenderer.DrawText(pe.Graphics, Text, Font, ClientRectangle,
				Enabled ? ForeColor : SystemColors.GrayText,
				TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
		}
	}
}
