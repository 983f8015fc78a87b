/*
 * Holds a latitude and longitude in degrees and converts the pair to and from text in decimal,
 * degree-minute, degree-minute-second, MGRS and UTM forms. Text is read either by SetLocation,
 * which updates this instance and returns whether it succeeded, or by FromString, which builds a
 * new instance or returns null. Both split the text with GetListOfValidStrings and turn the tokens
 * into signed degrees. The ToString overloads hand DEC, DM and DMS output to the Latitude and
 * Longitude objects and MGRS or UTM output to the converter classes, passing radians for MGRS. The
 * static DefaultFormat and MgrsPrecision are shared by every instance, and setting either one
 * raises DefaultFormatChanged.
 */
using System;
using System.Collections.Generic;

namespace Galtebex.GeoConversion
{
/// <summary>
/// A location whose latitude and longitude are kept as separate objects. It is ordered by the
/// squared sum of its degree values and counts as equal to another location when both coordinates
/// match after rounding to five decimals.
/// </summary>
[Serializable]
public class GeographicalLocation : IFormattable, IComparable<GeographicalLocation>, IEquatable<GeographicalLocation>
{
    #region Enums

    public enum LocationFormat
    {
        /// <summary>
        /// The numbers 0 to 2 matter: ToString(LocationFormat) casts these three members straight
        /// to Angle.AngleFormat, which carries the number across.
        /// </summary>
        DEC = 0,
        DM = 1,
        DMS = 2,
        MGRS = 3,
        /// <summary>
        /// An alias with the same value as MGRS, so every switch and comparison treats UTM_MGRS
        /// exactly like MGRS.
        /// </summary>
        UTM_MGRS = MGRS,
        UTM = 4
    }

    #endregion

    #region Fields

    /// <summary>
    /// Starts as DEC because that member is 0, but Angle.DefaultFormat is only brought in line when
    /// the DefaultFormat setter runs.
    /// </summary>
    private static LocationFormat defaultFormat;
    /// <summary>
    /// Not clamped here; the clamp to 1 through 5 happens in ToString(LocationFormat, int) each
    /// time it formats.
    /// </summary>
    private static int mgrsPrecision = 5;

    /// <summary>
    /// Public and replaced as a whole by the constructors and SetLocation, while Value, X and Y
    /// write into the existing objects instead.
    /// </summary>
    public Latitude latitude;
    public Longitude longitude;

    #endregion

    #region Events

    /// <summary>
    /// Raised when the default format or the MGRS precision changes.
    /// </summary>
    public static event EventHandler DefaultFormatChanged;

    #endregion

    #region Static Properties

    /// <summary>
    /// Precision used when locations are shown in MGRS format.
    /// </summary>
    public static int MgrsPrecision
    {
        get { return mgrsPrecision; }
        set
        {
            // The event fires even when the new value equals the old one. It passes a null sender
            // and null arguments, so handlers must read the static properties themselves.
            mgrsPrecision = value;
            if (DefaultFormatChanged != null)
                DefaultFormatChanged(null, null);
        }
    }

    /// <summary>
    /// Default format used when converting locations to and from strings.
    /// </summary>
    public static LocationFormat DefaultFormat
    {
        get { return defaultFormat; }
        set
        {
            // Only DEC, DM and DMS have a matching angle format. For MGRS and UTM,
            // Angle.DefaultFormat keeps whatever value it had before.
            defaultFormat = value;
            switch (value)
            {
                case LocationFormat.DEC:
                    Angle.DefaultFormat = Angle.AngleFormat.DEC;
                    break;
                case LocationFormat.DM:
                    Angle.DefaultFormat = Angle.AngleFormat.DM;
                    break;
                case LocationFormat.DMS:
                    Angle.DefaultFormat = Angle.AngleFormat.DMS;
                    break;
            }
            if (DefaultFormatChanged != null)
                DefaultFormatChanged(null, null);
        }
    }

    #endregion

    #region Default Constructor

public GeographicalLocation()
{
// With no arguments the location is 0 degrees latitude and 0 degrees longitude.
latitude = new Latitude(0.0);
longitude = new Longitude(0.0);
}
    #endregion

    #region Value Equality

