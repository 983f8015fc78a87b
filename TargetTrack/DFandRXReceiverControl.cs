using System;
using System.ComponentModel;
using SignalTrack.Collectors;

namespace TargetTrack
{
    /// <summary>
    /// The receiver panel of the direction finder: its Source is the local DF site, and its receiver
    /// is that site's, so tuning the panel tunes the DF unit.
    /// </summary>
    public class DFandRXReceiverControl : ReceiverUserControl
    {
        private GeoSourceWithDFandRX source;

        public DFandRXReceiverControl()
        {
            receiverFrequencySource = FrequencyItem.FrequencySource.DF;
        }

        [Browsable(false)]
        public GeoSourceWithDFandRX Source
        {
            get { return source; }
            set
            {
                RemoveReceiverEventHandlers();
                source = value;
                // Without a local site the panel's receiver is that of a site with no unit: what is
                // typed or turned is only shown.
                Receiver = (source ?? new GeoSourceWithDFandRX(new GeoSourceData())).Receiver;
            }
        }

        public override double Frequency
        {
            get { return base.Frequency; }
            set
            {
                base.Frequency = value;
                if (Receiver != null && Receiver.Frequency != value)
                {
                    Receiver.Frequency = value;
                }
            }
        }

        /// <summary>
        /// Once the unit answers, the panel tunes it to the panel's frequency, or shows the unit's
        /// when the panel has none yet.
        /// </summary>
        protected override void ConnectionMade(EventArgs e)
        {
            if (Frequency > 0)
            {
                Receiver.Frequency = Frequency;
            }
            else
            {
                SetFrequencyDisplay(Receiver.Frequency);
            }
            base.ConnectionMade(e);
        }
    }
}
