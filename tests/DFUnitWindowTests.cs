using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Alvas.Audio;
using Devices;
using Galtebex.GeoConversion;
using Galtebex.NumTextLibrary;
using Galtebex.ZenmeLia;
using ObtaVex;
using SignalTrack.Targeting;
using Xunit;

namespace TargetTrack.Tests
{
    // The DF unit window on the DF unit stand-in over TCP on 127.0.0.1, as TargetTrack opens it.
    // Windows Forms on more than one thread at a time crashes Mono's driver: the classes that show forms share a collection.
    [Collection("Windows Forms")]
    public class DFUnitWindowTests
    {
        [Fact]
        public void SettingsReply_FillsMainIPAndPositionControls()
        {
            InWindow(22001, form =>
            {
                Control main = Find<MainDFControl>(form, "mainDFControl"), ip = Find<DFIPControl>(form, "dfIPControl"),
                    position = Find<DFRadiModemControl>(form, "dfRadiModemControl");
                // Only this check pumps, so the checks after it count on the settings reply having
                // filled every control by the time the frequency shows.
                Assert.True(PumpUntil(() => Math.Abs(Find<FloatText>(main, "freqIndicator").Value - 146.52) < 1e-6));
                Assert.Equal(20, Find<KnobSetting>(main, "squelchKnob").Value);
                Assert.Equal("127.0.0.1", Find<Control>(ip, "ipAddressText").Text);
                Assert.Equal(22001, Find<IntText>(ip, "ipPortText").Value);
                Assert.Equal(1, Find<IntText>(position, "dfIDText").Value);
                // 45.0 is the first coordinate InWindow passes to DFUnit, compared to four decimal
                // places.
                Assert.Equal(45.0, Find<LatitudeDisplay>(position, "latitudeDisplay").Value.Value, 4);
                Assert.Equal(2, DFForm.FirmwareMajorVersion);
            });
        }

        [Fact]
        public void FrequencyEntered_IsSentAsId20AndTheUnitsReplyShown()
        {
            InWindow(22002, form =>
            {
                MainDFControl main = Find<MainDFControl>(form, "mainDFControl");
                // Waiting for the settings reply first means the later check for 150.25 can only
                // pass on a value that came after the typed entry.
                Assert.True(PumpUntil(() => main.Frequency == 146.52));
                Find<FloatText>(form, "freqIndicator").Value = 150.25;
                // The handler is private, so it is called by reflection with a null sender and a
                // Return key, as pressing Enter in the box would call it.
                Invoke(main, "freqIndicator_KeyDown", null, new KeyEventArgs(Keys.Return));
                Assert.True(PumpUntil(() => main.Frequency == 150.25));
            });
        }

        [Fact]
        public void BearingReport_MovesTheDialsBearing()
        {
            // The expected value is the great-circle bearing from the first coordinate pair
            // InWindow gives DFUnit to the second; the dial may differ from it by up to 0.06
            // degrees.
            double expected = GreatCircle.Bearing(new GeographicalLocation(45.0, -75.0), new GeographicalLocation(45.1, -74.9));
            InWindow(22003, form =>
            {
                FloatText bearing = Find<FloatText>(Find<MainDFControl>(form, "mainDFControl"), "bearingText");
                Assert.True(PumpUntil(() => Math.Abs(bearing.Value - expected) < 0.06));
            });
        }

        [Fact]
        public void SweepRateButton_SetsItsRate()
        {
            InWindow(22005, form =>
            {
                MainDFControl main = Find<MainDFControl>(form, "mainDFControl");
                Assert.True(PumpUntil(() => main.Frequency == 146.52));
                Invoke(main, "sw1000_Click", null, EventArgs.Empty);
                // Both the shared DFSettings.dfSettings value and the sw1000 button must show the
                // new rate before this passes.
                Assert.True(PumpUntil(() => DFSettings.dfSettings.SweepRate == 1000 && Find<RadioButton>(main, "sw1000").Checked));
            });
        }

