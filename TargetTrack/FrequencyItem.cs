using System;

namespace TargetTrack
{
    /// <summary>
    /// A row of the frequency list: a frequency heard or tuned, the receiver it came from (Source),
    /// the receiver it is to be tuned on (Destination), the squelch it was heard with, whether a
    /// receiver is on it now (Active), and when it was heard (DTG). NONE and None are one value.
    /// </summary>
    [Serializable]
    public class FrequencyItem
    {
        public enum FrequencySource
        {
            NONE,
            Scan,
            DF,
            None = NONE
        }

        public double Frequency { get; set; }
        public FrequencySource Source { get; set; }
        public FrequencySource Destination { get; set; }
        public int Squelch { get; set; }
        public bool Active { get; set; }
        public DateTime DTG { get; set; }
    }
}
