using System;

namespace Galtebex.GeoConversion
{
    /// <summary>
    /// Universal Transverse Mercator on the WGS84 ellipsoid, by the Krüger series to sixth order
    /// (well under a millimetre inside a zone). Takes degrees. Covers 80°S to 84°N; the polar caps
    /// belong to UPS, which is not offered.
    /// </summary>
    public static class UTM
    {
        private const double a = 6378137.0;
        private const double f = 1 / 298.257223563;
        private const double k0 = 0.9996;
        /// <summary>
        /// Latitude band letters, 8° each from 80°S; X spans 72°N to 84°N.
        /// </summary>
        internal const string Bands = "CDEFGHJKLMNPQRSTUVWX";

        private static readonly double n = f / (2 - f);
        private static readonly double e = Math.Sqrt(f * (2 - f));
        private static readonly double A = a / (1 + n) * (1 + n * n / 4 + Math.Pow(n, 4) / 64 + Math.Pow(n, 6) / 256);
        private static readonly double[] alpha =
        {
            n / 2 - 2 * n * n / 3 + 5 * Math.Pow(n, 3) / 16 + 41 * Math.Pow(n, 4) / 180 - 127 * Math.Pow(n, 5) / 288 + 7891 * Math.Pow(n, 6) / 37800,
            13 * n * n / 48 - 3 * Math.Pow(n, 3) / 5 + 557 * Math.Pow(n, 4) / 1440 + 281 * Math.Pow(n, 5) / 630 - 1983433 * Math.Pow(n, 6) / 1935360,
            61 * Math.Pow(n, 3) / 240 - 103 * Math.Pow(n, 4) / 140 + 15061 * Math.Pow(n, 5) / 26880 + 167603 * Math.Pow(n, 6) / 181440,
            49561 * Math.Pow(n, 4) / 161280 - 179 * Math.Pow(n, 5) / 168 + 6601661 * Math.Pow(n, 6) / 7257600,
            34729 * Math.Pow(n, 5) / 80640 - 3418889 * Math.Pow(n, 6) / 1995840,
            212378941 * Math.Pow(n, 6) / 319334400
        };
        private static readonly double[] beta =
        {
            n / 2 - 2 * n * n / 3 + 37 * Math.Pow(n, 3) / 96 - Math.Pow(n, 4) / 360 - 81 * Math.Pow(n, 5) / 512 + 96199 * Math.Pow(n, 6) / 604800,
            n * n / 48 + Math.Pow(n, 3) / 15 - 437 * Math.Pow(n, 4) / 1440 + 46 * Math.Pow(n, 5) / 105 - 1118711 * Math.Pow(n, 6) / 3870720,
            17 * Math.Pow(n, 3) / 480 - 37 * Math.Pow(n, 4) / 840 - 209 * Math.Pow(n, 5) / 4480 + 5569 * Math.Pow(n, 6) / 90720,
            4397 * Math.Pow(n, 4) / 161280 - 11 * Math.Pow(n, 5) / 504 - 830251 * Math.Pow(n, 6) / 7257600,
            4583 * Math.Pow(n, 5) / 161280 - 108847 * Math.Pow(n, 6) / 3991680,
            20648693 * Math.Pow(n, 6) / 638668800
        };

        /// <summary>
        /// Converts latitude and longitude in degrees to zone, latitude band letter, easting and
        /// northing in metres (10,000,000 m is added to the northing south of the equator). Returns
        /// 0 on success, or 1 when the latitude is outside 80°S..84°N or the longitude outside
        /// ±360°; the outputs are then 0 and ' '.
        /// </summary>
        public static int Convert_Geodetic_To_UTM(double lat, double lon, out int zone, out char latZone, out double easting, out double northing)
        {
            zone = 0;
            latZone = ' ';
            easting = 0;
            northing = 0;
            if (!(lat >= -80 && lat <= 84 && Math.Abs(lon) <= 360))
                return 1;

            lon = ((lon + 180) % 360 + 360) % 360 - 180;
            zone = Zone(lat, lon);
            latZone = Bands[Math.Min((int)Math.Floor((lat + 80) / 8), 19)];
            double dLon = ((lon - (zone * 6 - 183)) % 360 + 540) % 360 - 180;
            Forward(lat, dLon, out easting, out northing);
            if (lat < 0)
                northing += 10000000;
            return 0;
        }

