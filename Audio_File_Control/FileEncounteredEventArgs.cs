using System;

namespace Audio_File_Control
{
    /// <summary>
    /// Event args for file event raised when a solvanex file is encountered in the playlist
    /// </summary>
    public class FileEncounteredEventArgs : EventArgs
    {
        private string fileName;
        
        /// <summary>
        /// Position in the playlist at which the file was encountered.
        /// </summary>
        private TimeSpan offsetTime;

        public string FileName
        {
            get { return fileName; }
        }

        public TimeSpan OffsetTime
        {
            get { return offsetTime; }
        }

        /// <summary>
        /// Values are fixed at construction and exposed read-only.
        /// </summary>
        public FileEncounteredEventArgs(string fileName, TimeSpan offset)
            : base()
        {
            this.fileName = fileName;
            this.offsetTime = offset;
        }
    }
}
