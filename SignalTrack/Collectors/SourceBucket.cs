using System;
using System.Collections.Generic;
using System.Linq;
using SignalTrack.Data;
using SignalTrack.Targeting;

namespace SignalTrack.Collectors
{
    /// <summary>
    /// The sources of a DF network with their recent bearings and the targets estimated from them.
    /// Bearings arrive on the links' threads; readers get copies.
    /// </summary>
    public class SourceBucket
    {
        private const double DefaultStdDev = 2.0;   // degrees, for sites that give none

        private static readonly SourceBucket realTimeSourceBucket = new SourceBucket();

        private readonly object bucketLock = new object();
        private readonly List<GeoSource> sourceList = new List<GeoSource>();
        private readonly Dictionary<double, DisplayTarget> targets = new Dictionary<double, DisplayTarget>();
        private int targetCount;

        public SourceBucket()
        {
            BearingTimeOut = TimeSpan.FromSeconds(30);
        }

        /// <summary>
        /// The live sources of this station.
        /// </summary>
        public static SourceBucket RealTimeSourceBucket { get { return realTimeSourceBucket; } }

        /// <summary>
        /// Bearings older than this, counted back from the newest bearing, are dropped.
        /// </summary>
        public TimeSpan BearingTimeOut { get; set; }

        public IEnumerable<GeoSource> SourceList
        {
            get { lock (bucketLock) return sourceList.ToList(); }
        }

        public IEnumerable<Bearing> Bearings
        {
            get { lock (bucketLock) return sourceList.SelectMany(s => s.BearingList).ToList(); }
        }

        /// <summary>
        /// One target per frequency heard by two or more sites.
        /// </summary>
        public IEnumerable<DisplayTarget> Targets
        {
            get { lock (bucketLock) return targets.Values.ToList(); }
        }

        public static void AddRealTimeSource(GeoSource source)
        {
            lock (realTimeSourceBucket.bucketLock)
            {
                realTimeSourceBucket.sourceList.Add(source);
                SourceData.SourceDictionary[source.Guid] = new SourceData(source.Data);
            }
        }

        /// <summary>
        /// Removes the source, its definition and its bearings; a DF link of the source is closed.
        /// </summary>
        public static void DeleteRealTimeSource(GeoSource source)
        {
            GeoSourceWithDFandRX dfSource = source as GeoSourceWithDFandRX;
            if (dfSource != null) dfSource.Disconnect();
            lock (realTimeSourceBucket.bucketLock)
            {
                realTimeSourceBucket.sourceList.Remove(source);
                SourceData.SourceDictionary.Remove(source.Guid);
                realTimeSourceBucket.UpdateTargets();
            }
        }

        /// <summary>
        /// Adds the bearing to its source (ignored if the source is not in this bucket), drops the
        /// bearings older than BearingTimeOut before it, and re-estimates the targets.
        /// </summary>
        public void AddBearing(Bearing bearing)
        {
            lock (bucketLock)
            {
                GeoSource source = sourceList.FirstOrDefault(s => s.Guid == bearing.GeoSourceID);
                if (source == null) return;
                source.BearingList.Add(bearing);
                DateTime oldest = bearing.DTG - BearingTimeOut;
                foreach (GeoSource s in sourceList)
                {
                    s.BearingList.RemoveAll(b => b.DTG < oldest);
                }
                UpdateTargets();
            }
        }

        private void UpdateTargets()
        {
            var byFrequency = sourceList.SelectMany(s => s.BearingList).GroupBy(b => Math.Round(b.Frequency, 6));
            List<double> heard = new List<double>();
            foreach (var frequencyBearings in byFrequency)
            {
                List<List<Bearing>> siteBearings = frequencyBearings.GroupBy(b => b.GeoSourceID).Select(g => g.OrderBy(b => b.DTG).ToList()).ToList();
                if (siteBearings.Count < 2) continue;

                List<double> stdDevs = siteBearings.Select(list => StdDevOf(list[0].GeoSourceID)).ToList();
                DisplayTarget target;
                if (!targets.TryGetValue(frequencyBearings.Key, out target))
                {
                    target = new DisplayTarget(frequencyBearings.Key, targetCount++);
                    targets.Add(frequencyBearings.Key, target);
                }
                target.Update(siteBearings, stdDevs);
                heard.Add(frequencyBearings.Key);
            }
            foreach (double frequency in targets.Keys.Except(heard).ToList())
            {
                targets.Remove(frequency);
            }
        }

        private double StdDevOf(Guid sourceID)
        {
            double stdDev = sourceList.First(s => s.Guid == sourceID).Data.StdDev;
            return stdDev > 0.0 ? stdDev : DefaultStdDev;
        }
    }
}
