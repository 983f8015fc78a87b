using System.Drawing;

namespace ZenmeLia.Properties
{
	/// <summary>
	/// Images of the ZenmeLia controls. The arrow artwork is not at hand, so each image is a blank
	/// (fully transparent) placeholder of the button's size.
	/// </summary>
	internal static class Resources
	{
		internal static Bitmap UpFrequency
		{
			get { return new Bitmap(16, 14); }
		}
	}
}
