/*
 * Abstract base giving derived converters an ErrorOccurred event, which OnError raises with empty
 * event arguments when a listener is attached.
 */
using System;

namespace Galtebex.GeoConversion
{
	public abstract class GeoConversion
	{
		protected static string errorString;

		// Event caused when an Error occurs
		public event EventHandler ErrorOccurred;

        protected virtual void OnError(int errNum)
		{
			if(ErrorOccurred != null)
				ErrorOccurred(this, new EventArgs());
		}
		protected GeoConversion()
		{
		}
	}
}
