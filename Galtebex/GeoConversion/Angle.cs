/*
 * Holds an angle as one double of decimal degrees and converts it to and from degree, minute and
 * second forms. Constructors build the double from parts or parse a degree-minute-second string.
 * The degrees, minutes and seconds properties split it back, and ToString(AngleFormat) assembles
 * those parts into text that the string constructor can read again. A static DefaultFormat, shared
 * by all instances, picks the format used by the parameterless ToString.
 */
using System;

namespace Galtebex.GeoConversion
{
    [Serializable]
    public class Angle : IFormattable, IComparable<Angle>, IEquatable<Angle>
    {
        /// <summary>
        /// Decimal is another name for DEC, not a separate value.
        /// </summary>
        public enum AngleFormat { DEC, DM, DMS, Decimal = DEC };

        protected double angleValue;
        /// <summary>
        /// Static, so one setting serves every Angle; left unset it is DEC, the enum's zero value.
        /// </summary>
        private static Angle.AngleFormat defaultFormat;

        public static Angle.AngleFormat DefaultFormat
        {
            get
            {
                return Angle.defaultFormat;
            }
            set
            {
                Angle.defaultFormat = value;
            }
        }

        public Angle()
        {
            this.angleValue = 0;
        }
        /// <summary>
        /// The parts are simply added, so (12, 30, 36) gives 12.51 and (-12, 30, 0) gives -11.5.
        /// </summary>
        public Angle(int deg, int min, double sec)
        {
            this.angleValue = (double)deg + (double)min / 60.0 + sec / 3600.0;
        }
        public Angle(double theAngle)
        {
            this.angleValue = theAngle;
        }
        public Angle(int deg, double min)
        {
            this.angleValue = (double)deg + min / 60.0;
        }
        public Angle(Angle theAngle)
        {
            this.angleValue = theAngle.angleValue;
        }
        /// <summary>
        /// Reads text shaped like ToString(DMS) output: degrees before the degree sign, the two
        /// characters before the apostrophe as minutes, and seconds from two characters before the
        /// decimal point up to the double quote, so 12° 34' 56.78" gives 12 + 34/60 + 56.78/3600.
        /// If any of those marks is missing, IndexOf returns -1 and Substring throws.
        /// </summary>
        public Angle(string AngStr)
        {
            int degrees;					//the whole number
            int minutes;					//the minutes value
            double seconds;					//the seconds value

            int index = AngStr.IndexOf("°");
            degrees = Convert.ToInt32(AngStr.Substring(0, index));
            index = AngStr.IndexOf("'");
            minutes = Convert.ToInt32(AngStr.Substring(index - 2, 2));
            index = AngStr.IndexOf(".");
            int index2 = AngStr.IndexOf("\"");
            seconds = Convert.ToDouble(AngStr.Substring(index - 2, index2 - index + 2));

            // A leading minus sign applies to the whole angle, as ToString writes it.
            angleValue = degrees + (AngStr.TrimStart()[0] == '-' ? -1 : 1) * ((double)minutes / 60.0 + seconds / 3600.0);
        }



        /// <summary>
        /// Exact double comparison of the stored values; a null argument throws
        /// NullReferenceException.
        /// </summary>
        public bool Equals(Angle a)
        {
            return a.angleValue == this.angleValue;
        }


        public int CompareTo(Angle a)
        {
            return this.angleValue.CompareTo(a.angleValue);
        }

        public override string ToString()
        {
            return ToString(Angle.defaultFormat);
        }

        /// <summary>
        /// A null format falls back to at least two and at most seven decimals.
        /// </summary>
        public virtual string ToString(string format, IFormatProvider provider)
        {
            if (format == null)
                return (angleValue).ToString("#0.00#####");
            return angleValue.ToString(format, provider);
        }

        public virtual string ToString(Angle.AngleFormat format)
        {
            switch (format)
            {
                case Angle.AngleFormat.DEC:
                    return (angleValue).ToString("##0.00#####");
                case Angle.AngleFormat.DMS:
                    // Degrees are printed as an absolute value with the sign as a literal prefix,
                    // because for angles between -1 and 0 the degrees value is 0 and would lose
                    // the sign: -0.5 prints as -0° 30' 0.00".
                    return Math.Abs(degrees).ToString(angleValue < 0 ? "-0° " : "0° ") + minutes.ToString() + "' " + seconds.ToString("##0.00") + "\"";
                case Angle.AngleFormat.DM:
                    return Math.Abs(degrees).ToString(angleValue < 0 ? "-0° " : "0° ") + (((double)minutes + seconds / 60.0).ToString("##0.00###") + "'");
            }
            return angleValue.ToString();
        }

        /// <summary>
        /// The cast truncates toward zero, so -12.5 gives -12; minutes and seconds are derived from
        /// this.
        /// </summary>
        public int degrees
        {
            get
            {
                return (int)this.angleValue;
            }
        }

        public int minutes
        {

            get
            {
                // Returned non-negative: for -12.5, (-12.5 + 12) * 60 = -30 becomes 30.
                int min = (int)((angleValue - degrees) * 60.0);
                if (min < 0)
                    return -min;
                return min;
            }
        }

        public double seconds
        {
            get
            {
                double sec;
                // Removes whole degrees and minutes from the magnitude, so the result is
                // non-negative for either sign; 12.51 gives about 36.
                if (angleValue >= 0)
                    sec = (angleValue - degrees - (double)minutes / 60.0) * 3600.0;
                else
                    sec = (-angleValue + degrees - (double)minutes / 60.0) * 3600.0;

                return sec;

            }
        }

        /// <summary>
        /// Get or Set the value of an angle
        /// </summary>
        /// <value>A double value</value>
        /// <example> This example sets the angle to -180.1
        /// <code>
        /// myAngle.Value = -180.1;
        /// </code>
        /// </example>
        public virtual double Value
        {
            get
            {
                return this.angleValue;
            }
            set
            {
                this.angleValue = value;
            }

        }
    }
}
