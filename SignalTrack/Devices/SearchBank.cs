namespace SignalTrack.Devices
{
    /// <summary>
    /// One search bank of a receiver: the range it searches, in MHz, and its step in kHz.
    /// </summary>
    public class SearchBank
    {
        public double LowerFrequency { get; set; }
        public double UpperFrequency { get; set; }
        public double Step { get; set; }
    }
}
