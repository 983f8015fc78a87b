/*
 * Keeps a clock offset that the Now property subtracts from local time, set either by
 * SynchronizeToExternalSource or by GGA sentences read from a serial GPS receiver on a
 * BackgroundWorker. Start creates a retry timer and launches the worker. The worker either probes
 * every openable port for a GGA line or opens the configured port, then loops reading and parsing
 * time and position until cancelled. Each parsed time refreshes a 10-second timer that clears
 * GpsConnected when fixes stop; external sync uses a 60-second timer the same way. When the worker
 * ends, a completion handler reports a stop reason or retries, then resets the offset. All state
 * is static and shared between the worker, timer threads and the caller's thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using Galtebex.GeoConversion;

namespace Galtebex.GPSTime
{
    /// <summary>
    /// Passed to TimeKeeperStopped subscribers; the handler reads KeepTrying back after the event
    /// returns, so a subscriber can change it to decide whether a new worker starts.
    /// </summary>
    public class TimeKeeperStoppedEventArgs : EventArgs
    {
        public GPSTimeSynchronizer.TimeKeeperStoppedReason Reason { get; set; }
        public bool KeepTrying { get; set; }
    }

    /// <summary>
    /// Static class to provide accurate time based on time synchronized to external source, or to a GPS receiver.
    /// </summary>
    public static class GPSTimeSynchronizer
    {
        /// <summary>
        /// Stored in the worker's e.Result; NORMAL is used when a run ends without setting any
        /// other reason.
        /// </summary>
        public enum TimeKeeperStoppedReason : int
        {
            NORMAL = 0,
            NO_GPS_FOUND = 1,
            SERIAL_PORT_OPEN = 2,
            NO_SERIAL_PORT_AVAILABLE = 3,
        }

        public delegate void TimeKeeperStoppedEventHandler(object sender, TimeKeeperStoppedEventArgs e);
        /// <summary>
        /// Fires when the timeKeeper thread exits (either normally or abnormally)
        /// </summary>
        public static event TimeKeeperStoppedEventHandler TimeKeeperStopped;

        /// <summary>
        /// Set by CalculateTimeDifference and cleared by the gpsUpdateTimer tick, by Stop and by
        /// every worker completion.
        /// </summary>
        private static bool gpsConnected = false;
        /// <summary>
        /// True if time is synchronized to an external source, false otherwise.
        /// </summary>
        public static bool SyncedToExternalSource
        {
            get { return syncedToExternalSource; }
        }

        private static string gpsCOMPort = string.Empty;
        /// <summary>
        /// The name of the COM port that the GPS is attached.
        /// If not specified, the GPS will be detected automatically (default)
        /// </summary>
        public static string GpsCOMPort
        {
            get { return gpsCOMPort; }
            set 
            {
                // Assigning the same value does nothing. A new value while a worker runs cancels
                // it and starts a new one at once. The cancelled worker's completion handler still
                // runs later and zeroes the connection flag and the offset. An empty string
                // selects auto-detection in timeKeeper_DoWork.
                if (value != gpsCOMPort)
                {
                    gpsCOMPort = value;
                    if (timeKeeper != null && timeKeeper.IsBusy)
                    {
                        timeKeeper.CancelAsync();
                        StartTimekeeperThread();
                    }
                }
            } 
        }

        /// <summary>
        /// Flags client to keep trying to find the GPS.
        /// If true and no GPS is found, the ports will be checked again every 10 seconds.
        /// </summary>
        private static bool keepTrying = true;

        public static bool GpsTimeRunning
        {
            // Reflects only the most recently created worker, since StartTimekeeperThread replaces
            // the field each time.
            get { return timeKeeper != null && timeKeeper.IsBusy; }
        }

        /// <summary>
        /// returns true if GPS receiver is connected and locked, false otherwise.
        /// </summary>
        public static bool GpsConnected
        {
            get { return gpsConnected; }
        }

        /// <summary>
        /// The time difference between GPS time and local time.
        /// </summary>
        private static TimeSpan timeDifference;
        /// <summary>
        /// While true, CalculateTimeDifference leaves the offset alone, so an external sync takes
        /// priority over GPS fixes for 60 seconds after each call.
        /// </summary>
        private static bool syncedToExternalSource = false;

        // Thread timers: CalculateTimeDifference runs on the worker thread, which has no message loop.
        private static System.Timers.Timer gpsUpdateTimer = new System.Timers.Timer();
        /// <summary>
        /// Each timer's interval is set just before it is started, in CalculateTimeDifference and
        /// SynchronizeToExternalSource.
        /// </summary>
        private static System.Timers.Timer syncUpdateTimer = new System.Timers.Timer();

        private static BackgroundWorker timeKeeper;
        /// <summary>
        /// A Windows Forms timer, so its Tick runs on the thread that created it in Start and needs
        /// that thread's message loop.
        /// </summary>
        private static Timer checkThePortsTimer;

        private static GeographicalLocation location;
        public static GeographicalLocation Location
        {
            get { return location; }
        }

        /// <summary>
        /// Wires the expiry handlers once; neither timer runs until the first GPS fix or external
        /// sync.
        /// </summary>
        static GPSTimeSynchronizer()
        {
            gpsUpdateTimer.Elapsed += gpsUpdateTimer_Tick;
            syncUpdateTimer.Elapsed += syncUpdateTimer_Tick;
        }

        public static TimeSpan TimeDifference
        {
            get { return timeDifference; }
        }

        /// <summary>
        /// returns time adjusted to GPS time or timeDifference if specified.
        /// </summary>
        public static DateTime Now
        {
            get
            {
                // The offset is local minus reference time, so it is subtracted here: with an
                // offset of 3 seconds, a local reading of 10:00:03 returns 10:00:00.
                return DateTime.Now - timeDifference;
            }
        }

        public static bool Start(bool keepTrying)
        {
            // Stored before the worker starts so the completion handler sees the caller's choice.
            GPSTimeSynchronizer.keepTrying = keepTrying;
            return Start();
        }

        public static bool Start()
        {
            checkThePortsTimer = new Timer();
            // 10 seconds is the delay before ports are probed again after NO_GPS_FOUND.
            checkThePortsTimer.Interval = 10000;
            checkThePortsTimer.Tick += new EventHandler(checkThePortsTimer_Tick);
            StartTimekeeperThread();
            // Returns without waiting for the worker; failures surface later through
            // TimeKeeperStopped or the completion handler.
            return true;
        }

        private static void StartTimekeeperThread()
        {
            // A new worker is created on every start or retry, and the field then points to it, so
            // Stop and GpsTimeRunning act on the newest one.
            timeKeeper = new BackgroundWorker();
            timeKeeper.WorkerSupportsCancellation = true;
            timeKeeper.RunWorkerCompleted += new RunWorkerCompletedEventHandler(timeKeeper_RunWorkerCompleted);
            timeKeeper.DoWork += new DoWorkEventHandler(timeKeeper_DoWork);
            timeKeeper.RunWorkerAsync();
        }

        private static void checkThePortsTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first so each NO_GPS_FOUND result leads to exactly one delayed retry.
            checkThePortsTimer.Stop();
            StartTimekeeperThread();
        }

        /// <summary>
        /// Cancellation is asynchronous: the worker notices it between reads, within about 100 ms,
        /// and the completion handler then clears the flag and offset. When no worker is running,
        /// the flag is cleared here.
        /// </summary>
        public static void Stop()
        {
            if (checkThePortsTimer != null)
            {
                checkThePortsTimer.Stop();
            }
            if (timeKeeper != null)
            {
                if (timeKeeper.IsBusy)
                {
                    timeKeeper.CancelAsync();
                }
                else
                {
                    gpsConnected = false;
                }
            }
            else
            {
                gpsConnected = false;
            }
        }

        private static void timeKeeper_DoWork(object sender, DoWorkEventArgs e)
        {
            SerialPort serialPort = new SerialPort();
            // 4800 baud, no parity, one stop bit and no handshake are the usual NMEA 0183 serial
            // settings.
            serialPort.BaudRate = 4800;
            serialPort.Parity = Parity.None;
            serialPort.StopBits = StopBits.One;
            serialPort.Handshake = Handshake.None;

            bool serialPortOpen = false;
            if (gpsCOMPort == string.Empty)
            {
                // First pass keeps only ports that can be opened and closed; ports that throw are
                // skipped silently.
                List<string> availablePorts = new List<string>();
                foreach (string port in SerialPort.GetPortNames())
                {
                    try
                    {
                        serialPort.PortName = port;
                        serialPort.Open();
                        serialPort.Close();
                        availablePorts.Add(port);
                    }
                    catch (Exception) { }
                }

                if (availablePorts.Count == 0)
                {
                    e.Result = TimeKeeperStoppedReason.NO_SERIAL_PORT_AVAILABLE;
                    return;
                }
                else
                {
                    // Second pass listens to each candidate for up to two seconds in a polling
                    // loop and keeps the first one whose text holds both a line ending and GGA.
                    // That port is left open for the read loop.
                    foreach (string port in availablePorts)
                    {
                        serialPort.PortName = port;
                        serialPort.Open();
                        TimeSpan timeSpan = TimeSpan.FromSeconds(2);
                        DateTime start = DateTime.Now;

                        byte[] bufferdata = new byte[1024];
                        int count = 0;
                        while (DateTime.Now - start < timeSpan)
                        {
                            if (serialPort.BytesToRead > 0)
                            {
                                int numbytes = serialPort.Read(bufferdata, count, 1024 - count);
                                count += numbytes;
                                // The whole 1024-byte buffer is decoded, including zero bytes
                                // after the data, so the checks see everything read so far on this
                                // port.
                                string s = Encoding.ASCII.GetString(bufferdata);
                                if (s.Contains("\r\n") && s.Contains("GGA"))
                                {
                                    serialPortOpen = true;
                                    break;
                                }
                            }
                        }
                        if (serialPortOpen)
                        {
                            break;
                        }
                        serialPort.Close();
                    }//foreach
                }
            }
            else
            {
                // A configured port is opened directly, with no check that it carries GPS data.
                serialPort.PortName = gpsCOMPort;
                try
                {
                    serialPort.Open();
                    serialPortOpen = true;
                }
                catch (Exception)
                {
                    e.Result = TimeKeeperStoppedReason.SERIAL_PORT_OPEN;
                    return;
                }
            }

            if (serialPortOpen)
            {
                // Checked before the first read, so a cancel issued during probing skips the read
                // loop.
                e.Cancel = (sender as BackgroundWorker).CancellationPending;
                int count = 0;
                byte[] bufferdata = new byte[1024];
                while (!e.Cancel)
                {
                    if (serialPort.BytesToRead > 0)
                    {                        
                        // Appends after the bytes already held, so a sentence split across reads
                        // is joined before parsing.
                        int numbytes = serialPort.Read(bufferdata, count, 1024 - count);
                        string s = Encoding.ASCII.GetString(bufferdata);
                        int ggaPos = s.IndexOf("GGA");
                        int endLine = s.LastIndexOf("\r\n");
                        // Parses only when a line ending follows GGA in the buffer, meaning the
                        // sentence is complete. Otherwise the bytes are kept, and the buffer is
                        // discarded once it fills without one.
                        if (ggaPos >= 0 && endLine > ggaPos)
                        {
                            // The buffer is emptied after a complete sentence, so any bytes after
                            // it in the same read are dropped.
                            count = 0;
                            Array.Clear(bufferdata, 0, bufferdata.Length);
                            // GGA fields follow the sentence name in order: time, latitude, N/S,
                            // longitude, E/W, then fix quality, which is why the fields are
                            // reached by offsets from the time index.
                            string[] tokens = s.Split(',');
                            int index = -1;
                            // Finds the token that holds the GGA sentence name; the next token is
                            // the UTC time as hhmmss or hhmmss.ss, and the fix-quality field sits five tokens
                            // after the time.
                            while (!tokens[++index].Contains("GGA"))
                            { }
                            string timeString = tokens[++index];
                            // A position is used only when the time field has at least six
                            // characters and the fix-quality field is above zero, so messages with
                            // no fix leave the offset and location unchanged.
                            if (timeString.Length >= 6 && Convert.ToInt32(tokens[index + 5]) > 0)
                            {
                                // Only hours, minutes and whole seconds are used; for 123519.00
                                // this gives 12, 35 and 19, and the fraction is ignored.
                                int hour = Convert.ToInt32(timeString.Substring(0, 2));
                                int min = Convert.ToInt32(timeString.Substring(2, 2));
                                int sec = Convert.ToInt32(timeString.Substring(4, 2));

                                CalculateTimeDifference(hour, min, sec);

                                string latitude = tokens[index + 1];
                                // Latitude is ddmm.mmmm: 4807.038 gives 48 degrees plus 7.038 /
                                // 60, about 48.1173, negated for S.
                                int latDeg = Convert.ToInt32(latitude.Substring(0, 2));
                                latitude = latitude.Substring(2, latitude.Length - 2);
                                double latMin = Convert.ToDouble(latitude, CultureInfo.InvariantCulture);
                                double latComputed = latDeg + latMin / 60;
                                if (tokens[index + 2] == "S")
                                {
                                    latComputed = -latComputed;
                                }

                                string longitude = tokens[index + 3];
                                // Longitude has three degree digits: 01131.000 gives 11 plus 31 /
                                // 60, about 11.5167, negated for W.
                                int lonDeg = Convert.ToInt32(longitude.Substring(0, 3));
                                longitude = longitude.Substring(3, longitude.Length - 3);
                                double lonMin = Convert.ToDouble(longitude, CultureInfo.InvariantCulture);
                                double lonComputed = lonDeg + lonMin / 60;
                                if (tokens[index + 4] == "W")
                                {
                                    lonComputed = -lonComputed;
                                }

                                // The first fix creates the location; later fixes update the same
                                // object in place, and only when a coordinate differs.
                                if (location != null)
                                {
                                    if (location.latitude.Value != latComputed || location.longitude.Value != lonComputed)
                                    {
                                        location.latitude.Value = latComputed;
                                        location.longitude.Value = lonComputed;
                                    }
                                }
                                else
                                {
                                    location = new GeographicalLocation(latComputed, lonComputed);
                                }
                            }
                        }
                        else
                        {
                            count += numbytes;
                            if (count >= bufferdata.Length)
                            {
                                count = 0;
                                Array.Clear(bufferdata, 0, bufferdata.Length);
                            }
                        }
                    }
                    // Checked after each pass; the 100 ms sleep paces polling of BytesToRead.
                    e.Cancel = (sender as BackgroundWorker).CancellationPending;
                    System.Threading.Thread.Sleep(100);
                } //while (!e.Cancel)
            }
            else
            {
                // Reached when no probed port showed a GGA line within its two seconds.
                e.Result = TimeKeeperStoppedReason.NO_GPS_FOUND;
            }
            // Any port left open is closed before the worker ends, on every path that reaches this
            // point.
            if (serialPort.IsOpen)
            {
                serialPort.Close();
            }
            // Cancelled and normal runs set no reason earlier, so they report NORMAL.
            if (e.Result == null)
            {
                e.Result = TimeKeeperStoppedReason.NORMAL;
            }
        }

        /// <summary>
        /// Treats the GPS time as today's UTC date and takes UTC now minus it. A gap beyond 20
        /// hours means midnight fell between the two readings, so a day is shifted. Example: now
        /// 00:00:02, GPS 23:59:59 gives about -24 hours, below -20, so the GPS time moves back a
        /// day and the offset becomes 3 seconds.
        /// </summary>
        public static void CalculateTimeDifference(int hour, int minute, int second)
        {
            if (!syncedToExternalSource)
            {
                // Restarting the 10-second timer on each fix pushes back the moment GpsConnected
                // drops; GPS sends roughly one fix a second, so it stays true while fixes keep
                // coming.
                gpsUpdateTimer.Stop();
                DateTime now = DateTime.UtcNow;
                DateTime gpsTime = new DateTime(now.Year, now.Month, now.Day, hour, minute, second, DateTimeKind.Utc);
                timeDifference = now - gpsTime;
                if (timeDifference < TimeSpan.FromHours(-20))
                {
                    gpsTime -= TimeSpan.FromHours(24);
                    timeDifference = now - gpsTime;
                }
                else if (timeDifference > TimeSpan.FromHours(20))
                {
                    gpsTime += TimeSpan.FromHours(24);
                    timeDifference = now - gpsTime;
                }
                gpsConnected = true;
                //if unsuccessful for 10 seconds stop
                gpsUpdateTimer.Interval = 10000;
                gpsUpdateTimer.Start();
            }
        }

        private static void gpsUpdateTimer_Tick(object sender, EventArgs e)
        {
            gpsConnected = false;
        }

        /// <summary>
        /// Synchonize to external source
        /// </summary>
        /// <param name="extDateTime">The external date time</param>
        public static void SynchronizeToExternalSource(DateTime extDateTime)
        {
            // Offset is local minus external: local 10:00:05 and external 10:00:00 give 5 seconds,
            // so Now returns 10:00:00. The 60-second timer restarts on each call.
            syncUpdateTimer.Stop();
            timeDifference = DateTime.Now - extDateTime;
            syncedToExternalSource = true;
            //if unsuccessful for 60 seconds stop
            syncUpdateTimer.Interval = 60000;
            syncUpdateTimer.Start();
        }

        private static void syncUpdateTimer_Tick(object sender, EventArgs e)
        {
            // After expiry, GPS fixes may set the offset again; the last external offset stays
            // until then.
            syncedToExternalSource = false;
        }

        /// <summary>
        /// A cancelled run raises no event and never retries. Otherwise a subscriber gets the
        /// reason and restarts at once if KeepTrying stays true. Without a subscriber, NO_GPS_FOUND
        /// with keepTrying waits 10 seconds before retrying, and port errors show a message box.
        /// </summary>
        private static void timeKeeper_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!e.Cancelled)
            {
                // A run that failed, as on a port that went away, has no result to read: it is
                // reported as a port that is not available.
                object result = e.Error == null ? e.Result : TimeKeeperStoppedReason.SERIAL_PORT_OPEN;
                if (TimeKeeperStopped != null)
                {
                    TimeKeeperStoppedEventArgs args = new TimeKeeperStoppedEventArgs() 
                    { 
                        KeepTrying = keepTrying, 
                        Reason = (TimeKeeperStoppedReason)result
                    };
                    TimeKeeperStopped(null, args);
                    if (args.KeepTrying)
                    {
                        StartTimekeeperThread();
                    }
                }
                else
                {
                    if (result != null)
                    {
                        switch ((TimeKeeperStoppedReason)result)
                        {
                            case TimeKeeperStoppedReason.NO_GPS_FOUND:
                                if (keepTrying)
                                {
                                    checkThePortsTimer.Start();
                                }
                                break;
                            case TimeKeeperStoppedReason.NO_SERIAL_PORT_AVAILABLE:
                                MessageBox.Show("All serial ports are in use or not available.\r\nCheck to see if other application are using them and restart SignalTrack", 
                                    "GPS Serial Port Error", 
                                    MessageBoxButtons.OK, 
                                    MessageBoxIcon.Error);
                                break;
                            case TimeKeeperStoppedReason.SERIAL_PORT_OPEN:
                                MessageBox.Show("GPS serial Port is in use or not available.\r\nCheck to see if another application is using it and restart application", 
                                    "GPS Serial Port Error", 
                                    MessageBoxButtons.OK, 
                                    MessageBoxIcon.Error);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            (sender as BackgroundWorker).Dispose();
            // Runs after every completion, cancelled or not, so Now returns plain local time until
            // the next fix or external sync.
            gpsConnected = false;
            timeDifference = TimeSpan.FromSeconds(0);
        }
    }
}
