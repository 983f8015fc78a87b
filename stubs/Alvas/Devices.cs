// Plain stand-ins for Alvas.Audio's sound-card devices (a commercial audio library that no registry
// serves; there is no sound card here), with only the members TargetTrack's parts call.
// RecorderEx: its "microphone" is the WAV file named by the environment variable TARGETTRACK_SOUND_INPUT
// (stereo: left = DF receiver, right = scan receiver), handed out in blocks of BufferSizeInMS paced in
// real time, then silence after its end; with no file named it reports no recorder.
// PlayerEx: a silent output that counts each added block as played once its duration has passed.
// SoundLevelMeter: a plain control that draws the last block's samples as a trace.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Alvas.Audio
{
    public enum DeviceState { Closed, CLOSED = Closed, Opened }

    public enum TimeFormat { Milliseconds, Bytes }

    public class DataEventArgs : EventArgs
    {
        public DataEventArgs(byte[] data) { Data = data; }

        public byte[] Data { get; private set; }
    }

    public class DoneEventArgs : EventArgs
    {
        public DoneEventArgs(bool isEndPlaying) { IsEndPlaying = isEndPlaying; }

        public bool IsEndPlaying { get; private set; }
    }

    public class RecorderEx : IDisposable
    {
        public const string InputVariable = "TARGETTRACK_SOUND_INPUT";

        public delegate void DataEventHandler(object sender, DataEventArgs e);
        public event DataEventHandler Data;
        public event EventHandler Open;
        public event EventHandler Close;

        public static int RecorderCount
        {
            get { return string.IsNullOrEmpty(Environment.GetEnvironmentVariable(InputVariable)) ? 0 : 1; }
        }

        public int BufferSizeInMS { get; set; } = 500;
        public IntPtr Format { get; set; }
        public DeviceState State { get; private set; }

        public void StartRecord()
        {
            WaveReader input = new WaveReader(File.OpenRead(Environment.GetEnvironmentVariable(InputVariable)));
            State = DeviceState.Opened;
            Open?.Invoke(this, EventArgs.Empty);
            new Thread(() => Record(input)) { IsBackground = true, Name = "RecorderEx" }.Start();
        }

        private void Record(WaveReader input)
        {
            Stopwatch clock = Stopwatch.StartNew();
            int skip = 0;
            for (long block = 1; State != DeviceState.Closed; block++)
            {
                byte[] data = input.ReadDataInBytes(skip, input.Milliseconds2Bytes(BufferSizeInMS));
                skip += data.Length;
                data = AudioCompressionManager.Convert(input.ReadFormat(), Format, data, false);
                byte[] full = AudioCompressionManager.Silence(Format, BufferSizeInMS);
                Array.Copy(data, full, Math.Min(data.Length, full.Length));
                Thread.Sleep((int)Math.Max(0, block * BufferSizeInMS - clock.ElapsedMilliseconds));
                if (State != DeviceState.Closed)
                    Data?.Invoke(this, new DataEventArgs(full));
            }
            input.Close();
        }

        public void StopRecord()
        {
            State = DeviceState.Closed;
            Close?.Invoke(this, EventArgs.Empty);
        }

        public void Dispose()
        {
            State = DeviceState.Closed;
        }
    }

    public class PlayerEx
    {
        public delegate void DoneEventHandler(object sender, DoneEventArgs e);
        public event DoneEventHandler Done;

        private readonly object sync = new object();
        private IntPtr format;
        private long playedBytes;
        private int pending;
        private DateTime queueEnd;
        private int leftVolume = ushort.MaxValue, rightVolume = ushort.MaxValue;

        public DeviceState State { get; private set; }

        public void OpenPlayer(IntPtr format)
        {
            this.format = format;
            playedBytes = 0;
            State = DeviceState.Opened;
        }

        /// <summary>
        /// This stub leaves the body empty, so blocks given to AddData count as played whether or
        /// not this is called. Alvas.Audio's player starts sound-card output here.
        /// </summary>
        public void StartPlay()
        {
        }

        public void ClosePlayer()
        {
            State = DeviceState.Closed;
        }

        public void AddData(byte[] data)
        {
            TimeSpan due;
            lock (sync)
            {
                DateTime start = queueEnd > DateTime.Now ? queueEnd : DateTime.Now;
                queueEnd = start.AddMilliseconds(data.Length * 1000.0 / AudioCompressionManager.ToFormat(format).AverageBytesPerSecond);
                due = queueEnd - DateTime.Now;
                pending++;
            }
            Task.Delay(due).ContinueWith(t => Played(data.Length));
        }

        private void Played(int bytes)
        {
            bool end;
            lock (sync)
            {
                playedBytes += bytes;
                end = --pending == 0;
            }
            if (State != DeviceState.Closed)
                Done?.Invoke(this, new DoneEventArgs(end));
        }

        public long GetPosition(TimeFormat timeFormat)
        {
            long bytes = Interlocked.Read(ref playedBytes);
            return timeFormat == TimeFormat.Bytes ? bytes : bytes * 1000 / AudioCompressionManager.ToFormat(format).AverageBytesPerSecond;
        }

        public void GetVolume(ref int left, ref int right)
        {
            left = leftVolume;
            right = rightVolume;
        }

        /// <summary>
        /// The levels are only stored for GetVolume, and no block is scaled by them. Alvas.Audio's
        /// player uses them to set the sound card's output volume.
        /// </summary>
        public void SetVolume(ushort left, ushort right)
        {
            leftVolume = left;
            rightVolume = right;
        }
    }

    public class SoundLevelMeter : Control
    {
        private short[] data;

        public bool OwnerDraw { get; set; }

        public short[] Data
        {
            set
            {
                data = value;
                if (IsHandleCreated)
                    BeginInvoke((Action)Invalidate);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            short[] samples = data;
            if (samples == null || samples.Length < 2)
                return;
            PointF[] points = new PointF[samples.Length];
            for (int i = 0; i < samples.Length; i++)
                points[i] = new PointF(i * (Width - 1f) / (samples.Length - 1), Height / 2f - samples[i] * Height / 65536f);
            using (Pen pen = new Pen(ForeColor))
                e.Graphics.DrawLines(pen, points);
        }
    }
}