    /// <summary>
    /// Determines if two locations are equal.
    /// </summary>
    /// <param name="loc"></param>
    /// <returns></returns>
    public bool Equals(GeographicalLocation loc)
    {
        if (loc == null)
            return false;

        // Math.Round uses round-half-to-even by default. Two values only 2e-6 apart can still
        // differ: 45.123454 rounds to 45.12345 but 45.123456 rounds to 45.12346. Meanwhile
        // 45.123451 and 45.123449 both give 45.12345 and compare equal.
        return (System.Math.Round(latitude.Value, 5) == System.Math.Round(loc.latitude.Value, 5)) &&
        (System.Math.Round(longitude.Value, 5) == System.Math.Round(loc.longitude.Value, 5));
    }
    #endregion

    #region IComparable Members


    public int CompareTo(GeographicalLocation loc)
    {
        // The squared sum of the raw degree values, with no Earth geometry involved. For example,
        // (lat 3, lon 4) gives 25.
        double r2Self = (longitude.Value * longitude.Value) + (latitude.Value * latitude.Value);
        double r2Other = (loc.longitude.Value * loc.longitude.Value) + (loc.latitude.Value * loc.latitude.Value);

        // The result is positive when the other location has the larger squared sum. So for self 1
        // and other 25 this returns 1, and a location nearer to 0,0 sorts after one farther away.
        // A null argument is not checked before its fields are read.
        if (r2Other > r2Self)
            return 1;
        else if (r2Self == r2Other)
            return 0;
        else
            return -1;

    }

    #endregion

    #region Constructors


    /// <summary>
    /// Creates a new location from given latitude and longitude.
    /// </summary>
    /// <param name="lat"></param>
    /// <param name="lon"></param>
    public GeographicalLocation(Latitude lat, Longitude lon)
    {
        // New objects are built from the argument values so that this location does not share the
        // caller's Latitude and Longitude.
        latitude = new Latitude(lat.Value);
        longitude = new Longitude(lon.Value);

    }
    /// <summary>
    /// Copy constructor
    /// </summary>
    /// <param name="loc"></param>
    public GeographicalLocation(GeographicalLocation loc)
    {
        latitude = new Latitude(loc.latitude.Value);
        longitude = new Longitude(loc.longitude.Value);
    }

    public GeographicalLocation(Latitude.LatDir latDir, double latAngle, Longitude.LongDir lonDir, double lonAngle)
    {
        // The direction enums let callers pass unsigned angles and leave the sign to the Latitude
        // and Longitude constructors.
        latitude = new Latitude(latDir, latAngle);
        longitude = new Longitude(lonDir, lonAngle);
    }

    /// <summary>
    /// Creates a location from a double-gon coordinate format
    /// </summary>
    /// <param name="lat"></param>
    /// <param name="longi"></param>
    public GeographicalLocation(double lat, double longi)
    {
        latitude = new Latitude(lat);
        longitude = new Longitude(longi);
    }

    /// <summary>
    /// Creates a location from an MGRS string
    /// </summary>
    /// <param name="mgrsStr"></param>
    public GeographicalLocation(string mgrsStr)
    {
        double lat, lon;
        // The converter returns 0 on success and gives radians, which are turned into degrees. The
        // fields are assigned only on that zero result.
        if (MGRS.Convert_MGRS_To_Geodetic(mgrsStr, out lat, out lon) == 0)
        {
            latitude = new Latitude(lat * (180 / Math.PI));
            longitude = new Longitude(lon * (180 / Math.PI));
        }

    }
    #endregion

    #region Member Methods

    #region Public Methods
    /// <summary>
    /// Sets the location of this structure with values based on a locStr string value.
    /// </summary>
    /// <param name="locStr"></param>
    public bool SetLocation(string locStr)
    {
        // Parses with the current shared DefaultFormat, so the same string can mean different
        // things after DefaultFormat changes.
        return SetLocation(locStr, defaultFormat);
    }

