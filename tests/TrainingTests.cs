using System;
using System.ComponentModel;
using Galtebex.GeoConversion;
using TargetTrack.Training;
using Xunit;

namespace TargetTrack.Tests
{
    public class TrainingTests
    {
        [Fact]
        public void TrainingHelper_GreatCircleBearingAndDistance()
        {
            // Los Angeles (33°57'N 118°24'W) to New York JFK (40°38'N 73°47'W): 0.623585 rad of arc, initial course 65.9°.
            GeographicalLocation lax = new GeographicalLocation(33.95, -118.4), jfk = new GeographicalLocation(40 + 38 / 60.0, -(73 + 47 / 60.0));
            Assert.Equal(65.9, TrainingHelper.ComputeBearing(lax, jfk), 1);
            Assert.Equal(0.623585 * 6371000.0, TrainingHelper.ComputeDistance(lax, jfk), 10.0);
            Assert.Equal(270.0, TrainingHelper.ComputeBearing(new GeographicalLocation(0, 1), new GeographicalLocation(0, 0)), 9);
        }

        [Fact]
        public void SiteAndTarget_GiveBearingAndSMeterOfTheirFormulas()
        {
            // 1° of equator east: 111194.9 m, so 20·log10(1000) − 20·log10(4π·111194.9·100/300) = −53.36, S = −0.4134·(−53.36) + 117.2 = 139.
            TargetClass east = new TargetClass { Name = "E", SignalStrength = 1000, Location = new GeographicalLocation(0, 1) };
            TargetClass west = new TargetClass { Name = "W", SignalStrength = 1000, Location = new GeographicalLocation(0, -1) };
            SiteClass site = new SiteClass { Name = "S", Location = new GeographicalLocation(0, 0) };
            site.MakeSiteBearingDictionary(new BindingList<TargetClass> { east, west }, 100.0);

            Assert.Equal(139, site.GetSMeter(east));
            // The site error is 2·sin(bearing + phase): opposite for bearings 180° apart, at most 2°.
            double eastError = site.GetBearing(east) - 90.0, westError = site.GetBearing(west) - 270.0;
            Assert.InRange(eastError, -2.0, 2.0);
            Assert.Equal(-eastError, westError, 9);
        }
    }
}
