/*
 * Wraps a newly created MLActivityIndicator as an item for tool strips and status strips, exposing
 * its color list, level, size and Flash call by forwarding each one to the hosted control, with no
 * state of its own.
 */
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Galtebex.ZenmeLia
{
	[System.ComponentModel.DesignerCategory("code")]
	[ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.StatusStrip)]
	public class ToolStripMLActivityIndicator : ToolStripControlHost
	{
		public ToolStripMLActivityIndicator() : base(new MLActivityIndicator())
		{
		}

		public MLActivityIndicator Indicator
		{
			get
			{
				// Control is the indicator passed to the base constructor, so this cast returns
				// that same instance.
				return Control as MLActivityIndicator;
			}
		}

		public List<System.Drawing.Color> ColorList
		{
			get
			{
				return Indicator.ColorList;
			}
			set
			{
				Indicator.ColorList = value;
			}
		}
		public int Level
		{
			get
			{
				return Indicator.Level;
			}
			set
			{
				Indicator.Level = value;
			}
		}

		public int IndicatorSize
		{
			get
			{
				return Indicator.IndicatorSize;
			}
			set
			{
				Indicator.IndicatorSize = value;
			}
		}

		/// <summary>
		/// Both arguments pass unchanged to the hosted indicator.
		/// </summary>
		public void Flash(int cLevel, int durationMS)
		{
			Indicator.Flash(cLevel, durationMS);
		}
	}
}
