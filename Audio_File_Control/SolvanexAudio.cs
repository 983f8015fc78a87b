/*
 * Records two mono audio channels, left and right, to MP3 files, and starts and stops each channel
 * by its own loudness. Buffers of 500 ms come from two paths. One is a stereo sound-card recorder
 * whose buffers rex_Data splits; the other is a timer whose sampleStream pulls both channels from
 * external stream handlers. Both paths end in RecordData, which first feeds each channel's
 * playback queue, read through NextAudioSampleLeft/Right. It then runs a per-channel
 * AUDIO_RECORD_STATUS state machine that opens a temporary WAV writer, keeps writing through a
 * silence countdown and finally hands the temp file to EncodeAndSave. Start and end are reported
 * through the Started and Ended events, and the start time also names the output file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Alvas.Audio;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;

namespace Audio_File_Control
{
    public class SolvanexAudio : INotifyPropertyChanged
    {
        /// <summary>
        /// Стрим
        /// </summary>
        private Timer StreamRecordingTimer;
        /// <summary>
        /// Handler type for the stream-data events; it returns a raw block in the channel's
        /// external stream format, and the caller gets null when no handler is attached.
        /// </summary>
        public delegate byte[] GetDataEventHandler();
        
        /// <summary>
        /// Per-channel state used by RecordData: NONE is idle, RECORD means the squelch is open,
        /// and RECORD_DELAY means it has closed but writing goes on while the stop countdown runs.
        /// RECORD_FORCE is set by StartLeft/RightChannelRecording and is ignored by the squelch
        /// check until the channel is stopped.
        /// </summary>
        public enum AUDIO_RECORD_STATUS
        {
            NONE,
            RECORD_FORCE,
            RECORD,
            RECORD_DELAY
        }

        /// <summary>
        /// Chooses where a channel's audio comes from in rex_Data: soundCard keeps the split
        /// sound-card data and stream replaces it with a pulled block. none makes the right channel
        /// silent, while the left channel treats none like soundCard.
        /// </summary>
        public enum AudioSource
        {
            soundCard,
            stream,
            none
        }

        public SolvanexAudio()
        {
            Init();
        }

        #region Properties

        #region LeftChannelSquelchLevelProperty
        /// <summary>
        /// Names passed to NotifyPropertyChanged by the matching setters, so PropertyChanged
        /// listeners can match e.PropertyName against them.
        /// </summary>
        public const string LeftChannelSquelchLevelProperty = "LeftChannelSquelchLevel";
        #endregion

        #region RightChannelSquelchLevelProperty
        public const string RightChannelSquelchLevelProperty = "RightChannelSquelchLevel";
        #endregion

        #region LeftChannelStopRecordingDelayProperty
        public const string LeftChannelStopRecordingDelayProperty = "LeftChannelStopRecordingDelay";
        #endregion

        #region RightChannelStopRecordingDelayProperty
        public const string RightChannelStopRecordingDelayProperty = "RightChannelStopRecordingDelay";
        #endregion

        #region recorderBuffer2Bytes
        /// <summary>
        /// Cached byte count of 500 ms of Utils.monoFormat; 0 means not yet computed.
        /// </summary>
        int recorderBuffer2Bytes = 0;

        /// <summary>
        /// Computed on first read. It is the exact length of every chunk that GetLeftStreamData and
        /// GetRightStreamData return, matching the recorder's 500 ms buffer.
        /// </summary>
        int RecorderBuffer2Bytes
        {
            get
            {
                if (recorderBuffer2Bytes == 0)
                {
                    recorderBuffer2Bytes = AudioCompressionManager.Milliseconds2Bytes(Utils.monoFormat, 500);
                }
                return recorderBuffer2Bytes;
            }
        }
        #endregion

        #region LeftChannel
        /// <summary>
        /// Created in Init. RecordData sets its PlaybackTimeline.TempAudioFile when a temp file
        /// opens, and its RecordDirectory receives the finished MP3.
        /// </summary>
        public AudioDevice LeftChannel { get; private set; }
        #endregion

        #region RightChannel
        public AudioDevice RightChannel { get; private set; }
        #endregion

        #region LeftChannelRecordReceived
        /// <summary>
        /// Raised by RecordData for each buffer about to be written to a channel's temp file, with
        /// the mono format and the raw buffer.
        /// </summary>
        public delegate void RecordReceivedEventHandler(object sender, RecordReceivedEventArgs e);
        public event RecordReceivedEventHandler LeftChannelRecordReceived;
        #endregion

        #region RightChannelRecordReceived
        public event RecordReceivedEventHandler RightChannelRecordReceived;
        #endregion

        #region LeftSource
        /// <summary>
        /// Read only by rex_Data; the timer path in sampleStream always pulls from the stream
        /// handlers, whatever this is.
        /// </summary>
        public AudioSource LeftSource
        {
            get { return leftSource; }
            set
            {
                leftSource = value;
            }
        } AudioSource leftSource;
        #endregion

        #region RightSource
        public AudioSource RightSource
        {
            get { return rightSource; }
            set
            {
                rightSource = value;
            }
        } AudioSource rightSource;

        #endregion

        #region LeftExtStreamFormat
        /// <summary>
        /// Left stream format, built by the same call that SetLeftExternalStreamFormat uses
        /// (channels, bits, rate), so it stays mono 16-bit PCM until that method replaces it.
        /// </summary>
        IntPtr leftExtStreamFormat = AudioCompressionManager.GetPcmFormat(1, 16, 7816);
        public IntPtr LeftExtStreamFormat
        {
            get { return leftExtStreamFormat; }
            private set { leftExtStreamFormat = value; }
        }
        #endregion

        #region RightExtStreamFormat
        IntPtr rightExtStreamFormat = AudioCompressionManager.GetPcmFormat(1, 16, 7816);

        public IntPtr RightExtStreamFormat
        {
            get { return rightExtStreamFormat; }
            private set { rightExtStreamFormat = value; }
        }
        #endregion

        #region NextAudioSampleLeft
        /// <summary>
        /// Returns the oldest playback chunk, or null until the queue has once filled to
        /// maxQueueSize. When a read empties the queue, readiness resets, and reads return null
        /// again until RecordData brings the queue back to 8 chunks, which takes two buffers of 5
        /// chunks.
        /// </summary>
        public byte[] NextAudioSampleLeft
        {
            get 
            {
                byte[] result = null;
                if(leftQueueReady)
                {
                    result = leftQueue.Dequeue();
                }

                if(leftQueue.Count == 0)
                {
                    leftQueueReady = false;
                }
                
                return result; 
            }
        }
        #endregion

        #region NextAudioSampleRight
        public byte[] NextAudioSampleRight
        {
            get
            {
                byte[] result = null;
                if(rightQueueReady)
                {
                    result = rightQueue.Dequeue();
                }
                
                if(rightQueue.Count == 0)
                {
                    rightQueueReady = false;
                }
                return result; 
            }
        }
        
        #endregion

        #region LeftChannelStreamData
        public event GetDataEventHandler LeftChannelStreamData;

        /// <summary>
        /// With no handler attached this returns null, and GetLeftStreamData passes that on to the
        /// conversion step.
        /// </summary>
        protected virtual byte[] OnLeftChannelStreamData()
        {
            if (LeftChannelStreamData != null)
            {
                return LeftChannelStreamData();
            }
            return null;
        }
        #endregion

        #region RightChannelStreamData
        public event GetDataEventHandler RightChannelStreamData;

        protected virtual byte[] OnRightChannelStreamData()
        {
            if (RightChannelStreamData != null)
            {
                return RightChannelStreamData();
            }
            return null;
        }
        #endregion

        #region SetExternalStreamFormat & SetLeftChannelExternalStreamFormat & SetRightChannelExternalStreamFormat
            /// <summary>
            /// Later conversions read LeftExtStreamFormat on each call, so the new format applies
            /// from the next pulled block.
            /// </summary>
            public void SetLeftExternalStreamFormat(short bitsPerSample, int samplingRate) { LeftExtStreamFormat = AudioCompressionManager.GetPcmFormat(1, bitsPerSample, samplingRate); }
            /// <summary>
            /// Converts a left stream block to Utils.monoFormat with the library converter, while
            /// the right channel goes through Utils.Resample.
            /// </summary>
            private byte[] ConvertLeftChannelStreamData(byte[] data) { return AudioCompressionManager.Convert(LeftExtStreamFormat, Utils.monoFormat, data, false); }
            

            public void SetRightExternalStreamFormat(short bitsPerSample, int samplingRate) { RightExtStreamFormat = AudioCompressionManager.GetPcmFormat(1, bitsPerSample, samplingRate); }
            byte[] ConvertRightChannelStreamData(byte[] data) { return Utils.Resample(RightExtStreamFormat, Utils.monoFormat, data); }
        #endregion

        #region LeftDcOffSet
        public short LeftDcOffset
        {
            get;
            set;
        }
        #endregion

        #region RightDcOffset
        public short RightDcOffset
        {
            get; set;
        }
        #endregion

        #endregion

        #region GetLeftChannelFileName GetRightChannelFileName GetFileName
        /// <summary>
        /// Builds a name from a four-digit year, month and day, a hyphen, then 24-hour hour, minute
        /// and second, plus .mp3. Because it only resolves to the second, two recordings of one
        /// channel started within the same second get the same name.
        /// </summary>
        private static string GetFileName(DateTime date)
        {
            return string.Format("{0}.mp3", date.ToString("yyyyMMdd-HHmmss"));
        }

        public static string GetLeftChannelFileName(DateTime date)
        {
            return "Left" + GetFileName(date);
        }

        public static string GetRightChannelFileName(DateTime date)
        {
            return "Right" + GetFileName(date);
        }
	
	    #endregion

        
        

        /// <summary>
        /// Runs only from the constructor. The 500 ms buffer set here also appears in the stream
        /// timer interval, RecorderBuffer2Bytes and both GetDelayTimes calls, so changing it here
        /// alone would make the stop countdown and the stream chunk size disagree with the real
        /// buffer length.
        /// </summary>
        private void Init()
        {
            LeftChannel = new AudioDevice(this, true);
            RightChannel = new AudioDevice(this, false);

            rex = new RecorderEx();
            rex.BufferSizeInMS = 500;
            rex.Open += new EventHandler(rex_Open);
            rex.Close += new EventHandler(rex_Close);
            rex.Data += new RecorderEx.DataEventHandler(rex_Data);
            // rex_Data splits every buffer of this format with SplitStereo into left and right.
            rex.Format = Utils.format;
        }
        
        /// <summary>
        /// Stops the recorder if it is still open, then releases it and both channel devices. A
        /// recording in progress is not encoded here; StopLeftChannelRecording and
        /// StopRightChannelRecording produce the MP3 files.
        /// </summary>
        public void Dispose()
        {
            if (rex != null)
            {
                if (rex.State != Alvas.Audio.DeviceState.CLOSED)
                {
                    rex.StopRecord();
                }

                rex.Dispose();
            }

            LeftChannel.Dispose();
            RightChannel.Dispose();
        }

        /// <summary>
        /// Playback chunks per channel, filled by AddToPlaybackQueue and drained by
        /// NextAudioSampleLeft/Right; each fill leaves at most maxQueueSize entries.
        /// </summary>
        internal Queue<byte[]> leftQueue = new Queue<byte[]>();
        internal Queue<byte[]> rightQueue = new Queue<byte[]>();
        private RecorderEx rex;
        /// <summary>
        /// Temp-WAV writer per channel, non-null while a temp file is open; EncodeAndSave sets it
        /// back to null through its ref parameter.
        /// </summary>
        WaveWriter mwLeft = null;
        WaveWriter mwRight = null;
        string leftTmpFile;
        string rightTmpFile;

        #region leftChannelStopRecordingDelayTimes
        /// <summary>
        /// How many more 500 ms buffers are written once the channel is in RECORD_DELAY;
        /// OnStartLeftChannelRecording refills it, as does sound returning during the delay.
        /// </summary>
        int leftChannelStopRecordingDelayTimes = 0;
        /// <summary>
        /// Used only as the number of equal pieces AddToPlaybackQueue cuts each buffer into; with
        /// 500 ms buffers each piece is 100 ms.
        /// </summary>
        const int leftChannelDelayTimes = 5;
        #endregion

        #region rightChannelStopRecordingDelayTimes
        int rightChannelStopRecordingDelayTimes = 0;
        const int rightChannelDelayTimes = 5;
        #endregion

        /// <summary>
        /// Playback queue cap, and also the fill level at which the queue becomes ready.
        /// </summary>
        const int maxQueueSize = 8;

        #region addStreamData & removeStreamData
        /// <summary>
        /// Stream bytes not yet returned as a full 500 ms chunk; cleared when the channel's
        /// recording stops.
        /// </summary>
        byte[] rightStreamData = null;
        byte[] leftStreamData = null;
        /// <summary>
        /// Concatenates into a new array and treats null as empty, leaving both inputs unchanged.
        /// Example: 3000 carried bytes plus a 6000-byte block give 9000 bytes.
        /// </summary>
        private static byte[] AddStreamData(byte[] streamData, byte[] data)
        {
            if (streamData == null)
            {
                streamData = new byte[0];
            }

            if (data == null)
            {
                data = new byte[0];
            }

            byte[] result = new byte[streamData.Length + data.Length];

            Buffer.BlockCopy(streamData, 0, result, 0, streamData.Length);
            Buffer.BlockCopy(data, 0, result, streamData.Length, data.Length);

            return result;
        }

        /// <summary>
        /// Always allocates data at exactly bytes long. With bytes = 8000 and 11000 buffered, data
        /// gets the first 8000 and the other 3000 are returned. With 3000 buffered, data holds them
        /// and then 5000 zeros, and null is returned. A buffer of exactly 8000 takes the second
        /// branch and also returns null. Only one chunk leaves per call, so any surplus keeps
        /// accumulating.
        /// </summary>
        private static byte[] RemoveStreamData(byte[] streamData, int bytes, ref byte[] data)
        {
            if (streamData == null)
            {
                streamData = new byte[0];
            }
            
            if (streamData.Length > bytes)
            {
                data = new byte[bytes];
                Buffer.BlockCopy(streamData, 0, data, 0, data.Length);

                byte[] result = new byte[streamData.Length - data.Length];
                Buffer.BlockCopy(streamData, data.Length, result, 0, result.Length);

                return result;
            }
            else
            {
                data = new byte[bytes];
                Buffer.BlockCopy(streamData, 0, data, 0, streamData.Length);
                return null;
            }
        }
        #endregion

        #region leftChannelRecording  rightChannelRecording
        int rightChannelSquelchLevel;
        /// <summary>
        /// Clamped to 0..255. CheckChannelRecording multiplies it by 128, giving an RMS threshold
        /// from 0 to 32640. The change test uses the raw value, so setting 300 while 255 is stored
        /// still raises PropertyChanged.
        /// </summary>
        public int RightChannelSquelchLevel
        {
            get { return rightChannelSquelchLevel; }
            set
            {
                if (rightChannelSquelchLevel != value)
                {
                    if (value < 0)
                    {
                        rightChannelSquelchLevel = 0;
                    }
                    else if (value > 255)
                    {
                        rightChannelSquelchLevel = 255;
                    }
                    else
                    {
                        rightChannelSquelchLevel = value;
                    }

                    NotifyPropertyChanged(RightChannelSquelchLevelProperty);
                }
            }
        }
        int leftChannelSquelchLevel;
        public int LeftChannelSquelchLevel
        {
            get { return leftChannelSquelchLevel; }
            set
            {
                if (leftChannelSquelchLevel != value)
                {
                    if (value < 0)
                    {
                        leftChannelSquelchLevel = 0;
                    }
                    else if (value > 255)
                    {
                        leftChannelSquelchLevel = 255;
                    }
                    else
                    {
                        leftChannelSquelchLevel = value;
                    }

                    NotifyPropertyChanged(LeftChannelSquelchLevelProperty);
                }
            }
        }

        /// <summary>
        /// True from the start of a recording until its file is saved, which also covers the
        /// RECORD_DELAY tail.
        /// </summary>
        bool rightChannelIsRecording = false;
        bool leftChannelIsRecording = false;
        
        public bool RightChannelIsRecording
        {
            get { return rightChannelIsRecording; }
        }

        public bool LeftChannelIsRecording
        {
            get { return leftChannelIsRecording; }
        }
        #endregion

        #region leftChannelStopRecordingDelay & rightChannelStopRecordingDelay
        int rightChannelStopRecordingDelay;
        /// <summary>
        /// Stop delay in milliseconds, clamped to 2000..40000; GetDelayTimes turns it into a count
        /// of 500 ms buffers. The field starts at 0, so until a value is set the countdown is 0 and
        /// a channel saves on its first quiet buffer.
        /// </summary>
        public int RightChannelStopRecordingDelay
        {
            get
            {
                return rightChannelStopRecordingDelay;
            }
            set
            {
                if (rightChannelStopRecordingDelay != value)
                {
                    rightChannelStopRecordingDelay = value < 2000 ? 2000 : value > 40000 ? 40000 : value;
                    NotifyPropertyChanged(RightChannelStopRecordingDelayProperty);
                }
            }
        }

        int leftChannelStopRecordingDelay;
        public int LeftChannelStopRecordingDelay
        {
            get
            {
                return leftChannelStopRecordingDelay;
            }
            set
            {
                if (leftChannelStopRecordingDelay != value)
                {
                    leftChannelStopRecordingDelay = value < 2000 ? 2000 : value > 40000 ? 40000 : value;
                    NotifyPropertyChanged(LeftChannelStopRecordingDelayProperty);
                }
            }
        }
        #endregion

        #region rightChannelRecordingStartTime & leftChannelRecordingStartTime
        /// <summary>
        /// Filled from the Started event; it names the output file and, through TruncTime, sets the
        /// temp file's timeline start.
        /// </summary>
        DateTime rightChannelRecordingStartTime = new DateTime();
        public DateTime RightChannelRecordingStartTime
        {
            get { return rightChannelRecordingStartTime; }
            set { rightChannelRecordingStartTime = value; }
        }
        DateTime leftChannelRecordingStartTime = new DateTime();

        public DateTime LeftChannelRecordingStartTime
        {
            get { return leftChannelRecordingStartTime; }
            set { leftChannelRecordingStartTime = value; }
        }
        #endregion

        #region rightChannelMonitoringEnabled & leftChannelMonitoringEnabled
        bool rightChannelMonitoringEnabled = false;

        /// <summary>
        /// Turning monitoring off stops and saves any recording in progress. While it is off,
        /// CheckChannelRecording always reports quiet and StartRightChannelRecording does nothing.
        /// </summary>
        public bool RightChannelMonitoringEnabled
        {
            get { return rightChannelMonitoringEnabled; }
            set
            {
                rightChannelMonitoringEnabled = value;
                if (!rightChannelMonitoringEnabled)
                {
                    StopRightChannelRecording();
                }
            }
        }

        bool leftChannelMonitoringEnabled = false;

        public bool LeftChannelMonitoringEnabled
        {
            get { return leftChannelMonitoringEnabled; }
            set
            {
                leftChannelMonitoringEnabled = value;
                if (!leftChannelMonitoringEnabled)
                {
                    StopLeftChannelRecording();
                }
            }
        }
        #endregion

        #region ForceRecording
        /// <summary>
        /// True whenever the sound-card recorder is not CLOSED. Setting it starts or stops capture,
        /// which drives rex_Data; setting the current value again does nothing.
        /// </summary>
        public bool ForceRecording
        {
            get { return rex.State != DeviceState.CLOSED; }
            set
            {
                if (value != ForceRecording)
                {
                    if (value)
                    {
                        rex.StartRecord();
                    }
                    else
                    {
                        rex.StopRecord();
                    }
                }
            }
        }

        /// <summary>
        /// A Windows Forms timer raises Tick on the message loop of the thread that created it, so
        /// sampleStream runs there every 500 ms.
        /// </summary>
        public bool ForceStreaming
        {
            get { return StreamRecordingTimer != null; }
            set
            {
                if (value != ForceStreaming)
                {
                    if (value)
                    {
                        StreamRecordingTimer = new Timer();
                        StreamRecordingTimer.Tick += StreamRecordingTimer_Tick;
                        StreamRecordingTimer.Interval = 500; 
                        StreamRecordingTimer.Start();
                    }
                    else
                    {
                        StreamRecordingTimer.Stop();
                        StreamRecordingTimer.Dispose();
                        StreamRecordingTimer = null;
                    }

                }
            }
        }

        private void StreamRecordingTimer_Tick(object sender, EventArgs e)
        {
            sampleStream();
        }


        #endregion

        #region leftChannelRecordingEnabled & rightChannelRecordingEnabled
        /// <summary>
        /// Disabling stops and saves any recording in progress. While disabled, RecordData still
        /// feeds the playback queue but skips the state machine and the file writing.
        /// </summary>
        bool leftChannelRecordingEnabled = false;
        public bool LeftChannelRecordingEnabled
        {
            get { return leftChannelRecordingEnabled; }
            set
            {
                leftChannelRecordingEnabled = value;
                if (!leftChannelRecordingEnabled)
                {
                    StopLeftChannelRecording();
                }
            }
        }

        bool rightChannelRecordingEnabled = false;
        public bool RightChannelRecordingEnabled
        {
            get { return rightChannelRecordingEnabled; }
            set
            {
                rightChannelRecordingEnabled = value;
                if (!rightChannelRecordingEnabled)
                {
                    StopRightChannelRecording();
                }
            }
        }
        #endregion

        #region leftRecordStatus & rightRecordStatus
        
        /// <summary>
        /// Changed only by RecordData, by StartLeftChannelRecording and by the stop path, which
        /// resets it to NONE.
        /// </summary>
        AUDIO_RECORD_STATUS leftRecordStatus = AUDIO_RECORD_STATUS.NONE;
        public AUDIO_RECORD_STATUS LeftChannelRecordStatus
        {
            get
            {
                return leftRecordStatus;
            }
        }
        
        AUDIO_RECORD_STATUS rightRecordStatus = AUDIO_RECORD_STATUS.NONE;
        public AUDIO_RECORD_STATUS RightChannelRecordStatus
        {
            get
            {
                return rightRecordStatus;
            }
        }
        #endregion
        
        #region leftQueueReady & rightQueueReady
        /// <summary>
        /// Set by AddToPlaybackQueue once a queue reaches maxQueueSize and cleared by
        /// NextAudioSample* when that queue empties.
        /// </summary>
        bool leftQueueReady = false;
        bool rightQueueReady = false;
        #endregion

        #region Events
        /// <summary>
        /// Timer path: both channels come from the stream handlers already converted to
        /// Utils.monoFormat, so no stereo split happens and LeftSource/RightSource are not read.
        /// </summary>
        private void sampleStream()
        {
            IntPtr formatMono = Utils.monoFormat;
            byte[] left = null;
            byte[] right = null;

            left = GetLeftStreamData(formatMono);

            right = GetRightStreamData(formatMono);

            RecordData(formatMono, left, right);
        }

        /// <summary>
        /// Sound-card path, run for each stereo buffer. SplitStereo also yields the mono format
        /// used by every later step. Stream channels are pulled here as well, so the sound card
        /// sets their pace.
        /// </summary>
        private void rex_Data(object sender, DataEventArgs e)
        {
            IntPtr formatMono = IntPtr.Zero;
            byte[] leftData = null;
            byte[] rightData = null;

            AudioCompressionManager.SplitStereo(rex.Format, e.Data, ref formatMono, ref leftData, ref rightData);

            

            if (leftSource == AudioSource.stream)
            {
                leftData = GetLeftStreamData(formatMono);
            }
            else
            {
                leftData = AudioCompressionManager.RemoveDcOffset(formatMono, leftData);
            }

            if (rightSource == AudioSource.stream)
            {
                rightData = GetRightStreamData(formatMono);
            }
            else if (rightSource == AudioSource.soundCard)
            {
                rightData = AudioCompressionManager.RemoveDcOffset(formatMono, rightData);
            }
            else
            {
                // Silence lasting as long as the sound-card right data keeps both channels the
                // same length.
                rightData = AudioCompressionManager.Silence(formatMono, Utils.Bytes2Milliseconds(formatMono, rightData));
            }

            RecordData(formatMono, leftData, rightData);
        }

        

        #region Recording

        /// <summary>
        /// Converts the pulled block, removes DC offset, appends it to rightStreamData and returns
        /// exactly one 500 ms chunk, zero-padded when less is buffered. A handler that delivers
        /// more than 500 ms per call leaves the excess in rightStreamData for later calls.
        /// </summary>
        private byte[] GetRightStreamData(IntPtr formatMono)
        {
            byte[] result;
            byte[] data = OnRightChannelStreamData();

            result = ConvertRightChannelStreamData(data);

            result = AudioCompressionManager.RemoveDcOffset(formatMono, result);

            rightStreamData = AddStreamData(rightStreamData, result);

            rightStreamData = RemoveStreamData(rightStreamData, RecorderBuffer2Bytes, ref result);

            return result;
        }

        private byte[] GetLeftStreamData( IntPtr formatMono)
        {
            byte[] result;
            byte[] data = OnLeftChannelStreamData();
            result = ConvertLeftChannelStreamData(data); /*Перевод в нужный формат*/
            result = AudioCompressionManager.RemoveDcOffset(formatMono, result);
            leftStreamData = AddStreamData(leftStreamData, result);
            leftStreamData = RemoveStreamData(leftStreamData, RecorderBuffer2Bytes, ref result);
            return result;
        }

        /// <summary>
        /// Shared per-buffer step for both paths. Each channel feeds its playback queue even when
        /// recording is disabled. When recording is enabled, the channel then updates its status
        /// from loudness and either writes, counts down or saves.
        /// </summary>
        private void RecordData( IntPtr formatMono, byte[] leftData, byte[] rightData)
        {
            AddToPlaybackQueue(leftData, leftQueue, leftChannelDelayTimes, ref leftQueueReady);

            if (leftChannelRecordingEnabled) //Если левый канал запись включена
            {

                #region Проверяем состояние левого канала
                // A forced recording skips the loudness check and stays RECORD_FORCE until it is
                // stopped.
                if (leftRecordStatus != AUDIO_RECORD_STATUS.RECORD_FORCE)
                {
                    bool isLeftChannelRecording = CheckChannelRecording(formatMono, leftData, LeftChannelSquelchLevel, LeftChannelMonitoringEnabled);

                    // Sound returning during the delay goes back to RECORD and refills the
                    // countdown, so the silence tail restarts from the full stop delay; a 2000 ms
                    // delay gives 4 buffers.
                    if (leftRecordStatus == AUDIO_RECORD_STATUS.RECORD_DELAY && isLeftChannelRecording)
                    {
                        leftRecordStatus = AUDIO_RECORD_STATUS.RECORD;
                        leftChannelStopRecordingDelayTimes = GetDelayTimes(LeftChannelStopRecordingDelay, 500);
                    }
                    else if (leftRecordStatus == AUDIO_RECORD_STATUS.NONE && isLeftChannelRecording)
                    {
                        //Если пишим не идет идет 
                        leftRecordStatus = AUDIO_RECORD_STATUS.RECORD;
                    }
                    else if (leftRecordStatus == AUDIO_RECORD_STATUS.RECORD && !isLeftChannelRecording)
                    {
                        // First quiet buffer after sound; the countdown set at the start, or by
                        // the last return from delay, now runs.
                        leftRecordStatus = AUDIO_RECORD_STATUS.RECORD_DELAY;
                    }
                }
                #endregion

                #region Запись левого канала
                // Trace for a count of 4: the first quiet buffer enters RECORD_DELAY, is written,
                // and the count drops to 3. Three more quiet buffers are written as it falls to 0.
                // The fifth quiet buffer fails both checks and saves the file without being
                // written.
                if (leftRecordStatus != AUDIO_RECORD_STATUS.NONE)
                {
                    if (CheckRecordStatus(leftRecordStatus) || CheckRecordStatusDelay(leftRecordStatus, leftChannelStopRecordingDelayTimes))
                    {
                        // The first buffer written opens the temp file. A squelch-triggered start
                        // fires Started here. A forced start already fired it in
                        // StartLeftChannelRecording, and the leftChannelIsRecording check keeps it
                        // from firing twice.
                        if (mwLeft == null)
                        {
                            if (!leftChannelIsRecording)
                            {
                                OnStartLeftChannelRecording();
                            }
                            //Создаем временный файл в который будет сохраняться поток
                            leftTmpFile = NewFile(formatMono, out mwLeft);
                            //Получаем длину первого буффера для левого канала в мс тобы сделать смещение по времени
                            int leftBufferSizeInMs = Utils.Bytes2Milliseconds(Utils.monoFormat, leftData);
                            DateTime leftStartTime = leftChannelRecordingStartTime.TruncTime();

                            AudioFileInfo leftLastAudioFile =
                                    new AudioFileInfo(leftTmpFile, leftStartTime, leftBufferSizeInMs, true);
                            // NewFile opens the temp file with FileShare.ReadWrite, so the
                            // timeline can open it while it is still being written.
                            LeftChannel.PlaybackTimeline.TempAudioFile = leftLastAudioFile;
                        }

                        if (LeftChannelRecordReceived != null)
                        {
                            LeftChannelRecordReceived(this, new RecordReceivedEventArgs(formatMono, leftData));
                        }

                        mwLeft.WriteData(leftData);//Записываем в файл temp
                        // Only buffers written in RECORD_DELAY use up a step of the countdown;
                        // RECORD and RECORD_FORCE buffers never do.
                        if (CheckRecordStatusDelay(leftRecordStatus, leftChannelStopRecordingDelayTimes))
                        {
                            leftChannelStopRecordingDelayTimes--;
                        }
                    }
                    else
                    {
                        // Reached only in RECORD_DELAY with the countdown at 0; it encodes the MP3
                        // and resets the status to NONE.
                        OnLeftChannelStoppedRecordingAndFileSaved();
                    }
                }
                #endregion
            }

            // The right channel repeats the same steps with its own state, so the two channels
            // start and stop independently.
            AddToPlaybackQueue(rightData, rightQueue, rightChannelDelayTimes, ref rightQueueReady);

            if (rightChannelRecordingEnabled)//Если правый канал запись включена
            {
                #region Проверяем состояние правого канала

                if (rightRecordStatus != AUDIO_RECORD_STATUS.RECORD_FORCE)
                {
                    bool isRightChannelRecording = CheckChannelRecording(formatMono, rightData, RightChannelSquelchLevel, RightChannelMonitoringEnabled);

                    if (rightRecordStatus == AUDIO_RECORD_STATUS.RECORD_DELAY && isRightChannelRecording)
                    {
                        rightRecordStatus = AUDIO_RECORD_STATUS.RECORD;
                        rightChannelStopRecordingDelayTimes = GetDelayTimes(RightChannelStopRecordingDelay, 500);
                    }
                    else if (rightRecordStatus == AUDIO_RECORD_STATUS.NONE && isRightChannelRecording)
                    {
                        //Если пишим не идет идет 
                        rightRecordStatus = AUDIO_RECORD_STATUS.RECORD;
                    }
                    else if (rightRecordStatus == AUDIO_RECORD_STATUS.RECORD && !isRightChannelRecording)
                    {
                        rightRecordStatus = AUDIO_RECORD_STATUS.RECORD_DELAY;
                    }
                }
                #endregion

                #region Запись правого канала
                if (rightRecordStatus != AUDIO_RECORD_STATUS.NONE)
                {

                    if (CheckRecordStatus(rightRecordStatus) || CheckRecordStatusDelay(rightRecordStatus, rightChannelStopRecordingDelayTimes))
                    {
                        if (mwRight == null)
                        {

                            if (!rightChannelIsRecording)
                            {
                                OnStartRightChannelRecording();
                            }
                            //Создаем временный файл в который будет сохраняться поток
                            rightTmpFile = NewFile(formatMono, out mwRight);
                            //Получаем длину первого буффера для правого канала в мс тобы сделать смещение по времени
                            int rightBufferSizeInMs = Utils.Bytes2Milliseconds(Utils.monoFormat, rightData);
                            DateTime rightStartTime = rightChannelRecordingStartTime.TruncTime();

                            AudioFileInfo rightLastAudioFile = new AudioFileInfo(rightTmpFile, rightStartTime, rightBufferSizeInMs, true);
                            RightChannel.PlaybackTimeline.TempAudioFile = rightLastAudioFile;

                        }

                        if (RightChannelRecordReceived != null)
                        {
                            RightChannelRecordReceived(this, new RecordReceivedEventArgs(formatMono, rightData));
                        }

                        mwRight.WriteData(rightData);//Записываем в файл temp
                        if (CheckRecordStatusDelay(rightRecordStatus, rightChannelStopRecordingDelayTimes))
                        {
                            rightChannelStopRecordingDelayTimes--;
                        }
                    }
                    else
                    {
                        OnRightChannelStoppedRecordingAndFileSaved();
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Cuts data into channelDelayTimes equal pieces and drops the remainder of an uneven
        /// length, so 8002 bytes become five 1600-byte chunks and 2 bytes are lost. Readiness is
        /// set before trimming, then the oldest chunks are dropped down to maxQueueSize, so a
        /// reader that falls behind loses the oldest audio. data must not be null.
        /// </summary>
        private static void AddToPlaybackQueue(byte[] data, Queue<byte[]> queue, int channelDelayTimes, ref bool queueReady)
        {
            int channelBufferSize = data.Length / channelDelayTimes;
            for (int i = 0; i < channelDelayTimes; i++)
            {
                byte[] channelStreamData = new byte[channelBufferSize];
                Buffer.BlockCopy(data, i * channelBufferSize, channelStreamData, 0, channelBufferSize);
                queue.Enqueue(channelStreamData);
            }

            if (queue.Count >= maxQueueSize)
            {
                queueReady = true;
            }

            while (queue.Count > maxQueueSize)
            {
                queue.Dequeue();
            }

        }

        private static bool CheckRecordStatus(AUDIO_RECORD_STATUS recordStatus)
        {
            return recordStatus == AUDIO_RECORD_STATUS.RECORD || recordStatus == AUDIO_RECORD_STATUS.RECORD_FORCE;
        }

        private static bool CheckRecordStatusDelay(AUDIO_RECORD_STATUS recordStatus, int channelStopRecordingDelayTimes)
        {
            return recordStatus == AUDIO_RECORD_STATUS.RECORD_DELAY && channelStopRecordingDelayTimes > 0;
        }

        /// <summary>
        /// Path.GetTempFileName creates an empty file. Reopening it with FileMode.Create truncates
        /// it, and FileShare.ReadWrite lets other code open it meanwhile. The caller keeps the
        /// writer and the path for EncodeAndSave.
        /// </summary>
        private static string NewFile(IntPtr formatMono,out WaveWriter mw)
        {
            string tmpFile = Path.GetTempFileName();
            mw = new WaveWriter(File.Open(tmpFile, FileMode.Create, FileAccess.Write, FileShare.ReadWrite), AudioCompressionManager.FormatBytes(formatMono));
            return tmpFile;
        }

        /// <summary>
        /// Converts the buffer to 16-bit sample values, takes their RMS and compares it with 128
        /// times the squelch level. Level 10 counts RMS 1280 or more as sound, and level 0 counts
        /// every buffer. The result is always false while monitoring is off.
        /// </summary>
        private static bool CheckChannelRecording(IntPtr formatMono, byte[] data, int channelSquelchLevel, bool channelMonitoringEnabled)
        {
            bool result = GetRMS(AudioCompressionManager.RecalculateData(formatMono, data, -1)) >= 128 * channelSquelchLevel;
            return channelMonitoringEnabled && result;
        }

        /// <summary>
        /// Starts from 0, so a buffer of only negative samples yields 0.
        /// </summary>
        private static int GetMax(short[] arr)
        {
            int result = 0;
            foreach (var item in arr)
            {
                result = Math.Max(result, item);
            }
            return result;
        }

        /// <summary>
        /// Each square is computed in int, which holds 32768 squared, and summed in double.
        /// Example: samples 3 and -4 give sqrt((9+16)/2) ≈ 3.54, truncated to 3.
        /// </summary>
        public static int GetRMS(short[] arr)
        {
            double result = 0;
            foreach (var item in arr)
            {
                result += item * item;
            }
            result = Math.Sqrt(result / arr.Length);
            return (int)result;
        }

        #endregion

        private void rex_Close(object sender, EventArgs e)
        {

        }

        private void rex_Open(object sender, EventArgs e)
        {

        }

        #region StartLeftChannelRecording
        /// <summary>
        /// Works only when monitoring is on and the channel is idle; otherwise it does nothing.
        /// RECORD_FORCE keeps the recording going regardless of loudness until a stop, or disabling
        /// monitoring or recording, saves it. The temp file opens on the next RecordData call while
        /// recording is enabled.
        /// </summary>
        public void StartLeftChannelRecording()
        {
            if (LeftChannelMonitoringEnabled && leftRecordStatus == AUDIO_RECORD_STATUS.NONE)
            {
                leftRecordStatus = AUDIO_RECORD_STATUS.RECORD_FORCE;
                OnStartLeftChannelRecording();
            }
        }

        /// <summary>
        /// Rounds up to whole buffers: 2000 ms over 500 gives 4, 2300 gives 5, and the 40000
        /// maximum gives 80.
        /// </summary>
        private static int GetDelayTimes(int channelStopRecordingDelay, int recorderBufferSizeInMS)
        {
            return (int)(Math.Ceiling((double)channelStopRecordingDelay / recorderBufferSizeInMS));
        }

        /// <summary>
        /// Arms the stop countdown and marks the channel as recording, then takes the start time
        /// from the Started handler through TimeEventArgs.Time. With no handler, the previous start
        /// time, initially default DateTime, stays and names the file.
        /// </summary>
        private void OnStartLeftChannelRecording()
        {
            leftChannelStopRecordingDelayTimes = GetDelayTimes(LeftChannelStopRecordingDelay, 500);
            leftChannelIsRecording = true;
            if (LeftChannelRecordingStarted != null)
            {
                TimeEventArgs p = new TimeEventArgs();
                LeftChannelRecordingStarted(this, p);
                LeftChannelRecordingStartTime = p.Time;
            }
        }
        #endregion

        #region OnStartRightChannelRecording
        public void StartRightChannelRecording()
        {
            if (RightChannelMonitoringEnabled && rightRecordStatus == AUDIO_RECORD_STATUS.NONE)
            {
                rightRecordStatus = AUDIO_RECORD_STATUS.RECORD_FORCE;
                OnStartRightChannelRecording();
            }
        }

        private void OnStartRightChannelRecording()
        {
            rightChannelStopRecordingDelayTimes = GetDelayTimes(RightChannelStopRecordingDelay, 500);
            rightChannelIsRecording = true;
            if (RightChannelRecordingStarted != null)
            {
                TimeEventArgs p = new TimeEventArgs();
                RightChannelRecordingStarted(this, p);
                RightChannelRecordingStartTime = p.Time;
            }
        }
        #endregion

        #region OnRightChannelStoppedRecording & OnLeftChannelStoppedRecording
        /// <summary>
        /// Saves only if a recording is active, so calling it while idle does nothing.
        /// </summary>
        public void StopRightChannelRecording()
        {
            if (RightChannelIsRecording)
            {
                OnRightChannelStoppedRecordingAndFileSaved();
            }
        }

        private void OnRightChannelStoppedRecordingAndFileSaved()
        {
            if (rightChannelIsRecording)
            {
                string fileName = Path.Combine(RightChannel.RecordDirectory, GetRightChannelFileName(RightChannelRecordingStartTime));
                OnRightChannelStoppedRecordingAndFileSaved(fileName);
                rightRecordStatus = AUDIO_RECORD_STATUS.NONE;
                rightStreamData = null;
            }
        }

        /// <summary>
        /// Clears the flag, encodes the temp WAV if one was opened, then raises Ended with the MP3
        /// path. A forced start that never reached RecordData has no writer, so Ended reports a
        /// path where no file was written.
        /// </summary>
        private void OnRightChannelStoppedRecordingAndFileSaved(string fileName)
        {
            rightChannelIsRecording = false;

            if (mwRight != null)
            {
                EncodeAndSave(fileName, ref mwRight, rightTmpFile);
            }
            
            if (RightChannelRecordingEnded != null)
            {
                RightChannelRecordingEnded(this, fileName);
            }
        }

        public void StopLeftChannelRecording()
        {
            if (LeftChannelIsRecording)
            {
                OnLeftChannelStoppedRecordingAndFileSaved();
            }
        }

        private void OnLeftChannelStoppedRecordingAndFileSaved()
        {
            if (leftChannelIsRecording)
            {
                leftRecordStatus = AUDIO_RECORD_STATUS.NONE;
                leftStreamData = null;

                // The name comes from the start time that the Started handler supplied, under the
                // channel's RecordDirectory.
                string fileName = Path.Combine(LeftChannel.RecordDirectory, GetLeftChannelFileName(LeftChannelRecordingStartTime));
                OnLeftChannelStoppedRecordingAndFileSaved(fileName);
            }
        }

        private void OnLeftChannelStoppedRecordingAndFileSaved(string fileName)
        {
            leftChannelIsRecording = false;

            //сохраняем запись
            if (mwLeft != null)
            {
                EncodeAndSave(fileName, ref mwLeft, leftTmpFile);
            }


            if (LeftChannelRecordingEnded != null)
            {
                LeftChannelRecordingEnded(this, fileName);
            }
        }

        /// <summary>
        /// Closes the writer and nulls the caller's field through ref, then reads the whole
        /// recording into memory and removes the temp file. It converts the data to an
        /// MP3-compatible format derived from Utils.monoFormat, creates the target directory and
        /// writes the file. File.Create replaces any existing file with that name.
        /// </summary>
        private static void EncodeAndSave(string fileName, ref WaveWriter writer, string tmpFile)
        {
            writer.Close();
            writer = null;

            //Аудиофайл временный
            WaveReader wr = new WaveReader(File.OpenRead(tmpFile));
            byte[] data = wr.ReadData();

            wr.Close();
            try
            {
                File.Delete(tmpFile);
            }
            catch (IOException)
            {
                // Still open for playback (Windows): AudioDevice deletes it when it moves on.
            }

            IntPtr formatTemp = AudioCompressionManager.GetCompatibleFormat(Utils.monoFormat, (short)AudioCompressionManager.WAVE_FORMAT_MPEGLAYER3);

            //Конвертируем в формат mp3
            data = AudioCompressionManager.Convert(Utils.monoFormat, formatTemp, data, false);

            //Записываем в результирующий файл
            Directory.CreateDirectory(Path.GetDirectoryName(fileName));


            Mp3Writer mw2 = new Mp3Writer(File.Create(fileName));
            mw2.WriteData(data);
            mw2.Close();
        }


        #endregion

        #region NotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Used by the squelch and stop-delay setters.
        /// </summary>
        private void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion

        #region Recording Start/End/Times
        /// <summary>
        /// Started handlers fill TimeEventArgs.Time, which becomes the recording start time; Ended
        /// handlers receive the final MP3 path.
        /// </summary>
        public delegate void RecordingStartEventHandler(object sender, TimeEventArgs time); 
        public delegate void RecordingEndEventHandler(object sender, string fileName);
        public event RecordingStartEventHandler RightChannelRecordingStarted;
        public event RecordingStartEventHandler LeftChannelRecordingStarted;
        public event RecordingEndEventHandler RightChannelRecordingEnded;
        public event RecordingEndEventHandler LeftChannelRecordingEnded;
        #endregion

        #endregion
    }
}
