// Stand-in for a DF unit with its receiver (a device; not product code). It plays the unit at the far end of a
// serial port (a pty of stubs/SerialPty): answers the settings poll (ID 19), echoes set commands, and every second
// sends a bearing report (ID 0) from its site to a target, with an S-meter from the distance. Frames are the
// program's own (SignalTrack.Communications.DFFrameParser).
// mono Devices.exe DFUnit <port> <site lat> <site lon> <target lat> <target lon> [MHz, 146.52] [target ERP W, 100]
using System;
using System.Globalization;
using System.IO.Ports;
using System.Text;
using System.Threading;
using Galtebex.GeoConversion;
using SignalTrack.Communications;
using SignalTrack.Targeting;

namespace Devices
{
    public class DFUnit : IDisposable
    {
        readonly SerialPort port;
        readonly Thread reader;
        readonly Timer bearingTimer;
        readonly double siteLat, siteLon, erp;
        readonly GeographicalLocation site, target;
        readonly DFFrameParser parser = new DFFrameParser();
        uint frequencyHz;
        byte squelch = 20, volume = 30;
        volatile bool running = true;

        public static void Run(string[] args)
        {
            if (args.Length < 5)
            {
                Console.Error.WriteLine("usage: Devices DFUnit <port> <site lat> <site lon> <target lat> <target lon> [MHz] [ERP W]");
                return;
            }
            double[] v = new double[6];
            for (int i = 1; i < args.Length && i < 7; i++) v[i - 1] = double.Parse(args[i], CultureInfo.InvariantCulture);
            using (new DFUnit(args[0], v[0], v[1], v[2], v[3], args.Length > 5 ? v[4] : 146.52, args.Length > 6 ? v[5] : 100.0))
            {
                Console.WriteLine("DF unit on " + args[0] + "; stop with Ctrl+C");
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public DFUnit(string portName, double siteLat, double siteLon, double targetLat, double targetLon, double frequencyMHz, double erpWatts)
        {
            this.siteLat = siteLat; this.siteLon = siteLon;
            site = new GeographicalLocation(siteLat, siteLon);
            target = new GeographicalLocation(targetLat, targetLon);
            parser.FrameReceived += Answer;
            erp = erpWatts;
            frequencyHz = (uint)(frequencyMHz * 1000000.0);
            port = new SerialPort(portName, 115200) { ReadTimeout = 200 };
            port.Open();
            reader = new Thread(Read) { IsBackground = true };
            reader.Start();
            bearingTimer = new Timer(state => SendBearing(), null, 1000, 1000);
        }

        public void Dispose()
        {
            running = false;
            using (ManualResetEvent timerDone = new ManualResetEvent(false))
            {
                bearingTimer.Dispose(timerDone);
                timerDone.WaitOne();
            }
            reader.Join();
            port.Close();
        }

        void SendBearing()
        {
            double bearing = GreatCircle.Bearing(site, target);
            double distance = GreatCircle.Distance(site, target);
            // Free-space level of the target's ERP at this distance, mapped to the S-meter scale the training targets use.
            double signal = 20 * Math.Log10(erp) - 20 * Math.Log10(4 * Math.PI * distance * (frequencyHz / 1e6) / 300);
            int sMeter = Math.Max(5, Math.Min(255, (int)Math.Round(-0.4134 * signal + 117.2)));
            string report = bearing.ToString("0.0", CultureInfo.InvariantCulture) + "," + sMeter + ",1";
            Send(0, Encoding.ASCII.GetBytes(report));
        }

        void Read()
        {
            byte[] buffer = new byte[256];
            while (running)
            {
                try
                {
                    parser.Feed(buffer, port.Read(buffer, 0, buffer.Length));
                }
                catch (TimeoutException) { }
            }
        }

        void Answer(int id, byte[] data)
        {
            if (id == 19)
            {
                string settings = "20," + frequencyHz + "\r21," + squelch + "\r22," + volume + "\r44,2.0\r46,"
                    + siteLat.ToString(CultureInfo.InvariantCulture) + "\r47," + siteLon.ToString(CultureInfo.InvariantCulture);
                Send(19, Encoding.ASCII.GetBytes(settings));
                return;
            }
            if (data.Length == 0) return;
            if (id == 20 && data.Length >= 4) frequencyHz = BitConverter.ToUInt32(data, 0);
            else if (id == 21) squelch = data[0];
            else if (id == 22) volume = data[0];
            Send(id, data);
        }

        void Send(int id, byte[] data)
        {
            byte[] frame = DFFrameParser.BuildFrame(id, data);
            lock (port) port.Write(frame, 0, frame.Length);
        }
    }
}
