/*
 * Tunes receivers over socat pty pairs, with Radio and DFUnit objects on the far port answering
 * the program. It also checks that a mission saved and opened through Form1 comes back equal and
 * that found signals update the frequency list. The static MissionFileSettings is replaced at the
 * start of the tests that depend on it, and sources added to the real-time SourceBucket are
 * deleted in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Devices;
using Galtebex.NumTextLibrary;
using SignalTrack.Collectors;
using SignalTrack.Communications;
using SignalTrack.Devices;
using Xunit;
using ReceiveMode = SignalTrack.Devices.Receiver.ReceiveMode;
using ReceiverType = SignalTrack.Devices.Receiver.ReceiverType;

namespace TargetTrack.Tests
{
    // The receivers raise their events on the window's thread: the tests pump its messages while they wait.
    [Collection("RealTimeSourceBucket")]
    public class ReceiverTests
    {
        /// <summary>
        /// Pumps messages every 20 ms for up to 5 s, then asserts the condition, so a timeout fails
        /// the test at once.
        /// </summary>
        static void WaitFor(Func<bool> done)
        {
            for (DateTime end = DateTime.Now.AddSeconds(5); !done() && DateTime.Now < end; Thread.Sleep(20)) Application.DoEvents();
            Assert.True(done());
        }

        [Theory]
        [InlineData(ReceiverType.AORAR5000, "AOR", 2, 5)]        // MD2 is AM, BW5 the 15 kHz filter
        [InlineData(ReceiverType.ICOMR8600, "ICOM", 0x02, 0x01)] // CI-V mode 02 is AM, filter 01 wide
        public void ScanPanel_TunesItsReceiverModel(ReceiverType type, string radioType, int mode, int filter)
        {
            // A Windows Forms context lets events posted to this thread run inside the DoEvents
            // calls of WaitFor.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            using (new PtyPair("/dev/ttyUSB82", "/dev/ttyUSB83"))
            using (Radio radio = new Radio("/dev/ttyUSB83", radioType, 0x96))
            using (ScanReceiverUserControl panel = new ScanReceiverUserControl())
            {
                // The panel connects with these settings. The mode and filter codes in each
                // InlineData are what AM with a 15000 Hz IF bandwidth must become for that model.
                MissionFileParameters.MissionFileSettings = new MissionFileParameters
                    { ScanReceiverType = type, ScanReceiverSerialPort = "/dev/ttyUSB82", ScanReceiverMode = ReceiveMode.AM, ScanReceiverIFBW = 15000 };
                panel.Connect();
                // Values are only set once the panel is enabled and its receiver reports
                // Connected.
                WaitFor(() => panel.Enabled && panel.Receiver.ConnectionStatus == ConnectionStatus.Connected);
                panel.Frequency = 146.52;
                panel.Volume = 100;
                panel.Squelch = 40;
                // Frequency, volume, squelch, mode and filter must all reach the far-end radio
                // within 5 s.
                WaitFor(() => radio.Frequency == 146.52 && radio.Volume == 100 && radio.Squelch == 40 && radio.Mode == mode && radio.Filter == filter);
                panel.Disconnect();
            }
        }

        [Fact]
        public void ScanOverBank_ReportsTheBanksFrequencies()
        {
            // There is no message-loop context here, and the handler locks the set because
            // FrequencyChanged may be raised on another thread.
            SynchronizationContext.SetSynchronizationContext(null);
            using (new PtyPair("/dev/ttyUSB82", "/dev/ttyUSB83"))
            using (Radio radio = new Radio("/dev/ttyUSB83", "AOR", 0))
            {
                ComConnectionSerial link = new ComConnectionSerial(STEncoder.EncoderType.AOR, STDecoder.DecoderType.AOR) { PortName = "/dev/ttyUSB82" };
                ReceiverScan receiver = new ReceiverScan(ReceiverType.AORSR2200, link);
                HashSet<double> heard = new HashSet<double>();
                receiver.FrequencyChanged += (s, e) => { lock (heard) heard.Add(receiver.Frequency); };
                link.Connect();
                try
                {
                    // Bank 1 gets channels 0 and 5, and bank 2 gets a third frequency that
                    // scanning bank 1 must never report.
                    receiver.SetMemory(1, 0, 150.1, "a");
                    receiver.SetMemory(1, 5, 150.2, "b");
                    receiver.SetMemory(2, 0, 160.0, "other bank");
                    receiver.StartScan(1);
                    Thread.Sleep(300);
                    // Frequencies reported in the first 300 ms, before the scan settles, are
                    // dropped.
                    lock (heard) heard.Clear();
                    // Asks for the current frequency every 50 ms for 3 s, so each bank-1 channel
                    // is likely to be reported.
                    for (DateTime end = DateTime.Now.AddSeconds(3); DateTime.Now < end; Thread.Sleep(50)) receiver.RequestFrequency();
                    // Stopping the scan tunes the radio to the given 145.0 MHz.
                    receiver.StopScan(145.0);
                    Thread.Sleep(300);
                    lock (heard) Assert.Equal(new[] { 150.1, 150.2 }, heard.OrderBy(f => f));
                    Assert.Equal(145.0, radio.Frequency);
                }
                finally
                {
                    link.Disconnect(false);
                }
            }
        }

        [Fact]
        public void MissionSaveThenOpen_GivesBackSettingsAndFrequencyList()
        {
            string file = Path.GetTempFileName();
            try
            {
                using (Form1 form = new Form1())
                {
                    MissionFileParameters mission = new MissionFileParameters { LeftChannelAudioDirectory = "left", ScanReceiverType = ReceiverType.ICOMR8600, ScanReceiverMode = ReceiveMode.FM, BearingTimeOut = 45 };
                    mission.AddDisplayFrequency(new FrequencyItem { Frequency = 146.52, Source = FrequencyItem.FrequencySource.DF, Squelch = 20, DTG = new DateTime(2026, 12, 14, 10, 0, 0) });
                    MissionFileParameters.MissionFileSettings = mission;
                    // Saving and then opening replaces the static settings with a new instance
                    // read from the file.
                    form.SaveMission(file);
                    form.OpenMission(file);

                    MissionFileParameters read = MissionFileParameters.MissionFileSettings;
                    Assert.NotSame(mission, read);
                    Assert.False(read.IsDirty);
                    // Four fields are compared as object arrays in one assertion. The enums and
                    // the int must keep their types for Equal to pass.
                    Assert.Equal(new object[] { "left", ReceiverType.ICOMR8600, ReceiveMode.FM, 45 }, new object[] { read.LeftChannelAudioDirectory, read.ScanReceiverType, read.ScanReceiverMode, read.BearingTimeOut });
                    FrequencyItem item = read.DisplayFrequencies.Single();
                    Assert.Equal(new object[] { 146.52, FrequencyItem.FrequencySource.DF, 20, new DateTime(2026, 12, 14, 10, 0, 0) }, new object[] { item.Frequency, item.Source, item.Squelch, item.DTG });
                    DataGridView grid = (DataGridView)form.Controls.Find("frequencyDataGridView", true).Single();
                    // The grid must be bound to the same item object that was read, not to a copy.
                    Assert.Same(item, ((BindingSource)grid.DataSource).List.Cast<object>().Single());
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void FrequencyTypedInDFPanelWithoutALocalSite_IsShown()
        {
            using (Form1 form = new Form1())
            {
                DFandRXReceiverControl panel = (DFandRXReceiverControl)form.Controls.Find("dfReceiverUserInterfaceControl", true).Single();
                FloatText typed = (FloatText)panel.Controls.Find("frequencyDisplayText", true).Single();
                typed.Text = "151.25";
                // Return in the DF panel's typed field must set the panel frequency even though no
                // local site is loaded.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(typed, new object[] { new KeyEventArgs(Keys.Return) });
                Assert.Equal(151.25, panel.Frequency);
            }
        }

        [Fact]
        public void SignalFoundAgainOnAnEarlierFrequency_LeavesOnlyItsNewRowActive()
        {
            // Fresh settings start the frequency list empty.
            MissionFileParameters.MissionFileSettings = new MissionFileParameters();
            using (FrequencyListDisplay list = new FrequencyListDisplay())
            {
                // Finding 145 again after 146 must drop the earlier 145 row and add a new row at
                // the end.
                foreach (double frequency in new[] { 145.0, 146.0, 145.0 })
                {
                    list.SignalFoundOnFrequency(frequency, FrequencyItem.FrequencySource.Scan, 0, true);
                    Thread.Sleep(20);
                }
            }
            Assert.Equal(new[] { 146.0, 145.0 }, MissionFileParameters.MissionFileSettings.DisplayFrequencies.Select(f => f.Frequency));
            // Only the newest row stays active.
            Assert.Equal(145.0, MissionFileParameters.MissionFileSettings.DisplayFrequencies.Single(f => f.Active).Frequency);
        }

        [Fact]
        public void BearingFromLocalDFSite_AddsDFRowToFrequencyList()
        {
            // A new folder holds the site and mission files; the mission names its site file only
            // as "sites.xml".
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            using (new PtyPair("/dev/ttyUSB84", "/dev/ttyUSB85"))
            using (new DFUnit("/dev/ttyUSB85", 45.0, -75.0, 45.1, -74.9, 146.52, 100))
            using (Form1 form = new Form1())
            {
                // The local site talks to the DF unit through the near pty port.
                GeoSourceData site = new GeoSourceData { GUID = Guid.NewGuid(), Name = "Local DF", Locality = GeoSource.GeoSourceLocality.Local, Latitude = 45.0, Longitude = -75.0 };
                site.ComParms.PortName = "/dev/ttyUSB84";
                using (FileStream stream = File.Create(Path.Combine(folder, "sites.xml")))
                    new XmlSerializer(typeof(List<GeoSourceData>)).Serialize(stream, new List<GeoSourceData> { site });
                MissionFileParameters.MissionFileSettings = new MissionFileParameters { SiteFileName = "sites.xml" };
                form.SaveMission(Path.Combine(folder, "mission.xml"));
                try
                {
                    form.OpenMission(Path.Combine(folder, "mission.xml"));
                    // The site is loaded when the mission opens; the test waits for a DF row at
                    // 146.52 MHz.
                    WaitFor(() => MissionFileParameters.MissionFileSettings.DisplayFrequencies.Any(f => f.Source == FrequencyItem.FrequencySource.DF && f.Frequency == 146.52));
                }
                finally
                {
                    // Every real-time source is deleted, including the one created from the site
                    // file, before the folder is removed.
                    foreach (GeoSource source in SourceBucket.RealTimeSourceBucket.SourceList) SourceBucket.DeleteRealTimeSource(source);
                    Directory.Delete(folder, true);
                }
            }
        }
    }
}
