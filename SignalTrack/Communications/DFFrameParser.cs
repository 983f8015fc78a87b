using System;
using System.Collections.Generic;
using Galtebex.CRC;

namespace SignalTrack.Communications
{
    /// <summary>
    /// Frames of the DF unit's command link: STX, length (2 + data bytes, uint16 LE), command ID
    /// (uint16 LE), data, CRC-16/ARC (LE) over length, ID and data, ETX. Data is not escaped, so
    /// frames are cut by their length field. Feed received bytes in; each whole frame with a good
    /// CRC raises FrameReceived with its command ID and data.
    /// </summary>
    public class DFFrameParser
    {
        public const byte STX = 0x02;
        public const byte ETX = 0x03;

        // Longest data accepted: a corrupt length field must not hold up the frames behind it for long.
        private const int MaxDataLength = 8192;

        public delegate void FrameReceivedEventHandler(int commandID, byte[] data);

        public event FrameReceivedEventHandler FrameReceived;

        private readonly List<byte> buffer = new List<byte>();

        public static byte[] BuildFrame(int commandID, byte[] data)
        {
            byte[] frame = new byte[data.Length + 8];
            frame[0] = STX;
            frame[1] = (byte)(data.Length + 2);
            frame[2] = (byte)((data.Length + 2) >> 8);
            frame[3] = (byte)commandID;
            frame[4] = (byte)(commandID >> 8);
            Array.Copy(data, 0, frame, 5, data.Length);
            uint crc = CRCCalculator.CalcCRC(frame, 1, (uint)(frame.Length - 4));
            frame[frame.Length - 3] = (byte)crc;
            frame[frame.Length - 2] = (byte)(crc >> 8);
            frame[frame.Length - 1] = ETX;
            return frame;
        }

        public void Feed(byte[] bytes, int count)
        {
            for (int i = 0; i < count; i++) buffer.Add(bytes[i]);

            while (buffer.Count > 0)
            {
                // Resynchronise on the next STX after a bad frame or line noise.
                if (buffer[0] != STX)
                {
                    int stx = buffer.IndexOf(STX);
                    buffer.RemoveRange(0, stx < 0 ? buffer.Count : stx);
                    continue;
                }
                if (buffer.Count < 3) return;
                int length = buffer[1] | (buffer[2] << 8);
                if (length < 2 || length > MaxDataLength + 2)
                {
                    buffer.RemoveAt(0);
                    continue;
                }
                int frameLength = length + 6;
                if (buffer.Count < frameLength) return;

                byte[] frame = buffer.GetRange(0, frameLength).ToArray();
                uint crc = CRCCalculator.CalcCRC(frame, 1, (uint)(frameLength - 4));
                if (frame[frameLength - 1] != ETX || frame[frameLength - 3] != (byte)crc || frame[frameLength - 2] != (byte)(crc >> 8))
                {
                    buffer.RemoveAt(0);
                    continue;
                }
                buffer.RemoveRange(0, frameLength);

                byte[] data = new byte[length - 2];
                Array.Copy(frame, 5, data, 0, data.Length);
                if (FrameReceived != null) FrameReceived(frame[3] | (frame[4] << 8), data);
            }
        }
    }
}
