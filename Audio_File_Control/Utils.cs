using System;
using System.IO;
using Alvas.Audio;

namespace Audio_File_Control
{
    /// <summary>
    /// Formats and helpers shared by the recorder and the players.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// 12 kHz 16-bit stereo: the capture format and the player's output format.
        /// </summary>
        public static readonly IntPtr format = AudioCompressionManager.GetPcmFormat(2, 16, 12000);

        /// <summary>
        /// 12 kHz 16-bit mono: one channel, as recorded, detected and saved.
        /// </summary>
        public static readonly IntPtr monoFormat = AudioCompressionManager.GetPcmFormat(1, 16, 12000);

        /// <summary>
        /// Raised after every seek, with the device as sender and the time it took.
        /// </summary>
        public static event EventHandler<TimeEventArgs> forcedTimeChange;

        public static void SetTime(AudioDevice device, DateTime time)
        {
            SetTime(device, time, false);
        }

        /// <summary>
        /// Seeks a device: a playing device is paused, moved and resumed; forcePlay starts a
        /// paused one.
        /// </summary>
        public static void SetTime(AudioDevice device, DateTime time, bool forcePlay)
        {
            bool wasPlaying = device.IsPlaying;
            if (wasPlaying)
                device.Stop();
            device.Time = time;
            if (wasPlaying || forcePlay)
                device.Play();

            EventHandler<TimeEventArgs> handler = forcedTimeChange;
            if (handler != null)
                handler(device, new TimeEventArgs { Time = device.Time });
        }

        /// <summary>
        /// True for the files Path.GetTempFileName makes (the recordings still being written).
        /// </summary>
        public static bool IsTempFile(string fileName)
        {
            return Path.IsPathRooted(fileName)
                && string.Equals(Path.GetExtension(fileName), ".tmp", StringComparison.OrdinalIgnoreCase)
                && Path.GetDirectoryName(fileName) == Path.GetDirectoryName(Path.Combine(Path.GetTempPath(), "x"));
        }

        public static byte[] Resample(IntPtr formatFrom, IntPtr formatTo, byte[] data)
        {
            return AudioCompressionManager.Convert(formatFrom, formatTo, data, false);
        }

        public static int Bytes2Milliseconds(IntPtr format, byte[] data)
        {
            return (int)(data.Length * 1000L / AudioCompressionManager.Milliseconds2Bytes(format, 1000));
        }

        /// <summary>
        /// Drops the fraction of a second: 09:47:19.870 gives 09:47:19.
        /// </summary>
        public static DateTime TruncTime(this DateTime time)
        {
            return new DateTime(time.Ticks - time.Ticks % TimeSpan.TicksPerSecond, time.Kind);
        }

        /// <summary>
        /// To the nearest second: 09:47:19.500 gives 09:47:20.
        /// </summary>
        public static DateTime RoundTime(this DateTime time)
        {
            return time.AddTicks(TimeSpan.TicksPerSecond / 2).TruncTime();
        }
    }
}
