using System;
using System.Linq;
using SignalTrack.Communications;

namespace SignalTrack.Devices
{
    /// <summary>
    /// An ICOM receiver on a CI-V link, at the CI-V address it is given. Commands: 03 read frequency
    /// (answered with 03, or sent unasked with 00, and five BCD bytes), 05 set frequency, 06 mode and
    /// filter, 14 01 AF level and 14 03 squelch level (0 to 255 as two BCD bytes), 08 A0 select memory
    /// bank, 0E 22 scan the selected bank, 0E 02 search between the edges of a search bank, 0E 00
    /// stop, 1A 00 memory channel (bank, channel, frequency), 1A 01 search bank (bank, lower and
    /// upper frequency, step in 10 Hz); 1A 01 with the bank alone asks for it. The radio answers
    /// FB (done) or FA (refused).
    /// </summary>
    public class Receiver6001 : Receiver
    {
        private const byte FrequencyReport = 0x00, ReadFrequency = 0x03, SetFrequency = 0x05, SetMode = 0x06;
        private const byte SelectMemory = 0x08, Scan = 0x0E, Level = 0x14, Memory = 0x1A;

        // The mode codes of AM, FM, LSB, USB, CW and WFM, in the order of ReceiveMode.
        private static readonly byte[] modeCodes = { 0x02, 0x05, 0x00, 0x01, 0x03, 0x06 };

        public Receiver6001(int civAddress, ReceiverType type, ComConnectionSerial link)
            : base(link, 10, 50, 4)
        {
            link.Encoder.ToAddress = (byte)civAddress;
        }

        public override void RequestFrequency()
        {
            Send(ReadFrequency);
        }

        public override void SetScanBank(int bank)
        {
            Send(SelectMemory, 0xA0, STEncoder.ToBCD(bank, 1)[0]);
        }

        public override void StartScan(int bank)
        {
            SetScanBank(bank);
            Send(Scan, 0x22);
            Scanning = true;
        }

        public override void StopScan(double returnFrequency)
        {
            Send(Scan, 0x00);
            Scanning = false;
            Frequency = returnFrequency;
        }

        public override void StartSearch(int bank)
        {
            Send(Scan, 0x02, STEncoder.ToBCD(bank, 1)[0]);
            Searching = true;
        }

        public override void StopSearch()
        {
            Send(Scan, 0x00);
            Searching = false;
        }

        public override void GetSearchMemory(int bank)
        {
            Send(Memory, 0x01, STEncoder.ToBCD(bank, 1)[0]);
        }

        protected override void SendFrequency(double frequency)
        {
            Send(new[] { SetFrequency }.Concat(STEncoder.FrequencyToBCD(frequency)).ToArray());
        }

        protected override void SendVolume(int volume)
        {
            Send(new byte[] { Level, 0x01 }.Concat(STEncoder.ToBCD(volume, 2)).ToArray());
        }

        protected override void SendSquelch(int squelch)
        {
            Send(new byte[] { Level, 0x03 }.Concat(STEncoder.ToBCD(squelch, 2)).ToArray());
        }

        protected override void SendMode(ReceiveMode mode)
        {
            SendModeAndFilter(mode, IFBandwidth);
        }

        protected override void SendIFBandwidth(int bandwidth)
        {
            SendModeAndFilter(Mode, bandwidth);
        }

        /// <summary>
        /// Filter 01 wide (15 kHz and up), 02 normal (3 kHz and up), 03 narrow.
        /// </summary>
        private void SendModeAndFilter(ReceiveMode mode, int bandwidth)
        {
            byte filter = (byte)(bandwidth >= 15000 ? 0x01 : bandwidth >= 3000 ? 0x02 : 0x03);
            Send(SetMode, modeCodes[(int)mode], filter);
        }

        protected override void SendMemory(int bank, int channel, ChannelData channelData)
        {
            Send(new byte[] { Memory, 0x00 }.Concat(STEncoder.ToBCD(bank, 1)).Concat(STEncoder.ToBCD(channel, 2))
                .Concat(STEncoder.FrequencyToBCD(channelData.Frequency)).ToArray());
        }

        protected override void SendSearchBank(int bank, SearchBank searchBank)
        {
            Send(new byte[] { Memory, 0x01 }.Concat(STEncoder.ToBCD(bank, 1)).Concat(STEncoder.FrequencyToBCD(searchBank.LowerFrequency))
                .Concat(STEncoder.FrequencyToBCD(searchBank.UpperFrequency)).Concat(STEncoder.ToBCD((int)Math.Round(searchBank.Step * 100), 3)).ToArray());
        }

        /// <summary>
        /// The message is the sender's address, the command and its data.
        /// </summary>
        protected override void Decode(byte[] message)
        {
            if ((message[1] == FrequencyReport || message[1] == ReadFrequency) && message.Length == 7)
            {
                ReportFrequency(STDecoder.BCDToFrequency(message, 2));
            }
            else if (message[1] == Memory && message.Length == 17 && message[2] == 0x01)
            {
                int bank = STDecoder.BCDToInt(message, 3, 1);
                if (bank < SearchBanks)
                {
                    SearchMemory[bank] = new SearchBank
                    {
                        LowerFrequency = STDecoder.BCDToFrequency(message, 4),
                        UpperFrequency = STDecoder.BCDToFrequency(message, 9),
                        Step = STDecoder.BCDToInt(message, 14, 3) / 100.0
                    };
                }
            }
        }

        private void Send(params byte[] command)
        {
            Link.Send(Link.Encoder.Encode(command));
        }
    }
}
