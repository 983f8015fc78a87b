/*
 * Turns an integer into a knob angle and an optional numeric reading shown beneath the knob. Value
 * clamps its input to MinValue..MaxValue and maps it linearly onto valueAngle, from MinValueAngle
 * towards MaxValueAngle. Painting draws ScaleFactor × Value + Intercept centred under the square
 * knob. Turning ShowDisplay on or changing DisplayFont while it is on makes the control taller to
 * fit that line of text.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Galtebex.ZenmeLia
{
	public class KnobSetting : KnobBase
	{
		private float scaleFactor=1;
		private Font displayFont = new Font("Arial", 12);
		private Color displayFontColor = Color.Black;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private int maxValue;
		private int minValue;
		private int maxValueAngle;
		private int minValueAngle;
        private float intercept;
		private bool showDisplay;

		public KnobSetting()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// The limits and angles are set before Value is assigned, because the Value setter
			// reads them to work out the angle.
			minValue = 0;
			maxValue = 255;
			minValueAngle = 240;
			maxValueAngle = 300;
			Value = 0;
		}

		public int MaxValue 
		{
			get 
			{
				return maxValue;
			}
			set 
			{
				maxValue = value;
			}
		}

		public int MinValue 
		{
			get 
			{
				return minValue;
			}
			set 
			{
				minValue = value;
			}
		}

		public int MaxValueAngle 
		{
			get 
			{
				return maxValueAngle;
			}
			set 
			{
				maxValueAngle = value;
			}
		}

		public int MinValueAngle 
		{
			get 
			{
				return minValueAngle;
			}
			set 
			{
				minValueAngle = value;
			}
		}

		public override int Value
		{
			get
			{
				return base.Value;
			}
			set
			{
				// Out-of-range input is clamped; with the default range, 300 passes 255 to the
				// base.
				if(value < minValue) base.Value = minValue;

				else if(value > maxValue) base.Value = maxValue;

                else base.Value = value;
							

				int angleRange;

				// With the defaults 240 and 300, maxValueAngle is larger, so the sweep is 360 − 60
				// = 300 degrees, the long way round.
				if(maxValueAngle > minValueAngle)
					angleRange = 360 - (maxValueAngle - minValueAngle);
				else angleRange = minValueAngle - maxValueAngle;
				
				// Degrees per unit of value; the defaults give 300 / 255, about 1.18.
				double a = (double)angleRange / (double)(maxValue - minValue);

				// The angle falls from minValueAngle as Value grows: 0 gives 240, and 255 gives
				// 240 − 300 = −60, the same position as 300. Changes to the limits or angles take
				// effect only at the next Value assignment.
				valueAngle = -a * Value + minValueAngle;
			}
		}

		public float ScaleFactor
		{
			get
			{
				return scaleFactor;
			}
			set
			{
				scaleFactor = value;
				Invalidate();
			}
		}

        public float Intercept
        {
            get
            {
                return intercept;
            }
            set
            {
                intercept = value;
                Invalidate();
            }
        }
        public bool ShowDisplay
		{
			get
			{
				return showDisplay;
			}
			set
			{
				showDisplay = value;
				AdjustHeight();
				Invalidate();
			}
		}
		private void AdjustHeight()
		{
			if(showDisplay)
			{
				Size textSize = TextRenderer.MeasureText("0", displayFont);
				// The square knob plus one line of text and a 4 pixel gap, leaving room for the reading.
				this.Height = Width + textSize.Height + 4;
			}
		}

		public Font DisplayFont
		{
			get
			{
				return displayFont;
			}
			set
			{
				displayFont = value;
				AdjustHeight();
				Invalidate();
			}
			
		}
		public Color DisplayFontColor
		{
			get
			{
				return displayFontColor;
			}
			set
			{
				displayFontColor = value;
				Invalidate();
			}

		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl ();
			// Refits the height once the control is created, using the Width it has at that point.
			if(showDisplay)AdjustHeight();

		}
		protected override void OnPaint(PaintEventArgs pe)
		{

			base.OnPaint(pe);

			// With ScaleFactor 0.5 and Intercept 10, a Value of 100 shows 60.
			float number = scaleFactor * Value + intercept;
			SizeF textSize = (SizeF) TextRenderer.MeasureText(number.ToString(), displayFont);

			// Centred across the width and placed 2 pixels below the square knob, whose side
			// equals Width.
			PointF p = new PointF(Width/2f - textSize.Width/2,Width + 2);

			pe.Graphics.DrawString(number.ToString(),displayFont,
				new SolidBrush(displayFontColor),p);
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
			this.SuspendLayout();
			this.ResumeLayout(false);

		}
		#endregion
}
}
