using System;
using SignalTrack.Data;

namespace GallaTra
{
    /// <summary>
    /// This class is a simple event class that is to be used with events revolving around Bearings
    /// </summary>
    public class BearingEventArgs : EventArgs
    {
        /// <summary>
        /// The bearing is read-only after construction and stored without a null check. Handlers
        /// share the same instance, so edits made through it reach the others.
        /// </summary>
        private Bearing b;

        /// <summary>
        /// Property: Bearing -> SignalTrack.Data.Bearing
        /// Read-Only: Contains the Bearing related to the Event
        /// </summary>
        public Bearing Bearing { get { return b; } }

        /// <summary>
        /// Constructor to initialize a BearingEvenArgs instance with a Bearing
        /// </summary>
        /// <param name="b">SignalTrack.Data.Bearing</param>
        public BearingEventArgs(Bearing b)
        {
            this.b = b;
        }
    }
}