        [Fact]
        public void AudioStreamingEnabled_BringsTheUnitsALawAudioToThePlayer()
        {
            InWindow(22004, form =>
            {
                AudioControl audio = Find<AudioControl>(form, "audioControl");
                // The unit's settings say it compresses its audio.
                Assert.True(PumpUntil(() => Find<CheckBox>(audio, "compressAudioCheckBox").Checked));
                Find<IntText>(audio, "audioIPPortText").Value = 22150;
                CheckBox enable = Find<CheckBox>(audio, "enableAudioStreamingCheckbox");
                enable.Checked = true;
                // Setting Checked in code does not raise Click, so the click handler is called
                // directly, with the checkbox as its sender.
                Invoke(audio, "enableAudioStreamingCheckbox_Click", enable, EventArgs.Empty);
                // Once a second of A-law is buffered, it goes to the player as 16-bit PCM, which it plays.
                AudioPlayerBase player = null;
                // The assignment inside the condition keeps the last value read, so player is set
                // once the poll succeeds.
                Assert.True(PumpUntil(() => (player = (AudioPlayerBase)Field(audio, "audioUDP")) != null));
                Assert.True((bool)player.GetType().GetProperty("Compressed").GetValue(player));
                // A byte position above zero shows that the player has started consuming audio.
                Assert.True(PumpUntil(() => ((PlayerEx)Field(player, "audioPlayer")).GetPosition(TimeFormat.Bytes) > 0));
                enable.Checked = false;
                // Streaming is switched off through the same handler before the form closes.
                Invoke(audio, "enableAudioStreamingCheckbox_Click", enable, EventArgs.Empty);
            });
        }

        [Fact]
        public void TargetData_AveragesTheLastNBearings()
        {
            TargetData target = new TargetData() { NAverages = 3 };
            foreach (double bearing in new[] { 10.0, 20.0, 30.0 })
                target.Bearing = bearing;
            // (10 + 20 + 30) / 3 = 20; after 40 comes in, 10 drops out and (20 + 30 + 40) / 3 =
            // 30.
            Assert.Equal(20.0, target.AverageBearing, 6);
            // The oldest bearing leaves the window.
            target.Bearing = 40.0;
            Assert.Equal(30.0, target.AverageBearing, 6);
            // A reset forgets every earlier bearing.
            target.NAverages = 3;
            target.Bearing = 100.0;
            Assert.Equal(100.0, target.AverageBearing, 6);
        }

        static void InWindow(int port, Action<DFForm> test)
        {
            // The unit is created before the form so that it already exists when the form
            // connects; the using blocks dispose the form first, then the unit.
            using (new DFUnit(port.ToString(), 45.0, -75.0, 45.1, -74.9, 146.52, 100))
            using (DFForm form = new DFForm("127.0.0.1", port))
            {
                form.Show();
                test(form);
                form.Close();
            }
        }

        static void Invoke(object target, string method, params object[] args)
        {
            // Only non-public instance methods of the runtime type are searched; a wrong name
            // gives a null MethodInfo and a NullReferenceException.
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        static object Field(object target, string field)
        {
            // The loop climbs from the runtime type through its base types, because GetField with
            // NonPublic does not return private fields declared on a base class.
            for (Type type = target.GetType(); ; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, BindingFlags.NonPublic | BindingFlags.Instance);
                if (info != null)
                    return info.GetValue(target);
            }
        }

        static T Find<T>(Control form, string name) where T : Control
        {
            // Passing true searches every nested control; [0] takes the first match and throws if
            // nothing has that name.
            return (T)form.Controls.Find(name, true)[0];
        }

        // The link's events and the decoders run through this thread's message loop.
        static bool PumpUntil(Func<bool> condition)
        {
            // Polls about every 10 ms for up to 8000 ms, then tests the condition once more so
            // that the last pump also counts.
            Stopwatch waited = Stopwatch.StartNew();
            while (!condition() && waited.ElapsedMilliseconds < 8000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return condition();
        }
    }
}
