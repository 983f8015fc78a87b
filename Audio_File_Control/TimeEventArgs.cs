using System;

namespace Audio_File_Control
{
    /// <summary>
    /// Event args for an event that has DateTime in its packet
    /// </summary>
    public class TimeEventArgs : EventArgs
    {
        private DateTime time;

        public DateTime Time
        {
            get { return time; }
            // Settable, so a handler can change the time seen by the raiser.
            set { time = value; }
        }
    }
}
