using System;
using System.Text.RegularExpressions;

namespace Galtebex.GeoConversion
{
    /// <summary>
    /// Military Grid Reference System over UTM on WGS84, with the standard 100 km square
    /// lettering. Angles are in radians. Text is zone, band, square letters and 2 x precision
    /// digits, e.g. "31NEA0000000000". Covers 80°S to 84°N (the polar UPS areas are not offered).
    /// Return codes: 0 success, 1 latitude or longitude out of range, 4 bad MGRS text, 8 bad precision.
    /// </summary>
    public static class MGRS
    {
        /// <summary>
        /// Column letters: zones 1, 4, 7, ... use A-H, zones 2, 5, ... J-R, zones 3, 6, ... S-Z.
        /// </summary>
        private const string ColumnLetters = "ABCDEFGHJKLMNPQRSTUVWXYZ";
        /// <summary>
        /// Row letters repeat every 2,000 km of northing; even zones start at F.
        /// </summary>
        private const string RowLetters = "ABCDEFGHJKLMNPQRSTUV";

        /// <summary>
        /// Writes the MGRS text of a point with precision digits per axis (0 to 5; 5 is 1 m). The
        /// digits are truncated, so the text names the square that holds the point.
        /// </summary>
        public static int Convert_Geodetic_To_MGRS(double lat, double lon, int precision, ref string mgrs)
        {
            if (precision < 0 || precision > 5)
                return 8;
            int zone;
            char band;
            double easting, northing;
            int err = UTM.Convert_Geodetic_To_UTM(lat * 180 / Math.PI, lon * 180 / Math.PI, out zone, out band, out easting, out northing);
            if (err != 0)
                return err;

            // Whole metres, after rounding off float noise below a millimetre.
            long e = (long)Math.Round(easting, 3), n = (long)Math.Round(northing, 3);
            char col = ColumnLetters[(zone - 1) % 3 * 8 + (int)(e / 100000) - 1];
            char row = RowLetters[(int)((n / 100000 + (zone % 2 == 0 ? 5 : 0)) % 20)];
            mgrs = zone.ToString() + band + col + row +
                   (e % 100000).ToString("00000").Substring(0, precision) +
                   (n % 100000).ToString("00000").Substring(0, precision);
            return 0;
        }

        /// <summary>
        /// Reads MGRS text (spaces and lower case allowed) to the south-west corner of the square
        /// it names.
        /// </summary>
        public static int Convert_MGRS_To_Geodetic(string mgrs, out double lat, out double lon)
        {
            lat = 0;
            lon = 0;
            Match m = Regex.Match((mgrs ?? "").Replace(" ", "").ToUpperInvariant(),
                                  @"^(\d{1,2})([C-HJ-NP-X])([A-HJ-NP-Z])([A-HJ-NP-V])((?:\d\d){0,5})$");
            if (!m.Success)
                return 4;
            int zone = int.Parse(m.Groups[1].Value);
            int col = ColumnLetters.IndexOf(m.Groups[3].Value[0]) - (zone - 1) % 3 * 8;
            if (zone < 1 || zone > 60 || col < 0 || col > 7)
                return 4;

            string digits = m.Groups[5].Value;
            int p = digits.Length / 2;
            double scale = Math.Pow(10, 5 - p);
            double easting = (col + 1) * 100000 + ((p == 0) ? 0 : int.Parse(digits.Substring(0, p)) * scale);
            int rowIndex = (RowLetters.IndexOf(m.Groups[4].Value[0]) - (zone % 2 == 0 ? 5 : 0) + 20) % 20;
            double northing = rowIndex * 100000 + ((p == 0) ? 0 : int.Parse(digits.Substring(p)) * scale);

            // The letters fix the northing only modulo 2,000 km; the band picks the repeat nearest
            // the northing of its middle latitude.
            int bandIndex = UTM.Bands.IndexOf(m.Groups[2].Value[0]);
            double bandSouth = bandIndex * 8 - 80, bandNorth = (bandIndex == 19) ? 84 : bandSouth + 8;
            bool south = bandSouth < 0;
            double dummy, midNorthing;
            UTM.Forward((bandSouth + bandNorth) / 2, 0, out dummy, out midNorthing);
            if (south)
                midNorthing += 10000000;
            northing += Math.Round((midNorthing - northing) / 2000000) * 2000000;

            double latDeg, lonDeg;
            UTM.Inverse(zone, south, easting, northing, out latDeg, out lonDeg);
            // Letters whose square lies outside the band (beyond a margin for truncated squares).
            if (latDeg < bandSouth - 0.5 || latDeg > bandNorth + 0.5)
                return 4;
            lat = latDeg * Math.PI / 180;
            lon = lonDeg * Math.PI / 180;
            return 0;
        }
    }
}
