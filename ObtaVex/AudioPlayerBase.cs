/*
 * Plays mono PCM that a subclass pushes in chunks into a PlayerEx, while feeding level displays
 * from the same data. StartAudioPlayer opens the player with the format built in the constructor
 * and starts playback. Each finished player buffer triggers AudioBufferDone, which reports the
 * position through ChangePosition and lets subclasses queue more data. AddDataToStream queues
 * samples and computes an RMS level for the optional progress-bar VU meter and sound level meter.
 */
using System;
using System.Windows.Forms;

using Alvas.Audio;

namespace ObtaVex
{
    public class AudioPlayerBase
    {
        public delegate void ChangePostionEventHandler(object sender, PositionEventArgs e);
        public event ChangePostionEventHandler ChangePosition;

        IntPtr audioFormat;
        protected PlayerEx audioPlayer;

        SoundLevelMeter soundLevelMeter;

        ProgressBar vuMeter;

        /// <summary>
        /// Stored linearly; SquelchLevel reads and writes it as 25 × log10.
        /// </summary>
        protected double squelchLevel;
        protected int squelchInterval;

        // these are good defaults, but one can change them.
        public int SquelchInterval
        {
            // Stored multiplied by 1000: setting 10 stores 10000, the constructor's default.
            get { return squelchInterval / 1000; }
            set { squelchInterval = value * 1000;}
        }
        public int SquelchLevel
        {
            // Setting 50 stores 10^(50/25) = 100, and reading it back gives 25 × log10(100) = 50.
            get { return (int)(25.0 * Math.Log10(squelchLevel)); }
            set
            {
                squelchLevel = Math.Pow(10.0, (double)value / 25.0);
            }
        }

        public ProgressBar VUMeter
        {
            set { vuMeter = value; }
        }
        public SoundLevelMeter SoundLevelMeter
        {
            set { this.soundLevelMeter = value; }
        }

        public IntPtr AudioFormat
        {
            get { return audioFormat; }
            set { audioFormat = value; }
        }
        public AudioPlayerBase(short nBitsPerSample, int samplingRateHz)
        {
            // Always a single channel, at the caller's bit depth and rate.
            audioFormat = AudioCompressionManager.GetPcmFormat(1, nBitsPerSample, samplingRateHz);

            this.audioPlayer = new PlayerEx();

            this.audioPlayer.Done += new PlayerEx.DoneEventHandler(audioPlayer_Done);

            this.squelchInterval = 10 * 1000;
        }

        /// <summary>
        /// A closed player is not closed again, so repeated stops are no-ops.
        /// </summary>
        public virtual void StopAudioPlayer()
        {
            if (this.audioPlayer.State != DeviceState.Closed)
                this.audioPlayer.ClosePlayer();
        }

        public virtual void StartAudioPlayer()
        {
            this.audioPlayer.OpenPlayer(this.audioFormat);
            this.audioPlayer.StartPlay();
        }

        void audioPlayer_Done(object sender, DoneEventArgs e)
        {
            AudioBufferDone(e);
        }
        protected virtual void AudioBufferDone(DoneEventArgs e)
        {
            // Position in bytes and in milliseconds, read when the buffer finishes.
            long bytePosition = this.audioPlayer.GetPosition(TimeFormat.Bytes);
            long timePosition = this.audioPlayer.GetPosition(TimeFormat.Milliseconds);

            this.ChangePosition?.Invoke(this, new PositionEventArgs(timePosition, bytePosition));

            // The end of playback goes to the AudioPlayerDone hook, which is empty here.
            if (e.IsEndPlaying)
                AudioPlayerDone();
        }

        protected virtual void AudioPlayerDone()
        {
        }

        /// <summary>
        /// Data is queued before metering, so a slow meter update does not delay playback.
        /// </summary>
        protected void AddDataToStream(byte[] data)
        {
            this.audioPlayer.AddData(data);

            int rms = CalculateRMS(data, audioFormat);

            if (this.vuMeter != null)
            {
                // Scaled like SquelchLevel: an RMS of 100 gives 50. An RMS of 0 gives negative
                // infinity, which clamps to the bar's Minimum.
                double dValue = 25.0 * Math.Log10((double)rms);

                if (dValue > this.vuMeter.Maximum)
                    this.vuMeter.Value = this.vuMeter.Maximum;
                else
                    if (dValue < this.vuMeter.Minimum)
                        this.vuMeter.Value = this.vuMeter.Minimum;
                    else
                        this.vuMeter.Value = (int)dValue;
            }

            if (this.soundLevelMeter != null)
            {
                // The data is resampled to one point per meter pixel and its mean removed, so a DC
                // offset does not shift the trace.
                short[] newData = AudioCompressionManager.RecalculateData(this.audioFormat, data, this.soundLevelMeter.Width);

                int sum = 0;
                int count = 0;
                foreach (short ns in newData)
                {
                    sum += ns;
                    count += 1;
                }
                short bias = (short)(sum / count);

                for (int i = 0; i < newData.Length; i++)
                    newData[i] -= bias;

                this.soundLevelMeter.Data = newData;
            }
        }

        /// <summary>
        /// Reduces the data to 500 points, removes their mean and returns the integer square root
        /// of the mean square. For example, points alternating 110 and 90 have mean 100, deviations
        /// of ±10, a mean square of 100 and an RMS of 10.
        /// </summary>
        protected static int CalculateRMS(byte[] data, IntPtr format)
        {
            // reduce data to 500 total points
            short[] shortData = AudioCompressionManager.RecalculateData(format, data, 500);

            long sum = 0;
            foreach (short ns in shortData)
                sum += (int)ns;

            long bias = sum / shortData.Length;

            sum = 0;
            foreach (short ns in shortData)
                sum += (int)(ns - bias) * (int)(ns - bias);

            return Isqrt(sum / shortData.Length);
        }

        public ushort Volume
        {
            get
            {
                int l = 0;
                int r = 0;

                this.audioPlayer.GetVolume(ref l, ref r);

                // Reads the average of the two channels; the setter applies one value to both.
                return (ushort)((l + r) / 2);
            }
            set
            {
                this.audioPlayer.SetVolume(value, value);
            }
        }

        /// <summary>
        /// Newton's iteration for the floor square root. For 10: n = 6, then n1 = (6 + 1) / 2 = 3,
        /// then (3 + 3) / 2 = 3 stops the loop and 3 is returned.
        /// </summary>
        public static int Isqrt(long num)
        {
            if (num == 0)
                return 0;  // Avoid zero divide  

            long n = (num / 2) + 1;       // Initial estimate, never low  
            long n1 = (n + (num / n)) / 2;

            while (n1 < n)
            {
                n = n1;
                n1 = (n + (num / n)) / 2;
            }
            return (int)n;
        }
    }
}
