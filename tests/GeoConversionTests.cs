/*
 * Checks GeographicalLocation and Angle text conversion in the invariant culture, which the
 * constructor sets and Dispose restores; xUnit makes a new instance for each test. Known points
 * are formatted in every format and parsed back. The theory rows check zone edges, band limits and
 * the special zones against fixed MGRS and UTM text. Invalid MGRS text must give null or false,
 * and latitudes outside MGRS give empty text. AssertAt compares both coordinates within a
 * tolerance in degrees.
 */
using System;
using System.Globalization;
using System.Threading;
using Galtebex.GeoConversion;
using Xunit;
using Fmt = Galtebex.GeoConversion.GeographicalLocation.LocationFormat;

namespace TargetTrack.Tests
{
    // Reference MGRS/UTM values come from the npm packages mgrs 2.2.0 and proj4 2.22.0 (an
    // independent implementation), and the 0°N 3°E point is exact by definition.
    public class GeoConversionTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this keeps the culture the thread
        /// had before the switch.
        /// </summary>
        private readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;

        public GeoConversionTests()
        {
            // The invariant culture fixes '.' as the decimal separator in the expected strings.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = culture;
        }

        private static void AssertAt(GeographicalLocation loc, double lat, double lon, double tol)
        {
            Assert.NotNull(loc);
            Assert.InRange(loc.latitude.Value, lat - tol, lat + tol);
            Assert.InRange(loc.longitude.Value, lon - tol, lon + tol);
        }

        [Fact]
        public void KnownLocation_FormatsAndParsesInEveryFormat()
        {
            var loc = new GeographicalLocation(12.51, -75.25);
            Assert.Equal("12.51 -75.25", loc.ToString(Fmt.DEC));
            // 0.51° × 60 = 30.60'; in DMS 0.60' × 60 = 36.00".
            Assert.Equal("N12° 30.60' W75° 15.00'", loc.ToString(Fmt.DM));
            Assert.Equal("N12° 30' 36.00\" W75° 15' 0.00\"", loc.ToString(Fmt.DMS));
            Assert.Equal("18PVU7283782962", loc.ToString(Fmt.MGRS, 5));
            // With precision 1, easting 72837 and northing 82962 are cut to 7 and 8, not rounded.
            Assert.Equal("18PVU78", loc.ToString(Fmt.MGRS, 1));
            Assert.Equal("Zone 18P, 472837E, 1382962N", loc.ToString(Fmt.UTM));

            foreach (Fmt f in new[] { Fmt.DEC, Fmt.DM, Fmt.DMS })
                Assert.Equal(loc, GeographicalLocation.FromString(loc.ToString(f), f));
            // MGRS text names the south-west corner of its 1 m square.
            AssertAt(GeographicalLocation.FromString("18PVU7283782962", Fmt.MGRS), 12.51, -75.25, 2e-5);
            AssertAt(new GeographicalLocation("10TER0000000000"), 45.1534817, -122.9999936, 1e-5);
            var set = new GeographicalLocation();
            // Parsing accepts lowercase letters and spaces between the parts.
            Assert.True(set.SetLocation("18pvu 72837 82962", Fmt.MGRS));
            AssertAt(set, 12.51, -75.25, 2e-5);
        }

        [Theory]
        [InlineData(0.0, 3.0, "31NEA0000000000", "Zone 31N, 500000E, 0N")]             // equator, central meridian
        [InlineData(-0.00001, 3.0, "31MEV0000099998", "Zone 31M, 500000E, 9999999N")]  // just south: false northing
        [InlineData(-33.8568, 151.2153, "56HLH3490052288", "Zone 56H, 334901E, 6252289N")]
        [InlineData(10.0, -150.00001, "5PRM2892706908", "Zone 5P, 828928E, 1106909N")] // zone edge, west side
        [InlineData(10.0, -150.0, "6PSS7107106908", "Zone 6P, 171071E, 1106909N")]     // edge belongs to the east zone
        [InlineData(60.0, 5.0, "32VKM7697958157", "Zone 32V, 276980E, 6658157N")]      // Norway
        [InlineData(78.0, 15.0, "33XWG0000058369", "Zone 33X, 500000E, 8658370N")]     // Svalbard
        [InlineData(83.9, -60.0, "21XVP6442417856", "Zone 21X, 464424E, 9317856N")]    // band X, northern limit
        [InlineData(-79.9, 100.0, "47CNM1957629407", "Zone 47C, 519577E, 1129407N")]   // band C, southern limit
        public void Mgrs_And_Utm_FollowZoneBandAndHemisphereRules(double lat, double lon, string mgrs, string utm)
        {
            var loc = new GeographicalLocation(lat, lon);
            Assert.Equal(mgrs, loc.ToString(Fmt.MGRS, 5));
            Assert.Equal(utm, loc.ToString(Fmt.UTM));
            // Reading back must pick the right 2,000 km row repeat and hemisphere from the band.
            AssertAt(GeographicalLocation.FromString(mgrs, Fmt.MGRS), lat, lon, 1e-4);
        }

