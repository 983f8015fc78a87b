/*
 * Exercises the signal-tracking pipeline end to end: a DF source reached through a linked pair of
 * serial ports, bearing fusion into targets inside the shared real-time bucket, DF frame parsing
 * across split reads, and XML round-tripping of a dictionary nested in another object. The bucket
 * tests add sites with AddSite, feed bearings built by BearingTo, read the resulting targets, and
 * then delete every source in a finally block so that no state leaks into the next test of the
 * collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;
using Devices;
using Galtebex.GeoConversion;
using SignalTrack;
using SignalTrack.Collectors;
using SignalTrack.Communications;
using SignalTrack.Data;
using SignalTrack.Targeting;
using TargetTrack.Training;
using Xunit;

namespace TargetTrack.Tests
{
    // The tests share SourceBucket.RealTimeSourceBucket, so they must not run in parallel.
    [Collection("RealTimeSourceBucket")]
    public class SignalTrackTests
    {
        /// <summary>
        /// Registers a site with StdDev 1 in the shared bucket; the caller owns it and must pass it
        /// to DeleteRealTimeSource.
        /// </summary>
        static GeoSource AddSite(double lat, double lon)
        {
            GeoSource source = new GeoSource(new GeoSourceData { GUID = Guid.NewGuid(), Name = "Site", Latitude = lat, Longitude = lon, StdDev = 1 });
            SourceBucket.AddRealTimeSource(source);
            return source;
        }

        /// <summary>
        /// Builds a bearing from the site that is exact toward the target plus error degrees, with
        /// every bearing on 150.1.
        /// </summary>
        static Bearing BearingTo(GeoSource site, GeographicalLocation target, double error = 0)
        {
            return new Bearing { GeoSourceID = site.Guid, Value = TrainingHelper.ComputeBearing(site.Location, target) + error,
                                 Location = site.Location, Frequency = 150.1, DTG = DateTime.Now };
        }

        [Fact]
        public void DFUnitBearingReport_BecomesBearingOfItsSourceInBucket()
        {
            // The source connects to ttyUSB94, the opposite end of the pair from the one handed to
            // DFUnit, so the unit's reports reach the source over that link.
            using (new PtyPair("/dev/ttyUSB94", "/dev/ttyUSB95"))
            using (new DFUnit("/dev/ttyUSB95", 45.0, -75.0, 45.1, -74.9, 146.52, 100))
            {
                GeoSourceData data = new GeoSourceData { GUID = Guid.NewGuid(), Name = "DF", Latitude = 45.0, Longitude = -75.0 };
                data.ComParms.PortName = "/dev/ttyUSB94";
                GeoSourceWithDFandRX source = new GeoSourceWithDFandRX(data);
                SourceBucket.AddRealTimeSource(source);
                using (ManualResetEventSlim received = new ManualResetEventSlim())
                {
                    source.BearingReceived += (s, e) => received.Set();
                    source.Connect();
                    try
                    {
                        // Wait returns false on timeout, so a silent unit fails the test after 5 s
                        // instead of hanging it.
                        Assert.True(received.Wait(5000));
                        Bearing bearing = SourceBucket.RealTimeSourceBucket.Bearings.First(b => b.GeoSourceID == source.Guid);
                        Assert.Equal(TrainingHelper.ComputeBearing(new GeographicalLocation(45.0, -75.0), new GeographicalLocation(45.1, -74.9)), bearing.Value, 1);
                        Assert.Equal(146.52, bearing.Frequency, 6);
                        Assert.Equal(ConnectionStatus.Connected, source.DFConnectionStatus);
                    }
                    finally
                    {
                        // Runs even when an assertion fails, so the shared bucket never keeps this
                        // source.
                        SourceBucket.DeleteRealTimeSource(source);
                    }
                }
                // Checked after the event is disposed: deleting the source must also close its DF
                // connection.
                Assert.Equal(ConnectionStatus.Closed, source.DFConnectionStatus);
                Assert.DoesNotContain(source, SourceBucket.RealTimeSourceBucket.SourceList);
            }
        }

        [Fact]
        public void BearingsFromTwoSites_EstimateTargetPosition()
        {
            GeographicalLocation target = new GeographicalLocation(45.30, -75.60);
            GeoSource a = AddSite(45.20, -75.80), b = AddSite(45.10, -75.50);
            try
            {
                SourceBucket.RealTimeSourceBucket.AddBearing(BearingTo(a, target));
                SourceBucket.RealTimeSourceBucket.AddBearing(BearingTo(b, target));

                // Single requires both sites' bearings to be grouped into one target.
                DisplayTarget found = SourceBucket.RealTimeSourceBucket.Targets.Single();
                Assert.Equal(2, found.AverageBearingsForTarget.Count);
                // ComputeDistance is in metres, so the crossing must land within 1 m of the true
                // point.
                Assert.True(TrainingHelper.ComputeDistance(found.Location, target) < 1.0);
                // 1° bearings at about 20 km: the ellipse spans some hundreds of metres around the estimate.
                double radius = found.PositionEstimate.EllipsePoints.Max(p => TrainingHelper.ComputeDistance(p, found.Location));
                Assert.InRange(radius, 200, 3000);

                // Second bearings, site a's 4° off: its average is 2° off, and the newer single-bearing estimate moves away.
                SourceBucket.RealTimeSourceBucket.AddBearing(BearingTo(a, target, 4.0));
                SourceBucket.RealTimeSourceBucket.AddBearing(BearingTo(b, target));
                found = SourceBucket.RealTimeSourceBucket.Targets.Single();
                // The site's average over errors of 0° and 4° is (0 + 4) / 2 = 2°.
                Assert.Equal(TrainingHelper.ComputeBearing(a.Location, target) + 2.0, found.AverageBearingsForTarget.First(x => x.GeoSourceID == a.Guid).Value, 6);
                Assert.True(TrainingHelper.ComputeDistance(found.Location, target) > 100.0);
                // One instantaneous estimate per bearing pair: the first, exact, pair sits on the
                // target, and the second, skewed by 4°, sits more than 500 m away.
                Assert.Equal(2, found.InstantaneousEstimateLocations.Count);
                Assert.True(TrainingHelper.ComputeDistance(found.InstantaneousEstimateLocations[0], target) < 1.0);
                Assert.True(TrainingHelper.ComputeDistance(found.InstantaneousEstimateLocations[1], target) > 500.0);
            }
            finally
            {
                SourceBucket.DeleteRealTimeSource(a);
                SourceBucket.DeleteRealTimeSource(b);
            }
            // Deleting both sources also removes the target they produced.
            Assert.Empty(SourceBucket.RealTimeSourceBucket.Targets);
        }

        [Fact]
        public void BearingsThatDoNotCrossAhead_GiveNoPosition()
        {
            GeoSource a = AddSite(45.20, -75.80), b = AddSite(45.10, -75.50);
            try
            {
                // Each site looks away from the other's line: the lines cross behind site b.
                SourceBucket.RealTimeSourceBucket.AddBearing(BearingTo(a, new GeographicalLocation(45.0, -75.6)));
                SourceBucket.RealTimeSourceBucket.AddBearing(BearingTo(b, new GeographicalLocation(45.4, -75.5)));
                // A target is still created, but its Location stays null because the lines do not
                // cross ahead of both sites.
                Assert.Null(SourceBucket.RealTimeSourceBucket.Targets.Single().Location);
            }
            finally
            {
                SourceBucket.DeleteRealTimeSource(a);
                SourceBucket.DeleteRealTimeSource(b);
            }
        }

        [Fact]
        public void FrameParser_SkipsNoiseAndBadCrc_AcrossFeeds()
        {
            // A bearing reply as the DF unit frames it (from the protocol notes), with a bad-CRC copy in front.
            byte[] good = { 0x02, 0x0D, 0x00, 0x00, 0x00, 0x31, 0x32, 0x33, 0x2E, 0x34, 0x2C, 0x31, 0x35, 0x30, 0x2C, 0x32, 0xC9, 0xD4, 0x03 };
            // Changing one payload byte leaves the framing intact but breaks the CRC, so the
            // parser has to drop this copy.
            byte[] bad = (byte[])good.Clone();
            bad[7] = 0x34;
            List<byte> stream = new List<byte> { 0x55, 0x03 };
            stream.AddRange(bad);
            stream.AddRange(good);
            List<string> frames = new List<string>();
            DFFrameParser parser = new DFFrameParser();
            parser.FrameReceived += (id, data) => frames.Add(id + ":" + System.Text.Encoding.ASCII.GetString(data));

            byte[] bytes = stream.ToArray();
            // The stream is 2 + 19 + 19 = 40 bytes, so the first feed ends 18 bytes into the bad
            // copy and the parser must carry that partial frame into the second feed.
            parser.Feed(bytes.Take(20).ToArray(), 20);
            parser.Feed(bytes.Skip(20).ToArray(), bytes.Length - 20);

            Assert.Equal(new[] { "0:123.4,150,2" }, frames);
            // BuildFrame must reproduce the good frame byte for byte, CRC included.
            Assert.Equal(good, DFFrameParser.BuildFrame(0, System.Text.Encoding.ASCII.GetBytes("123.4,150,2")));
        }

        /// <summary>
        /// Public, because XmlSerializer only handles public types; After comes after the
        /// dictionary so the test can check that reading the dictionary stops at its own element.
        /// </summary>
        public class MissionPart
        {
            public SerializableDictionary<Guid, double> BeaconFrequencies { get; set; }
            public string After { get; set; }
        }

        [Fact]
        public void SerializableDictionary_XmlRoundTrip_InsideAnotherObject()
        {
            Guid id = Guid.NewGuid();
            MissionPart part = new MissionPart { BeaconFrequencies = new SerializableDictionary<Guid, double> { { id, 146.52 }, { Guid.Empty, 0.5 } }, After = "next" };
            XmlSerializer serializer = new XmlSerializer(typeof(MissionPart));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, part);

            MissionPart read = (MissionPart)serializer.Deserialize(new StringReader(writer.ToString()));
            Assert.Equal(146.52, read.BeaconFrequencies[id]);
            // Both entries must come back, not only the one looked up by id.
            Assert.Equal(2, read.BeaconFrequencies.Count);
            Assert.Equal("next", read.After);
        }
    }
}
