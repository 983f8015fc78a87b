using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using SignalTrack.Communications;

namespace SignalTrack.Devices
{
    /// <summary>
    /// A radio receiver under the program's control. Setting a property sends it to the radio. What
    /// the radio reports, its frequency and the state of its link, raises FrequencyChanged and
    /// ConnectionStatusChanged on the thread that made the receiver (the window's), so the panels may
    /// touch their controls in their handlers. The memory is Banks scan banks of Channels channels
    /// and SearchBanks search banks; a receiver without memory has none.
    /// </summary>
    public abstract class Receiver
    {
        public enum ReceiveMode { AM, FM, LSB, USB, CW, WFM }

        public enum ReceiverType { AORSR2200, AORAR5000, AORAR8600, AORAR5001, AORDV1, ICOMR2500, ICOMR8500, ICOM6001, ICOMR9500, ICOMR8600, IQR_4 }

        // The panels poll as often while they scan.
        private const int PollInterval = 444;

        private readonly SynchronizationContext context = SynchronizationContext.Current;
        private readonly List<double> passFrequencies = new List<double>();
        private List<BindingList<ChannelData>> bankMemory;
        private Timer pollTimer;
        private double frequency;
        private int volume;
        private int squelch;
        private ReceiveMode mode;
        private int ifBandwidth;

        public event EventHandler ConnectionStatusChanged;
        public event EventHandler FrequencyChanged;

        protected Receiver(int banks, int channels, int searchBanks)
        {
            Banks = banks;
            Channels = channels;
            SearchBanks = searchBanks;
            bankMemory = Enumerable.Range(0, banks).Select(b => new BindingList<ChannelData>(
                Enumerable.Range(0, channels).Select(c => new ChannelData()).ToList())).ToList();
            SearchMemory = Enumerable.Range(0, searchBanks).Select(b => new SearchBank()).ToList();
            ConnectionStatus = ConnectionStatus.Disconnected;
        }

        /// <summary>
        /// A receiver on a serial link: Connected while the link is open, its messages to Decode. The
        /// radio is given the receiver's memory when the link opens.
        /// </summary>
        protected Receiver(ComConnectionSerial link, int banks, int channels, int searchBanks)
            : this(banks, channels, searchBanks)
        {
            Link = link;
            link.StatusChanged += link_StatusChanged;
            link.Decoder.MessageDecoded += Decode;
        }

        private void link_StatusChanged(object sender, EventArgs e)
        {
            if (Link.Status == ConnectionStatus.Open)
            {
                for (int bank = 0; bank < Banks; bank++)
                {
                    for (int channel = 0; channel < Channels; channel++)
                    {
                        if (bankMemory[bank][channel].Frequency != 0) SendMemory(bank, channel, bankMemory[bank][channel]);
                    }
                }
            }
            ReportConnectionStatus(Link.Status == ConnectionStatus.Open ? ConnectionStatus.Connected : ConnectionStatus.Disconnected);
        }

        protected ComConnectionSerial Link { get; private set; }

        public ConnectionStatus ConnectionStatus { get; private set; }

        /// <summary>
        /// MHz: the last frequency set or reported by the radio.
        /// </summary>
        public double Frequency
        {
            get { return frequency; }
            set
            {
                frequency = value;
                SendFrequency(value);
            }
        }

        public bool Scanning { get; protected set; }
        public bool Searching { get; protected set; }

        /// <summary>
        /// While true the radio is asked for its frequency every 444 ms.
        /// </summary>
        public bool ContinuouslyPollForFrequency
        {
            get { return pollTimer != null; }
            set
            {
                if (value == (pollTimer != null)) return;
                if (value)
                {
                    pollTimer = new Timer(state => RequestFrequency(), null, PollInterval, PollInterval);
                }
                else
                {
                    pollTimer.Dispose();
                    pollTimer = null;
                }
            }
        }

        /// <summary>
        /// Seconds the radio stays on a signal it stopped on, sent when a scan or search starts.
        /// </summary>
        public double ScanHoldTime { get; set; }
        public double SearchHoldTime { get; set; }

        /// <summary>
        /// 0 to 255.
        /// </summary>
        public int Volume
        {
            get { return volume; }
            set
            {
                volume = value;
                SendVolume(value);
            }
        }

        public int Squelch
        {
            get { return squelch; }
            set
            {
                squelch = value;
                SendSquelch(value);
            }
        }