        [Theory]
        [InlineData("31NEA00000")]       // odd digit count
        [InlineData("31NJA0000000000")]  // column J is not used in zone 31
        [InlineData("61NEA0000000000")]  // no zone 61
        [InlineData("31NEL0000000000")]  // row L lies at 9°N, outside band N
        [InlineData("31NEW0000000000")]  // W is no row letter
        public void Mgrs_RejectsInvalidText(string mgrs)
        {
            Assert.Null(GeographicalLocation.FromString(mgrs, Fmt.MGRS));
            Assert.False(new GeographicalLocation(1, 2).SetLocation(mgrs, Fmt.MGRS));
        }

        [Fact]
        public void Mgrs_OutsideUtmLatitudes_GivesEmptyText()
        {
            // Above 84°N and below 80°S, MGRS formatting returns an empty string.
            Assert.Equal("", new GeographicalLocation(84.5, 10).ToString(Fmt.MGRS, 5));
            Assert.Equal("", new GeographicalLocation(-80.5, 10).ToString(Fmt.MGRS, 5));
        }

        [Fact]
        public void FromString_DmAndDms_ApplyHemispheresAndRanges()
        {
            // 30.5' / 60 = 0.508333° and 15' / 60 = 0.25°; W and S make a value negative.
            AssertAt(GeographicalLocation.FromString("N 45 30.5 W 122 15", Fmt.DM), 45.508333, -122.25, 1e-6);
            AssertAt(GeographicalLocation.FromString("S45°30.5' E122°15'", Fmt.DM), -45.508333, 122.25, 1e-6);
            // 20'30" = 20/60 + 30/3600 = 0.341667° and 6'7" = 0.1 + 0.001944 = 0.101944°.
            AssertAt(GeographicalLocation.FromString("S 10 20 30 W 5 6 7", Fmt.DMS), -10.341667, -5.101944, 1e-6);
            AssertAt(GeographicalLocation.FromString("N10°20'30\" E5°6'7\"", Fmt.DMS), 10.341667, 5.101944, 1e-6);
            // Latitude 95, the letter X as hemisphere, longitude 190 and a DEC string with only
            // one number all give null.
            Assert.Null(GeographicalLocation.FromString("N 95 0 E 0 0", Fmt.DM));
            Assert.Null(GeographicalLocation.FromString("X 45 30 W 122 15", Fmt.DM));
            Assert.Null(GeographicalLocation.FromString("N 10 20 30 E 190 0 0", Fmt.DMS));
            Assert.Null(GeographicalLocation.FromString("12.5", Fmt.DEC));
        }

        [Fact]
        public void NegativeAngle_DmsTextKeepsSignAndReadsBack()
        {
            // The minus sign applies to the whole angle: −12.51 means −(12° 30' 36"), not −12°
            // plus 30' 36".
            Assert.Equal("-12° 30' 36.00\"", new Angle(-12.51).ToString(Angle.AngleFormat.DMS));
            Assert.Equal(-12.51, new Angle("-12° 30' 36.00\"").Value, 9);
            // The sign is kept even when the degrees are 0, where the number alone could not carry
            // it.
            Assert.Equal("-0° 30.60'", new Angle(-0.51).ToString(Angle.AngleFormat.DM));
            Assert.Equal(-0.51, new Angle(new Angle(-0.51).ToString(Angle.AngleFormat.DMS)).Value, 9);
        }

        [Fact]
        public void Value_KeepsFullPrecision()
        {
            // Exact equality checks that the value is stored without rounding.
            Assert.Equal(12.123456789, new GeographicalLocation(12.123456789, 0).Value.latitude);
        }
    }
}
