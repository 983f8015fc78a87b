using System;
using SignalTrack.Collectors;
using SignalTrack.Communications;

namespace SignalTrack.Devices
{
    /// <summary>
    /// The receiver of a DF site, reached over the site's DF link: frequency (command 20, uint32 Hz),
    /// squelch (21) and volume (22), one byte each. It has no memory. It is Connected while the unit
    /// answers, once it has told its frequency, and its frequency is the one the unit reports.
    /// </summary>
    public class DFReceiver : Receiver
    {
        private const int FrequencyID = 20, SquelchID = 21, VolumeID = 22;

        private readonly GeoSourceWithDFandRX source;
        private double reportedFrequency;

        public DFReceiver(GeoSourceWithDFandRX source)
            : base(0, 0, 0)
        {
            this.source = source;
            source.ReceiverChanged += source_ReceiverChanged;
        }

        private void source_ReceiverChanged(object sender, EventArgs e)
        {
            if (source.Frequency != reportedFrequency)
            {
                reportedFrequency = source.Frequency;
                ReportFrequency(reportedFrequency);
            }
            ReportConnectionStatus(source.ReceiverConnectionStatus == ConnectionStatus.Connected && reportedFrequency != 0 ? ConnectionStatus.Connected : ConnectionStatus.Disconnected);
        }

        protected override void SendFrequency(double frequency)
        {
            source.SendCommand(FrequencyID, BitConverter.GetBytes((uint)Math.Round(frequency * 1000000.0)));
        }

        protected override void SendVolume(int volume)
        {
            source.SendCommand(VolumeID, new[] { (byte)volume });
        }

        protected override void SendSquelch(int squelch)
        {
            source.SendCommand(SquelchID, new[] { (byte)squelch });
        }
    }
}
