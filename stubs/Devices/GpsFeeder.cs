// Stand-in for a GPS receiver (not product code): "mono Devices.exe GpsFeeder <port> <latitude> <longitude>"
// sends an NMEA GGA sentence (fix quality 1, current UTC time, the given position in decimal degrees) each second
// on the serial port at 4800 baud, until stopped. With a socat pty pair the port is the far end of the link, and
// the process needs LD_PRELOAD of stubs/SerialPty/libptyshim.so.
using System;
using System.Globalization;
using System.IO.Ports;
using System.Threading;

namespace Devices
{
    static class GpsFeeder
    {
        public static void Run(string[] args)
        {
            double lat = double.Parse(args[1], CultureInfo.InvariantCulture);
            double lon = double.Parse(args[2], CultureInfo.InvariantCulture);
            using (SerialPort port = new SerialPort(args[0], 4800, Parity.None, 8, StopBits.One))
            {
                port.Open();
                while (true)
                {
                    port.Write(Gga(DateTime.UtcNow, lat, lon));
                    Thread.Sleep(1000 - DateTime.UtcNow.Millisecond);
                }
            }
        }

        /// <summary>A GGA sentence with its checksum and CR LF, e.g. $GPGGA,123519.00,4807.0380,N,01131.0000,E,1,...</summary>
        public static string Gga(DateTime utc, double lat, double lon)
        {
            string body = "GPGGA," + utc.ToString("HHmmss.ff", CultureInfo.InvariantCulture) + ","
                + Angle(lat, 2) + (lat < 0 ? ",S," : ",N,") + Angle(lon, 3) + (lon < 0 ? ",W," : ",E,")
                + "1,08,0.9,100.0,M,0.0,M,,";
            int sum = 0;
            foreach (char c in body)
            {
                sum ^= c;
            }
            return "$" + body + "*" + sum.ToString("X2") + "\r\n";
        }

        // Degrees and minutes as NMEA writes them: dd(d)mm.mmmm.
        static string Angle(double value, int degreeDigits)
        {
            value = Math.Abs(value);
            int degrees = (int)value;
            return degrees.ToString(new string('0', degreeDigits)) + ((value - degrees) * 60).ToString("00.0000", CultureInfo.InvariantCulture);
        }
    }
}
