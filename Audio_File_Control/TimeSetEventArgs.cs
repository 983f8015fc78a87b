using System;

namespace Audio_File_Control
{
    /// <summary>
    /// A seek asked for on a timeline: the time, and whether playback should start there.
    /// </summary>
    public class TimeSetEventArgs : EventArgs
    {
        public DateTime SetTime { get; private set; }
        public bool ForcePlay { get; private set; }

        public TimeSetEventArgs(DateTime setTime, bool forcePlay)
        {
            SetTime = setTime;
            ForcePlay = forcePlay;
        }
    }
}
