using System;
using Galtebex.GPSTime;

namespace SignalTrack
{
    /// <summary>
    /// The program's clock: the GPS-corrected time of Galtebex.GPSTime, which is local time until
    /// GPSTimeSynchronizer.Start has synchronised it.
    /// </summary>
    public static class TimeSynchronizer
    {
        public static DateTime Now
        {
            get { return GPSTimeSynchronizer.Now; }
        }
    }
}