        /// <summary>
        /// Zone for a longitude in -180..180: 6° wide from 180°W, a longitude on a zone edge
        /// belonging to the zone east of it, with the wider zones of Norway (32V) and Svalbard
        /// (31X, 33X, 35X, 37X).
        /// </summary>
        private static int Zone(double lat, double lon)
        {
            if (lat >= 56 && lat < 64 && lon >= 3 && lon < 12)
                return 32;
            if (lat >= 72 && lon >= 0 && lon < 42)
                return (lon < 9) ? 31 : (lon < 21) ? 33 : (lon < 33) ? 35 : 37;
            return (int)Math.Floor((lon + 180) / 6) % 60 + 1;
        }

        /// <summary>
        /// Transverse Mercator of a point dLon degrees from the central meridian: easting with
        /// the 500,000 m false easting, northing from the equator (negative in the south).
        /// </summary>
        internal static void Forward(double lat, double dLon, out double easting, out double northing)
        {
            double tau = Math.Tan(lat * Math.PI / 180), lam = dLon * Math.PI / 180;
            double sigma = Math.Sinh(e * Atanh(e * tau / Math.Sqrt(1 + tau * tau)));
            double tauP = tau * Math.Sqrt(1 + sigma * sigma) - sigma * Math.Sqrt(1 + tau * tau);
            double xiP = Math.Atan2(tauP, Math.Cos(lam));
            double etaP = Asinh(Math.Sin(lam) / Math.Sqrt(tauP * tauP + Math.Cos(lam) * Math.Cos(lam)));
            double xi = xiP, eta = etaP;
            for (int j = 1; j <= 6; j++)
            {
                xi += alpha[j - 1] * Math.Sin(2 * j * xiP) * Math.Cosh(2 * j * etaP);
                eta += alpha[j - 1] * Math.Cos(2 * j * xiP) * Math.Sinh(2 * j * etaP);
            }
            easting = 500000 + k0 * A * eta;
            northing = k0 * A * xi;
        }

        /// <summary>
        /// Inverse of the zone's projection: latitude and longitude in degrees from easting and
        /// northing (northing with the 10,000,000 m false northing when south is set).
        /// </summary>
        internal static void Inverse(int zone, bool south, double easting, double northing, out double lat, out double lon)
        {
            double eta = (easting - 500000) / (k0 * A);
            double xi = (south ? northing - 10000000 : northing) / (k0 * A);
            double xiP = xi, etaP = eta;
            for (int j = 1; j <= 6; j++)
            {
                xiP -= beta[j - 1] * Math.Sin(2 * j * xi) * Math.Cosh(2 * j * eta);
                etaP -= beta[j - 1] * Math.Cos(2 * j * xi) * Math.Sinh(2 * j * eta);
            }
            double sinhEtaP = Math.Sinh(etaP), cosXiP = Math.Cos(xiP);
            double tauP = Math.Sin(xiP) / Math.Sqrt(sinhEtaP * sinhEtaP + cosXiP * cosXiP);
            // Newton's method for tau = tan(latitude), from the conformal tau'.
            double tau = tauP, dTau = 1;
            for (int i = 0; i < 10 && Math.Abs(dTau) > 1e-12; i++)
            {
                double sigma = Math.Sinh(e * Atanh(e * tau / Math.Sqrt(1 + tau * tau)));
                double tauI = tau * Math.Sqrt(1 + sigma * sigma) - sigma * Math.Sqrt(1 + tau * tau);
                dTau = (tauP - tauI) / Math.Sqrt(1 + tauI * tauI) * (1 + (1 - e * e) * tau * tau)
                       / ((1 - e * e) * Math.Sqrt(1 + tau * tau));
                tau += dTau;
            }
            lat = Math.Atan(tau) * 180 / Math.PI;
            lon = Math.Atan2(sinhEtaP, cosXiP) * 180 / Math.PI + zone * 6 - 183;
            if (lon > 180)
                lon -= 360;
            else if (lon < -180)
                lon += 360;
        }

        private static double Atanh(double x)
        {
            return 0.5 * Math.Log((1 + x) / (1 - x));
        }

        private static double Asinh(double x)
        {
            return Math.Sign(x) * Math.Log(Math.Abs(x) + Math.Sqrt(x * x + 1));
        }
    }
}
