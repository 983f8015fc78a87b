// Stand-in for a scan receiver (a device; not product code): an AOR or an ICOM radio at the far end of a serial port
// (a pty of stubs/SerialPty), taking the commands of SignalTrack.Devices.ReceiverScan (AOR lines) or Receiver6001 (CI-V
// frames) over the program's own link (SignalTrack.Communications.ComConnectionSerial). It keeps its frequency, mode,
// filter, volume, squelch, memory banks, search banks and pass list as the commands set them, answers the frequency and
// search bank queries, and while scanning or searching steps every 200 ms to the next channel of the bank or the next
// step of the search range, passing over the pass frequencies. It hears no signal, so it stops on none. It prints each
// command it takes.
// mono Devices.exe Radio <port> AOR|ICOM [CI-V address in hex, 4A]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using SignalTrack.Communications;

namespace Devices
{
    public class Radio : IDisposable
    {
        const int Banks = 10, Channels = 50, SearchBanks = 4;
        const byte OK = 0xFB, NG = 0xFA;

        readonly ComConnectionSerial link;
        readonly bool aor;
        readonly Timer stepTimer;
        readonly double[,] memory = new double[Banks, Channels];
        readonly double[][] searchBanks = Enumerable.Range(0, SearchBanks).Select(n => new double[3]).ToArray();
        readonly List<double> passFrequencies = new List<double>();
        int selectedBank, scanBank = -1, searchBank = -1, channel;

