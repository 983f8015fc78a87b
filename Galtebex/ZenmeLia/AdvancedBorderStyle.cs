/*
 * Names sixteen border styles with fixed values 0 through 15, so None, being 0, is the default of
 * any field of this type.
 */
using System.Runtime.CompilerServices;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Galtebex.ZenmeLia
{
	public enum AdvancedBorderStyle
	{
		None = 0,
		Dashed = 1,
		Dotted = 2,
		Inset = 3,
		Outset = 4,
		Solid = 5,
		Adjust = 6,
		Bump = 7,
		Etched = 8,
		Flat = 9,
		Raised = 10,
		RaisedInner = 11,
		RaisedOuter = 12,
		Sunken = 13,
		SunkenInner = 14,
		SunkenOuter = 15
	}
}
