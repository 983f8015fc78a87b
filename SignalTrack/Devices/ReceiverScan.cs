using System;
using System.Globalization;
using System.Linq;
using SignalTrack.Communications;

namespace SignalTrack.Devices
{
    /// <summary>
    /// A receiver that takes AOR's command lines on its serial link: RF frequency in MHz, VL volume
    /// and RQ squelch (0 to 255), MD mode, BW IF filter, DD hold time in seconds, MS scan of a memory
    /// bank, SS search of a search bank, VF back to the VFO (ends a scan or search), MX memory
    /// channel, SW search bank (SL lower and SU upper MHz, ST step kHz), PW pass frequency. A command
    /// without its value asks the radio, which answers with the command and its value (RF, SR, PR).
    /// </summary>
    public class ReceiverScan : Receiver
    {
        // MD0 to MD5 and BW0 to BW9.
        private static readonly ReceiveMode[] modes = { ReceiveMode.WFM, ReceiveMode.FM, ReceiveMode.AM, ReceiveMode.USB, ReceiveMode.LSB, ReceiveMode.CW };
        private static readonly int[] filters = { 200, 500, 1000, 3000, 6000, 15000, 30000, 100000, 200000, 300000 };

        private readonly ReceiverType type;

        public ReceiverScan(ReceiverType type, ComConnectionSerial link)
            : base(link, 10, 50, 4)
        {
            this.type = type;
        }

        public override void RequestFrequency()
        {
            Send("RF");
        }

        public override void StartScan(int bank)
        {
            Send("DD" + Format(ScanHoldTime, "0.0"));
            Send("MS" + bank);
            Scanning = true;
        }

        public override void StopScan(double returnFrequency)
        {
            Send("VF");
            Scanning = false;
            Frequency = returnFrequency;
        }

        public override void StartSearch(int bank)
        {
            Send("DD" + Format(SearchHoldTime, "0.0"));
            Send("SS" + bank);
            Searching = true;
        }

        public override void StopSearch()
        {
            Send("VF");
            Searching = false;
        }

        public override void GetSearchMemory(int bank)
        {
            Send("SR" + bank);
        }

        public override void GetPassFrequencies()
        {
            Send("PR");
        }

        protected override void SendFrequency(double frequency)
        {
            Send("RF" + Format(frequency, "0000.000000"));
        }

        protected override void SendVolume(int volume)
        {
            // The AR8600 reports its volume but takes none.
            if (type != ReceiverType.AORAR8600)
            {
                Send("VL" + volume.ToString("000"));
            }
        }

        protected override void SendSquelch(int squelch)
        {
            Send("RQ" + squelch.ToString("000"));
        }

        protected override void SendMode(ReceiveMode mode)
        {
            Send("MD" + Array.IndexOf(modes, mode));
        }

        /// <summary>
        /// The filter nearest the bandwidth.
        /// </summary>
        protected override void SendIFBandwidth(int bandwidth)
        {
            int nearest = Enumerable.Range(0, filters.Length).OrderBy(n => Math.Abs(filters[n] - bandwidth)).First();
            Send("BW" + nearest);
        }

        protected override void SendMemory(int bank, int channel, ChannelData channelData)
        {
            Send("MX" + bank + channel.ToString("00") + " RF" + Format(channelData.Frequency, "0000.000000") + " TX" + channelData.Name);
        }

        protected override void SendSearchBank(int bank, SearchBank searchBank)
        {
            Send("SW" + bank + " SL" + Format(searchBank.LowerFrequency, "0000.000000") + " SU" + Format(searchBank.UpperFrequency, "0000.000000")
                + " ST" + Format(searchBank.Step, "0.00"));
        }

        protected override void SendPassFrequency(double frequency)
        {
            Send("PW" + Format(frequency, "0000.000000"));
        }

        /// <summary>
        /// "RF0145.500000", "SR1 SL0144.000000 SU0146.000000 ST12.50", "PR0145.500000,0146.000000".
        /// </summary>
        protected override void Decode(byte[] message)
        {
            string line = STDecoder.ToText(message);
            string[] fields = line.Split(' ');
            double value;
            if (STDecoder.TryParseAOR(line, "RF", out value))
            {
                ReportFrequency(value);
            }
            else if (fields.Length == 4 && STDecoder.TryParseAOR(fields[0], "SR", out value) && value >= 0 && value < SearchBanks)
            {
                double lower, upper, step;
                if (STDecoder.TryParseAOR(fields[1], "SL", out lower) && STDecoder.TryParseAOR(fields[2], "SU", out upper) && STDecoder.TryParseAOR(fields[3], "ST", out step))
                {
                    SearchMemory[(int)value] = new SearchBank { LowerFrequency = lower, UpperFrequency = upper, Step = step };
                }
            }
            else if (line.StartsWith("PR", StringComparison.Ordinal))
            {
                ReportPassFrequencies(line.Substring(2).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(f => double.Parse(f, CultureInfo.InvariantCulture)));
            }
        }

        private void Send(string command)
        {
            Link.Send(Link.Encoder.Encode(command));
        }

        private static string Format(double value, string format)
        {
            return value.ToString(format, CultureInfo.InvariantCulture);
        }
    }
}
