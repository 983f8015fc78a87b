using System;

namespace Audio_File_Control
{
    /// <summary>
    /// Whether the scan receiver's channel controls are now shown.
    /// </summary>
    public class ChannelControlsDisplayedEventArgs : EventArgs
    {
        public bool Displayed { get; private set; }

        public ChannelControlsDisplayedEventArgs(bool displayed)
        {
            Displayed = displayed;
        }
    }
}
