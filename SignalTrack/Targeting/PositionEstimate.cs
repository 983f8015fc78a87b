using System;
using System.Collections.Generic;
using Galtebex.GeoConversion;
using SignalTrack.Data;

namespace SignalTrack.Targeting
{
    /// <summary>
    /// Where bearings from several sites cross: the weighted least-squares location (each bearing
    /// weighted by its site's bearing standard deviation) and its 95 % error ellipse.
    /// </summary>
    public class PositionEstimate
    {
        private const double EllipseScale = 2.4477;     // sqrt of chi-square(2 dof, 95 %)
        private const double DegToRad = Math.PI / 180.0;

        public GeographicalLocation EstimatedLocation { get; private set; }

        /// <summary>
        /// Closed outline of the error ellipse (the first point repeated at the end).
        /// </summary>
        public List<GeographicalLocation> EllipsePoints { get; private set; }

        /// <summary>
        /// Returns null when the bearings are nearly parallel or do not cross ahead of every site.
        /// stdDevs holds each bearing's standard deviation in degrees.
        /// </summary>
        public static PositionEstimate FromBearings(IList<Bearing> bearings, IList<double> stdDevs)
        {
            GeographicalLocation loc = PlaneFix(bearings);
            if (loc == null) return null;

            // Gauss-Newton on the great-circle bearings from the sites: the step moves the estimate
            // (east, north metres) to reduce the weighted bearing residuals.
            double h11 = 0, h12 = 0, h22 = 0;
            for (int iteration = 0; iteration < 20; iteration++)
            {
                double g1 = 0, g2 = 0;
                h11 = h12 = h22 = 0;
                for (int i = 0; i < bearings.Count; i++)
                {
                    double r = GreatCircle.Distance(bearings[i].Location, loc);
                    double beta = GreatCircle.Bearing(bearings[i].Location, loc) * DegToRad;
                    double e = Math.IEEERemainder(bearings[i].Value * DegToRad - beta, 2.0 * Math.PI);
                    double w = 1.0 / Math.Pow(stdDevs[i] * DegToRad, 2);
                    double jE = Math.Cos(beta) / r, jN = -Math.Sin(beta) / r;
                    h11 += w * jE * jE; h12 += w * jE * jN; h22 += w * jN * jN;
                    g1 += w * jE * e; g2 += w * jN * e;
                }
                double det = h11 * h22 - h12 * h12;
                double dE = (h22 * g1 - h12 * g2) / det, dN = (h11 * g2 - h12 * g1) / det;
                loc = GreatCircle.Offset(loc, dE, dN);
                if (dE * dE + dN * dN < 1e-4) break;
            }

            // Covariance (m²) is the inverse of the normal matrix; the ellipse axes are its
            // eigenvectors, scaled by the square roots of its eigenvalues.
            double d = h11 * h22 - h12 * h12;
            double c11 = h22 / d, c12 = -h12 / d, c22 = h11 / d;
            double mean = (c11 + c22) / 2.0, q = Math.Sqrt((c11 - c22) * (c11 - c22) / 4.0 + c12 * c12);
            double major = EllipseScale * Math.Sqrt(mean + q), minor = EllipseScale * Math.Sqrt(Math.Max(mean - q, 0.0));
            double phi = 0.5 * Math.Atan2(2.0 * c12, c11 - c22);

            List<GeographicalLocation> ellipse = new List<GeographicalLocation>();
            for (int deg = 0; deg <= 360; deg += 10)
            {
                double a = major * Math.Cos(deg * DegToRad), b = minor * Math.Sin(deg * DegToRad);
                ellipse.Add(GreatCircle.Offset(loc, a * Math.Cos(phi) - b * Math.Sin(phi), a * Math.Sin(phi) + b * Math.Cos(phi)));
            }
            return new PositionEstimate { EstimatedLocation = loc, EllipsePoints = ellipse };
        }

        /// <summary>
        /// Least-squares crossing of the bearing lines on a flat plane around the sites' mean
        /// position: the starting point for the great-circle solution.
        /// </summary>
        private static GeographicalLocation PlaneFix(IList<Bearing> bearings)
        {
            double lat0 = 0, lon0 = 0;
            foreach (Bearing b in bearings)
            {
                lat0 += b.Location.Y / bearings.Count;
                lon0 += b.Location.X / bearings.Count;
            }
            GeographicalLocation origin = new GeographicalLocation(lat0, lon0);

            double a11 = 0, a12 = 0, a22 = 0, c1 = 0, c2 = 0;
            double[] pE = new double[bearings.Count], pN = new double[bearings.Count];
            for (int i = 0; i < bearings.Count; i++)
            {
                pE[i] = (bearings[i].Location.X - lon0) * DegToRad * GreatCircle.EarthRadius * Math.Cos(lat0 * DegToRad);
                pN[i] = (bearings[i].Location.Y - lat0) * DegToRad * GreatCircle.EarthRadius;
                // Normal of the bearing line; its points x satisfy n·x = n·p.
                double nE = Math.Cos(bearings[i].Value * DegToRad), nN = -Math.Sin(bearings[i].Value * DegToRad);
                double np = nE * pE[i] + nN * pN[i];
                a11 += nE * nE; a12 += nE * nN; a22 += nN * nN;
                c1 += nE * np; c2 += nN * np;
            }
            double det = a11 * a22 - a12 * a12;
            if (det < 1e-4 * (a11 + a22) * (a11 + a22)) return null;
            double east = (a22 * c1 - a12 * c2) / det, north = (a11 * c2 - a12 * c1) / det;

            for (int i = 0; i < bearings.Count; i++)
            {
                double theta = bearings[i].Value * DegToRad;
                if ((east - pE[i]) * Math.Sin(theta) + (north - pN[i]) * Math.Cos(theta) <= 0) return null;
            }
            return GreatCircle.Offset(origin, east, north);
        }
    }
}
