/*
 * Plays one side, left or right, of a stereo output. The audio comes either from live samples
 * taken from SolvanexAudio or from recorded files that a Timeline maps to the current playback
 * Time. An NAudio player pulls from an NSolvanexWaveProvider, and each time the provider raises
 * TimeElapsed, a new thread takes readLock and queues one 100 ms stereo chunk with this device's
 * channel on its own side and silence on the other. Every fifth chunk moves Time forward, or holds
 * it at the live point, and each Time change looks up the timeline and raises FileEncountered,
 * FileFinished and TimeChanged. BuildTimeLines must run before either directory is set, and
 * VuMeter must be set before chunks are queued.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using System.IO;
using Alvas.Audio;
using NAudio.Wave;
using System.Threading;
using System.ComponentModel;
using Microsoft.Win32;
using System.Diagnostics;
using VU_MeterLibrary;

namespace Audio_File_Control
{
    /// <summary>
    /// Holds no playing flag of its own: IsPlaying reads the player's state, and PropertyChanged is
    /// raised with VolumeProperty, MutedProperty and IsPlayingProperty.
    /// </summary>
    public class AudioDevice : INotifyPropertyChanged
    {

        public const string IsPlayingProperty = "IsPlaying";

        private bool isNow;
        /// <summary>
        /// Set only by the Time setter, true when the last Time reached the live point (clock minus
        /// 750 ms). It makes AddDataToProvider queue live samples instead of timeline audio, and
        /// makes StartPlayer arm the stall timer.
        /// </summary>
        public bool IsNow
        {
            get { return isNow; }
            private set { isNow = value; }
        }

        public Timeline PlaybackTimeline
        {
            get;
            private set;
        }

        /// <summary>
        /// Milliseconds subtracted by Rewind, loaded from settings in the constructor and
        /// changeable afterwards.
        /// </summary>
        public int RewindInterval { get; set; }

        public Timeline RecordTimeline
        {
            get;
            private set;
        }

        public bool IsLeft { get; private set; }

        public SolvanexAudio SolvanexAudio { get; private set; }

        /// <summary>
        /// Write-only, and must be set before chunks are queued: AddDataToProvider writes its Level
        /// with no exception handling.
        /// </summary>
        public VuMeter VuMeter
        {
            set { vuMeter = value; }
        }
        public const string VolumeProperty = "Volume";
        public const string MutedProperty = "Muted";

        /// <summary>
        /// Every chunk is 100 ms, and other values scale from it: the live lag of 750 ms (100 ×
        /// 7.5), a volume factor of at most 100, and a fast-forward step of 500 ms.
        /// </summary>
        private const int readMilliseconds = 100;
        private const int maxSpeed = 5;

        /// <summary>
        /// Either a WaveOut or, with no output device, a PacedWaveOut; it is replaced when the live
        /// feed stalls or resuming fails.
        /// </summary>
        private NAudio.Wave.IWavePlayer player;
        private NSolvanexWaveProvider waveProvider;
        /// <summary>
        /// Byte offset into wr of the next chunk. It is set from a file position on decode or seek
        /// and advanced by GetAudio after each read.
        /// </summary>
        private int skip;
        /// <summary>
        /// Runs only while live (see StartPlayer) and rebuilds the player when no live chunk
        /// arrives between two ticks.
        /// </summary>
        private System.Windows.Forms.Timer lackOfDataTimer;
        private AudioReader wr;
        // Held while the reader, its offset, the current file and the request count are used, as
        // the requests are filled on threads of their own beside Play and the clock.
        private readonly object readLock = new object();
        private VuMeter vuMeter;
        private int speed;
        /// <summary>
        /// The file position last decoded. It starts with an empty name, so the first file found
        /// has a different name and gets decoded.
        /// </summary>
        private AudioFilePosition afpCurrent = new AudioFilePosition("", 0);
        /// <summary>
        /// Set by each live chunk and cleared by the stall timer; starting true keeps the first
        /// tick from rebuilding the player.
        /// </summary>
        private bool dataAdded = true;
        /// <summary>
        /// Moves Time while paused at speeds above 1; enabled only by the Speed setter.
        /// </summary>
        private System.Windows.Forms.Timer speedTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Range 0 to 255; 255 is full volume in ToStereo.
        /// </summary>
        private int volume = 255;
        private Dictionary<string, Timeline> timelines;
        private Dictionary<string, AutoResetEvent> timeLineEvents;
        /// <summary>
        /// Assigned directly rather than through the setter, so IsNow starts false and no events
        /// are raised during construction.
        /// </summary>
        private DateTime time = SignalTrack.TimeSynchronizer.Now.Subtract(TimeSpan.FromMilliseconds(readMilliseconds));
        private string playbackDirectory;
        private string recordDirectory;
        /// <summary>
        /// A missing winmm library counts as no device, so MakePlayer falls back to the paced
        /// output instead of throwing.
        /// </summary>
        public static bool SupportsAudio
        {
            get
            {
                try
                {
                    return WaveOut.DeviceCount > 0;
                }
                catch (DllNotFoundException)
                {
                    // No winmm (Mono on Linux).
                    return false;
                }
            }
        }
        /// <summary>
        /// Builds the player and provider first, so Play can be called right away; the timelines
        /// still need BuildTimeLines and a directory.
        /// </summary>
        public AudioDevice(SolvanexAudio solvanexAudio, bool isLeft)
        {
            this.SolvanexAudio = solvanexAudio;
            this.IsLeft = isLeft;
            lackOfDataTimer = new System.Windows.Forms.Timer();
            lackOfDataTimer.Interval = 1000;
            // Each tick while playing either clears dataAdded or, if it was already clear,
            // rebuilds. A tick at 0 s clears the flag, and if no live chunk sets it again before
            // the 1 s tick, the player is replaced, so a stall is caught within one to two
            // seconds.
            lackOfDataTimer.Tick += (o, e) =>
                {
                    if (player.PlaybackState == PlaybackState.Playing)
                    {
                        if (!dataAdded)
                        {
                            // The old player is disposed before MakePlayer overwrites the field;
                            // Play then finds the new player Stopped and initialises it.
                            player.Dispose();
                            MakePlayer();
                            Play();
                        }
                        else
                            dataAdded = false;
                    }
                };
            MakePlayer();

            speedTimer.Interval = readMilliseconds;
            speedTimer.Tick += speedTimer_Tick;

            RewindInterval = Properties.AudioSettings.Default.RewindInterval;
        }
        /// <summary>
        /// Creates a new player together with a new provider and wires both handlers. Any caller
        /// replacing the player therefore also drops the old provider's queue and must call Play to
        /// start again.
        /// </summary>
        private void MakePlayer()
        {
            if (SupportsAudio)
            {
                NAudio.Wave.WaveOut waveOut = new NAudio.Wave.WaveOut();
                // NAudio spreads the desired latency over the buffers, so each buffer holds about
                // 50 ms, half a chunk.
                waveOut.DesiredLatency = 200;
                waveOut.NumberOfBuffers = 4;
                player = waveOut;
            }
            else
            {
                // WaveOut cannot open without an output device: a stand-in output pulls the
                // provider in real time, so the playhead still moves.
                player = new SoundCard.PacedWaveOut();
            }
            waveProvider = new NSolvanexWaveProvider(12000, readMilliseconds);
            waveProvider.TimeElapsed +=
                new EventHandler<TimeElapsedEventArgs>(WaveProvider_TimeElapsed);
            // Only an InvalidOperationException restarts playback. Other exceptions and normal
            // stops are logged and leave the player stopped.
            player.PlaybackStopped +=
                (s, e) =>
                {
                    if (e.Exception != null)
                    {
                        System.Console.WriteLine("Playback Stopped " + e.Exception.Message + "\r" + e.Exception.StackTrace);
                        if (e.Exception is System.InvalidOperationException)
                        {
                            StartPlayer();
                        }                            
                    }
                    else
                    {
                        System.Console.WriteLine("Playback Stopped Normally");
                    }
                };
        }
        /// <summary>
        /// The provider's callback returns before any file is decoded. Each chunk is a fixed
        /// readMilliseconds long, so the ByteCount passed on does not change its size.
        /// </summary>
        void WaveProvider_TimeElapsed(object sender, TimeElapsedEventArgs e)
        {
            // Each request is filled on its own thread, so the provider's callback returns before
            // any file is decoded or read; one request at a time.
            Thread t = new Thread(new ThreadStart(() =>
                {
                    lock (readLock)
                        AddDataToProvider(e.ByteCount);
                }));
            t.Start();
        }

        /// <summary>
        /// Clamped to 1 through maxSpeed; for example, 9 becomes 5 and 0 becomes 1.
        /// </summary>
        public int Speed
        {
            get { return speed; }
            set
            {
                if (value > maxSpeed)
                    speed = maxSpeed;
                else if (value < 1)
                    speed = 1;
                else
                    speed = value;
                // Above 1, the timer moves Time while paused, and AddDataToProvider and Play
                // shorten each chunk while playing.
                if (speed > 1)
                    speedTimer.Enabled = true;
                else
                    speedTimer.Enabled = false;
            }
        }

        /// <summary>
        /// Replaces the timeline table with an empty one and does nothing with the directory list.
        /// This must run before either directory setter, since GetTimeLineFromDictionary locks this
        /// dictionary.
        /// </summary>
        public void BuildTimeLines(List<string> directories)
        {
            timelines = new Dictionary<string, Timeline>();
        }

        /// <summary>
        /// Setting only a playback directory also makes it the record directory, so both timelines
        /// share one object.
        /// </summary>
        public string PlaybackDirectory
        {
            get { return playbackDirectory; }
            set
            {
                // RecordDirectory is set first so that RecordTimeline exists when the equality
                // check below uses it.
                if (recordDirectory == null)
                    RecordDirectory = value;
                playbackDirectory = value;
                if (playbackDirectory == recordDirectory)
                {
                    PlaybackTimeline = RecordTimeline;
                }
                else
                {
                    Timeline timeline = GetTimeLineFromDictionary(value);
                    PlaybackTimeline = timeline;
                }
            }
        }
         
        /// <summary>
        /// Returns the timeline stored for a directory, or creates one and stores it, so repeated
        /// requests for the same path yield one shared Timeline. Each dictionary access takes the
        /// lock on its own; the lock is released between the lookup and the add.
        /// </summary>
        private Timeline GetTimeLineFromDictionary(string value)
        {
            Timeline newTimeLine = null;
            Timeline tline = null;
            bool tryGet = false;
            lock (timelines)
            {
                tryGet = timelines.TryGetValue(value, out tline);
            }            
            if (tline == null)
            {
                if (tryGet)
                {
                    lock (timelines)
                    {
                        newTimeLine=timelines[value];
                    }
                }
                else
                {
                    // New timelines are kept so that Dispose can save every one of them.
                    newTimeLine = new Timeline(value);
                    lock (timelines)
                    {
                        timelines.Add(value, newTimeLine);
                    }
                }
            }
            else
            {
                newTimeLine = tline;
            }
            return newTimeLine;
        }
    
        /// <summary>
        /// Setting this also fetches or creates the record timeline through the shared table.
        /// </summary>
        public string RecordDirectory
        {
            get { return recordDirectory; }
            set
            {
                recordDirectory = value;
                RecordTimeline = GetTimeLineFromDictionary(value);
            }
        }
        /// <summary>
        /// Clamped to 0 through 255, and notifies on every set, even when the value is unchanged.
        /// </summary>
        public int Volume
        {
            get { return volume; }
            set
            {
                if (value < 0)
                    volume = 0;
                else if (value > 255)
                    volume = 255;
                else
                    volume = value;
                NotifyPropertyChanged(VolumeProperty);
            }
        }
        private void play_Open(object sender, EventArgs e)
        {
            NotifyPropertyChanged(IsPlayingProperty);
        }
        /// <summary>
        /// Called every 500 ms of queued audio. While live, it passes clock minus 100 ms, which the
        /// Time setter clamps back to the live point. Otherwise it moves Time 500 ms forward,
        /// matching the five chunks just queued.
        /// </summary>
        private void OnMP3FileAdvanced500Ms()
        {
            if (IsNow)
                Time = SignalTrack.TimeSynchronizer.Now.Subtract(TimeSpan.FromMilliseconds(readMilliseconds));
            else
                Time = Time.Add(TimeSpan.FromMilliseconds(500));
        }   

        private void play_Close(object sender, EventArgs e)
        {
            NotifyPropertyChanged(IsPlayingProperty);
        }
        /// <summary>
        /// Each 100 ms tick while paused moves Time by 500 × Speed ms; at speed 3 that is 1500 ms
        /// per tick, or 15 times real time.
        /// </summary>
        private void speedTimer_Tick(object sender, EventArgs e)
        {            
            if (Speed > 1 && IsPlaying == false)
            {
                Time = Time.AddMilliseconds(500 * Speed);
            }
        }
        /// <summary>
        /// Saves every timeline before the player is released; BuildTimeLines must have run, or the
        /// loop meets a null dictionary.
        /// </summary>
        public void Dispose()
        {          
                foreach (Timeline timeLine in timelines.Values)
                    timeLine.SaveTimeLine();
                DisposeOfPlayer();
        }
        /// <summary>
        /// Stops a playing or paused player before disposing it.
        /// </summary>
        private void DisposeOfPlayer()
        {
            if (player != null)
            {
                if (player.PlaybackState != PlaybackState.Stopped)
                    player.Stop();
                player.Dispose();
            }
        }
        /// <summary>
        /// Setting a value equal to the current one does nothing, so no events are raised.
        /// </summary>
        public DateTime Time
        {
            get
            {
                return time;
            }

            set
            {
                if (value != time)
                {
                    // The live point is clock minus 750 ms (100 × 7.5). For example, a value 200
                    // ms ago is past it, so IsNow becomes true and the stored time is clock minus
                    // 750 ms, not the value given.
                    DateTime now = SignalTrack.TimeSynchronizer.Now.Subtract(TimeSpan.FromMilliseconds(readMilliseconds*7.5));
                    IsNow = value >= now;
                    time = IsNow ? now : value;
                    OnTimeChanged(time);
                }
            }
        }
        public event EventHandler<TimeEventArgs> TimeChanged;
        /// <summary>
        /// Looks up the timeline at the new time. A file there raises FileEncountered; a gap raises
        /// FileFinished for the previous file and resets afpCurrent, so the next file found is
        /// decoded afresh. The file events run while readLock is held.
        /// </summary>
        private void OnTimeChanged(DateTime time)
        {
            AudioFilePosition afp = PlaybackTimeline.GetAudio(time);
            lock (readLock)
            {
                if (!afp.IsEmpty())
                {
                    OnFileEncountered(afp);
                }
                else
                {
                    OnFileFinished(afpCurrent);
                    afpCurrent = afp;
                }
            }
            // TimeChanged is raised after the file events, outside the lock.
            if (TimeChanged != null)
            {
                TimeEventArgs e = new TimeEventArgs();
                e.Time = time;
                TimeChanged(this, e);
            }           
        }
        /// <summary>
        /// Requests a time one hour back through Utils.SetTime.
        /// </summary>
        public void FullRewind()
        {
            Utils.SetTime(this, Time.Subtract(new TimeSpan(1, 0, 0)));
        }
        public void Rewind()
        {
            Rewind(RewindInterval);
        }
        private void Rewind(int milliseconds)
        {
            Utils.SetTime(this, Time.Subtract(TimeSpan.FromMilliseconds(milliseconds)));
        }
        /// <summary>
        /// Pauses rather than stops, so the next Play takes the resume path and keeps the
        /// initialised provider.
        /// </summary>
        public void Stop()
        {            
            if (player.PlaybackState == PlaybackState.Playing)
            {
                player.Pause();
                play_Close(this, EventArgs.Empty);
            }
        }
        public bool IsPlaying
        {
            get
            {
                return player.PlaybackState == PlaybackState.Playing;
            }
        }
        /// <summary>
        /// Queues one live chunk. It uses the next sample for this side if monitoring is enabled
        /// for it, or 100 ms of mono silence if monitoring is off or no sample is ready, so the
        /// provider is always fed.
        /// </summary>
        private void AddData()
        {
            byte[] dataPcm = null;
            if (IsLeft ? SolvanexAudio.LeftChannelMonitoringEnabled : SolvanexAudio.RightChannelMonitoringEnabled)
            {
                if (IsLeft)
                {
                    dataPcm = SolvanexAudio.NextAudioSampleLeft;
                }
                else
                    dataPcm = SolvanexAudio.NextAudioSampleRight;
            }
            if (dataPcm == null)
            {
                dataPcm = AudioCompressionManager.Silence(Utils.monoFormat, readMilliseconds);
            }
            // A failure while measuring the level is swallowed, so the chunk is still queued.
            try
            {
                int level = SolvanexAudio.GetRMS(AudioCompressionManager.RecalculateData(Utils.monoFormat, dataPcm, -1));
                // The RMS is scaled by 4 for the meter; a level of 1000 shows as 4000.
                vuMeter.Level = level << 2;
            }
            catch (Exception)
            { 
            }
            IntPtr formatStereo = IntPtr.Zero;
            byte[] dataStereo = null;
            // Applies mute and volume, and places the mono data on this device's side of the
            // stereo output.
            ToStereo(Utils.monoFormat, dataPcm, IsLeft, Muted, Volume, ref formatStereo, ref dataStereo);
            waveProvider.AddData(dataStereo);  
        }
        /// <summary>
        /// Fills one provider request with 100 ms of stereo audio: live samples when IsNow,
        /// otherwise the timeline's file at Time, or silence in a gap. The audio is speed-changed,
        /// measured on this device's channel for the VU meter, and queued. It runs on a worker
        /// thread under readLock.
        /// </summary>
        private void AddDataToProvider(int count)
        {
            // pos counts queued milliseconds, so pos % 500 is 0 every fifth chunk (5 × 100 ms).
            pos += readMilliseconds;
            if (pos % 500 == 0)
            {
                OnMP3FileAdvanced500Ms();
            }

            // Live chunks set dataAdded, which is what the stall timer checks.
            if (IsNow)
            {
                AddData();
                dataAdded = true;
                return;
            }
            AudioFilePosition afp = PlaybackTimeline.GetAudio(Time);
            byte[] dataPcm = null;
            if (!afp.IsEmpty())
            {
                // The same file continues from skip rather than seeking to the timeline position.
                // Time only moves every 500 ms, so seeking on each chunk would replay the same
                // audio.
                if (afp.FileName == afpCurrent.FileName)
                {
                    dataPcm = GetAudio();
                }
                else
                {
                    string f = Path.Combine(playbackDirectory, afp.FileName);
                    wr = Decode(f);

                    // A new file starts at the position the timeline gives within it, converted to
                    // bytes.
                    skip = wr.Milliseconds2Bytes(afp.PositionInMS);

                    dataPcm = GetAudio();
                    afpCurrent = afp;
                }
            }
            else
            {
                // A gap in the timeline is filled with 100 ms of stereo silence, so the provider
                // never waits.
                dataPcm = AudioCompressionManager.Silence(Utils.format, readMilliseconds);
            }
            // The chunk is shortened with an integer divisor; at speed 3 the value passed is 100 /
            // 3 = 33.
            if(speed>1)
                dataPcm = AudioCompressionManager.ChangeSpeed(Utils.format, dataPcm, readMilliseconds/speed);
            IntPtr fp = IntPtr.Zero;
            byte[] dp1 = null;
            byte[] dp2 = null;
            short[] dataMono = null;
            // Only this device's half of the stereo chunk is measured, because the other half is
            // silence from ToStereo.
            AudioCompressionManager.SplitStereo(Utils.format, dataPcm, ref fp, ref dp1, ref dp2);

            if (IsLeft)
            {
                dataMono = AudioCompressionManager.RecalculateData(fp, dp1, -1);
            }
            else
            {
                dataMono = AudioCompressionManager.RecalculateData(fp, dp2, -1);
            }
            int level = SolvanexAudio.GetRMS(dataMono);

            vuMeter.Level = level << 2;
            // The whole stereo chunk is queued, not the mono half used for the meter.
            waveProvider.AddData(dataPcm); 
        
        }
        public event EventHandler<FileEventArgs> FileFinished;
        private void OnFileFinished(AudioFilePosition afpCurrent)
        {
            if (FileFinished != null)
            {
                FileFinished(this, new FileEventArgs(afpCurrent.FileName));
            }
        }
        public event EventHandler<FileEncounteredEventArgs> FileEncountered;
        private void OnFileEncountered(AudioFilePosition afp)
        {
            if(FileEncountered!=null)
            {
                // Temp files are reported with an empty name, so listeners see only recorded file
                // names.
                string file = Utils.IsTempFile(afp.FileName) ? "" : afp.FileName;
                FileEncountered(this, new FileEncounteredEventArgs(file, TimeSpan.FromMilliseconds(afp.PositionInMS)));
            }
        }
        /// <summary>
        /// Reads the next chunk from wr at skip and advances skip by the returned count. wr must
        /// already be decoded.
        /// </summary>
        byte[] GetAudio()
        {
            byte[] dataStereo = null;
            IntPtr formatStereo = IntPtr.Zero;
            int cnt = ToStereo(wr, skip, IsLeft, Muted, volume, ref formatStereo, ref dataStereo);
            skip += cnt;
            return dataStereo;
        }

        /// <summary>
        /// The stall timer is armed only while live and stopped otherwise, since dataAdded is set
        /// only by live chunks.
        /// </summary>
        private void StartPlayer()
        {
            player.Play();
            if (isNow)
                lackOfDataTimer.Start();
            else
                lackOfDataTimer.Stop();
        }
        /// <summary>
        /// Starts a stopped player or resumes a paused one, clearing queued audio when resuming. It
        /// then queues one chunk at the current Time, seeking to the exact timeline position even
        /// within the current file, so playback starts where Time points and not where the reader
        /// left off.
        /// </summary>
        public void Play()
        {
            if (player.PlaybackState == PlaybackState.Stopped)
            {
                try
                {
                    player.Init(waveProvider);
                    StartPlayer();
                }
                catch (Exception e)
                {
                    // If Init fails, a new provider with the same handler is tried once more; a
                    // second failure is only logged.
                    waveProvider = new NSolvanexWaveProvider(12000, readMilliseconds);
                    waveProvider.TimeElapsed +=
                        new EventHandler<TimeElapsedEventArgs>(WaveProvider_TimeElapsed);
                    try
                    {
                        player.Init(waveProvider);
                        StartPlayer();
                    }
                    catch (Exception ex)
                    {
                        System.Console.WriteLine("Exception in AudioDevice.Play. " + ex.Message);
                    }                 
                }
            }
            else
            {
                // Drops audio queued for an earlier position before resuming.
                waveProvider.ClearBuffer();
                if (player.PlaybackState == PlaybackState.Paused)
                {
                    try
                    {
                        player.Play();
                        if (isNow)
                            lackOfDataTimer.Start();
                    }
                    catch (Exception e)
                    {
                        try
                        {
                            // A failed resume rebuilds the player only when an output device
                            // exists. The recursive Play then finds the new player Stopped and
                            // initialises it.
                            if (WaveOut.DeviceCount > 0)
                            {
                                DisposeOfPlayer();
                                MakePlayer();
                                Play();
                            }
                        }
                        catch (Exception ex)
                        {                            
                            System.Console.WriteLine("Exception in AudioDevice.Play resume. " + ex.Message);
                        }
                    }
                }
            }


            AudioFilePosition afp = PlaybackTimeline.GetAudio(Time);
            lock (readLock)
            {
                if (!afp.IsEmpty())
                {
                    if (afp.FileName == afpCurrent.FileName)
                    {
                        // Re-seeks within the already decoded file instead of continuing from
                        // skip.
                        skip = wr.Milliseconds2Bytes(afp.PositionInMS);
                        byte[] data = GetAudio();
                        if (speed > 1)
                            data = AudioCompressionManager.ChangeSpeed(Utils.format, data, readMilliseconds / speed);
                        waveProvider.AddData(data);
                    }
                    else
                    {
                        string f = Path.Combine(playbackDirectory, afp.FileName);
                        wr = Decode(f);
                        long totalTime = wr.GetDurationInMS();
                        skip = wr.Milliseconds2Bytes(afp.PositionInMS);
                        // GetAudio advances skip by the mono bytes read, before any speed change, so
                        // the reader moves past the whole chunk even when fewer bytes are queued.
                        byte[] dataStereo = GetAudio();
                        if (speed > 1)
                            dataStereo = AudioCompressionManager.ChangeSpeed(Utils.format, dataStereo, readMilliseconds / speed);

                        waveProvider.AddData(dataStereo);
                        afpCurrent = afp;
                    }
                }
                else
                {
                    // A gap queues 100 ms of silence and resets afpCurrent, so the next file found
                    // is decoded.
                    byte[] dataStereo = AudioCompressionManager.Silence(Utils.format, readMilliseconds);
                    if (speed > 1)
                        dataStereo = AudioCompressionManager.ChangeSpeed(Utils.format, dataStereo, readMilliseconds / speed);
                    waveProvider.AddData(dataStereo);
                    afpCurrent = afp;
                }
            }
            play_Open(this, EventArgs.Empty);
        }

        /// <summary>
        /// Mutes with zeros or scales by volume, then merges the result into stereo on one side
        /// with silence of equal length on the other. It returns the mono length.
        /// </summary>
        private static int ToStereo(IntPtr formatPcm, byte[] dataPcm, bool isLeft, bool isMute, int volume, ref IntPtr formatStereo, ref byte[] dataStereo)
        {
            byte[] zeroData = new byte[dataPcm.Length];
            if (isMute)
            {
                dataPcm = zeroData;
            }
            else
            {
                int wholeValue = 255;
                // The 0 to 255 volume becomes 0 to 100 with integer division; 255 gives 100, and
                // 128 gives 12800 / 255 = 50.
                int val = readMilliseconds * volume / wholeValue;
                dataPcm = AudioCompressionManager.ChangeVolume(formatPcm, dataPcm, val);
            }
            byte[] d1 = isLeft ? dataPcm : zeroData;
            byte[] d2 = !isLeft ? dataPcm : zeroData;
            AudioCompressionManager.MergeStereo(formatPcm, d1, d2, ref formatStereo, ref dataStereo);
            return dataPcm.Length;
        }
        /// <summary>
        /// Reads 100 ms of the file starting at skipBytes, then applies the same mute, volume and
        /// stereo placement as the overload above.
        /// </summary>
        private static int ToStereo(AudioReader ar, int skipBytes, bool isLeft, bool isMute, int volume, ref IntPtr formatStereo, ref byte[] dataStereo)
        {
            IntPtr formatPcm = ar.ReadFormat();
            int bufferSize = ar.Milliseconds2Bytes(readMilliseconds);
            byte[] dataPcm = ar.ReadDataInBytes(skipBytes, bufferSize);
            // A short read is replaced by 100 ms of silence in the file's format. The returned
            // count, which GetAudio adds to skip, then reflects the substituted buffer rather than
            // the bytes read.
            if (dataPcm.Length < bufferSize)// occurs when you seek to the currect file and there is no data after it
            {
                dataPcm = AudioCompressionManager.Silence(formatPcm, readMilliseconds);
            }
            byte[] zeroData = new byte[dataPcm.Length];
            if (isMute)
            {
                dataPcm = zeroData;
            }
            else
            {
                int wholeValue = 255;
                int val = readMilliseconds * volume / wholeValue;
                dataPcm = AudioCompressionManager.ChangeVolume(formatPcm, dataPcm, val);
            }
            byte[] d1 = isLeft ? dataPcm : zeroData;
            byte[] d2 = !isLeft ? dataPcm : zeroData;
            AudioCompressionManager.MergeStereo(formatPcm, d1, d2, ref formatStereo, ref dataStereo);
            return dataPcm.Length;
        }
        /// <summary>
        /// Reads a chunk without returning or advancing any offset, unlike the instance GetAudio.
        /// </summary>
        private static byte[] GetAudio(AudioReader ar, int skipBytes, bool isLeft, bool isMute, int volume, int speed)
        {
            byte[] dataStereo = null;
            IntPtr formatStereo = IntPtr.Zero;
            ToStereo(ar, skipBytes, isLeft, isMute, volume, ref formatStereo, ref dataStereo);
            return dataStereo;
        }
        /// <summary>
        /// Closes the current reader before opening the next file. When the playback timeline has
        /// no TempAudioFile, a reader on a FileStream (in DecodeFile only temp files are opened
        /// that way) also has its file deleted.
        /// </summary>
        private AudioReader Decode(string fileName)
        {
            if (PlaybackTimeline.TempAudioFile == null && wr != null)
            {
                FileStream fs = wr.BaseStream as FileStream;
                if (fs != null)
                {
                    string tempFileName = fs.Name;
                    wr.Close();
                    wr = null;
                    File.Delete(tempFileName);
                }
            }
            if (wr != null)
            {
                wr.Close();
                wr = null;
            }
            return DecodeFile(fileName);
        }
        /// <summary>
        /// Temp files are read in place. MP3s are decoded entirely into an in-memory WAV first, so
        /// the cost grows with file length and falls on the request thread while it holds readLock.
        /// </summary>
        private static AudioReader DecodeFile(string fileName)
        {
            if (Utils.IsTempFile(fileName))
            {
                // ReadWrite sharing lets the file stay open for writing by others while it is
                // read.
                return new WaveReader(File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
            }
            try
            {
                // NAudio is tried first; any exception in this block falls through to the
                // Alvas.Audio decoder below.
                WaveStream pcm = WaveFormatConversionStream.CreatePcmStream(new Mp3FileReader(fileName));
                MemoryStream memStream = new MemoryStream();
                WaveFileWriter wfw = new WaveFileWriter(memStream, pcm.WaveFormat);
                // Reads about four seconds of PCM per pass; 16-bit stereo at 44100 Hz gives 176400
                // × 4 = 705600 bytes.
                byte[] buffer = new byte[pcm.WaveFormat.AverageBytesPerSecond * 4];
                while (true)
                {
                    int bytesRead = pcm.Read(buffer, 0, buffer.Length);
                    if (bytesRead == 0)
                    {
                        // The writer is flushed once at the end of the data, before the memory
                        // stream is handed to WaveReader.
                        wfw.Flush();
                        break;
                    }
                    wfw.Write(buffer, 0, bytesRead);
                }
                pcm.Close();
                pcm.Dispose();
                return new WaveReader(memStream);
            }

            catch
            {
                Mp3Reader mp3r = new Mp3Reader(File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
                MemoryStream memStream = new MemoryStream();
                // Converts the MP3 to a compatible PCM format before writing it into memory.
                IntPtr format = AudioCompressionManager.GetCompatibleFormat(mp3r.ReadFormat(), 1);
                WaveWriter wfw = new WaveWriter(memStream, AudioCompressionManager.FormatBytes(format));
                AudioCompressionManager.Convert(mp3r, wfw, false);

                mp3r.Close();
                return new WaveReader(memStream);
            }
        }

        /// <summary>
        /// Milliseconds queued so far, added to only by AddDataToProvider.
        /// </summary>
        private int pos;
        /// <summary>
        /// Notifies only on a real change, unlike Volume. The flag is read when each chunk is
        /// built, so it takes effect from the next chunk onward.
        /// </summary>
        public bool Muted
        {
            get { return muted; }
            set
            {
                if (muted != value)
                {
                    muted = value;
                    NotifyPropertyChanged(MutedProperty);
                }
            }
        }
        /// <summary>
        /// Requests Time moved forward by 100 × 5 = 500 ms.
        /// </summary>
        public void FastFoward()
        {
            Utils.SetTime(this, Time.Add(TimeSpan.FromMilliseconds(readMilliseconds * maxSpeed)));
        }

        /// <summary>
        /// Passes clock minus 100 ms, which lies inside the Time setter's live range (past clock
        /// minus 750 ms).
        /// </summary>
        public void FullForward()
        {
            DateTime now = SignalTrack.TimeSynchronizer.Now.Subtract(TimeSpan.FromMilliseconds(readMilliseconds));
            Utils.SetTime(this, now);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged on the calling thread, which may be a worker thread when called
        /// from property setters.
        /// </summary>
        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }


        private bool muted;
    }
}
