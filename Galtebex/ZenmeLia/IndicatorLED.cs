using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Galtebex.ZenmeLia
{
	/// <summary>
	/// Round lamp drawn inside a panel; the colour shown follows On, and every property setter
	/// repaints so a change shows at once.
	/// </summary>
	public class IndicatorLED : System.Windows.Forms.Panel
	{
		private System.Drawing.Color onColor;
		private System.Drawing.Color offColor;
		private bool on;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public IndicatorLED()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Default 12 by 12 client area, which leaves an 8 by 8 lamp after the 2-pixel inset in
			// OnPaint.
			Height = 12;
			Width = 12;
			onColor = Color.Red;
			offColor = Color.Brown;
		}
	
		#region	Event Handlers

		protected override void OnPaint(PaintEventArgs pe)
		{
			System.Drawing.Brush	brush;

			if (on)
			{
				brush = new SolidBrush(onColor);
			}
			else
			{
				brush = new SolidBrush(offColor);
			}
			Rectangle rect = ClientRectangle;
			// Shrinks the lamp by 2 pixels per side so the ellipse is not clipped at the panel
			// edge.
			rect.Inflate(-2, -2);
			pe.Graphics.FillEllipse(brush, rect);
			base.OnPaint(pe);
		}

		#endregion	//Event Handlers

		#region Properties

		public Color OnColor
		{
			get
			{
				return onColor;
			}
			set
			{
				onColor = value;
				Invalidate();
			}
		}
		public Color OffColor
		{
			get
			{
				return offColor;
			}
			set
			{
				offColor = value;
				Invalidate();
			}
		}
		public bool On
		{
			get
			{
				return on;
			}
			set
			{
				on = value;
				Invalidate();
			}
		}

		#endregion	//Properties

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
