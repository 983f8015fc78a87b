/*
 * End-to-end tests of the audio path: a generated WAV file is named in the
 * RecorderEx.InputVariable environment variable as the recorder's input, an AudioControl alone or
 * inside the main window records from it, and the tests check the MP3 that results, its tags, its
 * DTMF digits, its place on the timeline or in the database, and its playback. Each test gets its
 * own temporary folder, which Dispose deletes along with the variable. WaitFor pumps the Windows
 * Forms message loop while it waits, so work posted to the test thread can still run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Alvas.Audio;
using Audio_File_Control;
using Galtebex.GaltebexData;
using NAudio.Wave;
using SignalTrack.Collectors;
using SignalTrack.Data;
using TargetTrackCDB.Data;
using Xunit;

namespace TargetTrack.Tests
{
    // Runs alone: it keeps real time, and the GPS time test moves the clock it reads.
    [CollectionDefinition("Audio", DisableParallelization = true)]
    public class AudioCollection
    {
    }

    [Collection("Audio")]
    public class AudioTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a fresh folder under a new
        /// GUID.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "AudioTests" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            Environment.SetEnvironmentVariable(RecorderEx.InputVariable, null);
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// The "microphone": 12 kHz stereo, silent on the right. On the left, silence while the
        /// control is set up (2 s unless given), 1 s of a 400 Hz tone, then DTMF 1, 9 and # (300 ms
        /// each, 200 ms apart).
        /// </summary>
        string MicrophoneFile(int silence = 2)
        {
            string path = Path.Combine(folder, "input.wav");
            // Frequency pairs in Hz; the loop reads index digit + 1, so entries 1 to 3 are the
            // DTMF pairs for 1, 9 and #.
            var tones = new[] { new[] { 400.0, 0 }, new[] { 697.0, 1209 }, new[] { 852.0, 1477 }, new[] { 941.0, 1477 } };
            using (WaveFileWriter writer = new WaveFileWriter(path, new WaveFormat(12000, 16, 2)))
            {
                for (int i = 0; i < 12000 * (silence + 3); i++)
                {
                    // The shift puts the tone at t = 2 whatever the silence: with silence 6, i = 0
                    // gives t = -4 and the tone starts at i = 72000. The file always ends at t =
                    // 5.
                    double t = i / 12000.0 - silence + 2, left = 0;
                    // Each digit has a 0.5 s slot from t = 3, sounding for 0.3 s; t = 3.6 gives
                    // digit 1, 0.1 s into its slot, so 852 and 1477 Hz sound.
                    int digit = (int)((t - 3) / 0.5);
                    if (t >= 2 && t < 3)
                        left = 8000 * Math.Sin(2 * Math.PI * 400 * t);
                    else if (t >= 3 && digit < 3 && t - 3 - digit * 0.5 < 0.3)
                        left = tones[digit + 1].Sum(f => 4000 * Math.Sin(2 * Math.PI * f * t));
                    // Amplitudes are on a 16-bit scale and divided into the -1..1 range; left then
                    // right makes one stereo frame.
                    writer.WriteSample((float)(left / 32768));
                    writer.WriteSample(0);
                }
            }
            return path;
        }

        static bool WaitFor(Func<bool> condition, int milliseconds)
        {
            Stopwatch waited = Stopwatch.StartNew();
            while (!condition() && waited.ElapsedMilliseconds < milliseconds)
            {
                // Lets posted messages run; without it anything marshalled to this thread would
                // wait until the loop ends.
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            // Checked once more, so a condition met just at the deadline still counts.
            return condition();
        }

        [Fact]
        public void ToneOnTheLeft_IsRecordedWithHeaderAndDtmf_ListedAndPlayedBack()
        {
            string left = Path.Combine(folder, "Left"), right = Path.Combine(folder, "Right");
            Directory.CreateDirectory(folder);
            // Set before the control is built so the recording reads this file.
            Environment.SetEnvironmentVariable(RecorderEx.InputVariable, MicrophoneFile());
            string recorded = null;
            using (Form form = new Form())
            {
                AudioControl audio = new AudioControl();
                audio.InterceptDisplay = new InterceptDisplay();
                audio.BuildTimeLines(null, null);
                audio.LeftChannelPlaybackDirectory = left;
                audio.RightChannelPlaybackDirectory = right;
                audio.LeftChannelMonitoringEnabled = true;
                audio.LeftChannelSquelchLevel = 20;
                audio.LeftChannelStopRecordingDelay = 2000;
                audio.LeftChannelVolume = 255;
                audio.LeftChannelRecordingEnded += (s, file) => recorded = file;
                form.Controls.Add(audio);
                form.Show();

                Assert.True(WaitFor(() => recorded != null, 15000));
                // The name is the channel, then eight and six digits, then .mp3.
                Assert.Matches(new Regex(@"^Left\d{8}-\d{6}\.mp3$"), Path.GetFileName(recorded));
                Assert.Equal(left, Path.GetDirectoryName(recorded));
                Assert.Equal("19#", new string(audio.LeftChannelDTMFCharacters.ToArray()));

                Assert.True(MP3HeaderReaderWriter.GetTagsFromMP3(recorded));
                Assert.Equal("DF Receiver", MP3HeaderReaderWriter.SignalSource);
                DateTime start = MP3HeaderReaderWriter.DTG;
                Assert.True(MP3HeaderReaderWriter.DTGDown > start);

                AudioFileInfo take = new Timeline(left).AudioFileInfoList.Single();
                Assert.Equal(Path.GetFileName(recorded), take.FileName);
                Assert.Equal(start, take.StartTime);
                // The signal lasts 2.3 s, from the tone at t = 2 to the end of # at t = 4.3, and
                // the stop delay set above is 2000 ms; the range is wide enough to take both.
                Assert.InRange(take.DurationInMS, 3500, 6000);

                // Played back through the stand-in output: the playhead runs and the tone is decoded.
                VU_MeterLibrary.VuMeter meter = (VU_MeterLibrary.VuMeter)audio.Controls.Find("leftChannelVUMeter", true).Single();
                DateTime from = start.AddMilliseconds(500);
                audio.LeftChannelTime = from;
                audio.StartLeftChannel();
                int loudest = 0;
                // The condition is always false, so the meter is sampled for the whole 2 s and the
                // peak is kept.
                WaitFor(() => { loudest = Math.Max(loudest, meter.Level); return false; }, 2000);
                // After 2 s of real time the playhead should have moved between 1 and 3 s from
                // where it started.
                Assert.InRange(audio.LeftChannelTime, from.AddSeconds(1), from.AddSeconds(3));
                Assert.True(loudest > 4 * 2000, "level " + loudest);

                // The rewind button pressed, then released off it, which raises no Click: the
                // rewind ends and playback goes on.
                Control rewind = audio.Controls.Find("leftAudioPanel", true).Single().Controls.Find("leftChannelRewindButtonButton", true).Single();
                // OnMouseDown and OnMouseUp are protected on Control, so reflection is used to
                // call them.
                MethodInfo onMouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
                MethodInfo onMouseUp = typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance);
                onMouseDown.Invoke(rewind, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 13, 13, 0) });
                WaitFor(() => false, 300);
                // X = -40 lies left of the button, so the release is off it.
                onMouseUp.Invoke(rewind, new object[] { new MouseEventArgs(MouseButtons.Left, 1, -40, 13, 0) });
                DateTime released = audio.LeftChannelTime;
                WaitFor(() => false, 1000);
                Assert.True(audio.LeftChannelTime > released, released + " then " + audio.LeftChannelTime);

                audio.StopLeftChannel();
                audio.Dispose();
            }
        }

        /// <summary>
        /// A take in the main window, on the mission's DF directory and the DF frequency the window
        /// fed it, goes into the database with its DTMF and a .dpf that reads back as Hub reads it.
        /// </summary>
        [Fact]
        public void TakeInTheMainWindow_IsFoundInTheDatabaseWithItsBearingFile()
        {
            Directory.CreateDirectory(folder);
            // Six seconds of silence instead of two, giving the main window longer to set up
            // before the tone.
            Environment.SetEnvironmentVariable(RecorderEx.InputVariable, MicrophoneFile(6));
            new DatabaseTests();
            string network = Path.Combine(folder, "Net");
            // Set before Form1 is built, so the window finds this directory.
            MissionFileParameters.MissionFileSettings = new MissionFileParameters { LeftChannelAudioDirectory = network };
            using (Form1 form = new Form1())
            {
                // Reading Handle creates the window handle.
                Assert.NotEqual(IntPtr.Zero, form.Handle);
                ((FrequencyControlUserControl)form.Controls.Find("frequencyControlUserControl1", true).Single()).DFFrequency = 146.52;
                AudioControl audio = (AudioControl)form.Controls.Find("audioControl1", true).Single();
                audio.LeftChannelSquelchLevel = 20;
                audio.LeftChannelStopRecordingDelay = 2000;

                // The frequency is searched as the text "146.52".
                Assert.True(WaitFor(() => DbAccess.Search(new SearchBucket { Frequency = "146.52" }).Any(), 20000));
                audio.Dispose();
                Intercept intercept = DbAccess.Search(new SearchBucket { Frequency = "146.52" }).Single();
                // The site name is the last folder of the audio directory, "Net".
                Assert.Equal(new object[] { "Net", network, "DF Receiver", "19#" },
                    new object[] { intercept.SiteName, Path.GetDirectoryName(intercept.InterceptAudioFile), intercept.SignalSource, intercept.DTMF });
                using (FileStream stream = File.OpenRead(intercept.InterceptDataFile))
                {
                    // The file holds two objects written one after the other: the bearings list
                    // first, then the source list.
                    BinaryFormatter formatter = new BinaryFormatter();
                    Assert.Empty((BindingList<DisplayBearing>)formatter.Deserialize(stream));
                    Assert.Empty((List<GeoSource>)formatter.Deserialize(stream));
                }
            }
        }
    }
}
