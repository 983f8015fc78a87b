// Stand-in for Alvas.Audio's AudioCompressionManager (a commercial audio library that no registry
// serves), with only the members TargetTrack's parts call. The sample work (formats, silence, volume,
// DC offset, stereo merge and split, speed, resampling) is done here on 8- or 16-bit PCM; MP3 encoding
// hands on to Debian's libmp3lame. A format is an IntPtr to unmanaged WAVEFORMATEX memory, one pointer
// per distinct format, kept for the life of the process.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using NAudio.Wave;

namespace Alvas.Audio
{
    public static class AudioCompressionManager
    {
        public const int WAVE_FORMAT_MPEGLAYER3 = 0x55;

        private static readonly Dictionary<string, IntPtr> formats = new Dictionary<string, IntPtr>();

        internal static IntPtr ToPointer(WaveFormat format)
        {
            IntPtr pointer = WaveFormat.MarshalToPtr(format);
            string key = System.Convert.ToBase64String(FormatBytes(pointer));
            lock (formats)
            {
                IntPtr known;
                if (formats.TryGetValue(key, out known))
                {
                    Marshal.FreeHGlobal(pointer);
                    return known;
                }
                formats[key] = pointer;
                return pointer;
            }
        }

        internal static WaveFormat ToFormat(IntPtr format)
        {
            return WaveFormat.MarshalFromPtr(format);
        }

        public static IntPtr GetPcmFormat(short channels, short bitsPerSample, int samplesPerSecond)
        {
            return ToPointer(new WaveFormat(samplesPerSecond, bitsPerSample, channels));
        }

        /// <summary>The WAVEFORMATEX with its extra bytes (cbSize at offset 16).</summary>
        public static byte[] FormatBytes(IntPtr format)
        {
            byte[] bytes = new byte[18 + (ushort)Marshal.ReadInt16(format, 16)];
            Marshal.Copy(format, bytes, 0, bytes.Length);
            return bytes;
        }

        /// <summary>Same rate and channels: 16-bit PCM for tag 1, MPEG Layer III for tag 0x55 (2 bits a sample).</summary>
        public static IntPtr GetCompatibleFormat(IntPtr format, short formatTag)
        {
            WaveFormat f = ToFormat(format);
            if (formatTag != WAVE_FORMAT_MPEGLAYER3)
                return ToPointer(new WaveFormat(f.SampleRate, 16, f.Channels));
            int bitRate = f.SampleRate * f.Channels * 2;
            int samplesPerFrame = f.SampleRate >= 32000 ? 1152 : 576;
            return ToPointer(new Mp3WaveFormat(f.SampleRate, f.Channels, samplesPerFrame / 8 * bitRate / f.SampleRate, bitRate));
        }

        public static int Milliseconds2Bytes(IntPtr format, int milliseconds)
        {
            WaveFormat f = ToFormat(format);
            int bytes = (int)((long)f.AverageBytesPerSecond * milliseconds / 1000);
            return bytes - bytes % Math.Max(1, f.BlockAlign);
        }

        public static byte[] Silence(IntPtr format, int milliseconds)
        {
            byte[] silence = new byte[Milliseconds2Bytes(format, milliseconds)];
            if (ToFormat(format).BitsPerSample == 8)
                silence = Enumerable.Repeat((byte)128, silence.Length).ToArray();
            return silence;
        }

        /// <summary>The samples as 16-bit values; points &gt; 0 picks that many, evenly spread.</summary>
        public static short[] RecalculateData(IntPtr format, byte[] data, int points)
        {
            short[] samples = ToSamples(ToFormat(format), data);
            if (points <= 0 || points == samples.Length || samples.Length == 0)
                return samples;
            short[] result = new short[points];
            for (int i = 0; i < points; i++)
                result[i] = samples[(long)i * samples.Length / points];
            return result;
        }

