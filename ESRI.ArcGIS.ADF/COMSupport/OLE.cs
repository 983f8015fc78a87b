/*
 * Turns .NET icons, bitmaps and fonts into OLE picture and font objects for COM, using protected
 * static AxHost helpers reached by subclassing; each converter returns null on null input or when
 * conversion throws.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ESRI.ArcGIS.ADF.COMSupport
{
	/// <summary>
	/// OLE Helper class
	/// </summary>
	public class OLE:AxHost
	{
		public OLE():
			base("{63109182-966B-4e3c-A8B2-8BC4A88D221C}")
		{
		}

		[DllImport("gdi32.dll")]
		private static extern bool DeleteObject(IntPtr hObject);

		public static object GetIPictureDispFromIcon(Icon icon)
		{
			if(icon == null)
			{
				return null;
			}

			try
			{
				// The icon is wrapped as a cursor, since AxHost converts cursors, not icons, into
				// pictures.
				Cursor cursor = new Cursor(icon.Handle);
				return AxHost.GetIPictureFromCursor(cursor);
			}
			catch
			{
				return null;
			}
		}

		public static object GetIPictureDispFromBitmap(Bitmap bitmap)
		{
			if(bitmap == null)
			{
				return null;
			}

			try
			{
				IntPtr hBitmap = bitmap.GetHbitmap();
				try
				{
					using(Bitmap bmp = Bitmap.FromHbitmap(hBitmap))
					{
						return AxHost.GetIPictureFromPicture(bmp);
					}
				}
				finally
				{
					// GetHbitmap creates a GDI bitmap owned by the caller, so it is freed here
					// even when conversion throws.
					DeleteObject(hBitmap);
				}
			}
			catch
			{
				return null;
			}
		}

		public static object GetIFontDispFromFont(Font font)
		{
			if(font == null)
			{
				return null;
			}

			try
			{
				return AxHost.GetIFontDispFromFont(font);
			}
			catch
			{
				return null;
			}
		}
	}
}
