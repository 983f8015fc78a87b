namespace SignalTrack.Communications
{
    /// <summary>
    /// State of a link to a device. The lower-case names are the spellings older code uses for the
    /// same values.
    /// </summary>
    public enum ConnectionStatus
    {
        Disconnected,
        Connected,
        Open,
        Closed,
        disconnected = Disconnected,
        connected = Connected
    }
}
