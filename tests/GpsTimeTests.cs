using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using Galtebex.GPSTime;
using Xunit;

namespace TargetTrack.Tests
{
    public class GpsTimeTests
    {
        // A GGA sentence as receivers send it: hhmmss.ss time, fix quality, NMEA checksum.
        static string Gga(DateTime utc, string position, int fix)
        {
            string body = "GPGGA," + utc.ToString("HHmmss.ff") + "," + position + "," + fix + ",08,0.9,100.0,M,0.0,M,,";
            int sum = 0;
            foreach (char c in body) sum ^= c;
            return "$" + body + "*" + sum.ToString("X2") + "\r\n";
        }

        static bool WaitFor(Func<bool> done, int ms)
        {
            for (DateTime end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end; Thread.Sleep(200))
            {
                Application.DoEvents();
                if (done()) return true;
            }
            return false;
        }

        [Fact]
        public void GgaThroughSerialPtyGivesOffsetAndPosition_ConnectionDropsTenSecondsAfterLastFix()
        {
            using (new PtyPair("/dev/ttyUSB90", "/dev/ttyUSB91"))
            using (var receiver = new SerialPort("/dev/ttyUSB91", 4800))
            {
                receiver.Open();
                // As in the program, the time keeper starts on a thread with a message loop, which gets its stop.
                SynchronizationContext context = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                GPSTimeSynchronizer.GpsCOMPort = "/dev/ttyUSB90";
                GPSTimeSynchronizer.Start(false);
                try
                {
                    // The receiver's clock is 5 s behind the PC's, so the offset is +5 s, plus the dropped fraction of a
                    // second and the age of a sentence that waited in the pty before the port was opened (at most the
                    // time since the first one was written).
                    DateTime firstWrite = DateTime.Now;
                    Assert.True(WaitFor(() => { receiver.Write(Gga(DateTime.UtcNow.AddSeconds(-5), "4807.0380,N,01131.0000,W", 1)); return GPSTimeSynchronizer.GpsConnected; }, 5000));
                    double waited = (DateTime.Now - firstWrite).TotalSeconds;
                    Assert.InRange(GPSTimeSynchronizer.TimeDifference.TotalSeconds, 4.9, 6.0 + waited);
                    Assert.Equal(48.1173, GPSTimeSynchronizer.Location.latitude.Value, 4);
                    Assert.Equal(-11.5167, GPSTimeSynchronizer.Location.longitude.Value, 4);

                    // Sentences without a fix change nothing; 10 s after the last fix GpsConnected drops.
                    Assert.True(WaitFor(() => { receiver.Write(Gga(DateTime.UtcNow, "3400.0000,S,00100.0000,E", 0)); return !GPSTimeSynchronizer.GpsConnected; }, 12000));
                    Assert.True(GPSTimeSynchronizer.GpsTimeRunning);
                    Assert.Equal(48.1173, GPSTimeSynchronizer.Location.latitude.Value, 4);
                    Assert.InRange(GPSTimeSynchronizer.TimeDifference.TotalSeconds, 4.9, 6.0 + waited);

                    // A sentence the worker cannot read ends it: the stop is reported, not thrown.
                    GPSTimeSynchronizer.TimeKeeperStoppedReason? stopped = null;
                    GPSTimeSynchronizer.TimeKeeperStoppedEventHandler onStopped = (s, e) => stopped = e.Reason;
                    GPSTimeSynchronizer.TimeKeeperStopped += onStopped;
                    WaitFor(() => { receiver.Write(Gga(DateTime.UtcNow, "4807.0380,N,01131.0000,W", 1).Replace(",1,08,", ",X,08,")); return stopped != null; }, 3000);
                    GPSTimeSynchronizer.TimeKeeperStopped -= onStopped;
                    Assert.Equal(GPSTimeSynchronizer.TimeKeeperStoppedReason.SERIAL_PORT_OPEN, stopped);
                }
                finally
                {
                    GPSTimeSynchronizer.Stop();
                    WaitFor(() => !GPSTimeSynchronizer.GpsTimeRunning, 3000);
                    SynchronizationContext.SetSynchronizationContext(context);
                }
            }
        }
    }
}
