using System;

namespace Galtebex.GeoConversion
{
    /// <summary>
    /// angleValue holds the magnitude and direction holds the sign. Value rebuilds the signed
    /// angle.
    /// </summary>
    [Serializable]
    public class Longitude : Angle, IFormattable
    {
        public enum LongDir { E, W }

        /// <summary>	/// the direction
        /// </summary>
        public LongDir direction;

        /// <summary>
        /// The angle is stored as given and dir supplies the sign, so the angle passed in should be
        /// non-negative.
        /// </summary>
        public Longitude(LongDir dir, Angle theAngle)
            : base(theAngle)
        {
            this.direction = dir;
        }
        public Longitude(LongDir dir, double a)
            : base(a)
        {
            this.direction = dir;
        }
        /// <summary>
        /// Example: -75.25 is stored as 75.25 with W.
        /// </summary>
        public Longitude(double theAngle)
            : base((theAngle < 0) ? -theAngle : theAngle)
        {
            if (theAngle < 0)
                direction = LongDir.W;
            else
                direction = LongDir.E;
        }

        public Longitude(LongDir dir, int deg, int min, double sec) : base(deg, min, sec)
        {
            this.direction = dir;
        }

        /// <summary>
        /// The first character is the direction; any letter but 'W' means E, so the default differs
        /// from Latitude. The rest must follow Angle's DMS text form.
        /// </summary>
        public Longitude(string LongStr) : base(LongStr.Substring(1, LongStr.Length-1))
        {
            if (LongStr[0] == 'W')
                direction = LongDir.W;
            else
                direction = LongDir.E;
        }

        /// <summary>	// Converts the value of the current Longitude into its equivalent waypoint string.
        /// </summary>
        /// <returns>A String equivalent for the current Longitude.
        /// </returns>
        public override string ToString()
        {
            // Always signed decimal; DefaultFormat is not consulted here.
            if (this.direction == LongDir.E)
                return angleValue.ToString("#0.00#####");
            else
                return (-angleValue).ToString("#0.00#####");
        }

        /// <summary>	/// Converts the value of the current Longitude using the supplied format
        /// </summary>
        /// <param name="format">An ICustomFormat</param>
        /// <param name="provider">A IFormatProvider</param>
        /// <returns>String equivalent for the value of the current Longitude using the supplied
        /// format and provider.</returns>
        public override string ToString(string format, IFormatProvider provider)
        {
            if (this.direction == LongDir.E)
                return angleValue.ToString(format, provider);
            else
                return (-angleValue).ToString(format, provider);
        }
        /// <summary>
        /// Converts the Longitude's value to string with the specified format
        /// </summary>
        /// <param name="format">AngleFormat enumeration</param>
        /// <returns>A string</returns>
        public override string ToString(Angle.AngleFormat format)
        {
            // DM and DMS get a direction prefix, e.g. "W75° 15' 0.00\"". The DMS form can be
            // parsed back by the string constructor.
            if (format == AngleFormat.DM || format == Angle.AngleFormat.DMS)
                return direction.ToString() + base.ToString(format);
            return this.ToString();
        }
        public override double Value
        {
            get
            {
                if (direction == LongDir.E)
                    return this.angleValue;
                else
                    return -this.angleValue;
            }
            set
            {
                // Zero is treated as E.
                if (value < 0)
                {
                    base.Value = -value;
                    direction = LongDir.W;
                }
                else
                {
                    base.Value = value;
                    direction = LongDir.E;
                }

            }

        }
        public LongDir Direction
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
    }//end of Longitude class
}
