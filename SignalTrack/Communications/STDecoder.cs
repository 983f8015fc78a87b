using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace SignalTrack.Communications
{
    /// <summary>
    /// Cuts the bytes a receiver sends into messages. AOR: one message a line, without its CR LF
    /// (empty lines are skipped). ICOM: one message a CI-V frame addressed to Address (the
    /// controller's, E0, unless set), given as the sender's address, the command and the data;
    /// frames to other addresses, such as the echo of what the controller sent, are dropped.
    /// </summary>
    public class STDecoder
    {
        public enum DecoderType { AOR, ICOM }

        public delegate void MessageDecodedEventHandler(byte[] message);

        public event MessageDecodedEventHandler MessageDecoded;

        private readonly List<byte> buffer = new List<byte>();

        public STDecoder(DecoderType type)
        {
            Type = type;
            Address = STEncoder.ControllerAddress;
        }

        public DecoderType Type { get; private set; }

        public byte Address { get; set; }

        public void Feed(byte[] bytes, int count)
        {
            for (int i = 0; i < count; i++)
            {
                byte b = bytes[i];
                if (Type == DecoderType.AOR ? b == '\r' || b == '\n' : b == STEncoder.EndOfMessage)
                {
                    Decode(buffer.ToArray());
                    buffer.Clear();
                }
                else
                {
                    buffer.Add(b);
                }
            }
        }

        private void Decode(byte[] message)
        {
            if (Type == DecoderType.ICOM)
            {
                // Line noise before the preamble is skipped.
                int start = Array.IndexOf(message, STEncoder.Preamble);
                if (start < 0 || message.Length - start < 5 || message[start + 1] != STEncoder.Preamble || message[start + 2] != Address)
                {
                    return;
                }
                byte[] frame = new byte[message.Length - start - 3];
                Array.Copy(message, start + 3, frame, 0, frame.Length);
                message = frame;
            }
            if (message.Length > 0 && MessageDecoded != null)
            {
                MessageDecoded(message);
            }
        }

        public static string ToText(byte[] message)
        {
            return Encoding.ASCII.GetString(message);
        }

        /// <summary>
        /// The MHz of five CI-V BCD bytes from offset (ten digits of Hz, the least significant pair first).
        /// </summary>
        public static double BCDToFrequency(byte[] data, int offset)
        {
            long hz = 0;
            for (int i = offset + 4; i >= offset; i--)
            {
                hz = hz * 100 + (data[i] >> 4) * 10 + (data[i] & 0x0F);
            }
            return hz / 1000000.0;
        }

        /// <summary>
        /// The number of count BCD bytes from offset, the most significant pair first.
        /// </summary>
        public static int BCDToInt(byte[] data, int offset, int count)
        {
            int value = 0;
            for (int i = offset; i < offset + count; i++)
            {
                value = value * 100 + (data[i] >> 4) * 10 + (data[i] & 0x0F);
            }
            return value;
        }

        /// <summary>
        /// The number after an AOR command's two letters, e.g. 145.5 from "RF0145.500000".
        /// </summary>
        public static bool TryParseAOR(string line, string command, out double value)
        {
            value = 0;
            return line.StartsWith(command, StringComparison.Ordinal)
                && double.TryParse(line.Substring(command.Length), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }
    }
}
