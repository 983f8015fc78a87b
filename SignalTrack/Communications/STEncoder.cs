using System;
using System.Text;

namespace SignalTrack.Communications
{
    /// <summary>
    /// Frames the commands a receiver is sent. AOR receivers take ASCII command lines ended by CR LF.
    /// ICOM receivers take CI-V frames: FE FE, the address of the radio, the address of the sender
    /// (the controller is E0), the command bytes, FD.
    /// </summary>
    public class STEncoder
    {
        public enum EncoderType { AOR, ICOM }

        public const byte Preamble = 0xFE;
        public const byte EndOfMessage = 0xFD;
        public const byte ControllerAddress = 0xE0;

        public STEncoder(EncoderType type)
        {
            Type = type;
            FromAddress = ControllerAddress;
        }

        public EncoderType Type { get; private set; }

        /// <summary>
        /// CI-V: the address the frames go to and the address they come from.
        /// </summary>
        public byte ToAddress { get; set; }
        public byte FromAddress { get; set; }

        public byte[] Encode(string command)
        {
            return Encoding.ASCII.GetBytes(command + "\r\n");
        }

        public byte[] Encode(params byte[] command)
        {
            byte[] frame = new byte[command.Length + 5];
            frame[0] = Preamble;
            frame[1] = Preamble;
            frame[2] = ToAddress;
            frame[3] = FromAddress;
            Array.Copy(command, 0, frame, 4, command.Length);
            frame[frame.Length - 1] = EndOfMessage;
            return frame;
        }

        /// <summary>
        /// A frequency in MHz as CI-V sends it: ten BCD digits of Hz, the least significant pair first.
        /// </summary>
        public static byte[] FrequencyToBCD(double mhz)
        {
            long hz = (long)Math.Round(mhz * 1000000.0);
            byte[] bcd = new byte[5];
            for (int i = 0; i < bcd.Length; i++, hz /= 100)
            {
                bcd[i] = (byte)((hz % 100 / 10) << 4 | hz % 10);
            }
            return bcd;
        }

        /// <summary>
        /// A number as BCD bytes, the most significant pair first (CI-V levels: 0 to 255 in two bytes).
        /// </summary>
        public static byte[] ToBCD(int value, int count)
        {
            byte[] bcd = new byte[count];
            for (int i = count - 1; i >= 0; i--, value /= 100)
            {
                bcd[i] = (byte)((value % 100 / 10) << 4 | value % 10);
            }
            return bcd;
        }
    }
}
