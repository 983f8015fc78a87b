// Stand-in for a DF unit with its receiver (a device; not product code). It plays the unit at the far end of a
// serial port (a pty of stubs/SerialPty), or of a TCP port on 127.0.0.1 when the port given is a number: answers the
// settings poll (ID 19), echoes set commands, and every second sends a bearing report (ID 0) from its site to a
// target, with an S-meter from the distance. Once audio is enabled (ID 40 with a port) it streams a tone over UDP to
// that port on 127.0.0.1, as A-law or 16-bit PCM as ID 42 chose. Frames are the program's own
// (SignalTrack.Communications.DFFrameParser).
// mono Devices.exe DFUnit <port or TCP port> <site lat> <site lon> <target lat> <target lon> [MHz, 146.52] [target ERP W, 100]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Galtebex.GeoConversion;
using NAudio.Codecs;
using SignalTrack.Communications;
using SignalTrack.Targeting;

namespace Devices
{
    public class DFUnit : IDisposable
    {
        const int AudioRateHz = 7816;
        readonly SerialPort port;
        readonly TcpListener listener;
        readonly int tcpPort;
        readonly Thread reader;
        readonly Timer bearingTimer, audioTimer;
        readonly double siteLat, siteLon, erp;
        readonly GeographicalLocation site, target;
        readonly DFFrameParser parser = new DFFrameParser();
        readonly UdpClient audioSender = new UdpClient();
        // One-byte settings, by key (= command ID): sweep, averages, attenuator, DF volume, squelch, RX volume,
        // audio compression, unit ID.
        readonly Dictionary<int, int> byteSettings = new Dictionary<int, int> { { 1, 2 }, { 2, 5 }, { 3, 0 }, { 4, 40 },
            { 21, 20 }, { 22, 30 }, { 42, 1 }, { 45, 1 } };
        Socket window;
        uint frequencyHz;
        volatile int audioPort;
        int audioSample;
        byte audioSequence;
        volatile bool running = true;

        public static void Run(string[] args)
        {
            if (args.Length < 5)
            {
                Console.Error.WriteLine("usage: Devices DFUnit <port or TCP port> <site lat> <site lon> <target lat> <target lon> [MHz] [ERP W]");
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
            if (int.TryParse(portName, out tcpPort))
            {
                listener = new TcpListener(IPAddress.Loopback, tcpPort);
                listener.Start();
            }
            else
            {
                port = new SerialPort(portName, 115200) { ReadTimeout = 200 };
                port.Open();
            }
            reader = new Thread(Read) { IsBackground = true };
            reader.Start();
            bearingTimer = new Timer(state => SendBearing(), null, 1000, 1000);
            audioTimer = new Timer(state => SendAudio(), null, 100, 100);
        }

        public void Dispose()
        {
            running = false;
            foreach (Timer timer in new[] { bearingTimer, audioTimer })
                using (ManualResetEvent timerDone = new ManualResetEvent(false))
                {
                    timer.Dispose(timerDone);
                    timerDone.WaitOne();
                }
            reader.Join();
            if (port != null) port.Close();
            if (listener != null) listener.Stop();
            if (window != null) window.Close();
            audioSender.Close();
        }

        void SendBearing()
        {
            double bearing = GreatCircle.Bearing(site, target);
            double distance = GreatCircle.Distance(site, target);
            // Free-space level of the target's ERP at this distance, mapped to the S-meter scale the training targets use.
            double signal = 20 * Math.Log10(erp) - 20 * Math.Log10(4 * Math.PI * distance * (frequencyHz / 1e6) / 300);
            int sMeter = Math.Max(5, Math.Min(255, (int)Math.Round(-0.4134 * signal + 117.2)));
            string report = bearing.ToString("0.0", CultureInfo.InvariantCulture) + "," + sMeter + "," + byteSettings[2];
            Send(0, Encoding.ASCII.GetBytes(report));
        }

        // A tenth of a second of a 1 kHz tone, tagged with a sequence number and the time.
        void SendAudio()
        {
            int destination = audioPort;
            if (destination == 0) return;
            bool alaw = byteSettings[42] == 1;
            List<byte> packet = new List<byte>();
            for (int i = 0; i < AudioRateHz / 10; i++, audioSample++)
            {
                short sample = (short)(8000 * Math.Sin(2 * Math.PI * 1000 * audioSample / AudioRateHz));
                if (alaw) packet.Add(ALawEncoder.LinearToALawSample(sample));
                else packet.AddRange(BitConverter.GetBytes(sample));
            }
            DateTime now = DateTime.UtcNow;
            packet.AddRange(new[] { audioSequence++, (byte)now.Hour, (byte)now.Minute });
            packet.AddRange(BitConverter.GetBytes((float)(now.Second + now.Millisecond / 1000.0)));
            packet.AddRange(new byte[] { 0xFF, 0xFF });
            audioSender.Send(packet.ToArray(), packet.Count, new IPEndPoint(IPAddress.Loopback, destination));
        }

        void Read()
        {
            byte[] buffer = new byte[256];
            while (running)
            {
                try
                {
                    if (port != null)
                    {
                        parser.Feed(buffer, port.Read(buffer, 0, buffer.Length));
                        continue;
                    }
                    // One window at a time is served on TCP; the next is taken once it has gone.
                    if (window == null)
                    {
                        if (listener.Pending()) window = listener.AcceptSocket();
                        else Thread.Sleep(100);
                        continue;
                    }
                    if (!window.Poll(200000, SelectMode.SelectRead)) continue;
                    int count = window.Receive(buffer);
                    if (count > 0)
                    {
                        parser.Feed(buffer, count);
                        continue;
                    }
                    lock (parser) { window.Close(); window = null; }
                    audioPort = 0;
                }
                catch (TimeoutException) { }
                catch (SocketException) { }
            }
        }

        void Answer(int id, byte[] data)
        {
            if (id == 19)
            {
                string settings = string.Join("\r", byteSettings.Select(s => s.Key + "," + s.Value)) + "\r6,0\r14,03.00\r15,02.20\r20,"
                    + frequencyHz + "\r25,1\r29,0\r30,127.0.0.1\r31,127.0.0.1\r32,255.0.0.0\r33," + (tcpPort == 0 ? 2101 : tcpPort).ToString().PadLeft(6)
                    + "\r41,500\r44,2.0\r46," + siteLat.ToString(CultureInfo.InvariantCulture) + "\r47," + siteLon.ToString(CultureInfo.InvariantCulture);
                Send(19, Encoding.ASCII.GetBytes(settings));
                return;
            }
            if (data.Length == 0) return;
            if (id == 20 && data.Length >= 4) frequencyHz = BitConverter.ToUInt32(data, 0);
            else if (id == 40 && data.Length >= 2) audioPort = data[0] | data[1] << 8;
            else if (byteSettings.ContainsKey(id)) byteSettings[id] = data[0];
            Send(id, data);
        }

        void Send(int id, byte[] data)
        {
            byte[] frame = DFFrameParser.BuildFrame(id, data);
            lock (parser)
            {
                if (port != null) port.Write(frame, 0, frame.Length);
                else if (window != null) try { window.Send(frame); } catch (SocketException) { }
            }
        }
    }
}
