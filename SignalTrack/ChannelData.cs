namespace SignalTrack
{
    /// <summary>
    /// One memory channel of a receiver's scan bank: its frequency in MHz (0 when the channel is
    /// empty) and its name.
    /// </summary>
    public class ChannelData
    {
        public double Frequency { get; set; }
        public string Name { get; set; }
    }
}
