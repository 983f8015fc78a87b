using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Galtebex.ZenmeLia
{
	/// <summary>
	/// Knob with a decimal value kept between MinValue and MaxValue; each one-unit change of Value
	/// moves DoubleValue by Increment.
	/// </summary>
	public class KnobContinuousDouble : KnobContinuous
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Constructor

		public KnobContinuousDouble()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#endregion //Constructor

    #region Event Handlers

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
		}

    #endregion //Event Handlers

    #region Properties

    double increment = 1.0;

    public double MaxValue
    {
        get
        {
            return maxValue;
        }
        set
        {
            // Changing a limit does not re-clamp the current DoubleValue.
            maxValue = value;
        }
    }

    public double MinValue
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

    public double Increment
    {
        get
        {
            return increment;
        }
        set
        {
            increment = value;
        }
    }

    double doubleValue;
    /// <summary>
    /// Defaults leave the value unbounded in practice.
    /// </summary>
    double maxValue = Double.MaxValue;
    double minValue = Double.MinValue;

    public double DoubleValue
    {
        get
        {
            return doubleValue;
        }
        set
        {
            // Out-of-range values are clamped to the nearest limit; ValueChanged is raised
            // whenever the input differs, even if clamping leaves the stored value the same.
            if (value != doubleValue)
            {
                if (value > maxValue)
                {
                    doubleValue = maxValue;
                }
                else if (value < minValue)
                {
                    doubleValue = minValue;
                }
                else
                {
                    doubleValue = value;
                }
                OnValueChanged();
            }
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
            // Steps only while below the limit, and a step never carries DoubleValue past it,
            // e.g. max 10, value 9.5, increment 1 gives 10.
            if (value > base.Value && doubleValue < maxValue)
            {
                doubleValue = Math.Min(doubleValue + increment, maxValue);
                base.Value = value;
            }
            else if (value < base.Value && doubleValue > minValue)
            {
                doubleValue = Math.Max(doubleValue - increment, minValue);
                base.Value = value;
            }
        }
    }

    #endregion //Properties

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
