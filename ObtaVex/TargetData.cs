/*
 * Tracks one target's bearing readings and keeps a circular mean and an RMS spread of them. Each
 * accepted bearing is summed as cosine and sine parts, so readings on both sides of north average
 * correctly. When NAverages is positive, only the latest NAverages samples count; they are held in
 * ring buffers that Reset sizes. Setting NAverages calls Reset, so a window should be set before
 * readings arrive.
 */
using System;

namespace ObtaVex
{
    public class TargetData
    {
        /// <summary>
        /// Readings this many degrees or more from the current average are not counted.
        /// </summary>
        private double maxErr = 60;

        private int nSamples;
        private int sampleIndex;
        private double cosSum;
        private double sinSum;
        private double[] cosBearingSaved;
        private double[] sinBearingSaved;
        private double[] errSQSaved;
        private double errSQSum;

        private int nAverages;

        public int NAverages
        {
            get { return nAverages; }
            set { nAverages = value; Reset(); }
        }
        public string TargetName { get; set; }
        public bool Collecting { get; set; }

        private double bearing;
        public double Bearing
        {
            get { return bearing; }
            set
            {
                // Values outside 0 to 359.9 are ignored. An in-range value is always stored as
                // Bearing, even if the check below then leaves it out of the average.
                if ((value >= 0) && (value <= 359.9))
                {
                    bearing = value;

                    double bearingErr;
                    if (nSamples > 0)
                    {
                        // The difference is wrapped into -180..180: an average of 350 and a
                        // reading of 10 give -340, which becomes +20.
                        bearingErr = bearing - averageBearing;
                        if (bearingErr > 180)
                        {
                            bearingErr -= 360;
                        }
                        else if (bearingErr < -180)
                        {
                            bearingErr += 360;
                        }
                    }
                    else
                    {
                        // The first sample has no average to compare with, so it is accepted
                        // whenever MaxErr is above 0.
                        bearingErr = 0;
                    }

                    if (Math.Abs(bearingErr) < maxErr)
                    {
                        double cb = Math.Cos(value * Math.PI / 180);
                        double sb = Math.Sin(value * Math.PI / 180);

                        // The error is measured against the average from before this sample, so
                        // StdDevBearing is the RMS of each sample's offset at the time it arrived.
                        double errSQ = bearingErr * bearingErr;

                        cosSum += cb;
                        sinSum += sb;
                        errSQSum += errSQ;
                        nSamples++;

                        if (nAverages > 0)
                        {
                            // Once the window is full, the slot about to be overwritten holds the
                            // oldest sample, so it is subtracted before the new one takes its place.
                            if (nSamples > nAverages)
                            {
                                // Keeps the count at the window size so the sums and the divisor
                                // below stay consistent.
                                nSamples = nAverages;
                                cosSum -= cosBearingSaved[sampleIndex];
                                sinSum -= sinBearingSaved[sampleIndex];
                                errSQSum -= errSQSaved[sampleIndex];
                            }
                            cosBearingSaved[sampleIndex] = cb;
                            sinBearingSaved[sampleIndex] = sb;
                            errSQSaved[sampleIndex] = errSQ;
                            sampleIndex++;
                            if (sampleIndex == nAverages) sampleIndex = 0;
                        }


                        // Atan2 gives -180..180 degrees; a negative result is shifted, so -90
                        // becomes 270.
                        averageBearing = (180 * Math.Atan2(sinSum, cosSum) / Math.PI);
                        if (averageBearing < 0) averageBearing += 360;

                        // nSamples is at least 1 here, because it was just incremented.
                        stdDevBearing = Math.Sqrt(errSQSum / nSamples);
                    }
                }
            }
        }

        private double averageBearing;

        public double AverageBearing
        {
            get { return averageBearing; }
        }

        private double stdDevBearing;

        public double StdDevBearing
        {
            get { return stdDevBearing; }
        }

        public double MaxErr
        {
            get { return maxErr; }
            set { maxErr = value; }
        }

        public int SMeter { get; set; }

        public void Reset()
        {
            cosSum = 0;
            sinSum = 0;
            cosBearingSaved = new double[nAverages];
            sinBearingSaved = new double[nAverages];
            errSQSaved = new double[nAverages];
            errSQSum = 0;
            nSamples = 0;
            sampleIndex = 0;
        }

    }
}
