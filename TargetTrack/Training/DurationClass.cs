using System;

namespace TargetTrack.Training
{
    /// <summary>
    /// On-air schedule of a training emitter: it transmits for Duration, and the next
    /// transmission starts TimeToNext later, a random time between MinTime and MaxTime. UpTime is
    /// the start of the current or next transmission.
    /// </summary>
    class DurationClass
    {
        public TimeSpan Duration { get; set; }
        public TimeSpan MinTime { get; set; }
        public TimeSpan MaxTime { get; set; }
        public TimeSpan TimeToNext { get; set; }
        public DateTime UpTime { get; set; }
    }
}