    /// <summary>
    /// Sets the location of this structure with values based on a string value in a given format.
    /// </summary>
    /// <param name="locStr"></param>
    public bool SetLocation(string locStr, LocationFormat format)
    {
        double lat = 0, lon = 0;
        // Tokenised before the switch for every format, including MGRS, which never uses the list.
        // A null locStr therefore throws here instead of returning false.
        List<string> inList = GetListOfValidStrings(locStr);
        switch (format)
        {
            case LocationFormat.MGRS:
                // The radians from the converter are turned into degrees and then passed through
                // the private SetLocation for its range check. The fields change only if both
                // steps succeed.
                return ((MGRS.Convert_MGRS_To_Geodetic(locStr, out lat, out lon) == 0) &&
                        SetLocation((lat * (180 / System.Math.PI)), (lon * (180 / System.Math.PI))));

            case LocationFormat.DEC:
                // Expects exactly two tokens, latitude then longitude, split on commas and spaces.
                // For example, "45.5, -122.25" gives 45.5 and -122.25. double.Parse follows the
                // current culture, and a comma is always a delimiter, so a comma decimal separator
                // splits the number.
                if (inList.Count == 2)
                {
                    try
                    {
                        lat = double.Parse(inList[0]);
                        lon = double.Parse(inList[1]);
                        return SetLocation(lat, lon);
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
                else
                    return false;

            case LocationFormat.DM:
                // Expects the six tokens direction, whole degrees, decimal minutes for latitude
                // and then the same for longitude. For example, "N 45 30.5 W 122 15" gives 45 +
                // 30.5/60 = 45.508333 and -(122 + 15/60) = -122.25.
                if (inList.Count == 6)
                {
                    try
                    {
                        lat = int.Parse(inList[1]) + (double.Parse(inList[2]) / 60.0);
                        lon = int.Parse(inList[4]) + (double.Parse(inList[5]) / 60.0);

                    }
                    catch (Exception)
                    {
                        return false;
                    }
                    // The hemisphere letter must be exactly S or N, or W or E for longitude, after
                    // trimming. Any other token, including lowercase, rejects the input after the
                    // numbers were already parsed.
                    if (inList[0].Trim() == "S")
                        lat = -lat;
                    else if (inList[0].Trim() != "N")
                        return false;

                    if (inList[3].Trim() == "W")
                        lon = -lon;
                    else if (inList[3].Trim() != "E")
                        return false;

                    return SetLocation(lat, lon);

                }
                else
                    return false;
            case LocationFormat.DMS:
                // Expects eight tokens: direction, whole degrees, whole minutes and decimal
                // seconds for each axis. For example, "S 33 51 35.9 E 151 12 40" gives -(33 +
                // 51/60 + 35.9/3600) = -33.859972 and 151.211111.
                if (inList.Count == 8)
                {
                    try
                    {
                        lat = int.Parse(inList[1]) + (int.Parse(inList[2]) / 60.0) + (double.Parse(inList[3]) / 3600.0);
                        lon = int.Parse(inList[5]) + (int.Parse(inList[6]) / 60.0) + (double.Parse(inList[7]) / 3600.0);

                    }
                    catch (Exception)
                    {
                        return false;
                    }
                    if (inList[0].Trim() == "S")
                        lat = -lat;
                    else if (inList[0].Trim() != "N")
                        return false;

                    if (inList[4].Trim() == "W")
                        lon = -lon;
                    else if (inList[4].Trim() != "E")
                        return false;

                    return SetLocation(lat, lon);

                }
                else
                    return false;
            default:
                // UTM parsing is not handled, so asking for UTM fails here with false.
                return false;


        }

    }
    #endregion

    #region Private Methods
    private static List<string> GetListOfValidStrings(string locStr)
    {
        // Commas and spaces are the default delimiters, used by the DEC, DM and DMS token counts.
        return GetListOfValidStrings(locStr, new char[] { ',', ' ' });
    }

    private static List<string> GetListOfValidStrings(string locStr, char[] delimiters)
    {
        string[] stringList = locStr.Split(delimiters);
        List<string> outStr = new List<string>();
        foreach (string s in stringList)
        {
            // Empty pieces from repeated delimiters, as in "45.5, -122.25", are dropped so that
            // they don't inflate the token count.
            if (!string.IsNullOrEmpty(s))
                outStr.Add(s);
        }
        return outStr;
    }
    /// <summary>
    /// Sets the location of the structure with values based on an input of lat and long.
    /// </summary>
    /// <param name="lat"></param>
    /// <param name="longi"></param>
    /// <returns></returns>
    private bool SetLocation(double lat, double longi)
    {
        // The bounds are inclusive, so exactly 90 or -180 is accepted. On failure the existing
        // latitude and longitude stay untouched.
        if (lat > 90 || lat < -90)
            return false;

        if (longi > 180 || longi < -180)
            return false;

        // Fresh objects replace the old ones, so anyone holding the previous Latitude or Longitude
        // doesn't see the change.
        latitude = new Latitude(lat);
        longitude = new Longitude(longi);

        return true;
    }
    #endregion

    #region Public Static Methods

    /// <summary>
    /// Returns the string representation of this Geographical Location in the current default format
    /// </summary>
    public static string ToString(GeographicalLocation loc)
    {
        // A null location formats as an empty string instead of throwing.
        if (loc == null)
            return string.Empty;
        else
            return loc.ToString();
    }
    /// <summary>
    /// Returns a new Geographical location based on the given string
    /// </summary>
    public static GeographicalLocation FromString(string inStr)
    {
        return FromString(inStr, GeographicalLocation.DefaultFormat);
    }
    /// <summary>
    /// Returns a new Geographical location based on the given string and format
    /// </summary>
    public static GeographicalLocation FromString(string inStr, LocationFormat format)
    {
        // These starting values lie outside the valid ranges. Every path that returns a location
        // assigns both values first.
        double thisLat = 95, thisLon = 185;

        switch (format)
        {
            case LocationFormat.MGRS:
                // Unlike the instance SetLocation, this branch hands the converted degrees to the
                // constructor without a range check.
                if (MGRS.Convert_MGRS_To_Geodetic(inStr, out thisLat, out thisLon) == 0)
                    return new GeographicalLocation((thisLat) * (180 / Math.PI), (thisLon) * (180 / Math.PI));
                else
                    return null;

            case LocationFormat.DEC:
                List<string> inList = GetListOfValidStrings(inStr);
                // Same two-token rule as SetLocation, but a parse failure yields null rather than
                // false.
                if (inList.Count == 2)
                {
                    try
                    {
                        thisLat = double.Parse(inList[0]);
                        thisLon = double.Parse(inList[1]);
                        return new GeographicalLocation(thisLat, thisLon);

                    }
                    catch (Exception)
                    {
                        return null;
                    }
                }
                else
                    return null;
            case LocationFormat.DM:
                inList = GetListOfValidStrings(inStr);
                if (inList.Count == 6)
                {
                    try
                    {
                        thisLat = int.Parse(inList[1]) + (double.Parse(inList[2]) / 60.0);
                        thisLon = int.Parse(inList[4]) + (double.Parse(inList[5]) / 60.0);

                    }
                    catch (Exception)
                    {
                        return null;
                    }
                    if (inList[0].Trim() == "S")
                        thisLat = -thisLat;
                    else if (inList[0].Trim() != "N")
                        return null;

                    if (inList[3].Trim() == "W")
                        thisLon = -thisLon;
                    else if (inList[3].Trim() != "E")
                        return null;

                    // The range check is done inline because the constructor used next doesn't
                    // reject values beyond 90 or 180.
                    if (Math.Abs(thisLat) <= 90 && Math.Abs(thisLon) <= 180)
                        return new GeographicalLocation(thisLat, thisLon);
                    else
                        return null;

                }
                else
                {
                    // Fallback for symbol-marked text when the comma-and-space split does not give
                    // six tokens. Splitting on spaces, degree signs and apostrophes turns "N45°
                    // 30.5' W122° 15'" into "N45", "30.5", "W122", "15".
                    List<string> inList2 = GetListOfValidStrings(inStr, new char[] { ' ', '\u00B0', '\'' });
                    if (inList2.Count == 4)
                    {
                        Latitude.LatDir latDir = Latitude.LatDir.N;
                        // Contains looks for the letter anywhere in the token, but the Remove
                        // below always drops the first character, so the letter has to come first.
                        if (inList2[0].Contains("S"))
                            latDir = Latitude.LatDir.S;
                        else if (!inList2[0].Contains("N"))
                            return null;

                        Longitude.LongDir longDir = Longitude.LongDir.E;
                        if (inList2[2].Contains("W"))
                            longDir = Longitude.LongDir.W;
                        else if (!inList2[2].Contains("E"))
                            return null;

                        // Strips the hemisphere letter so the rest parses as degrees. A token of
                        // one character becomes empty and fails in double.Parse, which the catch
                        // turns into null.
                        inList2[0] = inList2[0].Trim().Remove(0, 1);
                        inList2[2] = inList2[2].Trim().Remove(0, 1);
                        try
                        {
                            // In this form the degrees may be fractional because double.Parse is
                            // used, unlike the int.Parse in the token form. The sign is applied
                            // after each axis is summed.
                            thisLat = double.Parse(inList2[0]) + (double.Parse(inList2[1]) / 60.0);
                            if (latDir == Latitude.LatDir.S)
                                thisLat = -thisLat;
                            thisLon = double.Parse(inList2[2]) + (double.Parse(inList2[3]) / 60.0);
                            if (longDir == Longitude.LongDir.W)
                                thisLon = -thisLon;


                            // Both coordinates are computed before the range check, so an
                            // overflowing minutes value such as 90° 30' is caught here and returns
                            // null.
                            if (Math.Abs(thisLat) <= 90 && Math.Abs(thisLon) <= 180)
                                return new GeographicalLocation(thisLat, thisLon);
                            else
                                return null;
                        }
                        catch
                        {
                            return null;
                        }
                    }
                    else
                        return null;
                }
            case LocationFormat.DMS:
                inList = GetListOfValidStrings(inStr);
                if (inList.Count == 8)
                {
                    try
                    {
                        // Degrees and minutes must be integers; a fractional value makes int.Parse
                        // throw, and the catch returns null.
                        thisLat = int.Parse(inList[1]) + (int.Parse(inList[2]) / 60.0) + (double.Parse(inList[3]) / 3600.0);
                        thisLon = int.Parse(inList[5]) + (int.Parse(inList[6]) / 60.0) + (double.Parse(inList[7]) / 3600.0);

                    }
                    catch (Exception)
                    {
                        return null;
                    }
                    if (inList[0].Trim() == "S")
                        thisLat = -thisLat;
                    else if (inList[0].Trim() != "N")
                        return null;

                    if (inList[4].Trim() == "W")
                        thisLon = -thisLon;
                    else if (inList[4].Trim() != "E")
                        return null;

                    if (Math.Abs(thisLat) <= 90 && Math.Abs(thisLon) <= 180)
                        return new GeographicalLocation(thisLat, thisLon);
                    else
                        return null;

                }
                else
                {
                    // Fallback that also splits on double quotes. For example, "N33°51'35.9\"
                    // E151°12'40\"" yields "N33", "51", "35.9", "E151", "12", "40", with the
                    // longitude letter at index 3.
                    List<string> inList2 = GetListOfValidStrings(inStr, new char[] { ' ', '\u00B0', '\'', '\"' });
                    if (inList2.Count == 6)
                    {
                        Latitude.LatDir latDir = Latitude.LatDir.N;
                        if (inList2[0].Contains("S"))
                            latDir = Latitude.LatDir.S;
                        else if (!inList2[0].Contains("N"))
                            return null;

                        Longitude.LongDir longDir = Longitude.LongDir.E;
                        if (inList2[3].Contains("W"))
                            longDir = Longitude.LongDir.W;
                        else if (!inList2[3].Contains("E"))
                            return null;

                        inList2[0] = inList2[0].Trim().Remove(0, 1);
                        inList2[3] = inList2[3].Trim().Remove(0, 1);
                        try
                        {
                            // Both axes are summed as unsigned values first, and the hemisphere
                            // signs are applied afterwards.
                            thisLat = double.Parse(inList2[0]) + (double.Parse(inList2[1]) / 60.0) + (double.Parse(inList2[2]) / 3600.0);
                            thisLon = double.Parse(inList2[3]) + (double.Parse(inList2[4]) / 60.0) + (double.Parse(inList2[5]) / 3600.0);
                            if (latDir == Latitude.LatDir.S)
                                thisLat = -thisLat;
                            if (longDir == Longitude.LongDir.W)
                                thisLon = -thisLon;

                            if (Math.Abs(thisLat) <= 90 && Math.Abs(thisLon) <= 180)
                                return new GeographicalLocation(thisLat, thisLon);
                            else
                                return null;
                        }
                        catch
                        {
                            return null;
                        }
                    }
                    else
                        return null;

                }
            default:
                // UTM and any other value cannot be parsed, so the result is null.
                return null;


        }
    }

    #endregion
    #endregion


    #region IFormattable Members

    /// <summary>
    /// Returns the string representation of this Geographical Location in the current default format
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
        // Only MGRS output uses the shared precision. Every other default format ignores it.
        if (defaultFormat == LocationFormat.MGRS)
            return ToString(defaultFormat, mgrsPrecision);
        else
            return ToString(defaultFormat);
    }

    /// <summary>
    /// Returns the string representation of this Geographical Location in the given format
    /// </summary>
    /// <returns></returns>
    public string ToString(string format, IFormatProvider provider)
    {
        // A null format string falls back to the default-format text. Any other string is passed
        // to both angles, and the results are joined with a comma.
        if (format == null)
            return ToString();

        return latitude.ToString(format, provider) + "," + longitude.ToString(format, provider);
    }

    /// <summary>
    /// Returns the string representation of this Geographical Location in the given format
    /// </summary>
    /// <param name="format"></param>
    /// <returns></returns>
    private string ToString(Angle.AngleFormat format)
    {
        // Joined with a space, unlike the comma of the IFormattable overload. DEC output still
        // parses back through the comma-and-space split.
        return latitude.ToString(format) + " " + longitude.ToString(format);
    }

    /// <summary>
    /// Returns the string representation of this Geographical Location in the given format
    /// </summary>
    public string ToString(LocationFormat format, int mgrsPrecision)
    {
        // Clamps the precision into 1 through 5, so 7 becomes 5 and 0 becomes 1. The parameter
        // hides the static field, which is left unchanged.
        if (mgrsPrecision > 5)
            mgrsPrecision = 5;
        if (mgrsPrecision < 1)
            mgrsPrecision = 1;

        if (format == LocationFormat.MGRS)
        {
            string returnString = "";
            // The converter takes radians, so degrees are multiplied by π/180. The result comes
            // back through the ref string, which stays empty if nothing is written to it.
            MGRS.Convert_Geodetic_To_MGRS((latitude.Value * Math.PI / 180), (longitude.Value * Math.PI / 180), mgrsPrecision,
                                          ref returnString);

            return returnString;
        }
        else
            return ToString(format);

    }

    /// <summary>
    /// Returns the string representation of this Geographical Location in the given format
    /// </summary>
    public string ToString(LocationFormat format)
    {
        switch (format)
        {
            case LocationFormat.DEC:
                // The cast keeps the number, so DEC 0, DM 1 and DMS 2 select the angle formats
                // with those values.
                return ToString((Angle.AngleFormat)format);
            case LocationFormat.DMS:
                return ToString((Angle.AngleFormat)format);
            case LocationFormat.DM:
                return ToString((Angle.AngleFormat)format);
            case LocationFormat.MGRS:
                string returnString = "";
                // A direct MGRS request always uses precision 5 and ignores MgrsPrecision.
                MGRS.Convert_Geodetic_To_MGRS((latitude.Value * Math.PI / 180), (longitude.Value * Math.PI / 180), 5,
                                              ref returnString);

                return returnString;
            case LocationFormat.UTM:
                int zone;
                double X, Y;
                char latZone;
                // Unlike the MGRS calls, this one receives the degree values as they are stored.
                UTM.Convert_Geodetic_To_UTM(latitude.Value, longitude.Value, out zone, out latZone, out X, out Y);
                // The custom numeric format strings place literal text around the rounded numbers.
                // For example, zone 33 gives "Zone 33T, 500123E, 4649776N".
                return zone.ToString("Zone #") + latZone.ToString() + ", " + X.ToString("0'E, '") + Y.ToString("0'N'");

            default:
                // Values outside the enum give an empty string.
                return "";
        }

    }
    #endregion

    #region GeoPoint Conversion

    public GeoPoint Value
    {
        get
        {
            // Returns a new GeoPoint built from the current degrees, so changing it doesn't move
            // this location.
            return new GeoPoint(latitude.Value, longitude.Value);
        }
        set
        {
            // Writes into the existing Latitude and Longitude objects rather than replacing them
            // as SetLocation does.
            latitude.Value = value.latitude;
            longitude.Value = value.longitude;
        }
    }

    #endregion

    #region Point Coordinates

    /// <summary>
    /// X coordinate of the point, representing Lontitude
    /// </summary>
    public double X
    {
        // X maps to longitude and Y to latitude, following the usual x-east, y-north plane order.
        get { return longitude.Value; }
        set { longitude.Value = value; }
    }

    /// <summary>
    /// Y coordinate of the point, representing Latitude
    /// </summary>
    public double Y
    {
        // Reads and writes the same latitude object, so a change through Y is visible to anyone
        // holding that Latitude.
        get { return latitude.Value; }
        set { latitude.Value = value; }
    }

    #endregion
}
}
