using System;
using SignalTrack.Targeting;

namespace GallaTra
{
    /// <summary>
    /// TargetDisplayEventArgs is a custom class for use in conjunction with TargetDisplay events
    /// </summary>
    public class TargetDisplayEventArgs : EventArgs
    {
        /// <summary>
        /// The target is set only by the constructor and never replaced, so every handler of one
        /// event sees the same reference. No null check is made.
        /// </summary>
        private DisplayTarget dt;

        /// <summary>
        /// Gets the `Target` Property -> DisplayTarget
        /// </summary>
        public DisplayTarget Target { get { return dt; } }

        /// <summary>
        /// Constructor to initialize TargetDisplayEventArguments with a DisplayTarget
        /// </summary>
        /// <param name="dt">DisplayTarget</param>
        public TargetDisplayEventArgs(DisplayTarget dt)
        {
            this.dt = dt;
        }
    }
}
