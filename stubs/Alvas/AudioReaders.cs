// Stand-in for Alvas.Audio's readers and writers (a commercial audio library that no registry serves),
// with only the members TargetTrack's parts call. WAV headers are read and written by NAudio 1.10.0;
// MP3 frames are parsed by NAudio's Mp3FileReader and decoded by NLayer (fully managed, so no ACM).
using System;
using System.IO;
using NAudio.Wave;

namespace Alvas.Audio
{
    /// <summary>A reader of audio data that starts at dataStart and runs to the end of the stream.</summary>
    public abstract class AudioReader
    {
        protected IntPtr format;
        protected long dataStart;

        public Stream BaseStream { get; protected set; }

        public IntPtr ReadFormat()
        {
            return format;
        }

        public int Milliseconds2Bytes(int milliseconds)
        {
            return AudioCompressionManager.Milliseconds2Bytes(format, milliseconds);
        }

        private long DataLength
        {
            get
            {
                long length = BaseStream.Length - dataStart;
                return length - length % Math.Max(1, AudioCompressionManager.ToFormat(format).BlockAlign);
            }
        }

        public virtual int GetDurationInMS()
        {
            return (int)(DataLength * 1000 / AudioCompressionManager.ToFormat(format).AverageBytesPerSecond);
        }

        /// <summary>count bytes from skipBytes into the data; fewer at the end.</summary>
        public byte[] ReadDataInBytes(int skipBytes, int count)
        {
            lock (BaseStream)
            {
                byte[] data = new byte[Math.Max(0, Math.Min(count, DataLength - skipBytes))];
                BaseStream.Position = dataStart + skipBytes;
                int read = 0, n;
                while (read < data.Length && (n = BaseStream.Read(data, read, data.Length - read)) > 0)
                    read += n;
                return data;
            }
        }

        public byte[] ReadData()
        {
            return ReadDataInBytes(0, (int)DataLength);
        }

        internal virtual byte[] ReadPcm()
        {
            return ReadData();
        }

        public virtual void Close()
        {
            BaseStream.Close();
        }
    }

    /// <summary>
    /// A RIFF WAV reader. The stream is read from its start; the data run to the end of the stream, so
    /// a file still being written can be read as it grows.
    /// </summary>
    public class WaveReader : AudioReader
    {
        private readonly WaveFileReader header;

        public WaveReader(Stream stream)
        {
            BaseStream = stream;
            stream.Position = 0;
            header = new WaveFileReader(stream);
            dataStart = stream.Position;
            format = AudioCompressionManager.ToPointer(header.WaveFormat);
        }
    }

    /// <summary>An MP3 reader: the format is the MP3 one; ReadPcm decodes all frames to 16-bit PCM.</summary>
    public class Mp3Reader : AudioReader
    {
        private readonly Mp3FileReader reader;

        public Mp3Reader(Stream stream)
        {
            BaseStream = stream;
            reader = new Mp3FileReader(stream, mp3Format => new NLayerDecompressor(mp3Format));
            format = AudioCompressionManager.ToPointer(reader.Mp3WaveFormat);
        }

        public override int GetDurationInMS()
        {
            return (int)reader.TotalTime.TotalMilliseconds;
        }

        internal override byte[] ReadPcm()
        {
            MemoryStream pcm = new MemoryStream();
            reader.Position = 0;
            reader.CopyTo(pcm);
            return pcm.ToArray();
        }

        public override void Close()
        {
            reader.Dispose();
            base.Close();
        }
    }

    public abstract class AudioWriter
    {
        public abstract void WriteData(byte[] data);

        public abstract void Close();
    }

    /// <summary>A RIFF WAV writer whose header is brought up to date after every write.</summary>
    public class WaveWriter : AudioWriter
    {
        private readonly WaveFileWriter writer;

        public WaveWriter(Stream stream, byte[] format)
        {
            writer = new WaveFileWriter(stream, WaveFormat.FromFormatChunk(new BinaryReader(new MemoryStream(format)), format.Length));
            writer.Flush();
        }

