// Plain stand-in for the sound card's output, used where NAudio's WaveOut cannot open (winmm does not
// exist under Mono on Linux): a silent IWavePlayer that pulls its wave provider in real time, so
// whatever the provider counts as played (a playhead clock, for one) runs as it would on a device.
using System;
using System.Diagnostics;
using System.Threading;
using NAudio.Wave;

namespace SoundCard
{
    public class PacedWaveOut : IWavePlayer
    {
        private readonly Stopwatch clock = new Stopwatch();
        private IWaveProvider provider;
        private Thread thread;
        private long pulled;

        public event EventHandler<StoppedEventArgs> PlaybackStopped;

        public PlaybackState PlaybackState { get; private set; }

        public float Volume { get; set; } = 1;

        public void Init(IWaveProvider waveProvider)
        {
            provider = waveProvider;
        }

        public void Play()
        {
            PlaybackState = PlaybackState.Playing;
            clock.Start();
            if (thread == null)
            {
                thread = new Thread(Pull) { IsBackground = true, Name = "PacedWaveOut" };
                thread.Start();
            }
        }

        public void Pause()
        {
            PlaybackState = PlaybackState.Paused;
            clock.Stop();
        }

        public void Stop()
        {
            if (PlaybackState == PlaybackState.Stopped)
                return;
            PlaybackState = PlaybackState.Stopped;
            clock.Stop();
            PlaybackStopped?.Invoke(this, new StoppedEventArgs());
        }

        /// <summary>Reads, every 20 ms, as many bytes as the time played so far is worth.</summary>
        private void Pull()
        {
            WaveFormat format = provider.WaveFormat;
            byte[] buffer = new byte[format.AverageBytesPerSecond];
            while (PlaybackState != PlaybackState.Stopped)
            {
                long due = (long)(clock.Elapsed.TotalSeconds * format.AverageBytesPerSecond);
                due -= due % format.BlockAlign;
                int read = 1;
                while (pulled < due && read > 0 && PlaybackState == PlaybackState.Playing)
                    pulled += read = provider.Read(buffer, 0, (int)Math.Min(buffer.Length, due - pulled));
                Thread.Sleep(20);
            }
            thread = null;
        }

        public void Dispose()
        {
            Stop();
        }
    }
}
