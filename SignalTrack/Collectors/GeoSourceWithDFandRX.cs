using System;
using System.Globalization;
using System.IO.Ports;
using System.Text;
using System.Threading;
using SignalTrack.Communications;
using SignalTrack.Data;
using SignalTrack.Devices;
using SignalTrack.Logging;

namespace SignalTrack.Collectors
{
    /// <summary>
    /// A site with its own DF unit and receiver on the serial port GeoSourceData.ComParms.PortName.
    /// Connect opens the port and polls the unit's settings; its bearing reports (ID 0) become
    /// bearings of this source in the real-time SourceBucket and raise BearingReceived on the
    /// link's thread. The statuses are Open once the port is open, Connected from the first good
    /// frame, Closed after Disconnect and Disconnected when the port fails. ReceiverChanged tells of
    /// a new status or receiver frequency, on the link's thread.
    /// </summary>
    [Serializable]
    public class GeoSourceWithDFandRX : GeoSource
    {
        private const int BearingID = 0;
        private const int SettingsID = 19;
        private const int SettingsAltID = 35;
        private const int FrequencyID = 20;

        [NonSerialized] private SerialPort port;
        [NonSerialized] private Thread readThread;
        [NonSerialized] private DFFrameParser parser;
        [NonSerialized] private Receiver receiver;

        [field: NonSerialized]
        public event EventHandler<BearingReceivedEventArgs> BearingReceived;

        [field: NonSerialized]
        public event EventHandler ReceiverChanged;

        public GeoSourceWithDFandRX(GeoSourceData data) : base(data)
        {
        }

        /// <summary>
        /// Receiver frequency in MHz as the DF unit last reported it (0 until then).
        /// </summary>
        public double Frequency { get; private set; }

        /// <summary>
        /// The site's receiver, made on first use: its events come on the thread that asked for it.
        /// </summary>
        public Receiver Receiver
        {
            get
            {
                if (receiver == null) receiver = new DFReceiver(this);
                return receiver;
            }
        }

        public void Connect()
        {
            parser = new DFFrameParser();
            parser.FrameReceived += DecodeFrame;
            SerialPort newPort = new SerialPort(Data.ComParms.PortName, Data.ComParms.BaudRate) { ReadTimeout = 200 };
            newPort.Open();
            port = newPort;
            SetConnectionStatus(ConnectionStatus.Open);
            readThread = new Thread(ReadPort) { IsBackground = true, Name = "DF link " + Name };
            readThread.Start(newPort);
            SendCommand(SettingsID, new byte[0]);
        }

        public void Disconnect()
        {
            SerialPort oldPort = port;
            if (oldPort == null) return;
            port = null;
            readThread.Join(1000);
            oldPort.Close();
            SetConnectionStatus(ConnectionStatus.Closed);
        }

        public void SendCommand(int commandID, byte[] data)
        {
            byte[] frame = DFFrameParser.BuildFrame(commandID, data);
            SerialPort writePort = port;
            if (writePort == null) return;
            lock (writePort)
            {
                writePort.Write(frame, 0, frame.Length);
            }
        }

        private void ReadPort(object state)
        {
            SerialPort readPort = (SerialPort)state;
            byte[] buffer = new byte[256];
            while (port == readPort)
            {
                try
                {
                    int count = readPort.Read(buffer, 0, buffer.Length);
                    parser.Feed(buffer, count);
                }
                catch (TimeoutException)
                {
                }
                catch (Exception exc)
                {
                    // After Disconnect the port is closed on purpose; nothing to report.
                    if (port != readPort) return;
                    ExceptionLogger.LogException(exc);
                    SetConnectionStatus(ConnectionStatus.Disconnected);
                    return;
                }
            }
        }

        private void SetConnectionStatus(ConnectionStatus status)
        {
            DFConnectionStatus = status;
            ReceiverConnectionStatus = status;
            if (ReceiverChanged != null) ReceiverChanged(this, EventArgs.Empty);
        }

        private void DecodeFrame(int commandID, byte[] data)
        {
            double oldFrequency = Frequency;
            bool wasConnected = ReceiverConnectionStatus == ConnectionStatus.Connected;
            DFConnectionStatus = ConnectionStatus.Connected;
            ReceiverConnectionStatus = ConnectionStatus.Connected;
            switch (commandID)
            {
                case BearingID:
                    DecodeBearing(Encoding.ASCII.GetString(data).Split(','));
                    break;
                case SettingsID:
                case SettingsAltID:
                    // Records "key,value" separated by '\r'; key 20 is the receiver frequency in Hz.
                    foreach (string record in Encoding.ASCII.GetString(data).Split('\r'))
                    {
                        string[] keyValue = record.Split(',');
                        double hz;
                        if (keyValue.Length == 2 && keyValue[0] == "20" && double.TryParse(keyValue[1], NumberStyles.Float, CultureInfo.InvariantCulture, out hz))
                        {
                            Frequency = hz / 1000000.0;
                        }
                    }
                    break;
                case FrequencyID:
                    if (data.Length >= 4) Frequency = BitConverter.ToUInt32(data, 0) / 1000000.0;
                    break;
            }
            if ((!wasConnected || Frequency != oldFrequency) && ReceiverChanged != null) ReceiverChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// "bearing,level,averages,…": a bearing of 360 or more means none was taken. Bearings that
        /// come before the unit has told its frequency (Frequency 0) belong to no frequency: they are
        /// dropped, and the settings asked for again.
        /// </summary>
        private void DecodeBearing(string[] fields)
        {
            double value;
            int level;
            if (Frequency == 0)
            {
                SendCommand(SettingsID, new byte[0]);
                return;
            }
            if (fields.Length < 2 || !double.TryParse(fields[0], NumberStyles.Float, CultureInfo.InvariantCulture, out value)
                || !int.TryParse(fields[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out level) || value < 0.0 || value >= 360.0)
            {
                return;
            }
            Bearing bearing = new Bearing
            {
                GeoSourceID = Guid,
                Value = value,
                SMeter = level,
                Location = Location,
                Frequency = Frequency,
                DTG = TimeSynchronizer.Now
            };
            SourceBucket.RealTimeSourceBucket.AddBearing(bearing);
            if (BearingReceived != null) BearingReceived(this, new BearingReceivedEventArgs(new DisplayBearing(bearing)));
        }
    }

    public class BearingReceivedEventArgs : EventArgs
    {
        public BearingReceivedEventArgs(DisplayBearing bearing)
        {
            Bearing = bearing;
        }

        public DisplayBearing Bearing { get; private set; }
    }
}
