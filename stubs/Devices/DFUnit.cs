// Stand-in for a DF unit with its receiver (a device; not product code). It plays the unit at the far end of a
// serial port (a pty of stubs/SerialPty): answers the settings poll (ID 19), echoes set commands, and every second
// sends a bearing report (ID 0) from its site to a target, with an S-meter from the distance. Frames: STX, length
// (2 + data, LE), command ID (LE), data, CRC-16/ARC (LE) over length..data, ETX.
// mono Devices.exe DFUnit <port> <site lat> <site lon> <target lat> <target lon> [MHz, 146.52] [target ERP W, 100]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace Devices
{
    public class DFUnit : IDisposable
    {
        const double EarthRadius = 6371000.0;
        readonly SerialPort port;
        readonly Thread reader;
        readonly Timer bearingTimer;
        readonly double siteLat, siteLon, targetLat, targetLon, erp;
        readonly List<byte> received = new List<byte>();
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
            this.siteLat = siteLat; this.siteLon = siteLon; this.targetLat = targetLat; this.targetLon = targetLon;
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
            double p1 = siteLat * Math.PI / 180, p2 = targetLat * Math.PI / 180, dl = (targetLon - siteLon) * Math.PI / 180;
            double bearing = Math.Atan2(Math.Sin(dl) * Math.Cos(p2), Math.Cos(p1) * Math.Sin(p2) - Math.Sin(p1) * Math.Cos(p2) * Math.Cos(dl)) * 180 / Math.PI;
            double h = Math.Pow(Math.Sin((p2 - p1) / 2), 2) + Math.Cos(p1) * Math.Cos(p2) * Math.Pow(Math.Sin(dl / 2), 2);
            double distance = 2 * EarthRadius * Math.Asin(Math.Sqrt(h));
            // Free-space level of the target's ERP at this distance, mapped to the S-meter scale the training targets use.
            double signal = 20 * Math.Log10(erp) - 20 * Math.Log10(4 * Math.PI * distance * (frequencyHz / 1e6) / 300);
            int sMeter = Math.Max(5, Math.Min(255, (int)Math.Round(-0.4134 * signal + 117.2)));
            string report = ((bearing + 360) % 360).ToString("0.0", CultureInfo.InvariantCulture) + "," + sMeter + ",1";
            Send(0, Encoding.ASCII.GetBytes(report));
        }

        void Read()
        {
            byte[] buffer = new byte[256];
            while (running)
            {
                try
                {
                    int n = port.Read(buffer, 0, buffer.Length);
                    for (int i = 0; i < n; i++) received.Add(buffer[i]);
                    TakeFrames();
                }
                catch (TimeoutException) { }
            }
        }

        void TakeFrames()
        {
            while (received.Count > 0)
            {
                if (received[0] != 0x02) { received.RemoveAt(0); continue; }
                if (received.Count < 3) return;
                int length = received[1] | received[2] << 8;
                if (received.Count < length + 6) return;
                byte[] frame = received.GetRange(0, length + 6).ToArray();
                ushort crc = Crc16Arc(frame, 1, length + 2);
                if (length < 2 || frame[length + 5] != 0x03 || frame[length + 3] != (byte)crc || frame[length + 4] != (byte)(crc >> 8))
                {
                    received.RemoveAt(0);
                    continue;
                }
                received.RemoveRange(0, length + 6);
                int id = frame[3] | frame[4] << 8;
                byte[] data = new byte[length - 2];
                Array.Copy(frame, 5, data, 0, data.Length);
                Answer(id, data);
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
            byte[] frame = new byte[data.Length + 8];
            frame[0] = 0x02;
            frame[1] = (byte)(data.Length + 2); frame[2] = (byte)((data.Length + 2) >> 8);
            frame[3] = (byte)id; frame[4] = (byte)(id >> 8);
            data.CopyTo(frame, 5);
            ushort crc = Crc16Arc(frame, 1, data.Length + 4);
            frame[frame.Length - 3] = (byte)crc; frame[frame.Length - 2] = (byte)(crc >> 8);
            frame[frame.Length - 1] = 0x03;
            lock (port) port.Write(frame, 0, frame.Length);
        }

        static ushort Crc16Arc(byte[] bytes, int start, int count)
        {
            ushort crc = 0;
            for (int i = start; i < start + count; i++)
            {
                crc ^= bytes[i];
                for (int bit = 0; bit < 8; bit++) crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }
    }
}