        public ReceiveMode Mode
        {
            get { return mode; }
            set
            {
                mode = value;
                SendMode(value);
            }
        }

        /// <summary>
        /// Hz.
        /// </summary>
        public int IFBandwidth
        {
            get { return ifBandwidth; }
            set
            {
                ifBandwidth = value;
                SendIFBandwidth(value);
            }
        }

        public int Banks { get; private set; }
        public int Channels { get; private set; }
        public int SearchBanks { get; private set; }

        /// <summary>
        /// The scan banks. Setting them writes to the radio the channels that differ from the ones it
        /// has (a radio not yet connected gets them all when it is).
        /// </summary>
        public List<BindingList<ChannelData>> BankMemory
        {
            get { return bankMemory; }
            set
            {
                for (int bank = 0; bank < Banks; bank++)
                {
                    for (int channel = 0; channel < Channels; channel++)
                    {
                        ChannelData newChannel = value[bank][channel];
                        ChannelData oldChannel = bankMemory[bank][channel];
                        if (newChannel.Frequency != oldChannel.Frequency || newChannel.Name != oldChannel.Name)
                        {
                            SendMemory(bank, channel, newChannel);
                        }
                    }
                }
                bankMemory = value;
            }
        }

        /// <summary>
        /// The search banks as the radio last reported them or was sent them.
        /// </summary>
        public List<SearchBank> SearchMemory { get; private set; }

        public void SetSearchMemory(int bank, SearchBank searchBank)
        {
            SearchMemory[bank] = searchBank;
            SendSearchBank(bank, searchBank);
        }

        public bool GetNextAvailbleChannelInBank(int bank, ref int channel)
        {
            for (int n = 0; n < Channels; n++)
            {
                if (bankMemory[bank][n].Frequency == 0)
                {
                    channel = n;
                    return true;
                }
            }
            return false;
        }

        public bool FrequencyInBank(int bank, double frequency)
        {
            return bankMemory[bank].Any(channel => Math.Round(channel.Frequency, 6) == Math.Round(frequency, 6));
        }

        public void SetMemory(int bank, int channel, double frequency, string name)
        {
            bankMemory[bank][channel] = new ChannelData { Frequency = frequency, Name = name };
            SendMemory(bank, channel, bankMemory[bank][channel]);
        }

        /// <summary>
        /// Adds a frequency the radio's searches pass over.
        /// </summary>
        public void AddPassFrequency(double frequency)
        {
            if (!passFrequencies.Contains(frequency))
            {
                passFrequencies.Add(frequency);
                SendPassFrequency(frequency);
            }
        }

        public virtual void SetScanBank(int bank) { }
        public virtual void StartScan(int bank) { }
        public virtual void StopScan(double returnFrequency) { }
        public virtual void StartSearch(int bank) { }
        public virtual void StopSearch() { }

        /// <summary>
        /// Asks the radio for its frequency; the answer raises FrequencyChanged.
        /// </summary>
        public virtual void RequestFrequency() { }
        public virtual void GetSearchMemory(int bank) { }
        public virtual void GetPassFrequencies() { }

        protected abstract void SendFrequency(double frequency);
        protected abstract void SendVolume(int volume);
        protected abstract void SendSquelch(int squelch);
        protected virtual void SendMode(ReceiveMode mode) { }
        protected virtual void SendIFBandwidth(int bandwidth) { }
        protected virtual void SendMemory(int bank, int channel, ChannelData channelData) { }
        protected virtual void SendSearchBank(int bank, SearchBank searchBank) { }
        protected virtual void SendPassFrequency(double frequency) { }
        protected virtual void Decode(byte[] message) { }

        /// <summary>
        /// The pass list as the radio reported it.
        /// </summary>
        protected void ReportPassFrequencies(IEnumerable<double> frequencies)
        {
            passFrequencies.Clear();
            passFrequencies.AddRange(frequencies);
        }

        protected void ReportFrequency(double reported)
        {
            frequency = reported;
            Raise(FrequencyChanged);
        }

        protected void ReportConnectionStatus(ConnectionStatus status)
        {
            if (status == ConnectionStatus) return;
            ConnectionStatus = status;
            Raise(ConnectionStatusChanged);
        }

        private void Raise(EventHandler handler)
        {
            if (handler == null) return;
            if (context != null)
            {
                context.Post(state => handler(this, EventArgs.Empty), null);
            }
            else
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
