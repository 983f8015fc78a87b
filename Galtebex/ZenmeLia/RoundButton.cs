using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Galtebex.ZenmeLia
{
	/// <summary>
	/// Round button: only the circle inside its bounds belongs to it. Its image (Image, or the
	/// ImageList entry picked by ImageIndex or ImageKey) is drawn centred with TransparentColor
	/// left out, shifted one pixel while held down and faded while disabled.
	/// </summary>
	public class RoundButton : Button
	{
		private bool pressed;

		public Color TransparentColor { get; set; }

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			GraphicsPath circle = new GraphicsPath();
			circle.AddEllipse(0, 0, Width, Height);
			Region = new Region(circle);
		}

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
			pe.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			pe.Graphics.Clear(Parent != null ? Parent.BackColor : BackColor);
			using(SolidBrush face = new SolidBrush(BackColor))
			{
				pe.Graphics.FillEllipse(face, 0, 0, Width - 1, Height - 1);
			}
			Image image = Image;
			if(image == null)
				return;
			ColorMatrix fade = new ColorMatrix();
			fade.Matrix33 = Enabled ? 1f : 0.4f;
			using(ImageAttributes attributes = new ImageAttributes())
			{
				attributes.SetColorKey(TransparentColor, TransparentColor);
				attributes.SetColorMatrix(fade);
				int shift = pressed ? 1 : 0;
				Rectangle at = new Rectangle((Width - image.Width) / 2 + shift, (Height - image.Height) / 2 + shift,
					image.Width, image.Height);
				pe.Graphics.DrawImage(image, at, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
			}
		}
	}
}
