using System;

namespace Audio_File_Control
{
    /// <summary>
    /// Event packet contains the format and a block
    /// of data recovered from the soundcard
    /// </summary>
    public class RecordReceivedEventArgs : EventArgs
    {
        /// <summary>
        /// Pointer to unmanaged format data; this class only passes it on.
        /// </summary>
        private IntPtr format;

        /// <summary>
        /// Raw bytes from the sound card in the format at Format.
        /// </summary>
        private byte[] channelData;

        /// <summary>
        /// Gets a pointer to the WAVEFORMAT structure
        /// </summary>
        public IntPtr Format
        {
            get { return format; }
        }

        /// <summary>
        /// Gets the audio data contents
        /// </summary>
        public byte[] ChannelData
        {
            get { return channelData; }
        }

        /// <summary>
        /// Initializes a new instance of the RecordReceivedEventArgs 
        /// class with format and audio data
        /// </summary>
        /// <param name="format">
        /// A pointer to the WAVEFORMAT structure
        /// </param>
        /// <param name="channelData">
        /// raw data from the sound card
        /// </param>
        public RecordReceivedEventArgs(IntPtr format, byte[] channelData)
            : base()
        {
            // The pointer and the array are stored as given, so they are shared with the caller.
            this.format = format;
            this.channelData = channelData;
        }        
    }
}
