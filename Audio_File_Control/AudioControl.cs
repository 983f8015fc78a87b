/*
 * A WinForms user control that ties the left and right channels of one SolvanexAudio engine to two
 * AudioFileControl timelines, two AudioPanel play/hold panels and two VU meters. Engine events
 * such as time changes, files met and finished, recordings started and ended, and raw records
 * arrive through handlers wired in Init and InitAudioControl. Those handlers update the child
 * controls, feed per-channel DTMF detectors and are raised again as this control's own Left/Right
 * events. Each channel keeps a Mode that decides whether the whole control is Enabled, and a
 * ChannelStatus state machine, recomputed on each channel event, that fires playback and real-time
 * start/end events. Most setters pass a value to the engine and copy the kept value into
 * Properties.AudioSettings, which SaveSettings persists, while a sync checkbox mirrors time, span
 * and play state between the two channels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alvas.Audio;
using Galtebex.GaltebexData;
using SignalTrack;
using TargetTrackCDB;

namespace Audio_File_Control
{
    /// <summary>
    /// SolvanexAudio control that hooks everything together.
    /// </summary>
    public class AudioControl : UserControl
    {
        #region Nested Types

        /// <summary>
        /// State of the per-channel machine run by CalculateLeftChannelStatus and
        /// CalculateRightChannelStatus; Playback and RealTime are only reached from Waiting, and
        /// both return to Waiting when their condition stops holding.
        /// </summary>
        public enum ChannelStatus
        {
            /// <summary>
            /// Also the state every explicit time set returns to, so the next channel event decides
            /// afresh between Playback and RealTime.
            /// </summary>
            Waiting,
            /// <summary>
            /// Entered when the file control shows a non-empty file name; left only when that name
            /// becomes empty.
            /// </summary>
            Playback,
            /// <summary>
            /// Entered while the channel is recording and the shown time is at or after that
            /// recording's start time.
            /// </summary>
            RealTime
        }

        /// <summary>
        /// Per-channel operating mode; the control stays Enabled while at least one of the two
        /// channels is not Disabled.
        /// </summary>
        public enum Mode
        {
            /// <summary>
            /// Set by the constructor, by DisableLeftChannel/DisableRightChannel, and whenever the
            /// channel's playback directory is null or empty.
            /// </summary>
            Disabled,
            /// <summary>
            /// Set when a playback directory is given to a Disabled channel, and when the channel's
            /// AudioPanel reports that it is not playing.
            /// </summary>
            Hold,
            /// <summary>
            /// Set only from the PlayHoldChanged handlers, when the sending panel reports
            /// IsPlaying.
            /// </summary>
            Play
        }

        enum ModeEvent
        {
            PlayHoldChange,
            FileEncountered,
            FileFinished,
            TimeTick
        }

        #endregion Nested Types

        #region Events

        /// <summary>
        /// Raised with the current file name when the left state machine moves from Waiting to
        /// Playback.
        /// </summary>
        public event EventHandler<FileEventArgs> LeftChannelPlaybackStarted;
        /// <summary>
        /// Raised with null arguments when left Playback ends, and also each time the intercept
        /// display requests a new time.
        /// </summary>
        public event EventHandler LeftChannelPlaybackEnded;
        /// <summary>
        /// Raised after the start time in the shared arguments has been moved back 100 ms and shown
        /// on the left file control.
        /// </summary>
        public event SolvanexAudio.RecordingStartEventHandler LeftChannelRecordingStarted;
        /// <summary>
        /// Raised with the recorded file path after the file has been written with its header and
        /// before it is added to the record timeline.
        /// </summary>
        public event SolvanexAudio.RecordingEndEventHandler LeftChannelRecordingEnded;
        /// <summary>
        /// Forwarded with the same arguments for each left TimeChanged, after the file control, the
        /// status machine and the intercept display are updated.
        /// </summary>
        public event EventHandler<TimeEventArgs> LeftChannelTimeChange;
        public event EventHandler LeftChannelRealTimePlaybackStarted;
        public event EventHandler LeftChannelRealTimePlaybackEnded;
        /// <summary>
        /// Transcript and file-selection events are forwarded from the left file control with this
        /// control as the sender.
        /// </summary>
        public event EventHandler<FileEventArgs> LeftChannelTranscriptEdit;
        public event EventHandler<FileEventArgs> LeftChannelFileSelected;
        public event EventHandler<FileEventArgs> LeftChannelTranscriptDelete;
        /// <summary>
        /// Raised with null arguments when the engine reports a PropertyChanged named
        /// LeftChannelStopRecordingDelay.
        /// </summary>
        public event EventHandler LeftChannelHoldStopRecordingDelayChange;

        /// <summary>
        /// Right-channel counterparts of the left events, raised at the same points by the
        /// right-channel handlers.
        /// </summary>
        public event EventHandler<FileEventArgs> RightChannelPlaybackStarted;
        public event EventHandler RightChannelPlaybackEnded;
        public event SolvanexAudio.RecordingStartEventHandler RightChannelRecordingStarted;
        public event SolvanexAudio.RecordingEndEventHandler RightChannelRecordingEnded;
        public event EventHandler<TimeEventArgs> RightChannelTimeChange;
        public event EventHandler RightChannelRealTimePlaybackStarted;
        public event EventHandler RightChannelRealTimePlaybackEnded;
        public event EventHandler<FileEventArgs> RightChannelTranscriptEdit;
        public event EventHandler<FileEventArgs> RightChannelTranscriptDelete;
        public event EventHandler<FileEventArgs> RightChannelFileSelected;
        public event EventHandler RightChannelHoldStopRecordingDelayChange;
        /// <summary>
        /// Raised with false after the right-channel controls are hidden and with true after they
        /// are shown again.
        /// </summary>
        public event EventHandler<ChannelControlsDisplayedEventArgs> ShowOrHideRightChannelControls;

        #endregion Events

        /// <summary>
        /// Returns the live list that the left DTMF detector appends to and that each left
        /// recording start clears; callers get the same list instance, so they see later changes.
        /// </summary>
        public List<char> LeftChannelDTMFCharacters
        {
            get { return leftChannelDTMFCharacters; }
        }

        /// <summary>
        /// Right-channel counterpart of LeftChannelDTMFCharacters, cleared at each right recording
        /// start.
        /// </summary>
        public List<char> RightChanneDTMFCharacters
        {
            get { return rightChanneDTMFCharacters; }
        }

        /// <summary>
        /// Current state of each channel's status machine; it starts at Waiting because that is the
        /// enum's first member and so its default value.
        /// </summary>
        ChannelStatus leftChannelStatus;
        ChannelStatus rightChannelStatus;
        /// <summary>
        /// Created in Init; each received left record is passed to it, and each tone it reports is
        /// appended to leftChannelDTMFCharacters.
        /// </summary>
        private DTMFDetector leftChannelDtmfDetector;
        private APRSDecoder leftChannelAPRSDecoder;
        private List<char> leftChannelDTMFCharacters;

        private DTMFDetector rightChannelDtmfDetector;
        private List<char> rightChanneDTMFCharacters;

        /// <summary>
        /// Set through the InterceptDisplay property; SetInterceptDisplayDataSource pushes the
        /// overlapping left files to it.
        /// </summary>
        private InterceptDisplay interceptDisplay;

        /// <summary>
        /// The single audio engine that the properties and handlers here read from and write to; it
        /// is created first in the constructor because everything else depends on it.
        /// </summary>
        private SolvanexAudio solvanexAudio;
        /// <summary>
        /// Backing fields, written only through SetLeftChannelMode and SetRightChannelMode so that
        /// Enabled is recomputed on each change.
        /// </summary>
        private Mode leftChannelMode;
        private Mode rightChannelMode;

        /// <summary>
        /// A null value is ignored and the previous display stays in place. Each non-null
        /// assignment adds a TimeChangeRequest handler, so assigning the same display twice
        /// subscribes this control to it twice.
        /// </summary>
        public InterceptDisplay InterceptDisplay
        {
            get { return interceptDisplay; }
            set
            {
                if (value != null)
                {
                    interceptDisplay = value;
                    interceptDisplay.TimeChangeRequest += new EventHandler<TimeEventArgs>(interceptDisplay_TimeChangeRequest);
                }
            }
        }


        /// <summary>
        /// Ends any left playback by raising LeftChannelPlaybackEnded and resetting the status to
        /// Waiting, then moves the left channel to the requested time without forcing play.
        /// </summary>
        void interceptDisplay_TimeChangeRequest(object sender, TimeEventArgs e)
        {
            if (LeftChannelPlaybackEnded != null)
            {
                LeftChannelPlaybackEnded(this, null);
            }
            leftChannelStatus = ChannelStatus.Waiting;

            LeftChannelTime = e.Time;
        }


        #region External Streaming Members

        /// <summary>
        /// Format handles held by the engine for external streaming; the silence fallback and
        /// chunk-size helpers read them.
        /// </summary>
        public IntPtr LeftExtStreamFormat
        {
            get { return solvanexAudio.LeftExtStreamFormat; }
        }

        public IntPtr RightExtStreamFormat
        {
            get { return solvanexAudio.RightExtStreamFormat; }
        }

        #endregion External Streaming Members

        #region Public Properties

        /// <summary>
        /// Hidden from the designer so these engine-backed values are not serialized into designer
        /// code.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SolvanexAudio.AudioSource RightSource
        {
            get { return solvanexAudio.RightSource; }
            set { solvanexAudio.RightSource = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SolvanexAudio.AudioSource LeftSource
        {
            get { return solvanexAudio.LeftSource; }
            set { solvanexAudio.LeftSource = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime LeftChannelTime
        {
            get { return solvanexAudio.LeftChannel.Time; }
            set
            {
                // Goes through SetLeftChannelTime with forcePlay false, so a plain property set
                // never forces playback.
                SetLeftChannelTime(value, false);
            }
        }

        /// <summary>
        /// Resets the status to Waiting before moving the channel, so the TimeChanged that follows
        /// can work out Playback or RealTime again from the new position; Utils.SetTime then moves
        /// the engine channel.
        /// </summary>
        private void SetLeftChannelTime(DateTime time, bool forcePlay)
        {
            leftChannelStatus = ChannelStatus.Waiting;
            Utils.SetTime(solvanexAudio.LeftChannel, time, forcePlay);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double RightChannelFrequency
        {
            // Write-only; the value goes straight to the right file control's Frequency.
            set { rightAudioFileControl.Frequency = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double LeftChannelFrequency
        {
            set { leftAudioFileControl.Frequency = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime RightChannelTime
        {
            get { return solvanexAudio.RightChannel.Time; }
            set
            {
                SetRightChannelTime(value, false);
            }
        }

        /// <summary>
        /// Right-channel counterpart of SetLeftChannelTime, with the same reset to Waiting before
        /// the move.
        /// </summary>
        private void SetRightChannelTime(DateTime time, bool forcePlay)
        {
            rightChannelStatus = ChannelStatus.Waiting;
            Utils.SetTime(solvanexAudio.RightChannel, time, forcePlay);
        }

        /// <summary>
        /// Forwarded to the engine; LeftExtStreamFormat then reads the engine's format handle back.
        /// </summary>
        public void SetLeftExternalStreamFormat(short bitsPerSample, int samplingRate)
        {
            solvanexAudio.SetLeftExternalStreamFormat(bitsPerSample, samplingRate);
        }

        public void SetRightExternalStreamFormat(short bitsPerSample, int samplingRate)
        {
            solvanexAudio.SetRightExternalStreamFormat(bitsPerSample, samplingRate);
        }

        /// <summary>
        /// The engine pulls left stream data through this event; if several handlers subscribe, the
        /// delegate call returns the value of the last one.
        /// </summary>
        public event SolvanexAudio.GetDataEventHandler LeftChannelStreamData;
        /// <summary>
        /// Returns the subscriber's bytes, or 500 ms of silence in the left external format when no
        /// one subscribes or the subscriber returns null, so the engine always receives a buffer.
        /// </summary>
        protected virtual byte[] OnLeftChannelStreamData()
        {
            if (LeftChannelStreamData != null)
            {
                byte[] result = LeftChannelStreamData();
                if (result != null)
                {
                    return result;
                }
                else
                {
                    return AudioCompressionManager.Silence(LeftExtStreamFormat, 500);
                }
            }
            else
            {
                return AudioCompressionManager.Silence(LeftExtStreamFormat, 500);
            }
        }

        /// <summary>
        /// Right-channel data source, used the same way as LeftChannelStreamData.
        /// </summary>
        public event SolvanexAudio.GetDataEventHandler RightChannelStreamData;
        /// <summary>
        /// Same fallback as OnLeftChannelStreamData: 500 ms of silence in the right external format
        /// when there is no subscriber or it returns null.
        /// </summary>
        protected virtual byte[] OnRightChannelStreamData()
        {
            if (RightChannelStreamData != null)
            {
                byte[] result = RightChannelStreamData();
                if (result != null)
                {
                    return result;
                }
                else
                {
                    return AudioCompressionManager.Silence(RightExtStreamFormat, 500);
                }
            }
            else
            {
                return AudioCompressionManager.Silence(RightExtStreamFormat, 500);
            }
        }

        /// <summary>
        /// Given to the engine in InitAudioControl; routing through the virtual On methods lets a
        /// subclass change the data supplied.
        /// </summary>
        private byte[] solvanexAudio_RightChannelStreamData()
        {
            return OnRightChannelStreamData();
        }

        private byte[] solvanexAudio_LeftChannelStreamData()
        {
            return OnLeftChannelStreamData();
        }

        /// <summary>
        /// Converts an interval in milliseconds to a byte count in the left external format, so the
        /// result depends on SetLeftExternalStreamFormat having set that format.
        /// </summary>
        public int GetLeftChannelChunkSize(int interval)
        {
            return AudioCompressionManager.Milliseconds2Bytes(LeftExtStreamFormat, interval);
        }

        public int GetRightChannelChunkSize(int interval)
        {
            return AudioCompressionManager.Milliseconds2Bytes(RightExtStreamFormat, interval);
        }

        public bool LeftChannelIsRecording
        {
            get { return solvanexAudio.LeftChannelIsRecording; }
        }

        public bool RightChannelIsRecordeing
        {
            get { return solvanexAudio.RightChannelIsRecording; }
        }

        /// <summary>
        /// Copies every current value into the settings object before saving, because the sync
        /// state is only captured in WriteAudioSettings.
        /// </summary>
        public void SaveSettings()
        {
            WriteAudioSettings();
            Properties.AudioSettings.Default.Save();
        }

        /// <summary>
        /// The span is stored as whole seconds by truncation, so a 10.7 s span is saved as 10.
        /// </summary>
        private void WriteAudioSettings()
        {
            Properties.AudioSettings.Default.LeftChannelMonitoringEnabled = LeftChannelMonitoringEnabled;
            Properties.AudioSettings.Default.LeftChannelMuted = LeftChannelMuted;
            Properties.AudioSettings.Default.LeftChannelRange = (int)LeftChannelTimeSpan.TotalSeconds;
            Properties.AudioSettings.Default.LeftChannelSquelchLevel = LeftChannelSquelchLevel;
            Properties.AudioSettings.Default.LeftChannelStopRecordingDelay = LeftChannelStopRecordingDelay;
            Properties.AudioSettings.Default.LeftChannelVolume = LeftChannelVolume;
            Properties.AudioSettings.Default.LeftDcOffset = LeftDcOffset;

            Properties.AudioSettings.Default.RightChannelMonitoringEnabled = RightChannelMonitoringEnabled;
            Properties.AudioSettings.Default.RightChannelMuted = RightChannelMuted;
            Properties.AudioSettings.Default.RightChannelRange = (int)RightChannelTimeSpan.TotalSeconds;
            Properties.AudioSettings.Default.RightChannelSquelchLevel = RightChannelSquelchLevel;
            Properties.AudioSettings.Default.RightChannelStopRecordingDelay = RightChannelStopRecordingDelay;
            Properties.AudioSettings.Default.RightChannelVolume = RightChannelVolume;
            Properties.AudioSettings.Default.RightDcOffset = RightDcOffset;

            // The sync checkbox state has no property of its own, so it is copied straight from
            // the control.
            Properties.AudioSettings.Default.LeftAndRightSync = syncCheckBox.Checked;
        }

        #endregion Public Properties

        #region Constructors

        /// <summary>
        /// solvanexAudio must exist before InitializeComponent and Init, because Init wires its channels
        /// into the child controls. Both modes end up Disabled, which also sets Enabled to false
        /// until a playback directory is assigned.
        /// </summary>
        public AudioControl()
        {
            solvanexAudio = new SolvanexAudio();
            // Subscribed before Init runs, so a stop-delay PropertyChanged raised while Init reads
            // the saved settings is already forwarded.
            solvanexAudio.PropertyChanged += new PropertyChangedEventHandler(solvanexAudio_PropertyChanged);

            InitializeComponent();

            Init();

            // Setting Enabled to false here also runs OnEnabledChanged, which removes the
            // forced-time handler; removing a handler that was never added has no effect.
            RightChannelMode = Mode.Disabled;
            LeftChannelMode = Mode.Disabled;

            // Both file controls start with a frequency of zero once the child controls exist.
            rightAudioFileControl.Frequency = 0;
            leftAudioFileControl.Frequency = 0;
        }

        /// <summary>
        /// Recursively deletes the saved timeline folder under the user's application data; nothing
        /// happens if the folder does not exist.
        /// </summary>
        public static void DeleteSavedTimeLines()
        {
            string appDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Corvane Labs\\TargetTrack";

            if (Directory.Exists(appDataPath))
                Directory.Delete(appDataPath, true);
        }

        /// <summary>
        /// Events are matched on property-name strings. Renaming either property in SolvanexAudio stops
        /// these notifications without a compile error.
        /// </summary>
        void solvanexAudio_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "LeftChannelStopRecordingDelay")
            {
                if (LeftChannelHoldStopRecordingDelayChange != null)
                {
                    LeftChannelHoldStopRecordingDelayChange(this, null);
                }
            }
            if (e.PropertyName == "RightChannelStopRecordingDelay")
            {
                if (RightChannelHoldStopRecordingDelayChange != null)
                {
                    RightChannelHoldStopRecordingDelayChange(this, null);
                }
            }
        }
        
        #endregion Constructors

        #region Public methods

        /// <summary>
        /// Wires the engine channel events and the file control events, reads the saved settings
        /// through InitAudioControl, and only then gives the panels and file controls their engine
        /// channels.
        /// </summary>
        private void Init()
        {
            // Each channel has three handlers: time changes update the shown time, and file
            // encountered or finished update the file name; all three then rerun the status
            // machine.
            solvanexAudio.LeftChannel.TimeChanged += new EventHandler<TimeEventArgs>(LeftDevice_TimeChanged);
            solvanexAudio.LeftChannel.FileEncountered += new EventHandler<FileEncounteredEventArgs>(LeftDevice_FileEncountered);
            solvanexAudio.LeftChannel.FileFinished += new EventHandler<FileEventArgs>(LeftDevice_FileFinished);

            solvanexAudio.RightChannel.TimeChanged += new EventHandler<TimeEventArgs>(RightDevice_TimeChanged);
            solvanexAudio.RightChannel.FileEncountered += new EventHandler<FileEncounteredEventArgs>(RightDevice_FileEncountered);
            solvanexAudio.RightChannel.FileFinished += new EventHandler<FileEventArgs>(RightDevice_FileFinished);

            // Subscribed before InitAudioControl, so any TimeSpanChanged raised while the saved
            // spans are applied already reaches the sync handlers.
            leftAudioFileControl.TimeSpanChanged += new EventHandler(leftAudioFileControl_TimeSpanChanged);
            leftAudioFileControl.NewNetworkSelected += leftAudioFileControl_NewNetworkSelected;

            rightAudioFileControl.TimeSpanChanged += new EventHandler(rightAudioFileControl_TimeSpanChanged);
            rightAudioFileControl.NewNetworkSelected += rightAudioFileControl_NewNetworkSelected;

            InitAudioControl();

            // The left panel is given true and the right panel false for the same shared engine.
            leftAudioPanel.SetSolvanexAudio(solvanexAudio, true);
            leftAudioFileControl.Channel = solvanexAudio.LeftChannel;

            rightAudioPanel.SetSolvanexAudio(solvanexAudio, false);
            rightAudioFileControl.Channel = solvanexAudio.RightChannel;

            // Each channel gets its own detector and character list; the lists are created here,
            // so the DTMF properties return null before Init.
            leftChannelDtmfDetector = new DTMFDetector();
            leftChannelDtmfDetector.DTMFToneDetected += new DTMFDetector.DTMFEventHandler(leftChannelDtmfDetector_DTMFToneDetected);
            leftChannelDTMFCharacters = new List<char>();

            rightChannelDtmfDetector = new DTMFDetector();
            rightChannelDtmfDetector.DTMFToneDetected += new DTMFDetector.DTMFEventHandler(rightChannelDtmfDetector_DTMFToneDetected);
            rightChanneDTMFCharacters = new List<char>();

            // Only the right detector is given this threshold; the left detector keeps
            // DTMFDetector's default.
            rightChannelDtmfDetector.DtmfThreshold = 7e+11;


            // Must run after the Channel assignments above, because it writes through the file
            // controls' Channel, which the designer leaves null.
            leftAudioFileControl.Channel.VuMeter = leftChannelVUMeter;
            rightAudioFileControl.Channel.VuMeter = rightChannelVUMeter;
        }
        
        /// <summary>
        /// Sends the intercept display every left timeline file that overlaps a window centred on
        /// the rounded left time. The half span uses integer division, so a 10 s span gives 5 s on
        /// each side and an 11 s span also gives 5 s. With the time at 12:00:10 and a 10 s span,
        /// the window is 12:00:05 to 12:00:15, and a file from 12:00:03 to 12:00:08 is included.
        /// </summary>
        private void SetInterceptDisplayDataSource()
        {
            // Guards the case where settings are applied in InitAudioControl before Init has set
            // leftAudioFileControl.Channel.
            if (leftAudioFileControl.Channel != null)
            {
                int spanSeconds = (int)leftAudioFileControl.AudioTimeSpan.TotalSeconds;
                DateTime roundedDTG = leftAudioFileControl.Channel.Time.RoundTime();
                DateTime startTime = roundedDTG - TimeSpan.FromSeconds(spanSeconds / 2);
                DateTime endTime = roundedDTG + TimeSpan.FromSeconds(spanSeconds / 2);


                // One filter per overlap condition: a file is kept only if it starts no later than
                // the window end and ends no earlier than the window start, so a file touching
                // either edge still counts.
                IEnumerable<AudioFileInfo> list = leftAudioFileControl.Channel.PlaybackTimeline.AudioFileInfoList.Where(af => af.StartTime <= endTime);
                IEnumerable<AudioFileInfo> list2 = leftAudioFileControl.Channel.PlaybackTimeline.AudioFileInfoList.Where(af => af.EndTime >= startTime);

                // Intersect also removes duplicates, comparing AudioFileInfo with its default
                // equality.
                list = list.Intersect(list2);

                // Once the left channel is set, left time and span changes both reach this call,
                // so InterceptDisplay needs to be assigned by then.
                InterceptDisplay.UpdateFileInfo(list);
            }
        }

        /// <summary>
        /// With sync on, a changed right span is copied to the left. The inequality check ends the
        /// echo: the left handler then finds the spans equal and does not write back.
        /// </summary>
        void rightAudioFileControl_TimeSpanChanged(object sender, EventArgs e)
        {
            if (syncCheckBox.Checked)
            {
                if (RightChannelTimeSpan != LeftChannelTimeSpan)
                {
                    LeftChannelTimeSpan = RightChannelTimeSpan;
                }
            }
        }

        /// <summary>
        /// Refreshes the intercept display first, because its window depends on the left span, then
        /// mirrors the span to the right when sync is on.
        /// </summary>
        void leftAudioFileControl_TimeSpanChanged(object sender, EventArgs e)
        {
            SetInterceptDisplayDataSource();

            if (syncCheckBox.Checked)
            {
                if (LeftChannelTimeSpan != RightChannelTimeSpan)
                {
                    RightChannelTimeSpan = LeftChannelTimeSpan;
                }
            }
        }

        /// <summary>
        /// An empty file name is what CalculateRightChannelStatus reads as the end of Playback.
        /// </summary>
        void RightDevice_FileFinished(object sender, FileEventArgs e)
        {
            rightAudioFileControl.FileName = "";
            CalculateRightChannelStatus();
        }

        /// <summary>
        /// The name is put on the file control before the status check, so Waiting can move to
        /// Playback and report this file.
        /// </summary>
        void RightDevice_FileEncountered(object sender, FileEncounteredEventArgs e)
        {
            rightAudioFileControl.FileName = e.FileName;
            CalculateRightChannelStatus();
        }

        /// <summary>
        /// The shown time is updated before the status check, which compares setTime with the
        /// recording start to decide RealTime; the event is forwarded afterwards.
        /// </summary>
        void RightDevice_TimeChanged(object sender, TimeEventArgs e)
        {
            rightAudioFileControl.setTime = e.Time;
            CalculateRightChannelStatus();

            if (RightChannelTimeChange != null)
            {
                RightChannelTimeChange.Invoke(this, e);
            }
        }

        /// <summary>
        /// Left counterpart of RightDevice_FileFinished: clears the file name so that Playback can
        /// end.
        /// </summary>
        void LeftDevice_FileFinished(object sender, FileEventArgs e)
        {
            leftAudioFileControl.FileName = "";
            CalculateLeftChannelStatus();
        }

        /// <summary>
        /// Puts the new file name on the left file control before the status check, as the right
        /// handler does.
        /// </summary>
        void LeftDevice_FileEncountered(object sender, FileEncounteredEventArgs e)
        {
            leftAudioFileControl.FileName = e.FileName;
            CalculateLeftChannelStatus();
        }

        /// <summary>
        /// Same order as the right handler, plus a refresh of the intercept display, whose window
        /// follows the left time.
        /// </summary>
        void LeftDevice_TimeChanged(object sender, TimeEventArgs e)
        {
            leftAudioFileControl.setTime = e.Time;
            CalculateLeftChannelStatus();
            SetInterceptDisplayDataSource();
            if (LeftChannelTimeChange != null)
            {
                LeftChannelTimeChange.Invoke(this, e);
            }
        }

        #endregion Public methods

        #region public methods

        /// <summary>
        /// This hides Component.Dispose instead of overriding it, so it runs only when called
        /// through an AudioControl reference. Recording on both channels is stopped, and the thread
        /// then waits one second before solvanexAudio is disposed.
        /// </summary>
        public new void Dispose()
        {
            solvanexAudio.StopLeftChannelRecording();
            solvanexAudio.StopRightChannelRecording();
            System.Threading.Thread.Sleep(1000);

            solvanexAudio.Dispose();

            base.Dispose();
        }

        /// <summary>
        /// The setter is private; callers change the mode through DisableLeftChannel,
        /// RestoreLeftChannel or the playback directory.
        /// </summary>
        public Mode LeftChannelMode
        {
            get { return leftChannelMode; }
            private set
            {
                SetLeftChannelMode(value);
            }
        }

        /// <summary>
        /// Stores the mode, then recomputes Enabled from both channels; Left Hold with Right
        /// Disabled keeps it true, and only both Disabled makes it false.
        /// </summary>
        private void SetLeftChannelMode(Mode value)
        {
            leftChannelMode = value;

            this.Enabled = (rightChannelMode != Mode.Disabled || leftChannelMode != Mode.Disabled);
        }

        /// <summary>
        /// Turns off recording on both engine channels, not only the left, then marks the left
        /// channel Disabled.
        /// </summary>
        public void DisableLeftChannel()
        {
            solvanexAudio.LeftChannelRecordingEnabled = false;
            solvanexAudio.RightChannelRecordingEnabled = false;
            SetLeftChannelMode(Mode.Disabled);
        }

        /// <summary>
        /// Write-only switch applied to both channels at once; the manual recording button and
        /// ManualRecordingEnabled go through it.
        /// </summary>
        public bool RecordingEnabled
        {
            set
            {
                solvanexAudio.LeftChannelRecordingEnabled = value;
                solvanexAudio.RightChannelRecordingEnabled = value;
            }
        }

        /// <summary>
        /// The getter reports whether the manual button is visible. The setter acts only when the
        /// value differs from the stored setting: turning manual mode off forces recording on, and
        /// turning it on makes recording follow the button's checked state. The new value is saved
        /// at once.
        /// </summary>
        public bool ManualRecordingEnabled
        {
            get { return manualRecordingCheckbox.Visible; }
            set
            {
                if (value != Properties.AudioSettings.Default.ManualRecordingEnabled)
                {
                    if (value == false)
                    {
                        RecordingEnabled = true;
                    }
                    else
                    {
                        RecordingEnabled = manualRecordingCheckbox.Checked;
                    }

                    manualRecordingCheckbox.Visible = value;
                    Properties.AudioSettings.Default.ManualRecordingEnabled = value;
                    Properties.AudioSettings.Default.Save();
                }
            }
        }

        /// <summary>
        /// Touches only the right channel, unlike RecordingEnabled.
        /// </summary>
        public bool RightChannelRecordingEnabled
        {
            set
            {
                solvanexAudio.RightChannelRecordingEnabled = value;
            }
        }

        /// <summary>
        /// Acts only while the left channel is Disabled. It turns recording back on for both
        /// channels and replays the left panel's play/hold state, which sets Play or Hold and so
        /// restores Enabled.
        /// </summary>
        public void RestoreLeftChannel()
        {
            if (LeftChannelMode == Mode.Disabled)
            {
                solvanexAudio.LeftChannelRecordingEnabled = true;
                solvanexAudio.RightChannelRecordingEnabled = true;
                // Calls the handler directly with the panel as sender, because the handler casts
                // its sender to AudioPanel.
                leftAudioPanel_PlayHoldChanged(leftAudioPanel, new EventArgs());
            }
        }

        /// <summary>
        /// Unlike DisableLeftChannel, this leaves left-channel recording untouched.
        /// </summary>
        public void DisableRightChannel()
        {
            solvanexAudio.RightChannelRecordingEnabled = false;
            SetRightChannelMode(Mode.Disabled);
        }

        /// <summary>
        /// Acts only while the right channel is Disabled, and re-enables only right-channel
        /// recording before replaying the right panel's play/hold state.
        /// </summary>
        public void RestoreRightChannel()
        {
            if (RightChannelMode == Mode.Disabled)
            {
                solvanexAudio.RightChannelRecordingEnabled = true;
                rightAudioPanel_PlayHoldChanged(rightAudioPanel, new EventArgs());
            }
        }

        public Mode RightChannelMode
        {
            get { return rightChannelMode; }
            private set
            {
                SetRightChannelMode(value);
            }
        }

        /// <summary>
        /// Right-channel counterpart of SetLeftChannelMode, with the same Enabled rule.
        /// </summary>
        private void SetRightChannelMode(Mode value)
        {
            rightChannelMode = value;
            this.Enabled = (rightChannelMode != Mode.Disabled || leftChannelMode != Mode.Disabled);
        }

        /// <summary>
        /// Subscribes to the static Utils.forcedTimeChange while enabled and unsubscribes when
        /// disabled. Removal with a new delegate works because delegates for the same method and
        /// target compare equal.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (this.Enabled)
            {
                Utils.forcedTimeChange += new EventHandler<TimeEventArgs>(Utils_forcedTimeChange);
            }
            else
            {
                Utils.forcedTimeChange -= new EventHandler<TimeEventArgs>(Utils_forcedTimeChange);
            }
        }

        /// <summary>
        /// Set while this handler writes one channel's time, so a forced time change raised during
        /// that write is not mirrored back to the other channel.
        /// </summary>
        private bool forcedTimeChangeInProgress;

        /// <summary>
        /// With sync on, a forced time change from one engine channel is copied to the other
        /// channel; a sender that is neither channel is ignored.
        /// </summary>
        void Utils_forcedTimeChange(object sender, TimeEventArgs e)
        {
            if (syncCheckBox.Checked)
            {
                if (!forcedTimeChangeInProgress)
                {
                    forcedTimeChangeInProgress = true;
                    if (sender == solvanexAudio.LeftChannel)
                    {
                        RightChannelTime = e.Time;
                    }
                    else
                    {
                        if (sender == solvanexAudio.RightChannel)
                        {
                            LeftChannelTime = e.Time;
                        }
                    }
                }
                forcedTimeChangeInProgress = false;
            }
        }
        #endregion

        #region Public Properties

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public short LeftDcOffset
        {
            get
            {
                return solvanexAudio.LeftDcOffset;
            }
            // The stored setting is read back from solvanexAudio, not taken from the argument, so it
            // matches whatever value solvanexAudio kept.
            set
            {
                solvanexAudio.LeftDcOffset = value;
                Properties.AudioSettings.Default.LeftDcOffset = solvanexAudio.LeftDcOffset;
            }
        }

        /// <summary>
        /// Same read-back into the settings as LeftDcOffset, for the right channel.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public short RightDcOffset
        {
            get
            {
                return solvanexAudio.RightDcOffset;
            }
            set
            {
                solvanexAudio.RightDcOffset = value;
                Properties.AudioSettings.Default.RightDcOffset = solvanexAudio.RightDcOffset;
            }
        }

        /// <summary>
        /// Mute is held by the engine channel. Like the other setters here, it updates the settings
        /// object but leaves saving to SaveSettings or to another method that saves.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool LeftChannelMuted
        {
            get
            {
                return solvanexAudio.LeftChannel.Muted;
            }
            set
            {
                solvanexAudio.LeftChannel.Muted = value;
                Properties.AudioSettings.Default.LeftChannelMuted = solvanexAudio.LeftChannel.Muted;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool RightChannelMuted
        {
            get
            {
                return solvanexAudio.RightChannel.Muted;
            }
            set
            {
                solvanexAudio.RightChannel.Muted = value;
                Properties.AudioSettings.Default.RightChannelMuted = solvanexAudio.RightChannel.Muted;
            }
        }

        /// <summary>
        /// A request to turn monitoring on is ignored while the left playback directory is null or
        /// empty, and the setting is not written either; turning it off always goes through.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool LeftChannelMonitoringEnabled
        {
            get
            {
                return solvanexAudio.LeftChannelMonitoringEnabled;
            }
            set
            {
                if (value)
                {
                    if (!string.IsNullOrEmpty(LeftChannelPlaybackDirectory))
                    {
                        solvanexAudio.LeftChannelMonitoringEnabled = value;
                        Properties.AudioSettings.Default.LeftChannelMonitoringEnabled = solvanexAudio.LeftChannelMonitoringEnabled;
                    }
                }
                else
                {
                    solvanexAudio.LeftChannelMonitoringEnabled = value;
                    Properties.AudioSettings.Default.LeftChannelMonitoringEnabled = solvanexAudio.LeftChannelMonitoringEnabled;
                }
            }
        }

        /// <summary>
        /// Same rule as LeftChannelMonitoringEnabled, checked against the right playback directory.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool RightChannelMonitoringEnabled
        {
            get
            {
                return solvanexAudio.RightChannelMonitoringEnabled;
            }
            set
            {
                if (value)
                {
                    if (!string.IsNullOrEmpty(RightChannelPlaybackDirectory))
                    {
                        solvanexAudio.RightChannelMonitoringEnabled = value;
                        Properties.AudioSettings.Default.RightChannelMonitoringEnabled = solvanexAudio.RightChannelMonitoringEnabled;
                    }
                }
                else
                {
                    solvanexAudio.RightChannelMonitoringEnabled = value;
                    Properties.AudioSettings.Default.RightChannelMonitoringEnabled = solvanexAudio.RightChannelMonitoringEnabled;
                }
            }
        }

        /// <summary>
        /// A PropertyChanged named RightChannelStopRecordingDelay from the engine is raised again
        /// as RightChannelHoldStopRecordingDelayChange.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int RightChannelStopRecordingDelay
        {
            get
            {
                return solvanexAudio.RightChannelStopRecordingDelay;
            }
            set
            {
                solvanexAudio.RightChannelStopRecordingDelay = value;
                Properties.AudioSettings.Default.RightChannelStopRecordingDelay = solvanexAudio.RightChannelStopRecordingDelay;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int LeftChannelStopRecordingDelay
        {
            get
            {
                return solvanexAudio.LeftChannelStopRecordingDelay;
            }
            set
            {
                solvanexAudio.LeftChannelStopRecordingDelay = value;
                Properties.AudioSettings.Default.LeftChannelStopRecordingDelay = solvanexAudio.LeftChannelStopRecordingDelay;
            }
        }

        /// <summary>
        /// The first list goes to the left channel and the second to the right.
        /// </summary>
        public void BuildTimeLines(List<string> interceptDirectories, List<string> scanDirectories)
        {
            solvanexAudio.LeftChannel.BuildTimeLines(interceptDirectories);
            solvanexAudio.RightChannel.BuildTimeLines(scanDirectories);
        }

        /// <summary>
        /// Assigning the current path again does nothing; a different path goes through
        /// SetLeftChannelPlaybackDirectory.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string LeftChannelPlaybackDirectory
        {
            get
            {
                return solvanexAudio.LeftChannel.PlaybackDirectory;
            }
            set
            {
                if (value != solvanexAudio.LeftChannel.PlaybackDirectory)
                {
                    SetLeftChannelPlaybackDirectory(value);
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string LeftChannelRecordDirectory
        {
            get
            {
                return solvanexAudio.LeftChannel.RecordDirectory;
            }
            set
            {
                solvanexAudio.LeftChannel.RecordDirectory = value;
            }
        }

        /// <summary>
        /// Sets the path, hooks FileDeleted on whatever playback timeline the channel now exposes,
        /// updates the mode and shows the network name. Each call adds another FileDeleted handler.
        /// </summary>
        private void SetLeftChannelPlaybackDirectory(string value)
        {
            solvanexAudio.LeftChannel.PlaybackDirectory = value;
            solvanexAudio.LeftChannel.PlaybackTimeline.FileDeleted += new EventHandler(LeftTimeline_FileDeleted);
            SetLeftChannelMode();
            // Keeps the text after the last backslash: C:\data\net1 gives net1. A path with no
            // backslash is kept whole, because LastIndexOf returns -1 and Remove(0, 0) removes
            // nothing.
            string networkName = value.Remove(0, value.LastIndexOf('\\') + 1);
            leftAudioFileControl.SetNetworkName(networkName);
        }

        /// <summary>
        /// Rebuilds the left playback timeline and repaints the file control; it needs the channel
        /// that Init assigns.
        /// </summary>
        public void ResetLeftChannelTimeLine()
        {
            leftAudioFileControl.Channel.PlaybackTimeline.RebuildTimeLine();    //will reset playback timeline
            leftAudioFileControl.Invalidate();
        }

        public void ResetRightChannelTimeLine()
        {
            rightAudioFileControl.Channel.PlaybackTimeline.RebuildTimeLine();    //will reset playback timeline
            rightAudioFileControl.Invalidate();
        }

        /// <summary>
        /// Uses the same last-segment rule as SetLeftChannelPlaybackDirectory, applied to the
        /// engine's current path.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string LeftChannelNetworkName
        {
            get
            {
                string fullnetworkName = solvanexAudio.LeftChannel.PlaybackDirectory;
                return fullnetworkName.Remove(0, fullnetworkName.LastIndexOf('\\') + 1);
            }
        }

        /// <summary>
        /// Refreshes the left file panel after the playback timeline reports a deleted file.
        /// </summary>
        void LeftTimeline_FileDeleted(object sender, EventArgs e)
        {
            leftAudioFileControl.RefreshPanel();
        }

        /// <summary>
        /// Keeps the mode in line with the directory: an empty path forces Disabled, a path on a
        /// Disabled channel gives Hold, and Hold or Play stay as they are when a path is already
        /// present.
        /// </summary>
        private void SetLeftChannelMode()
        {
            if (string.IsNullOrEmpty(LeftChannelPlaybackDirectory))
            {
                if (LeftChannelMode != Mode.Disabled)
                {
                    LeftChannelMode = Mode.Disabled;                         //will also set enabled
                }
            }
            else
            {
                if (LeftChannelMode == Mode.Disabled)
                {
                    LeftChannelMode = Mode.Hold;                            //will also set enabled
                }
            }
        }

        /// <summary>
        /// Right-channel counterpart of SetLeftChannelMode.
        /// </summary>
        private void SetRightChannelMode()
        {
            if (string.IsNullOrEmpty(RightChannelPlaybackDirectory))
            {
                if (RightChannelMode != Mode.Disabled)
                {
                    RightChannelMode = Mode.Disabled;                        //will also set enabled
                }
            }
            else
            {
                if (RightChannelMode == Mode.Disabled)
                {
                    RightChannelMode = Mode.Hold;                            //will also set enabled
                }
            }
        }

        /// <summary>
        /// As on the left, assigning the current path again does nothing.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string RightChannelPlaybackDirectory
        {
            get
            {
                return solvanexAudio.RightChannel.PlaybackDirectory;
            }
            set
            {
                if (solvanexAudio.RightChannel.PlaybackDirectory != value)
                {
                    SetRightChannelPlaybackDirectory(value);
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string RightChannelNetworkName
        {
            get
            {
                string fullnetworkName = solvanexAudio.RightChannel.PlaybackDirectory;
                return fullnetworkName.Remove(0, fullnetworkName.LastIndexOf('\\') + 1);
            }
        }

        /// <summary>
        /// Unlike the left version, this does not pass a network name to the file control.
        /// </summary>
        private void SetRightChannelPlaybackDirectory(string value)
        {
            solvanexAudio.RightChannel.PlaybackDirectory = value;
            solvanexAudio.RightChannel.PlaybackTimeline.FileDeleted += new EventHandler(RightTimeline_FileDeleted);
            SetRightChannelMode();                                          //will also set enabled
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string RightChannelRecordDirectory
        {
            get
            {
                return solvanexAudio.RightChannel.RecordDirectory;
            }
            set
            {
                solvanexAudio.RightChannel.RecordDirectory = value;
            }
        }

        void RightTimeline_FileDeleted(object sender, EventArgs e)
        {
            rightAudioFileControl.RefreshPanel();
        }


        /// <summary>
        /// Hooks the recording, record and stream events, then chooses between recording and
        /// streaming. With one or more recorder devices it tries ForceRecording, and if that throws
        /// it falls back to ForceStreaming and writes the time and exception to the console. With
        /// no recorder it goes straight to streaming. Recording is then enabled on both channels
        /// before the saved settings are read.
        /// </summary>
        private void InitAudioControl()
        {
            solvanexAudio.RightChannelRecordingStarted += new SolvanexAudio.RecordingStartEventHandler(solvanexAudio_RightChannelRecordingStarted);
            solvanexAudio.RightChannelRecordingEnded += new SolvanexAudio.RecordingEndEventHandler(solvanexAudio_RightChannelRecordingEnded);

            solvanexAudio.LeftChannelRecordingStarted += new SolvanexAudio.RecordingStartEventHandler(solvanexAudio_LeftChannelRecordingStarted);
            solvanexAudio.LeftChannelRecordingEnded += new SolvanexAudio.RecordingEndEventHandler(solvanexAudio_LeftChannelRecordingEnded);

            solvanexAudio.LeftChannelRecordReceived += new SolvanexAudio.RecordReceivedEventHandler(solvanexAudio_LeftChannelRecordReceived);
            solvanexAudio.LeftChannelStreamData += new SolvanexAudio.GetDataEventHandler(solvanexAudio_LeftChannelStreamData);
            solvanexAudio.RightChannelStreamData += new SolvanexAudio.GetDataEventHandler(solvanexAudio_RightChannelStreamData);
            solvanexAudio.RightChannelRecordReceived += new SolvanexAudio.RecordReceivedEventHandler(solvanexAudio_RightChannelRecordReceived);

            if (RecorderEx.RecorderCount > 0)
            {
                try
                {
                    solvanexAudio.ForceRecording = true;
                }
                catch (Exception e)
                {
                    solvanexAudio.ForceStreaming = true;
                    Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.ff ") + "Exception " + e.ToString());
                }
            }
            else
            {
                solvanexAudio.ForceStreaming = true;
            }
            solvanexAudio.RightChannelRecordingEnabled = true;
            solvanexAudio.LeftChannelRecordingEnabled = true;

            ReadAudioSettings();
        }

        /// <summary>
        /// True when RecorderEx reports one or more recorder devices, the same test
        /// InitAudioControl uses to choose recording over streaming.
        /// </summary>
        public static bool RecorderAvailable
        {
            get { return RecorderEx.RecorderCount > 0; }
        }

        /// <summary>
        /// Applies the saved values through the public properties, so each goes to the engine or
        /// file control and is copied back into the settings from what that component kept.
        /// </summary>
        private void ReadAudioSettings()
        {
            LeftChannelMonitoringEnabled = Properties.AudioSettings.Default.LeftChannelMonitoringEnabled;
            LeftChannelMuted = Properties.AudioSettings.Default.LeftChannelMuted;
            LeftChannelTimeSpan = TimeSpan.FromSeconds(Properties.AudioSettings.Default.LeftChannelRange);
            LeftChannelSquelchLevel = Properties.AudioSettings.Default.LeftChannelSquelchLevel;
            LeftChannelStopRecordingDelay = Properties.AudioSettings.Default.LeftChannelStopRecordingDelay;
            LeftChannelVolume = Properties.AudioSettings.Default.LeftChannelVolume;
            LeftDcOffset = Properties.AudioSettings.Default.LeftDcOffset;

            RightChannelMonitoringEnabled = Properties.AudioSettings.Default.RightChannelMonitoringEnabled;
            RightChannelMuted = Properties.AudioSettings.Default.RightChannelMuted;
            RightChannelTimeSpan = TimeSpan.FromSeconds(Properties.AudioSettings.Default.RightChannelRange);
            RightChannelSquelchLevel = Properties.AudioSettings.Default.RightChannelSquelchLevel;
            RightChannelStopRecordingDelay = Properties.AudioSettings.Default.RightChannelStopRecordingDelay;
            RightChannelVolume = Properties.AudioSettings.Default.RightChannelVolume;
            RightDcOffset = Properties.AudioSettings.Default.RightDcOffset;

            // When the saved layout has the right side hidden, the right controls are hidden
            // again; this also disables the right channel and saves the setting.
            if (!Properties.AudioSettings.Default.RightChannelDisplayed)
            {
                HideScanReceiverControls();
            }

            // Image index 3 is the sync icon and 4 the disabled icon in imageList2. Setting
            // Checked in code does not raise Click, so the image is chosen here.
            syncCheckBox.Checked = Properties.AudioSettings.Default.LeftAndRightSync;
            if (syncCheckBox.Checked)
            {
                syncCheckBox.ImageIndex = 3;
            }
            else
            {
                syncCheckBox.ImageIndex = 4;
            }

            // Because the setter first compares with the stored setting, this only acts when the
            // saved value was false: recording then follows the manual button, the button is shown
            // and true is saved.
            ManualRecordingEnabled = true;
        }

        /// <summary>
        /// These six methods pass play, stop and jump-to-now requests to the matching AudioPanel.
        /// </summary>
        public void StartLeftChannel()
        {
            leftAudioPanel.StartChannelPlay();
        }

        public void StopLeftChannel()
        {
            leftAudioPanel.StopChannelPlay();
        }

        public void SetLeftChannelToCurrentTime()
        {
            leftAudioPanel.MoveToCurrentTime();
        }

        public void StartRightChannel()
        {
            rightAudioPanel.StartChannelPlay();
        }

        public void StopRightChannel()
        {
            rightAudioPanel.StopChannelPlay();
        }

        public void SetRightChannelToCurrentTime()
        {
            rightAudioPanel.MoveToCurrentTime();
        }

        void solvanexAudio_RecordReceived(object sender, RecordReceivedEventArgs e)
        {
        }

        /// <summary>
        /// Runs when the engine finishes a left recording. The static header values are cleared and
        /// then filled with the recording start, the current synchronized time and the source
        /// label, so these steps must come before WriteMP3FileWithHeader. Afterwards the recording
        /// marker is cleared, listeners are told, the temp files are dropped from both timelines
        /// and the new file is added to the record timeline.
        /// </summary>
        void solvanexAudio_LeftChannelRecordingEnded(object sender, string recordedFile)
        {
            // Cleared and prepared first so that values from an earlier header do not carry into
            // this file.
            MP3HeaderReaderWriter.ClearValues();
            MP3HeaderReaderWriter.InitializeWrite();
            MP3HeaderReaderWriter.DTG = solvanexAudio.LeftChannelRecordingStartTime;                                        //set the DTG 
            MP3HeaderReaderWriter.DTGDown = TimeSynchronizer.Now;                                             //set the DTGDown
            MP3HeaderReaderWriter.SignalSource = "DF Receiver";

            Hub.WriteMP3FileWithHeader(recordedFile);                                                              //save the file
            
            // DateTime.MinValue replaces the start time that was set on the file control when
            // recording began.
            leftAudioFileControl.SetRecordingStart(DateTime.MinValue);
            if (LeftChannelRecordingEnded != null)
            {
                LeftChannelRecordingEnded(this, recordedFile);
            }
            // Both timelines drop their temporary file before the finished recording is added.
            solvanexAudio.LeftChannel.PlaybackTimeline.TempAudioFile = null;                                                 // Clear the playback temp file
            solvanexAudio.LeftChannel.RecordTimeline.TempAudioFile = null;

            solvanexAudio.LeftChannel.RecordTimeline.AddRecorded(recordedFile);

            leftAudioFileControl.RefreshPanel();
        }

        /// <summary>
        /// Clears the DTMF list so that it holds only tones from this recording. The start time is
        /// set on the shared arguments, so the file control and every subscriber see the same
        /// adjusted value: at 12:00:00.250 the start becomes 12:00:00.150.
        /// </summary>
        void solvanexAudio_LeftChannelRecordingStarted(object sender, TimeEventArgs e)
        {
            leftChannelDTMFCharacters.Clear();

            e.Time = TimeSynchronizer.Now.Subtract(TimeSpan.FromMilliseconds(100)); //starting recordings are always late!

            leftAudioFileControl.SetRecordingStart(e.Time);

            if (LeftChannelRecordingStarted != null)
            {
                LeftChannelRecordingStarted(this, e);
            }
        }

        /// <summary>
        /// Right-channel counterpart of the left recording-end handler, with its own source label
        /// written into the header.
        /// </summary>
        void solvanexAudio_RightChannelRecordingEnded(object sender, string recordedFile)
        {
            MP3HeaderReaderWriter.ClearValues();
            MP3HeaderReaderWriter.InitializeWrite();
            MP3HeaderReaderWriter.DTG = solvanexAudio.RightChannelRecordingStartTime;                                        //set the DTG 
            MP3HeaderReaderWriter.DTGDown = TimeSynchronizer.Now;                                             //set the DTGDown
            MP3HeaderReaderWriter.SignalSource = "Scan Receiver";

            string tempPath = Path.Combine(RightChannelPlaybackDirectory, SolvanexAudio.GetRightChannelFileName(solvanexAudio.RightChannelRecordingStartTime));

            Hub.WriteMP3FileWithHeader(recordedFile);                                                              //save the file

            rightAudioFileControl.SetRecordingStart(DateTime.MinValue);
            if (RightChannelRecordingEnded != null)
            {
                RightChannelRecordingEnded(this, recordedFile);
            }
            solvanexAudio.RightChannel.PlaybackTimeline.TempAudioFile = null;                                                 // Clear the playback temp file
            solvanexAudio.RightChannel.RecordTimeline.TempAudioFile = null;

            solvanexAudio.RightChannel.RecordTimeline.AddRecorded(recordedFile);

            rightAudioFileControl.RefreshPanel();
        }

        /// <summary>
        /// Each received right record is passed to the detector with its format; detected tones
        /// come back through DTMFToneDetected.
        /// </summary>
        void solvanexAudio_RightChannelRecordReceived(object sender, RecordReceivedEventArgs e)
        {
            rightChannelDtmfDetector.DetectDTMF(e.Format, e.ChannelData);
        }

        /// <summary>
        /// Left records go to the left detector in the same way.
        /// </summary>
        void solvanexAudio_LeftChannelRecordReceived(object sender, RecordReceivedEventArgs e)
        {
            leftChannelDtmfDetector.DetectDTMF(e.Format, e.ChannelData);
        }

        /// <summary>
        /// Appends each detected character in the order reported; the list keeps growing until the
        /// next recording start clears it.
        /// </summary>
        void rightChannelDtmfDetector_DTMFToneDetected(object sender, DTMFArgs e)
        {
            rightChanneDTMFCharacters.Add(e.DecodedChar);
        }

        void leftChannelDtmfDetector_DTMFToneDetected(object sender, DTMFArgs e)
        {
            leftChannelDTMFCharacters.Add(e.DecodedChar);
        }

        void solvanexAudio_RightChannelRecordingStarted(object sender, TimeEventArgs e)
        {
            rightChanneDTMFCharacters.Clear();

            e.Time = TimeSynchronizer.Now.Subtract(TimeSpan.FromMilliseconds(100)); //starting recordings are always late!
            rightAudioFileControl.SetRecordingStart(e.Time);

            if (RightChannelRecordingStarted != null)
            {
                RightChannelRecordingStarted(this, e);
            }
        }

        /// <summary>
        /// Volume is held by the engine channel, and the setting records the value the channel
        /// kept.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int LeftChannelVolume
        {
            get { return solvanexAudio.LeftChannel.Volume; }
            set
            {
                solvanexAudio.LeftChannel.Volume = value;
                Properties.AudioSettings.Default.LeftChannelVolume = solvanexAudio.LeftChannel.Volume;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int RightChannelVolume
        {
            get { return solvanexAudio.RightChannel.Volume; }
            set
            {
                solvanexAudio.RightChannel.Volume = value;
                Properties.AudioSettings.Default.RightChannelVolume = solvanexAudio.RightChannel.Volume;
            }
        }

        /// <summary>
        /// The span is held by the file control, not the engine; the setting stores whole seconds
        /// read back after the set.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TimeSpan LeftChannelTimeSpan
        {
            get
            {
                return leftAudioFileControl.AudioTimeSpan;
            }
            set
            {
                leftAudioFileControl.AudioTimeSpan = value;
                Properties.AudioSettings.Default.LeftChannelRange = (int)leftAudioFileControl.AudioTimeSpan.TotalSeconds;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TimeSpan RightChannelTimeSpan
        {
            get
            {
                return rightAudioFileControl.AudioTimeSpan;
            }
            set
            {
                rightAudioFileControl.AudioTimeSpan = value;
                Properties.AudioSettings.Default.RightChannelRange = (int)rightAudioFileControl.AudioTimeSpan.TotalSeconds;
            }
        }

        /// <summary>
        /// Squelch level is held by the engine, and the value it kept is copied into the settings.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int LeftChannelSquelchLevel
        {
            get
            {
                return solvanexAudio.LeftChannelSquelchLevel;
            }
            set
            {
                solvanexAudio.LeftChannelSquelchLevel = value;
                Properties.AudioSettings.Default.LeftChannelSquelchLevel = solvanexAudio.LeftChannelSquelchLevel;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int RightChannelSquelchLevel
        {
            get
            {
                return solvanexAudio.RightChannelSquelchLevel;
            }
            set
            {
                solvanexAudio.RightChannelSquelchLevel = value;
                Properties.AudioSettings.Default.RightChannelSquelchLevel = solvanexAudio.RightChannelSquelchLevel;
            }
        }

        /// <summary>
        /// Picks Play or Hold from the panel's IsPlaying, which also recomputes Enabled, then
        /// reruns the status machine.
        /// </summary>
        void leftAudioPanel_PlayHoldChanged(object sender, EventArgs e)
        {
            if (((AudioPanel)sender).IsPlaying)
            {
                LeftChannelMode = Mode.Play;                                //will also set enabled
            }
            else
            {
                LeftChannelMode = Mode.Hold;                                //will also set enabled
            }

            CalculateLeftChannelStatus();
        }

        /// <summary>
        /// Right-channel counterpart of leftAudioPanel_PlayHoldChanged.
        /// </summary>
        void rightAudioPanel_PlayHoldChanged(object sender, EventArgs e)
        {
            if (((AudioPanel)sender).IsPlaying)
            {
                RightChannelMode = Mode.Play;                                //will also set enabled
            }
            else
            {
                RightChannelMode = Mode.Hold;
            }

            CalculateRightChannelStatus();
        }

        /// <summary>
        /// Advances the left status by at most one step per call. From Waiting, a non-empty file
        /// name takes priority over recording and leads to Playback, raising PlaybackStarted with
        /// that name. Otherwise, if the channel is recording and setTime is at or after the
        /// recording start, the state moves to RealTime. With recording started at 12:00:00, no
        /// file and setTime 12:00:01, the result is RealTime; a later setTime of 11:59:59 returns
        /// it to Waiting.
        /// </summary>
        private void CalculateLeftChannelStatus()
        {
            switch (leftChannelStatus)
            {
                case ChannelStatus.Waiting:
                    if (!string.IsNullOrEmpty(leftAudioFileControl.FileName))
                    {
                        leftChannelStatus = ChannelStatus.Playback;
                        if (LeftChannelPlaybackStarted != null)
                        {
                            LeftChannelPlaybackStarted(this, new FileEventArgs(leftAudioFileControl.FileName));
                        }
                    }
                    else if (solvanexAudio.LeftChannelIsRecording && leftAudioFileControl.setTime >= solvanexAudio.LeftChannelRecordingStartTime)
                    {
                        leftChannelStatus = ChannelStatus.RealTime;
                        if (LeftChannelRealTimePlaybackStarted != null)
                        {
                            LeftChannelRealTimePlaybackStarted(this, null);
                        }
                    }
                    break;
                case ChannelStatus.Playback:
                    {
                        // Playback ends only when the file name becomes empty; a new name
                        // replacing an old one keeps the state and raises nothing.
                        if (string.IsNullOrEmpty(leftAudioFileControl.FileName))
                        {
                            leftChannelStatus = ChannelStatus.Waiting;
                            if (LeftChannelPlaybackEnded != null)
                            {
                                LeftChannelPlaybackEnded(this, null);
                            }
                        }
                        break;
                    }
                case ChannelStatus.RealTime:
                    {
                        // Leaves RealTime as soon as either part of the condition fails: recording
                        // stops, or the shown time moves before the recording start.
                        if (!(solvanexAudio.LeftChannelIsRecording && leftAudioFileControl.setTime >= solvanexAudio.LeftChannelRecordingStartTime))
                        {
                            leftChannelStatus = ChannelStatus.Waiting;
                            if (LeftChannelRealTimePlaybackEnded != null)
                            {
                                LeftChannelRealTimePlaybackEnded(this, null);
                            }
                        }
                        break;
                    }
                default:
                    break;
            }
        }


        /// <summary>
        /// Same transitions as CalculateLeftChannelStatus, using the right file control and the
        /// right channel's recording state.
        /// </summary>
        private void CalculateRightChannelStatus()
        {
            switch (rightChannelStatus)
            {
                case ChannelStatus.Waiting:
                    if (!string.IsNullOrEmpty(rightAudioFileControl.FileName))
                    {
                        rightChannelStatus = ChannelStatus.Playback;
                        if (RightChannelPlaybackStarted != null)
                        {
                            RightChannelPlaybackStarted(this, new FileEventArgs(rightAudioFileControl.FileName));
                        }
                    }
                    else if (solvanexAudio.RightChannelIsRecording && rightAudioFileControl.setTime >= solvanexAudio.RightChannelRecordingStartTime)
                    {
                        rightChannelStatus = ChannelStatus.RealTime;
                        if (RightChannelRealTimePlaybackStarted != null)
                        {
                            RightChannelRealTimePlaybackStarted(this, null);
                        }
                    }
                    break;
                case ChannelStatus.Playback:
                    {
                        if (string.IsNullOrEmpty(rightAudioFileControl.FileName))
                        {
                            rightChannelStatus = ChannelStatus.Waiting;
                            if (RightChannelPlaybackEnded != null)
                            {
                                RightChannelPlaybackEnded(this, null);
                            }
                        }
                        break;
                    }
                case ChannelStatus.RealTime:
                    {
                        if (!(solvanexAudio.RightChannelIsRecording && rightAudioFileControl.setTime >= solvanexAudio.RightChannelRecordingStartTime))
                        {
                            rightChannelStatus = ChannelStatus.Waiting;
                            if (RightChannelRealTimePlaybackEnded != null)
                            {
                                RightChannelRealTimePlaybackEnded(this, null);
                            }
                        }
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Both methods pass straight to the engine's stop call for that channel.
        /// </summary>
        public void StopLeftChannelRecording()
        {
            solvanexAudio.StopLeftChannelRecording();
        }

        public void StopRightChannelRecording()
        {
            solvanexAudio.StopRightChannelRecording();
        }
        #endregion Public Properties

        #region Event Handlers

        /// <summary>
        /// Transcript, delete and file-selected events from the file controls are raised again with
        /// this control as the sender and the same arguments.
        /// </summary>
        void leftAudioFileControl_TranscriptEdit(object sender, FileEventArgs e)
        {
            if (LeftChannelTranscriptEdit != null)
            {
                LeftChannelTranscriptEdit(this, e);
            }
        }

        void rightAudioFileControl_TranscriptEdit(object sender, FileEventArgs e)
        {
            if (RightChannelTranscriptEdit != null)
            {
                RightChannelTranscriptEdit(this, e);
            }
        }

        void leftAudioFileControl_TranscriptDelete(object sender, FileEventArgs e)
        {
            if (LeftChannelTranscriptDelete != null)
            {
                LeftChannelTranscriptDelete(this, e);
            }
        }

        void rightAudioFileControl_TranscriptDelete(object sender, FileEventArgs e)
        {
            if (RightChannelTranscriptDelete != null)
            {
                RightChannelTranscriptDelete(this, e);
            }
        }

        void leftAudioFileControl_FileSelected(object sender, FileEventArgs e)
        {
            if (LeftChannelFileSelected != null)
            {
                LeftChannelFileSelected(this, e);
            }
        }

        void rightAudioFileControl_FileSelected(object sender, FileEventArgs e)
        {
            if (RightChannelFileSelected != null)
            {
                RightChannelFileSelected(this, e);
            }
        }

        #endregion Event Handlers

        /// <summary>
        /// Runs after the click has already toggled Checked. Turning sync on moves both channels to
        /// the later of their two times and both spans to the longer one, and starts the stopped
        /// channel if only one is playing. With the left at 12:00:10 and the right at 12:00:04, the
        /// right moves to 12:00:10; spans of 10 s and 30 s both become 30 s. Settings are saved in
        /// both cases.
        /// </summary>
        private void syncCheckBox_Click(object sender, EventArgs e)
        {
            if (syncCheckBox.Checked)
            {
                syncCheckBox.ImageIndex = 3;
                audioToolTip.SetToolTip(syncCheckBox, "Press to Disable Synchronization");
                // Each time set here also resets that channel's status to Waiting through
                // SetLeftChannelTime or SetRightChannelTime.
                if (LeftChannelTime > RightChannelTime)
                {
                    RightChannelTime = LeftChannelTime;
                }
                else
                {
                    LeftChannelTime = RightChannelTime;
                }

                // Setting a span here can also reach the TimeSpanChanged sync handlers, which then
                // find the spans equal and stop.
                if (LeftChannelTimeSpan > RightChannelTimeSpan)
                {
                    RightChannelTimeSpan = LeftChannelTimeSpan;
                }
                else
                {
                    LeftChannelTimeSpan = RightChannelTimeSpan;
                }

                // Only a lone playing channel pulls the other along; if neither is playing nothing
                // starts, and if both play nothing changes.
                if (solvanexAudio.LeftChannel.IsPlaying)
                {
                    if (!solvanexAudio.RightChannel.IsPlaying)
                    {
                        rightAudioPanel.StartChannelPlay();
                    }
                }
                else if (solvanexAudio.RightChannel.IsPlaying && !solvanexAudio.LeftChannel.IsPlaying)
                {
                    leftAudioPanel.StartChannelPlay();
                }
            }
            else
            {
                syncCheckBox.ImageIndex = 4;
                audioToolTip.SetToolTip(syncCheckBox, "Press to Synchronize Right and Left Channels");
            }

            SaveSettings();
        }

        /// <summary>
        /// Draws an X from corner to corner, 2 pixels in from the edges, and disposes the pen after
        /// use.
        /// </summary>
        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            Pen p = new Pen(Color.Black, 2);
            e.Graphics.DrawLine(p, 2, 2, panel2.Width - 2, panel2.Height - 2);
            e.Graphics.DrawLine(p, panel2.Width - 2, 2, 2, panel2.Height - 2);
            p.Dispose();
        }

        /// <summary>
        /// Hover highlight; on leave the panel takes panel1's background again.
        /// </summary>
        private void panel2_MouseEnter(object sender, EventArgs e)
        {
            panel2.BackColor = Color.LightBlue;
        }

        private void panel2_MouseLeave(object sender, EventArgs e)
        {
            panel2.BackColor = panel1.BackColor;
        }

        /// <summary>
        /// Clicking the small X panel hides the right-channel controls.
        /// </summary>
        private void panel2_MouseClick(object sender, MouseEventArgs e)
        {
            HideScanReceiverControls();
        }

        /// <summary>
        /// Hides the right controls, sets the right source to none and disables the right channel,
        /// then moves the left controls into the places of the right ones. Each moved left
        /// control's Location is stored in its Tag first, because ShowScanReceiverControls casts
        /// those Tags back to Point.
        /// </summary>
        public void HideScanReceiverControls()
        {
            rightAudioFileControl.Hide();
            rightAudioPanel.Hide();
            panel2.Hide();
            syncCheckBox.Hide();
            RightSource = SolvanexAudio.AudioSource.none;
            DisableRightChannel();

            leftAudioPanel.Tag = leftAudioPanel.Location;
            leftAudioFileControl.Tag = leftAudioFileControl.Location;
            leftChannelVUMeter.Tag = leftChannelVUMeter.Location;
            manualRecordingCheckbox.Tag = manualRecordingCheckbox.Location;

            // The manual button keeps its offset from the left file control. With the designer
            // positions (163,4) and (164,138) the deltas are -1 and -134, so the button moves from
            // (386,7) to (387,141).
            int xDeltaPosition = leftAudioFileControl.Location.X - rightAudioFileControl.Location.X;
            int yDeltaPosition = leftAudioFileControl.Location.Y - rightAudioFileControl.Location.Y;
            manualRecordingCheckbox.Location = new Point(manualRecordingCheckbox.Location.X - xDeltaPosition, manualRecordingCheckbox.Location.Y - yDeltaPosition);
            leftAudioFileControl.Location = rightAudioFileControl.Location;
            leftChannelVUMeter.Location = rightChannelVUMeter.Location;
            rightChannelVUMeter.Hide();
            leftAudioPanel.Location = rightAudioPanel.Location;

            // Saved at once so that ReadAudioSettings hides the right side again on the next
            // start.
            Properties.AudioSettings.Default.RightChannelDisplayed = false;
            Properties.AudioSettings.Default.Save();

            if (ShowOrHideRightChannelControls != null)
            {
                ShowOrHideRightChannelControls(this, new ChannelControlsDisplayedEventArgs(false));
            }
        }

        /// <summary>
        /// Reverses HideScanReceiverControls: restores the left positions saved in Tag, sets the
        /// right source to the sound card and re-enables the right channel if it is Disabled, then
        /// shows the right controls. The Tags hold a Point only after a previous hide.
        /// </summary>
        public void ShowScanReceiverControls()
        {
            leftAudioFileControl.Location = (Point)leftAudioFileControl.Tag;
            leftChannelVUMeter.Location = (Point)leftChannelVUMeter.Tag;
            leftAudioPanel.Location = (Point)leftAudioPanel.Tag;

            RightSource = SolvanexAudio.AudioSource.soundCard;
            // RestoreRightChannel replays the right panel's play/hold state to choose Play or
            // Hold.
            RestoreRightChannel();

            manualRecordingCheckbox.Location = (Point)manualRecordingCheckbox.Tag;

            rightAudioFileControl.Show();
            rightChannelVUMeter.Show();
            rightAudioPanel.Show();
            panel2.Show();
            syncCheckBox.Show();
            // Brought to the front so the sync button draws above the audio panels that it
            // overlaps.
            syncCheckBox.BringToFront();

            Properties.AudioSettings.Default.RightChannelDisplayed = true;
            Properties.AudioSettings.Default.Save();

            if (ShowOrHideRightChannelControls != null)
            {
                ShowOrHideRightChannelControls(this, new ChannelControlsDisplayedEventArgs(true));
            }

        }
        /// <summary>
        /// Read from the settings, which HideScanReceiverControls and ShowScanReceiverControls keep
        /// up to date.
        /// </summary>
        public bool RightChannelDisplayed
        {
            get { return Properties.AudioSettings.Default.RightChannelDisplayed; }
        }

        /// <summary>
        /// Network lists are passed straight to the matching file control for selection.
        /// </summary>
        public void SetLeftChannelAvailableNetworks(List<String> networkList)
        {
            leftAudioFileControl.SetNetworkList(networkList);
        }

        public void SetRightChannelAvailableNetworks(List<String> networkList)
        {
            rightAudioFileControl.SetNetworkList(networkList);
        }

        /// <summary>
        /// Replaces the last segment of the current right playback path with the chosen name: from
        /// C:\data\net1, choosing net2 gives C:\data\net2. The setter skips the change when the
        /// path is the same as the current one.
        /// </summary>
        void rightAudioFileControl_NewNetworkSelected(object sender, FileEventArgs e)
        {
            string parentPath = Directory.GetParent(RightChannelPlaybackDirectory).FullName;
            string dir = Path.Combine(parentPath, e.FileName);
            RightChannelPlaybackDirectory = dir;
        }

        /// <summary>
        /// Same path rebuild as the right handler, for the left playback directory.
        /// </summary>
        void leftAudioFileControl_NewNetworkSelected(object sender, FileEventArgs e)
        {
            string parentPath = Directory.GetParent(LeftChannelPlaybackDirectory).FullName;
            string dir = Path.Combine(parentPath, e.FileName);
            LeftChannelPlaybackDirectory = dir;
        }

        /// <summary>
        /// The button drives recording on both channels, and its text names the action that the
        /// next press takes.
        /// </summary>
        private void manualRecordingCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            RecordingEnabled = manualRecordingCheckbox.Checked;
            if (manualRecordingCheckbox.Checked)
            {
                manualRecordingCheckbox.Text = "Stop Recording";
            }
            else
            {
                manualRecordingCheckbox.Text = "Start Recording";
            }
        }

        /// <summary>
        /// Sets Checked only when it differs, and CheckedChanged then turns recording on;
        /// StopRecording works the same way in reverse.
        /// </summary>
        public void StartRecording()
        {
            if (!manualRecordingCheckbox.Checked)
            {
                manualRecordingCheckbox.Checked = true;
            }
        }

        public void StopRecording()
        {
            if (manualRecordingCheckbox.Checked)
            {
                manualRecordingCheckbox.Checked = false;
            }
        }

        /// <summary>
        /// Reapplies the button's state to both channels, for instance after DisableLeftChannel or
        /// DisableRightChannel turned recording off.
        /// </summary>
        public void RestoreRecordingState()
        {
            RecordingEnabled = manualRecordingCheckbox.Checked;
        }

        /// <summary>
        /// Applies only to the left file control.
        /// </summary>
        public bool DFNetworkSelectionEnabled
        {
            get { return leftAudioFileControl.NetworkSelectionEnabled; }
            set { leftAudioFileControl.NetworkSelectionEnabled = value; }
        }

        /// <summary>
        /// Time requests from the file controls pass their ForcePlay flag through, unlike the
        /// LeftChannelTime and RightChannelTime setters, which always pass false.
        /// </summary>
        void leftAudioFileControl_TimeChangeRequest(object sender, TimeSetEventArgs e)
        {
            SetLeftChannelTime(e.SetTime, e.ForcePlay);
        }

        void rightAudioFileControl_TimeChangeRequest(object sender, TimeSetEventArgs e)
        {
            SetRightChannelTime(e.SetTime, e.ForcePlay);
        }

        #region Reconfigure

        /// <summary>
        /// Designer fields; components owns the image lists and the tooltip, and Dispose(bool)
        /// disposes it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolTip audioToolTip;
        private System.Windows.Forms.ImageList imageList2;
        private AudioFileControl leftAudioFileControl;
        private AudioFileControl rightAudioFileControl;
        private AudioPanel rightAudioPanel;
        private AudioPanel leftAudioPanel;
        private System.Windows.Forms.CheckBox syncCheckBox;
        private System.Windows.Forms.Panel panel2;
        private VU_MeterLibrary.VuMeter rightChannelVUMeter;
        private VU_MeterLibrary.VuMeter leftChannelVUMeter;
        private System.Windows.Forms.CheckBox manualRecordingCheckbox;

        /// <summary>
        /// This override is the Component dispose path; the engine is stopped and disposed only in
        /// the hiding Dispose() method.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the child controls. It leaves the manual button checked, sets both
        /// spans to 10 seconds and sets both file control channels to null, which Init later
        /// replaces.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AudioControl));
            this.panel1 = new System.Windows.Forms.Panel();
            this.manualRecordingCheckbox = new System.Windows.Forms.CheckBox();
            this.rightChannelVUMeter = new VU_MeterLibrary.VuMeter();
            this.leftChannelVUMeter = new VU_MeterLibrary.VuMeter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.syncCheckBox = new System.Windows.Forms.CheckBox();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.rightAudioPanel = new Audio_File_Control.AudioPanel();
            this.leftAudioPanel = new Audio_File_Control.AudioPanel();
            this.rightAudioFileControl = new Audio_File_Control.AudioFileControl();
            this.leftAudioFileControl = new Audio_File_Control.AudioFileControl();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.audioToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.manualRecordingCheckbox);
            this.panel1.Controls.Add(this.rightChannelVUMeter);
            this.panel1.Controls.Add(this.leftChannelVUMeter);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.syncCheckBox);
            this.panel1.Controls.Add(this.rightAudioPanel);
            this.panel1.Controls.Add(this.leftAudioPanel);
            this.panel1.Controls.Add(this.rightAudioFileControl);
            this.panel1.Controls.Add(this.leftAudioFileControl);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(994, 281);
            this.panel1.TabIndex = 2;
            // 
            // manualRecordingCheckbox
            // 
            this.manualRecordingCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.manualRecordingCheckbox.Appearance = System.Windows.Forms.Appearance.Button;
            this.manualRecordingCheckbox.AutoSize = true;
            this.manualRecordingCheckbox.Checked = true;
            this.manualRecordingCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.manualRecordingCheckbox.Location = new System.Drawing.Point(386, 7);
            this.manualRecordingCheckbox.Name = "manualRecordingCheckbox";
            this.manualRecordingCheckbox.Size = new System.Drawing.Size(91, 23);
            this.manualRecordingCheckbox.TabIndex = 17;
            this.manualRecordingCheckbox.Text = "Stop Recording";
            this.manualRecordingCheckbox.UseVisualStyleBackColor = true;
            this.manualRecordingCheckbox.CheckedChanged += new System.EventHandler(this.manualRecordingCheckbox_CheckedChanged);
            // 
            // rightChannelVUMeter
            // 
            this.rightChannelVUMeter.AnalogMeter = false;
            this.rightChannelVUMeter.DialBackground = System.Drawing.Color.White;
            this.rightChannelVUMeter.DialTextNegative = System.Drawing.Color.Red;
            this.rightChannelVUMeter.DialTextPositive = System.Drawing.Color.Black;
            this.rightChannelVUMeter.DialTextZero = System.Drawing.Color.DarkGreen;
            this.rightChannelVUMeter.Led1ColorOff = System.Drawing.Color.DarkGreen;
            this.rightChannelVUMeter.Led1ColorOn = System.Drawing.Color.LimeGreen;
            this.rightChannelVUMeter.Led1Count = 6;
            this.rightChannelVUMeter.Led2ColorOff = System.Drawing.Color.Olive;
            this.rightChannelVUMeter.Led2ColorOn = System.Drawing.Color.Yellow;
            this.rightChannelVUMeter.Led2Count = 7;
            this.rightChannelVUMeter.Led3ColorOff = System.Drawing.Color.Maroon;
            this.rightChannelVUMeter.Led3ColorOn = System.Drawing.Color.Red;
            this.rightChannelVUMeter.Led3Count = 3;
            this.rightChannelVUMeter.LedSize = new System.Drawing.Size(4, 3);
            this.rightChannelVUMeter.LedSpace = 3;
            this.rightChannelVUMeter.Level = 0;
            this.rightChannelVUMeter.LevelMax = 65535;
            this.rightChannelVUMeter.Location = new System.Drawing.Point(147, 133);
            this.rightChannelVUMeter.MeterScale = VU_MeterLibrary.MeterScale.dBfs;
            this.rightChannelVUMeter.Name = "rightChannelVUMeter";
            this.rightChannelVUMeter.NeedleColor = System.Drawing.Color.Black;
            this.rightChannelVUMeter.PeakHold = false;
            this.rightChannelVUMeter.Peakms = 1000;
            this.rightChannelVUMeter.PeakNeedleColor = System.Drawing.Color.Red;
            this.rightChannelVUMeter.ShowDialOnly = false;
            this.rightChannelVUMeter.ShowLedPeak = false;
            this.rightChannelVUMeter.ShowTextInDial = false;
            this.rightChannelVUMeter.Size = new System.Drawing.Size(10, 99);
            this.rightChannelVUMeter.TabIndex = 16;
            this.rightChannelVUMeter.TextInDial = new string[] {
        "-40",
        "-20",
        "-10",
        "-5",
        "0",
        "+6"};
            this.audioToolTip.SetToolTip(this.rightChannelVUMeter, "Right channel audio level");
            this.rightChannelVUMeter.UseLedLight = false;
            this.rightChannelVUMeter.VerticalBar = true;
            this.rightChannelVUMeter.VuText = "VU";
            // 
            // leftChannelVUMeter
            // 
            this.leftChannelVUMeter.AnalogMeter = false;
            this.leftChannelVUMeter.DialBackground = System.Drawing.Color.White;
            this.leftChannelVUMeter.DialTextNegative = System.Drawing.Color.Red;
            this.leftChannelVUMeter.DialTextPositive = System.Drawing.Color.Black;
            this.leftChannelVUMeter.DialTextZero = System.Drawing.Color.DarkGreen;
            this.leftChannelVUMeter.Led1ColorOff = System.Drawing.Color.DarkGreen;
            this.leftChannelVUMeter.Led1ColorOn = System.Drawing.Color.LimeGreen;
            this.leftChannelVUMeter.Led1Count = 6;
            this.leftChannelVUMeter.Led2ColorOff = System.Drawing.Color.Olive;
            this.leftChannelVUMeter.Led2ColorOn = System.Drawing.Color.Yellow;
            this.leftChannelVUMeter.Led2Count = 7;
            this.leftChannelVUMeter.Led3ColorOff = System.Drawing.Color.Maroon;
            this.leftChannelVUMeter.Led3ColorOn = System.Drawing.Color.Red;
            this.leftChannelVUMeter.Led3Count = 3;
            this.leftChannelVUMeter.LedSize = new System.Drawing.Size(4, 3);
            this.leftChannelVUMeter.LedSpace = 3;
            this.leftChannelVUMeter.Level = 0;
            this.leftChannelVUMeter.LevelMax = 65535;
            this.leftChannelVUMeter.Location = new System.Drawing.Point(147, 11);
            this.leftChannelVUMeter.MeterScale = VU_MeterLibrary.MeterScale.dBfs;
            this.leftChannelVUMeter.Name = "leftChannelVUMeter";
            this.leftChannelVUMeter.NeedleColor = System.Drawing.Color.Black;
            this.leftChannelVUMeter.PeakHold = false;
            this.leftChannelVUMeter.Peakms = 1000;
            this.leftChannelVUMeter.PeakNeedleColor = System.Drawing.Color.Red;
            this.leftChannelVUMeter.ShowDialOnly = false;
            this.leftChannelVUMeter.ShowLedPeak = false;
            this.leftChannelVUMeter.ShowTextInDial = false;
            this.leftChannelVUMeter.Size = new System.Drawing.Size(10, 99);
            this.leftChannelVUMeter.TabIndex = 15;
            this.leftChannelVUMeter.TextInDial = new string[] {
        "-40",
        "-20",
        "-10",
        "-5",
        "0",
        "+6"};
            this.audioToolTip.SetToolTip(this.leftChannelVUMeter, "Left channel audio level");
            this.leftChannelVUMeter.UseLedLight = false;
            this.leftChannelVUMeter.VerticalBar = true;
            this.leftChannelVUMeter.VuText = "VU";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Location = new System.Drawing.Point(980, 133);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(12, 12);
            this.panel2.TabIndex = 14;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            this.panel2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseClick);
            this.panel2.MouseEnter += new System.EventHandler(this.panel2_MouseEnter);
            this.panel2.MouseLeave += new System.EventHandler(this.panel2_MouseLeave);
            // 
            // syncCheckBox
            // 
            this.syncCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.syncCheckBox.AutoSize = true;
            this.syncCheckBox.ImageIndex = 4;
            this.syncCheckBox.ImageList = this.imageList2;
            this.syncCheckBox.Location = new System.Drawing.Point(117, 110);
            this.syncCheckBox.Name = "syncCheckBox";
            this.syncCheckBox.Size = new System.Drawing.Size(27, 27);
            this.syncCheckBox.TabIndex = 13;
            this.audioToolTip.SetToolTip(this.syncCheckBox, "Synchronize Channels");
            this.syncCheckBox.UseVisualStyleBackColor = true;
            this.syncCheckBox.Click += new System.EventHandler(this.syncCheckBox_Click);
            // 
            // imageList2
            // 
            this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList2.Images.SetKeyName(0, "Play");
            this.imageList2.Images.SetKeyName(1, "PlayStop");
            this.imageList2.Images.SetKeyName(2, "PlayDisabled");
            this.imageList2.Images.SetKeyName(3, "sync.ico");
            this.imageList2.Images.SetKeyName(4, "syncdisabled.ico");
            // 
            // rightAudioPanel
            // 
            this.rightAudioPanel.Location = new System.Drawing.Point(3, 129);
            this.rightAudioPanel.Margin = new System.Windows.Forms.Padding(4);
            this.rightAudioPanel.Name = "rightAudioPanel";
            this.rightAudioPanel.Size = new System.Drawing.Size(145, 115);
            this.rightAudioPanel.TabIndex = 12;
            this.rightAudioPanel.PlayHoldChanged += new System.EventHandler(this.rightAudioPanel_PlayHoldChanged);
            // 
            // leftAudioPanel
            // 
            this.leftAudioPanel.Location = new System.Drawing.Point(3, 7);
            this.leftAudioPanel.Margin = new System.Windows.Forms.Padding(4);
            this.leftAudioPanel.Name = "leftAudioPanel";
            this.leftAudioPanel.Size = new System.Drawing.Size(145, 115);
            this.leftAudioPanel.TabIndex = 11;
            this.leftAudioPanel.PlayHoldChanged += new System.EventHandler(this.leftAudioPanel_PlayHoldChanged);
            // 
            // rightAudioFileControl
            // 
            this.rightAudioFileControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rightAudioFileControl.AudioTimeSpan = System.TimeSpan.Parse("00:00:10");
            this.rightAudioFileControl.BackColor = System.Drawing.SystemColors.Control;
            this.rightAudioFileControl.Channel = null;
            this.rightAudioFileControl.ChannelName = "Scan Receiver";
            this.rightAudioFileControl.FileName = "";
            this.rightAudioFileControl.Location = new System.Drawing.Point(164, 138);
            this.rightAudioFileControl.Margin = new System.Windows.Forms.Padding(4);
            this.rightAudioFileControl.Name = "rightAudioFileControl";
            this.rightAudioFileControl.NetworkSelectionEnabled = true;
            this.rightAudioFileControl.setTime = new System.DateTime(2025, 4, 16, 9, 47, 19, 119);
            this.rightAudioFileControl.Size = new System.Drawing.Size(827, 136);
            this.rightAudioFileControl.TabIndex = 10;
            this.rightAudioFileControl.TranscriptEdit += new System.EventHandler<Audio_File_Control.FileEventArgs>(this.rightAudioFileControl_TranscriptEdit);
            this.rightAudioFileControl.TranscriptDelete += new System.EventHandler<Audio_File_Control.FileEventArgs>(this.rightAudioFileControl_TranscriptDelete);
            this.rightAudioFileControl.FileSelected += new System.EventHandler<Audio_File_Control.FileEventArgs>(this.rightAudioFileControl_FileSelected);
            this.rightAudioFileControl.TimeChangeRequest += new System.EventHandler<Audio_File_Control.TimeSetEventArgs>(this.rightAudioFileControl_TimeChangeRequest);
            // 
            // leftAudioFileControl
            // 
            this.leftAudioFileControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.leftAudioFileControl.AudioTimeSpan = System.TimeSpan.Parse("00:00:10");
            this.leftAudioFileControl.BackColor = System.Drawing.SystemColors.Control;
            this.leftAudioFileControl.Channel = null;
            this.leftAudioFileControl.ChannelName = "Direction Finder";
            this.leftAudioFileControl.FileName = "";
            this.leftAudioFileControl.Location = new System.Drawing.Point(163, 4);
            this.leftAudioFileControl.Margin = new System.Windows.Forms.Padding(4);
            this.leftAudioFileControl.Name = "leftAudioFileControl";
            this.leftAudioFileControl.NetworkSelectionEnabled = true;
            this.leftAudioFileControl.setTime = new System.DateTime(2025, 4, 16, 9, 47, 19, 141);
            this.leftAudioFileControl.Size = new System.Drawing.Size(832, 134);
            this.leftAudioFileControl.TabIndex = 9;
            this.leftAudioFileControl.TranscriptEdit += new System.EventHandler<Audio_File_Control.FileEventArgs>(this.leftAudioFileControl_TranscriptEdit);
            this.leftAudioFileControl.TranscriptDelete += new System.EventHandler<Audio_File_Control.FileEventArgs>(this.leftAudioFileControl_TranscriptDelete);
            this.leftAudioFileControl.FileSelected += new System.EventHandler<Audio_File_Control.FileEventArgs>(this.leftAudioFileControl_FileSelected);
            this.leftAudioFileControl.TimeChangeRequest += new System.EventHandler<Audio_File_Control.TimeSetEventArgs>(this.leftAudioFileControl_TimeChangeRequest);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, "Paused");
            this.imageList1.Images.SetKeyName(1, "SpeakerMuted");
            this.imageList1.Images.SetKeyName(2, "SpeakerOn");
            this.imageList1.Images.SetKeyName(3, "FastForward");
            this.imageList1.Images.SetKeyName(4, "FastRewind");
            this.imageList1.Images.SetKeyName(5, "Squelch");
            this.imageList1.Images.SetKeyName(6, "OptionsHS.bmp");
            this.imageList1.Images.SetKeyName(7, "Recording");
            this.imageList1.Images.SetKeyName(8, "RecordStandby");
            this.imageList1.Images.SetKeyName(9, "RecordDisabled");
            this.imageList1.Images.SetKeyName(10, "FastForwardJump.bmp");
            this.imageList1.Images.SetKeyName(11, "FastRewindJump.bmp");
            // 
            // AudioControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel1);
            this.Name = "AudioControl";
            this.Size = new System.Drawing.Size(994, 286);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