        public override void WriteData(byte[] data)
        {
            writer.Write(data, 0, data.Length);
            writer.Flush();
        }

        public override void Close()
        {
            writer.Dispose();
        }
    }

    /// <summary>Writes MP3 frames as they are given.</summary>
    public class Mp3Writer : AudioWriter
    {
        private readonly Stream stream;

        public Mp3Writer(Stream stream)
        {
            this.stream = stream;
        }

        public override void WriteData(byte[] data)
        {
            stream.Write(data, 0, data.Length);
        }

        public override void Close()
        {
            stream.Close();
        }
    }

    /// <summary>NAudio's frame decompressor over NLayer's managed MPEG decoder, giving 16-bit PCM.</summary>
    internal class NLayerDecompressor : IMp3FrameDecompressor
    {
        private readonly NLayer.MpegFrameDecoder decoder = new NLayer.MpegFrameDecoder();
        private readonly float[] samples = new float[1152 * 2];

        public NLayerDecompressor(WaveFormat mp3Format)
        {
            OutputFormat = new WaveFormat(mp3Format.SampleRate, 16, mp3Format.Channels);
        }

        public WaveFormat OutputFormat { get; private set; }

        public int DecompressFrame(Mp3Frame frame, byte[] dest, int destOffset)
        {
            int count = decoder.DecodeFrame(new MpegFrame(frame), samples, 0);
            for (int i = 0; i < count; i++)
            {
                short sample = AudioCompressionManager.Clip(samples[i] * short.MaxValue);
                dest[destOffset + 2 * i] = (byte)sample;
                dest[destOffset + 2 * i + 1] = (byte)(sample >> 8);
            }
            return count * 2;
        }

        public void Reset()
        {
            decoder.Reset();
        }

        public void Dispose()
        {
        }

        /// <summary>An NAudio frame as NLayer reads it: header fields, then the bits after the header and CRC.</summary>
        private class MpegFrame : NLayer.IMpegFrame
        {
            private readonly Mp3Frame frame;
            private int bit;

            public MpegFrame(Mp3Frame frame)
            {
                this.frame = frame;
                Reset();
            }

            public int SampleRate { get { return frame.SampleRate; } }
            public int SampleRateIndex { get { return (frame.RawData[2] >> 2) & 3; } }
            public int FrameLength { get { return frame.FrameLength; } }
            public int BitRate { get { return frame.BitRate; } }
            public int BitRateIndex { get { return frame.BitRateIndex; } }
            public int SampleCount { get { return frame.SampleCount; } }
            public NLayer.MpegChannelMode ChannelMode { get { return (NLayer.MpegChannelMode)frame.ChannelMode; } }
            public int ChannelModeExtension { get { return frame.ChannelExtension; } }
            public bool HasCrc { get { return frame.CrcPresent; } }
            public bool IsCopyrighted { get { return frame.Copyright; } }
            public bool IsCorrupted { get { return false; } }
            public NLayer.MpegLayer Layer { get { return (NLayer.MpegLayer)(4 - (int)frame.MpegLayer); } }

            public NLayer.MpegVersion Version
            {
                get
                {
                    switch (frame.MpegVersion)
                    {
                        case MpegVersion.Version1: return NLayer.MpegVersion.Version1;
                        case MpegVersion.Version2: return NLayer.MpegVersion.Version2;
                        default: return NLayer.MpegVersion.Version25;
                    }
                }
            }

            public void Reset()
            {
                bit = (4 + (frame.CrcPresent ? 2 : 0)) * 8;
            }

            public int ReadBits(int bitCount)
            {
                int value = 0;
                for (int i = 0; i < bitCount; i++, bit++)
                {
                    int index = bit >> 3;
                    value = (value << 1) | (index < frame.RawData.Length ? (frame.RawData[index] >> (7 - (bit & 7))) & 1 : 0);
                }
                return value;
            }
        }
    }
}
