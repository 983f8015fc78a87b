using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Galtebex.GeoConversion;
using SignalTrack.Data;

namespace SignalTrack.Targeting
{
    /// <summary>
    /// The emitter on one frequency as the maps show it: the average bearing of each site hearing
    /// it, the position estimate from those, and the estimates from the latest single bearings.
    /// </summary>
    public class DisplayTarget
    {
        private const int MaxInstantaneousEstimates = 10;
        private static readonly Color[] targetColors = { Color.Red, Color.Blue, Color.Lime, Color.Orange, Color.Magenta, Color.Cyan, Color.Yellow, Color.Purple };

        internal DisplayTarget(double frequency, int number)
        {
            Frequency = frequency;
            Name = frequency.ToString("0.000###") + " MHz";
            TargetColor = targetColors[number % targetColors.Length];
            InstantaneousEstimateLocations = new List<GeographicalLocation>();
            AverageBearingsForTarget = new List<Bearing>();
        }

        public double Frequency { get; private set; }

        public string Name { get; private set; }

        public Color TargetColor { get; private set; }

        public GeographicalLocation Location
        {
            get { return PositionEstimate == null ? null : PositionEstimate.EstimatedLocation; }
        }

        /// <summary>
        /// Oldest first.
        /// </summary>
        public List<GeographicalLocation> InstantaneousEstimateLocations { get; private set; }

        public List<Bearing> AverageBearingsForTarget { get; private set; }

        public PositionEstimate PositionEstimate { get; private set; }

        /// <summary>
        /// Recomputes the target from the bearings of each site on this frequency (one list per
        /// site, oldest first) and each site's bearing standard deviation in degrees. New lists
        /// replace the old ones, so readers on other threads never see them change.
        /// </summary>
        internal void Update(IList<List<Bearing>> siteBearings, IList<double> stdDevs)
        {
            List<Bearing> averages = siteBearings.Select(Average).ToList();

            List<GeographicalLocation> instantaneous = new List<GeographicalLocation>();
            int count = Math.Min(siteBearings.Min(list => list.Count), MaxInstantaneousEstimates);
            for (int k = count - 1; k >= 0; k--)
            {
                PositionEstimate estimate = PositionEstimate.FromBearings(siteBearings.Select(list => list[list.Count - 1 - k]).ToList(), stdDevs);
                if (estimate != null) instantaneous.Add(estimate.EstimatedLocation);
            }

            AverageBearingsForTarget = averages;
            InstantaneousEstimateLocations = instantaneous;
            PositionEstimate = PositionEstimate.FromBearings(averages, stdDevs);
        }

        private static Bearing Average(List<Bearing> bearings)
        {
            double sin = bearings.Sum(b => Math.Sin(b.Value * Math.PI / 180.0));
            double cos = bearings.Sum(b => Math.Cos(b.Value * Math.PI / 180.0));
            double value = Math.Atan2(sin, cos) * 180.0 / Math.PI;
            Bearing last = bearings[bearings.Count - 1];
            return new Bearing
            {
                GeoSourceID = last.GeoSourceID,
                Value = value < 0.0 ? value + 360.0 : value,
                SMeter = (int)Math.Round(bearings.Average(b => b.SMeter)),
                Location = last.Location,
                Frequency = last.Frequency,
                DTG = last.DTG
            };
        }
    }
}
