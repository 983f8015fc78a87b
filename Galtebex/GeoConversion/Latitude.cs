using System;

namespace Galtebex.GeoConversion
{
	/// <summary>
	/// A Latitude class combining a terrestrial direction to an angle.
	/// </summary>
    [Serializable]
    public class Latitude : Angle, IFormattable
	{
        public enum LatDir { N, S }

		/// <summary>	// the direction
		/// </summary>
		public LatDir direction;

		/// <summary>
		/// The angle is stored as given and dir supplies the sign, so the angle passed in should be
		/// non-negative.
		/// </summary>
		public Latitude(LatDir dir, Angle theAngle) : base(theAngle)
		{
			this.direction = dir;
		}
		public Latitude(LatDir dir, double a) : base(a)
		{
			this.direction = dir;
		}
		public Latitude(LatDir dir, int deg, int min, double sec): base(deg, min, sec)
		{
			this.direction = dir;
		}
        /// <summary>
        /// Example: -12.51 is stored as 12.51 with S.
        /// </summary>
        public Latitude(double theAngle)
            : base((theAngle < 0) ? -theAngle : theAngle)
        {
            if (theAngle < 0)
                direction = LatDir.S;
            else
                direction = LatDir.N;
        }

		/// <summary>
		/// The first character is the direction and any letter but 'N' means S. The rest must
		/// follow Angle's DMS text form.
		/// </summary>
		public Latitude(string LatStr) : base(LatStr.Substring(1,LatStr.Length-1))
		{
			if(LatStr[0] == 'N')
				direction = LatDir.N;
			else
				direction = LatDir.S;
		}

        /// <summary>
        /// a.Value is virtual, so a Latitude or Longitude argument passes its signed value.
        /// </summary>
        public Latitude(Angle a): base((a.Value < 0)? -a.Value: a.Value)
        {
            if(a.Value < 0)
                direction = LatDir.S;
            else
                direction = LatDir.N;
        }
		/// <summary>	// Converts the value of the current Latitude into its equivalent waypoint string.
		/// </summary>
		/// <returns>A String equivalent for the current Latitude.
		/// </returns>
		public override string ToString()
		{
			// Always signed decimal; DefaultFormat is not consulted here.
			if(this.direction == LatDir.N)
				return angleValue.ToString("#0.00#####");
			return (-angleValue).ToString("#0.00#####");
		}

		/// <summary>	// Converts the value of the current Latitude into it's equivalent
		/// </summary>
		/// <param name="format">An ICustomFormat</param>
		/// <param name="provider">A IFormatProvider</param>
		/// <returns>String equivalent for the current Latitude using the supplied
		/// format and provider.</returns>
		public override string ToString(string format, IFormatProvider provider)
		{
			if(this.direction == LatDir.N)
				return angleValue.ToString(format, provider);
			return (-angleValue).ToString(format, provider);
		}
		/// <summary>
		/// Converts the Latitude's value to string with the specified format
		/// </summary>
		/// <param name="format">AngleFormat enumeration</param>
		/// <returns>A string</returns>
		public override string ToString(Angle.AngleFormat format)
		{
			// DM and DMS get a direction prefix, e.g. "S12° 30' 36.00\"". The DMS form can be
			// parsed back by the string constructor.
			if(format == AngleFormat.DM || format == Angle.AngleFormat.DMS)
				return direction.ToString() + base.ToString(format);
            return this.ToString();
		}
        public override double Value
        {
            get
            {
                if (direction == LatDir.N)
                    return this.angleValue;
                else
                    return -this.angleValue;
            }
            set
            {
                // Zero is treated as N.
                if (value < 0)
                {
                    base.Value = -value;
                    direction = LatDir.S;
                }
                else
                {
                    base.Value = value;
                    direction = LatDir.N;
                }

            }

        }

        public LatDir Direction
        {
            get
            {
                return direction;
            }
            set
            {
                direction = value;
            }
        }

	}//end of Latitude class
}
