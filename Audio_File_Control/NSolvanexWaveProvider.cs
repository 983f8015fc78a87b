using System;

namespace Audio_File_Control
{
    public class TimeElapsedEventArgs : EventArgs
    {
        public TimeElapsedEventArgs(int count, NAudio.Wave.WaveFormat wf)
        {
            // Seconds of audio represented by the byte count; for example 17640 bytes at 44100 Hz
            // stereo 16-bit (176400 bytes/s) gives 0.1 s.
            ElapsedTime = (double)count / (double)wf.AverageBytesPerSecond;
            ByteCount = count;
        }

        public double ElapsedTime { get; private set; }
        public int ByteCount { get; private set; }
    }

    /// <summary>
    /// Implements an Audio Player for Solvanex files
    /// </summary>
    public class NSolvanexWaveProvider : NAudio.Wave.IWaveProvider
    {
        NAudio.Wave.WaveFormat formatStereo;
        NAudio.Utils.CircularBuffer cb;
        public event EventHandler<TimeElapsedEventArgs> TimeElapsed;
        int notifyCount;
        int totalCount;

        /// <summary>
        /// Format of the wav output
        /// </summary>
        NAudio.Wave.WaveFormat NAudio.Wave.IWaveProvider.WaveFormat
        {
            get { return formatStereo; }
        }

        public NSolvanexWaveProvider(int sampleRate, int notifyTimeMs)
        {
            // create a Stereo source
            this.formatStereo = new NAudio.Wave.WaveFormat(sampleRate, 2);
            // The buffer holds five seconds of stereo audio.
            cb = new NAudio.Utils.CircularBuffer(5 * formatStereo.AverageBytesPerSecond);
            // Bytes of output between TimeElapsed reports; 100 ms at 176400 bytes/s gives 17640.
            notifyCount = (formatStereo.AverageBytesPerSecond * notifyTimeMs) / 1000;
        }

        public void ClearBuffer()
        {
            // Drops buffered audio; output becomes silence until more data is added.
            cb.Reset();
        }

        public void AddData(byte[] sample)
        {
            if (sample != null)
            {
                // Data is interpreted in the stereo format of this provider; null input is
                // ignored.
                cb.Write(sample, 0, sample.Length);
            }
        }

        /// <summary>
        /// write audio data into the buffer provided
        /// </summary>
        /// <param name="buffer">buffer to write wav data into</param>
        /// <param name="offset">offset in the buffer</param>
        /// <param name="count">number of bytes to write</param>
        /// <returns>number of bytes returned</returns>
        int NAudio.Wave.IWaveProvider.Read(byte[] buffer, int offset, int count)
        {
            int read = 0;
            if (cb != null)
            {
                read = cb.Read(buffer, offset, count);
            }
            // Shortfalls are padded with zeros so the player always receives the full count
            // requested.
            if (read < count)
            {
                //generate silence
                Array.Clear(buffer, offset + read, count - read);
                // The silence counts as played time, so TimeElapsed keeps firing while the buffer
                // is empty.
                read = count;
            }
            totalCount += read;
            if (totalCount >= notifyCount)
            {
                // Reports the actual total since the last report, which can exceed notifyCount by
                // up to one read.
                OnTimeElased(new TimeElapsedEventArgs(totalCount, formatStereo));
                totalCount = 0;
            }

            return read;
        }

        private void OnTimeElased(TimeElapsedEventArgs e)
        {
            // Copied to a local so the null check and the call see the same delegate.
            EventHandler<TimeElapsedEventArgs> handler = TimeElapsed;
            if (handler != null)
                handler(this, e);
        }
    }
}
