/*
 * Describes one recorded audio file by name, start and end timestamps, frequency and length, and
 * pairs a file name with a millisecond offset within it. Duration is either fixed at construction
 * or, for a recording still in progress, recomputed from the shared clock on every read.
 */
using System;
using System.ComponentModel;
namespace Audio_File_Control
{
    [DataObject]
    public class AudioFileInfo : IDisposable
    {

        #region ### Fields. ###

        /// <summary>
        /// Returned by DurationInMS only when the file is not temporary; for temporary files it
        /// holds the constructor value but is ignored.
        /// </summary>
        private int durationInMS;

        #endregion

        #region ### Properties. ###

        /// <summary>
        /// Name of audio file.        
        /// </summary>
        public string FileName
        {
            get;
            set;
        }
        
        /// <summary>
        /// Timestamp for begin of audiofile.
        /// </summary>
        public DateTime StartTime
        {
            get;
            private set;
        }

        /// <summary>
        /// Timestamp for end of audiofile. 
        /// </summary>
        public DateTime EndTime
        {
            get;
            private set;
        }

        /// <summary>
        /// Set only by the constructors; when true, DurationInMS measures elapsed time instead of
        /// returning the stored length.
        /// </summary>
        private bool IsTemp
        {
            get;
            set;
        }

        public double Frequency
        {
            get;
            set;
        }


        /// <summary>
        /// Length of the audio track in milliseconds.
        /// </summary>
        [Browsable(false)]
        public int DurationInMS
        {
            get
            {
                if (this.IsTemp == true)
                {
                    var nowTime = SignalTrack.TimeSynchronizer.Now;
                    var tempDurationTimeSpan = nowTime.Subtract(this.StartTime);
                    // Example: if StartTime is 10 s before now, the result is 10000 − 750 = 9250
                    // ms; less than 750 ms elapsed yields a negative value, and the int cast drops
                    // fractional milliseconds.
                    tempDurationTimeSpan = tempDurationTimeSpan.Subtract(TimeSpan.FromMilliseconds(750));
                    return (int)tempDurationTimeSpan.TotalMilliseconds;
                }
                return this.durationInMS;
            }
            private set { this.durationInMS = value; }
        }

        #endregion

        #region ### Constructor. ###

        public AudioFileInfo(string fileName, DateTime startTime, int durationInMS, DateTime endTime, double frequency)
        {
            this.FileName = fileName;
            this.StartTime = startTime;
            this.DurationInMS = durationInMS;
            this.IsTemp = false;
            this.EndTime = endTime;
            this.Frequency = frequency;
        }
        
        /// <param name="isTemp">true for records which create now</param>
        public AudioFileInfo(string fileName, DateTime startTime, int durationInMS, bool isTemp)
        {
            // This overload leaves EndTime at default(DateTime) and Frequency at 0.
            this.FileName = fileName;
            this.StartTime = startTime;
            this.DurationInMS = durationInMS;
            this.IsTemp = isTemp;            
        }                

        #endregion
                
        #region ### IDisposable operations. ###

        public void Dispose()
        {
            
        }
        #endregion

    }
    public class AudioFilePosition
    {
        public string FileName { get; private set; }
        public int PositionInMS { get; private set; }
        
        public AudioFilePosition(string fileName, int positionInMS)
        {
            this.FileName = fileName;
            this.PositionInMS = positionInMS;
        }

        public bool IsEmpty()
        {
            // Both conditions must hold, so a zero offset with a name, or an empty name with a
            // nonzero offset, is not empty.
            return PositionInMS == 0 && string.IsNullOrEmpty(FileName);
        }
    }
}
