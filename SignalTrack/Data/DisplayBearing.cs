using System;

namespace SignalTrack.Data
{
    /// <summary>
    /// A received bearing as listed and recorded (the .dpf sidecars hold lists of these).
    /// </summary>
    [Serializable]
    public class DisplayBearing
    {
        public DisplayBearing(Bearing bearing)
        {
            Bearing = bearing;
        }

        public Bearing Bearing { get; private set; }

        public DateTime DTG
        {
            get { return Bearing.DTG; }
        }
    }
}