        public static byte[] RemoveDcOffset(IntPtr format, byte[] data)
        {
            WaveFormat f = ToFormat(format);
            short[] samples = ToSamples(f, data);
            double mean = samples.Length > 0 ? samples.Average(s => (double)s) : 0;
            return ToBytes(f, samples.Select(s => Clip(s - mean)).ToArray());
        }

        public static byte[] ChangeVolume(IntPtr format, byte[] data, int percent)
        {
            WaveFormat f = ToFormat(format);
            return ToBytes(f, ToSamples(f, data).Select(s => Clip(s * percent / 100.0)).ToArray());
        }

        public static void MergeStereo(IntPtr formatMono, byte[] left, byte[] right, ref IntPtr formatStereo, ref byte[] dataStereo)
        {
            WaveFormat f = ToFormat(formatMono);
            int size = f.BlockAlign;
            int frames = Math.Min(left.Length, right.Length) / size;
            dataStereo = new byte[frames * 2 * size];
            for (int i = 0; i < frames; i++)
            {
                Array.Copy(left, i * size, dataStereo, 2 * i * size, size);
                Array.Copy(right, i * size, dataStereo, (2 * i + 1) * size, size);
            }
            formatStereo = ToPointer(new WaveFormat(f.SampleRate, f.BitsPerSample, 2));
        }

        public static void SplitStereo(IntPtr formatStereo, byte[] dataStereo, ref IntPtr formatMono, ref byte[] left, ref byte[] right)
        {
            WaveFormat f = ToFormat(formatStereo);
            int size = f.BlockAlign / 2;
            int frames = dataStereo.Length / f.BlockAlign;
            left = new byte[frames * size];
            right = new byte[frames * size];
            for (int i = 0; i < frames; i++)
            {
                Array.Copy(dataStereo, 2 * i * size, left, i * size, size);
                Array.Copy(dataStereo, (2 * i + 1) * size, right, i * size, size);
            }
            formatMono = ToPointer(new WaveFormat(f.SampleRate, f.BitsPerSample, 1));
        }

        /// <summary>The block squeezed (or stretched) into the given length, by picking frames.</summary>
        public static byte[] ChangeSpeed(IntPtr format, byte[] data, int milliseconds)
        {
            int size = ToFormat(format).BlockAlign;
            int frames = Milliseconds2Bytes(format, milliseconds) / size;
            int sourceFrames = data.Length / size;
            byte[] result = new byte[frames * size];
            for (int i = 0; sourceFrames > 0 && i < frames; i++)
                Array.Copy(data, (int)((long)i * sourceFrames / frames) * size, result, i * size, size);
            return result;
        }

        /// <summary>PCM to PCM of another rate or sample size (linear interpolation), or PCM to MP3 frames.</summary>
        public static byte[] Convert(IntPtr formatSource, IntPtr formatDestination, byte[] data, bool isContinue)
        {
            // isContinue is not read here, so each call converts its block on its own:
            // interpolation restarts at the block's first frame, and the MP3 path flushes the
            // encoder every time. Alvas.Audio uses the flag to carry conversion state from one
            // block to the next.
            WaveFormat from = ToFormat(formatSource), to = ToFormat(formatDestination);
            if ((int)to.Encoding == WAVE_FORMAT_MPEGLAYER3)
                return Lame.Encode(from, to, ToSamples(from, data));
            short[] samples = ToSamples(from, data);
            int channels = from.Channels;
            int frames = samples.Length / channels;
            int resultFrames = (int)((long)frames * to.SampleRate / from.SampleRate);
            short[] result = new short[resultFrames * channels];
            for (int i = 0; i < resultFrames; i++)
            {
                double position = (double)i * from.SampleRate / to.SampleRate;
                int k = (int)position, next = Math.Min(k + 1, frames - 1);
                double t = position - k;
                for (int c = 0; c < channels; c++)
                    result[i * channels + c] = Clip(samples[k * channels + c] * (1 - t) + samples[next * channels + c] * t);
            }
            return ToBytes(to, result);
        }

