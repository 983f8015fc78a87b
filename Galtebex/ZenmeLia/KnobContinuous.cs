using System.ComponentModel;
using System.Windows.Forms;

namespace Galtebex.ZenmeLia
{
	/// <summary>
	/// Knob that turns freely. Its value is an angle in degrees that wraps around the circle
	/// instead of stopping at a limit.
	/// </summary>
	public class KnobContinuous : KnobBase
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public KnobContinuous()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		protected override void OnPaint(PaintEventArgs pe)
		{

			base.OnPaint(pe);

		}
		public override int Value
		{
			get
			{
				return base.Value;
			}
			set
			{
				// Wraps by one full turn, so 370 becomes 10 and -30 becomes 330.
				if(value >= 360) base.Value = value - 360;
				else if(value < 0) base.Value = 360 + value;
				else base.Value = value;

				// The drawn angle is the negated value. Value then stays in 0 to 359 while
				// valueAngle holds its negative.
				valueAngle = -Value;
			}
		}


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
