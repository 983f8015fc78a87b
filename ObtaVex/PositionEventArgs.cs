/*
 * Carries a player position in milliseconds and in bytes, as sent by AudioPlayerBase's
 * ChangePosition event.
 */
using System;

namespace ObtaVex
{
    public class PositionEventArgs : System.EventArgs
    {
        private long time;
        private long bytes;

        public PositionEventArgs(long t, long b)
        {
            time = t;
            bytes = b;
        }

        public long Time { get { return time; } }
        public long Bytes { get { return bytes; } }
    }
}
