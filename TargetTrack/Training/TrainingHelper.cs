using Galtebex.GeoConversion;
using SignalTrack.Targeting;
using System;
using System.Runtime.CompilerServices;

// The training classes are internal; the tests check their formulas.
[assembly: InternalsVisibleTo("TargetTrack.Tests")]

namespace TargetTrack.Training
{
    /// <summary>
    /// Geometry and random draws for the training simulation.
    /// </summary>
    static class TrainingHelper
    {
        private static readonly Random random = new Random();

        /// <summary>
        /// A random phase in radians, 0 up to 2π, for a site's bearing error curve.
        /// </summary>
        public static double RandomSiteBearing
        {
            get
            {
                lock (random) return random.NextDouble() * 2.0 * Math.PI;
            }
        }

        /// <summary>
        /// Great-circle bearing from 'from' to 'to', degrees clockwise from true north.
        /// </summary>
        public static double ComputeBearing(GeographicalLocation from, GeographicalLocation to)
        {
            return GreatCircle.Bearing(from, to);
        }

        /// <summary>
        /// Great-circle distance in metres.
        /// </summary>
        public static double ComputeDistance(GeographicalLocation from, GeographicalLocation to)
        {
            return GreatCircle.Distance(from, to);
        }
    }
}
