namespace SignalTrack
{
    /// <summary>
    /// Station-wide text message log settings.
    /// </summary>
    public static class TextMessageLog
    {
        /// <summary>
        /// True when this station is the master of the DF network.
        /// </summary>
        public static bool IsMaster { get; set; }
    }
}