        /// <summary>Decodes the whole reader into the writer.</summary>
        public static void Convert(AudioReader reader, AudioWriter writer, bool isContinue)
        {
            writer.WriteData(reader.ReadPcm());
        }

        internal static short[] ToSamples(WaveFormat format, byte[] data)
        {
            if (format.BitsPerSample == 8)
                return data.Select(b => (short)((b - 128) << 8)).ToArray();
            short[] samples = new short[data.Length / 2];
            Buffer.BlockCopy(data, 0, samples, 0, samples.Length * 2);
            return samples;
        }

        internal static byte[] ToBytes(WaveFormat format, short[] samples)
        {
            if (format.BitsPerSample == 8)
                return samples.Select(s => (byte)((s >> 8) + 128)).ToArray();
            byte[] data = new byte[samples.Length * 2];
            Buffer.BlockCopy(samples, 0, data, 0, data.Length);
            return data;
        }

        internal static short Clip(double value)
        {
            return (short)Math.Max(short.MinValue, Math.Min(short.MaxValue, Math.Round(value)));
        }
    }

    /// <summary>MPEG Layer III encoding through Debian's libmp3lame (package libmp3lame0), constant bit rate.</summary>
    internal static class Lame
    {
        private const string Library = "libmp3lame.so.0";
        [DllImport(Library)] private static extern IntPtr lame_init();
        [DllImport(Library)] private static extern int lame_set_num_channels(IntPtr gfp, int channels);
        [DllImport(Library)] private static extern int lame_set_in_samplerate(IntPtr gfp, int rate);
        [DllImport(Library)] private static extern int lame_set_out_samplerate(IntPtr gfp, int rate);
        [DllImport(Library)] private static extern int lame_set_brate(IntPtr gfp, int kbps);
        [DllImport(Library)] private static extern int lame_set_mode(IntPtr gfp, int mode);
        [DllImport(Library)] private static extern int lame_set_bWriteVbrTag(IntPtr gfp, int write);
        [DllImport(Library)] private static extern int lame_init_params(IntPtr gfp);
        [DllImport(Library)] private static extern int lame_encode_buffer(IntPtr gfp, short[] left, short[] right, int samples, byte[] mp3, int size);
        [DllImport(Library)] private static extern int lame_encode_buffer_interleaved(IntPtr gfp, short[] pcm, int samples, byte[] mp3, int size);
        [DllImport(Library)] private static extern int lame_encode_flush(IntPtr gfp, byte[] mp3, int size);
        [DllImport(Library)] private static extern int lame_close(IntPtr gfp);

        internal static byte[] Encode(WaveFormat pcm, WaveFormat mp3, short[] samples)
        {
            IntPtr gfp = lame_init();
            try
            {
                lame_set_num_channels(gfp, pcm.Channels);
                lame_set_in_samplerate(gfp, pcm.SampleRate);
                lame_set_out_samplerate(gfp, mp3.SampleRate);
                lame_set_brate(gfp, mp3.AverageBytesPerSecond * 8 / 1000);
                lame_set_mode(gfp, pcm.Channels == 1 ? 3 : 1);
                lame_set_bWriteVbrTag(gfp, 0);
                if (lame_init_params(gfp) < 0)
                    throw new InvalidOperationException("libmp3lame refused the format");
                int frames = samples.Length / pcm.Channels;
                byte[] buffer = new byte[frames * 5 / 4 + 7200];
                int length = pcm.Channels == 1
                    ? lame_encode_buffer(gfp, samples, samples, frames, buffer, buffer.Length)
                    : lame_encode_buffer_interleaved(gfp, samples, frames, buffer, buffer.Length);
                byte[] tail = new byte[7200];
                int tailLength = lame_encode_flush(gfp, tail, tail.Length);
                if (length < 0 || tailLength < 0)
                    throw new InvalidOperationException("libmp3lame failed");
                return buffer.Take(length).Concat(tail.Take(tailLength)).ToArray();
            }
            finally
            {
                lame_close(gfp);
            }
        }
    }
}