        public static void Run(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: Devices Radio <port> AOR|ICOM [CI-V address in hex]");
                return;
            }
            using (new Radio(args[0], args[1], args.Length > 2 ? int.Parse(args[2], NumberStyles.HexNumber) : 0x4A))
            {
                Console.WriteLine(args[1] + " radio on " + args[0] + "; stop with Ctrl+C");
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public Radio(string portName, string type, int civAddress)
        {
            aor = type.Equals("AOR", StringComparison.OrdinalIgnoreCase);
            link = aor ? new ComConnectionSerial(STEncoder.EncoderType.AOR, STDecoder.DecoderType.AOR)
                       : new ComConnectionSerial(STEncoder.EncoderType.ICOM, STDecoder.DecoderType.ICOM);
            link.PortName = portName;
            link.Decoder.Address = (byte)civAddress;
            link.Encoder.FromAddress = (byte)civAddress;
            link.Encoder.ToAddress = STEncoder.ControllerAddress;
            link.Decoder.MessageDecoded += message =>
            {
                lock (this)
                {
                    Console.WriteLine(aor ? STDecoder.ToText(message) : BitConverter.ToString(message));
                    if (aor) AnswerAOR(STDecoder.ToText(message)); else AnswerICOM(message);
                }
            };
            Frequency = 145.5;
            link.Connect();
            stepTimer = new Timer(state => Step(), null, 200, 200);
        }

        public double Frequency { get; private set; }
        public int Volume { get; private set; }
        public int Squelch { get; private set; }
        /// <summary>The MD digit (AOR) or the CI-V mode code (ICOM), and the BW digit or CI-V filter.</summary>
        public int Mode { get; private set; }
        public int Filter { get; private set; }

        public void Dispose()
        {
            using (ManualResetEvent timerDone = new ManualResetEvent(false))
            {
                stepTimer.Dispose(timerDone);
                timerDone.WaitOne();
            }
            link.Disconnect(false);
        }

        void Step()
        {
            lock (this)
            {
                if (scanBank >= 0)
                {
                    for (int n = 1; n <= Channels; n++)
                    {
                        int next = (channel + n) % Channels;
                        if (memory[scanBank, next] > 0 && !passFrequencies.Contains(memory[scanBank, next]))
                        {
                            channel = next;
                            Frequency = memory[scanBank, next];
                            break;
                        }
                    }
                }
                else if (searchBank >= 0 && searchBanks[searchBank][2] > 0)
                {
                    double[] range = searchBanks[searchBank];
                    do
                    {
                        Frequency = Math.Round(Frequency + range[2] / 1000.0, 6);
                        if (Frequency > range[1] || Frequency < range[0]) Frequency = range[0];
                    }
                    while (passFrequencies.Contains(Frequency) && range[1] > range[0]);
                }
            }
        }

        void AnswerAOR(string line)
        {
            string[] fields = line.Split(' ');
            string command = line.Length >= 2 ? line.Substring(0, 2) : line;
            string value = line.Length > 2 ? fields[0].Substring(2) : "";
            switch (command)
            {
                case "RF":
                    if (value == "") SendAOR("RF" + F(Frequency));
                    else Frequency = P(value);
                    break;
                case "VL": Volume = int.Parse(value); break;
                case "RQ": Squelch = int.Parse(value); break;
                case "MD": Mode = int.Parse(value); break;
                case "BW": Filter = int.Parse(value); break;
                case "MS": Scan(int.Parse(value)); break;
                case "SS": Search(int.Parse(value)); break;
                case "VF": scanBank = searchBank = -1; break;
                case "MX": memory[int.Parse(value.Substring(0, 1)), int.Parse(value.Substring(1))] = P(fields[1].Substring(2)); break;
                case "SW":
                    searchBanks[int.Parse(value)] = new[] { P(fields[1].Substring(2)), P(fields[2].Substring(2)), P(fields[3].Substring(2)) };
                    break;
                case "SR":
                    double[] bank = searchBanks[int.Parse(value)];
                    SendAOR("SR" + value + " SL" + F(bank[0]) + " SU" + F(bank[1]) + " ST" + bank[2].ToString("0.00", CultureInfo.InvariantCulture));
                    break;
                case "PW": passFrequencies.Add(P(value)); break;
                case "PR": SendAOR("PR" + string.Join(",", passFrequencies.Select(F))); break;
            }
        }

        /// <summary>The message is the sender's address, the command and its data.</summary>
        void AnswerICOM(byte[] message)
        {
            byte command = message[1];
            byte sub = message.Length > 2 ? message[2] : (byte)0;
            int length = message.Length;
            if (command == 0x03 && length == 2) { SendICOM(new byte[] { 0x03 }.Concat(STEncoder.FrequencyToBCD(Frequency)).ToArray()); return; }
            if (command == 0x05 && length == 7) Frequency = STDecoder.BCDToFrequency(message, 2);
            else if (command == 0x06 && length == 4) { Mode = sub; Filter = message[3]; }
            else if (command == 0x14 && length == 5 && sub == 0x01) Volume = STDecoder.BCDToInt(message, 3, 2);
            else if (command == 0x14 && length == 5 && sub == 0x03) Squelch = STDecoder.BCDToInt(message, 3, 2);
            else if (command == 0x08 && length == 4 && sub == 0xA0) selectedBank = STDecoder.BCDToInt(message, 3, 1);
            else if (command == 0x0E && length == 3 && sub == 0x22) Scan(selectedBank);
            else if (command == 0x0E && length == 4 && sub == 0x02) Search(STDecoder.BCDToInt(message, 3, 1));
            else if (command == 0x0E && length == 3 && sub == 0x00) scanBank = searchBank = -1;
            else if (command == 0x1A && length == 11 && sub == 0x00) memory[STDecoder.BCDToInt(message, 3, 1), STDecoder.BCDToInt(message, 4, 2)] = STDecoder.BCDToFrequency(message, 6);
            else if (command == 0x1A && length == 17 && sub == 0x01)
                searchBanks[STDecoder.BCDToInt(message, 3, 1)] = new[] { STDecoder.BCDToFrequency(message, 4), STDecoder.BCDToFrequency(message, 9), STDecoder.BCDToInt(message, 14, 3) / 100.0 };
            else if (command == 0x1A && length == 4 && sub == 0x01)
            {
                double[] bank = searchBanks[STDecoder.BCDToInt(message, 3, 1)];
                SendICOM(new byte[] { 0x1A, 0x01, message[3] }.Concat(STEncoder.FrequencyToBCD(bank[0])).Concat(STEncoder.FrequencyToBCD(bank[1]))
                    .Concat(STEncoder.ToBCD((int)Math.Round(bank[2] * 100), 3)).ToArray());
                return;
            }
            else { SendICOM(NG); return; }
            SendICOM(OK);
        }

        void Scan(int bank)
        {
            searchBank = -1;
            scanBank = bank;
            channel = Channels - 1;
        }

        void Search(int bank)
        {
            scanBank = -1;
            searchBank = bank;
            Frequency = searchBanks[bank][0];
        }

        void SendAOR(string line)
        {
            link.Send(link.Encoder.Encode(line));
        }

        void SendICOM(params byte[] command)
        {
            link.Send(link.Encoder.Encode(command));
        }

        static string F(double mhz)
        {
            return mhz.ToString("0000.000000", CultureInfo.InvariantCulture);
        }

        static double P(string text)
        {
            return double.Parse(text, CultureInfo.InvariantCulture);
        }
    }
}
