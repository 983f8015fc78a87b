using System;

namespace Audio_File_Control
{
    /// <summary>
    /// Event which returns a file name as its event arg
    /// </summary>
    public class FileEventArgs : EventArgs
    {
        public string FileName { get; private set; }
        
        public FileEventArgs(string fileName)
            : base()
        {
            // The setter is private, so the name cannot change after construction.
            this.FileName = fileName;
        }
    }
}
