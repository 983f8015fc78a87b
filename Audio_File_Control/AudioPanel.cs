/*
 * Binds one AudioDevice, taken from a SolvanexAudio as its left or right channel, to a small panel
 * of transport buttons and sliders. SetSolvanexAudio must run before the controls are used,
 * because nearly every handler reads Channel or solvanexAudio. Data flows both ways: the control
 * handlers write volume, mute, squelch and stop delay into the device or the SolvanexAudio, and
 * the two PropertyChanged handlers copy changes back into the controls, comparing values first so
 * the echo stops. The seek buttons share one pattern: on press, the button's Tag records whether
 * the channel was playing and playback stops, and the Click handler resumes playback when that Tag
 * is true.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Galtebex.ZenmeLia;

namespace Audio_File_Control
{
    /// <summary>
    /// Класс, предназначенный для управления воспроизведением звука
    /// </summary>
    public partial class AudioPanel : UserControl
    {
        /// <summary>
        /// Checks whether this audio panel is playing
        /// </summary>
        public bool IsPlaying
        {
            get
            {
                // Reads through Channel, so it needs SetSolvanexAudio to have assigned a device
                // first.
                return Channel.IsPlaying;
            }
        }
        private SolvanexAudio solvanexAudio;

        /// <summary>
        /// This timer ticks once: after 100 ms of holding fast forward, its Tick switches the
        /// channel to speed 5 and turns itself off.
        /// </summary>
        private System.Windows.Forms.Timer timerFastFowardButton = new System.Windows.Forms.Timer();
        /// <summary>
        /// This timer repeats while rewind is held, calling Rewind every 100 ms; a press held for
        /// 350 ms gives three calls.
        /// </summary>
        private System.Windows.Forms.Timer timerRewindButton = new System.Windows.Forms.Timer();
        
        /// <summary>
        /// Controls are created first so that the timer setup in Init and any later SetSolvanexAudio
        /// call find them in place.
        /// </summary>
        public AudioPanel()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            // Both intervals are 100 ms, which is the line between a short click and a hold.
            timerFastFowardButton.Interval = 100;
            timerFastFowardButton.Tick += timerFastFowardButton_Tick;

            timerRewindButton.Interval = 100;
            timerRewindButton.Tick += timerRewindButton_Tick;
        }

        /// <summary>
        /// Raised with null event args whenever the device reports an IsPlaying change.
        /// </summary>
        public event EventHandler PlayHoldChanged;

        /// <summary>
        /// These values are keys into imageList1, and the designer uses them for the initial
        /// images; STR_RecordDisabled is the key of the play image.
        /// </summary>
        const string STR_Play = "SpeakerOn";
        const string STR_PlayStop = "SpeakerMuted";
        const string STR_Standby = "RecordStandby";
        const string STR_Disabled = "RecordDisabled";
        const string STR_Paused = "Paused";
        const string STR_RecordDisabled = "PlayAudio";

        /// <summary>
        /// These strings are static, so SetToolTips and rewindToolStripMenuItem_Click change the
        /// text for every AudioPanel instance, not just this one.
        /// </summary>
        static string STR_ListenToLeftChannel = "Listen to Direction Finder";
        static string STR_StartLeftChannelRecording = "Play";
        static string STR_StopLeftChannelRecording = "Pause";
        static string STR_IncreaseLeftChannelDelay = "Move forward 0.5 second";
        static string STR_DecreaseLeftChannelDelay = "Move back 0.5 s";
        static string STR_MuteLeftChannel = "Mute Direction Finder";
        static string STR_FastForward = "Move to present time";
        static string STR_RewindFull = "Move back 1 hour";

        private void SetToolTips(bool isLeft)
        {
            // The swap runs in both directions, so a right-channel panel turns "Mute Direction
            // Finder" into "Mute Scanning Receiver", and a later left-channel call turns it back;
            // strings without the target text stay unchanged.
            var targetString = isLeft ? "Scanning Receiver" : "Direction Finder";
            var replacementString = isLeft ? "Direction Finder" : "Scanning Receiver";

            STR_ListenToLeftChannel = STR_ListenToLeftChannel.Replace(targetString, replacementString);
            STR_StartLeftChannelRecording = STR_StartLeftChannelRecording.Replace(targetString, replacementString);
            STR_IncreaseLeftChannelDelay = STR_IncreaseLeftChannelDelay.Replace(targetString, replacementString);
            STR_DecreaseLeftChannelDelay = STR_DecreaseLeftChannelDelay.Replace(targetString, replacementString);
            STR_MuteLeftChannel = STR_MuteLeftChannel.Replace(targetString, replacementString);
            STR_StopLeftChannelRecording = STR_StopLeftChannelRecording.Replace(targetString, replacementString);

            // The mute button shows the action that a click would take: listen when muted, mute
            // when audible.
            if (channel.Muted)
                audioToolTip.SetToolTip(listenToLeftChannelButton, STR_ListenToLeftChannel);
            else
                audioToolTip.SetToolTip(listenToLeftChannelButton, STR_MuteLeftChannel);
            audioToolTip.SetToolTip(leftChannelPlayHoldButton, STR_StartLeftChannelRecording);
            audioToolTip.SetToolTip(leftChannelFastFowardButton, STR_IncreaseLeftChannelDelay);
            audioToolTip.SetToolTip(leftChannelRewindButtonButton, STR_DecreaseLeftChannelDelay);
            audioToolTip.SetToolTip(fastForwardJumpLeftChannel, STR_FastForward);
            audioToolTip.SetToolTip(fastRewindJumpLeftChannel, STR_RewindFull);
        }

        void timerRewindButton_Tick(object sender, EventArgs e)
        {
            Channel.Rewind();
        }

        void timerFastFowardButton_Tick(object sender, EventArgs e)
        {
            // Nothing resets this speed here; the fast-forward Click handler sets it back to 1
            // when the button is released.
            channel.Speed = 5;
            timerFastFowardButton.Enabled = false;
        }

        private AudioDevice channel;
        private AudioDevice Channel
        {
            get
            {
                return channel;
            }
            // solvanexAudio must be set before this runs, as SetSolvanexAudio does. Setting the sliders
            // raises their ValueChanged handlers, which write the same values back through
            // Channel, so channel is assigned first.
            set
            {
                channel = value;
                if (value != null)
                {
                    SetToolTips(channel.IsLeft);
                    leftChannelVolumeControl.Value = channel.Volume;
                    listenToLeftChannelButton.Checked = !channel.Muted;
                    channel.PropertyChanged += device_PropertyChanged;
                    // The squelch and delay sliders show the SolvanexAudio setting for this
                    // panel's side, not a value stored on the device.
                    leftChannelSquelchControl.Value = Channel.IsLeft ?
                                                       solvanexAudio.LeftChannelSquelchLevel : solvanexAudio.RightChannelSquelchLevel;
                    // Integer division drops the remainder, so a stored delay of 7500 ms appears
                    // as 7 seconds.
                    leftChannelStopDelaySlider.Value = Channel.IsLeft ?
                                                        solvanexAudio.LeftChannelStopRecordingDelay / 1000 : solvanexAudio.RightChannelStopRecordingDelay / 1000;
                }
            }
        }

        void device_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Tooltips are reapplied on every device property change, whatever its name.
            SetToolTips(channel.IsLeft);
            // Mirrors the play button's own Click handling, so a playback change started outside
            // this panel still updates the image and tooltip.
            if (e.PropertyName == "IsPlaying")
            {
                if (Channel.IsPlaying)
                {
                    leftChannelPlayHoldButton.ImageKey = STR_Paused;
                    audioToolTip.SetToolTip(leftChannelPlayHoldButton, STR_StopLeftChannelRecording);
                }
                else
                {
                    leftChannelPlayHoldButton.ImageKey = STR_RecordDisabled;
                    audioToolTip.SetToolTip(leftChannelPlayHoldButton, STR_StartLeftChannelRecording);
                }
                if (PlayHoldChanged != null)
                    PlayHoldChanged(this, null);
                return;
            }
            if (e.PropertyName == "Volume")
            {
                // The comparison ends the round trip, since setting the slider raises
                // ValueChanged, which writes the volume back to the device.
                if (leftChannelVolumeControl.Value != Channel.Volume)
                    leftChannelVolumeControl.Value = Channel.Volume;
            }
            if (e.PropertyName == "Muted")
            {
                // The checkbox should hold the opposite of Muted, so equal values mean it is out
                // of step.
                if (listenToLeftChannelButton.Checked == Channel.Muted)
                    listenToLeftChannelButton.Checked = !channel.Muted;
            }
        }

        private void leftChannelRewindButtonButton_Click(object sender, EventArgs e)
        {
            // Stopping the timer before any other step keeps a last Rewind tick from firing after
            // the button is released.
            timerRewindButton.Enabled = false;
            // The Tag holds true only if MouseDown found the channel playing, so a channel that
            // was paused stays paused.
            if (true.Equals(leftChannelRewindButtonButton.Tag))
                Channel.Play();
        }

        /// <summary>
        /// Starts playing the channel if it is not playing, otherwise does nothing
        /// </summary>
        public void StartChannelPlay()
        {
            // Goes through the button rather than calling Play directly, so the button's image and
            // tooltip change as well.
            if (!Channel.IsPlaying)
                leftChannelPlayHoldButton.PerformClick();
        }

        /// <summary>
        /// Stops playing the channel if it is playing, otherwise does nothing
        /// </summary>
        public void StopChannelPlay()
        {
            if (Channel.IsPlaying)
                leftChannelPlayHoldButton.PerformClick();
        }

        /// <summary>
        /// Runs the same steps as a press on the jump button; PerformClick then raises only the
        /// Click overload, which resumes playback when the Tag is true.
        /// </summary>
        public void MoveToCurrentTime()
        {
            fastForwardJumpLeftChannel.Tag = Channel.IsPlaying;
            if ((bool)fastForwardJumpLeftChannel.Tag)
                Channel.Stop();
            Channel.FullForward();
            fastForwardJumpLeftChannel.PerformClick();
        }

        private void leftChannelRewindButtonButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a rewind; the right button opens the rewind-interval
            // menu instead.
            if (e.Button == MouseButtons.Left)
            {
                leftChannelRewindButtonButton.Tag = Channel.IsPlaying;
                if ((bool)leftChannelRewindButtonButton.Tag)
                    Channel.Stop();
                timerRewindButton.Enabled = true;
            }
        }

        /// <summary>
        /// Released off the button, the press raises no Click: the rewind ends and playback
        /// resumes here instead.
        /// </summary>
        private void leftChannelRewindButtonButton_MouseUp(object sender, MouseEventArgs e)
        {
            // The timer is still running only if the Click handler has not run yet, so this branch
            // does not fire a second time.
            if (timerRewindButton.Enabled)
                leftChannelRewindButtonButton_Click(sender, e);
        }

        private void leftChannelPlayHoldButton_Click(object sender, EventArgs e)
        {
            // Flips between play and stop, and the button then shows the next available action.
            if (Channel.IsPlaying)
            {
                Channel.Stop();
                leftChannelPlayHoldButton.ImageKey = STR_RecordDisabled;
                audioToolTip.SetToolTip(leftChannelPlayHoldButton, STR_StartLeftChannelRecording);
            }
            else
            {
                Channel.Play();
                leftChannelPlayHoldButton.ImageKey = STR_Paused;
                audioToolTip.SetToolTip(leftChannelPlayHoldButton, STR_StopLeftChannelRecording);
            }
        }

        private void leftChannelFastFowardButton_Click(object sender, EventArgs e)
        {
            timerFastFowardButton.Enabled = false;
            // Speed 5 means the hold timer has already fired, so this is the release after a hold
            // and normal speed returns. A short click instead makes one FastFoward step.
            if (Channel.Speed == 5)
                Channel.Speed = 1;
            else
                Channel.FastFoward();
            if (true.Equals(leftChannelFastFowardButton.Tag))
                Channel.Play();
        }

        private void leftChannelPlayHoldButton_EnabledChanged(object sender, EventArgs e)
        {
            RoundButton btn = sender as RoundButton;
            // The image is set by index, looked up from imageList1's keys.
            if (btn.Enabled)
            {
                btn.ImageIndex = imageList1.Images.IndexOfKey(STR_Standby);
            }
            else
            {
                btn.ImageIndex = imageList1.Images.IndexOfKey(STR_Disabled);
            }
        }

        private void listenToLeftChannelButton_CheckedChanged(object sender, EventArgs e)
        {
            // Checked means audible. The channel setter also sets Checked, so this runs during
            // SetSolvanexAudio whenever the value changes.
            if (listenToLeftChannelButton.Checked)
            {
                listenToLeftChannelButton.ImageKey = STR_Play;
                audioToolTip.SetToolTip(listenToLeftChannelButton, STR_MuteLeftChannel);
                Channel.Muted = false;
            }
            else
            {
                listenToLeftChannelButton.ImageKey = STR_PlayStop;
                audioToolTip.SetToolTip(listenToLeftChannelButton, STR_ListenToLeftChannel);
                Channel.Muted = true;
            }
        }

        private void leftChannelVolumeControl_ValueChanged(object sender, decimal value)
        {
            // The slider runs from 0 to 255, and its value goes to the device unchanged.
            Channel.Volume = leftChannelVolumeControl.Value;
            leftVolLabel.Text = leftChannelVolumeControl.Value.ToString();
        }

        private void leftChannelSquelchControl_ValueChanged(object sender, decimal value)
        {
            // One slider serves whichever side this panel is bound to.
            if (Channel.IsLeft)
                solvanexAudio.LeftChannelSquelchLevel = leftChannelSquelchControl.Value;
            else
                solvanexAudio.RightChannelSquelchLevel = leftChannelSquelchControl.Value;

            leftSquelchLabel.Text = leftChannelSquelchControl.Value.ToString();
        }

        private void leftChannelStopDelaySlider_ValueChanged(object sender, decimal value)
        {
            // The slider holds seconds (2 to 40) while solvanexAudio holds milliseconds, so a value of
            // 5 stores 5000.
            if (Channel.IsLeft)
                solvanexAudio.LeftChannelStopRecordingDelay = leftChannelStopDelaySlider.Value * 1000;
            else
                solvanexAudio.RightChannelStopRecordingDelay = leftChannelStopDelaySlider.Value * 1000;

            leftHoldLabel.Text = leftChannelStopDelaySlider.Value.ToString();
        }

        private void leftChannelFastFowardButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Records whether the channel was playing, so Click or MouseUp can resume it after the
            // scan.
            leftChannelFastFowardButton.Tag = Channel.IsPlaying;
            if ((bool)leftChannelFastFowardButton.Tag)
                Channel.Stop();
            timerFastFowardButton.Enabled = true;
        }

        /// <summary>
        /// Released off the button, the press raises no Click: the fast scan ends and playback
        /// resumes here instead.
        /// </summary>
        private void leftChannelFastFowardButton_MouseUp(object sender, MouseEventArgs e)
        {
            // The second test catches a hold that lasted past the tick, after the timer had
            // already turned itself off. After the click handler has run, the timer is off and a
            // speed of 5 has been reset to 1, so this test fails.
            if (timerFastFowardButton.Enabled || Channel.Speed == 5)
                leftChannelFastFowardButton_Click(sender, e);
        }

        /// <summary>
        /// Overloaded by argument type: the designer's MouseDown handler picks this MouseEventArgs
        /// version to stop and jump, and the Click handler picks the EventArgs version to resume.
        /// </summary>
        private void fastForwardJumpLeftChannel_Click(object sender, MouseEventArgs e)
        {
            fastForwardJumpLeftChannel.Tag = Channel.IsPlaying;
            if ((bool)fastForwardJumpLeftChannel.Tag)
                Channel.Stop();
            Channel.FullForward();
        }

        private void fastRewindJumpLeftChannel_Click(object sender, MouseEventArgs e)
        {
            fastRewindJumpLeftChannel.Tag = Channel.IsPlaying;
            if ((bool)fastRewindJumpLeftChannel.Tag)
                Channel.Stop();
            Channel.FullRewind();
        }

        private void fastForwardJumpLeftChannel_Click(object sender, EventArgs e)
        {
            if (true.Equals(fastForwardJumpLeftChannel.Tag))
                Channel.Play();
        }

        private void fastRewindJumpLeftChannel_Click(object sender, EventArgs e)
        {
            if (true.Equals(fastRewindJumpLeftChannel.Tag))
                Channel.Play();
        }

        public void SetSolvanexAudio(SolvanexAudio audio, bool isLeft)
        {
            solvanexAudio = audio;
            // The handler is subscribed before Channel is assigned, and solvanexAudio is set
            // before that, because the Channel setter reads the squelch and delay settings from
            // it.
            solvanexAudio.PropertyChanged += solvanexAudio_PropertyChanged;
            Channel = isLeft ? solvanexAudio.LeftChannel : solvanexAudio.RightChannel;
        }

        void solvanexAudio_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Squelch updates are applied only when the changed side matches this panel's side and
            // the value differs, so the write made by the slider handler does not cycle.
            if (e.PropertyName == "LeftChannelSquelchLevel")
            {
                if (Channel.IsLeft && leftChannelSquelchControl.Value != solvanexAudio.LeftChannelSquelchLevel)
                    leftChannelSquelchControl.Value = solvanexAudio.LeftChannelSquelchLevel;
                return;
            }
            if (e.PropertyName == "RightChannelSquelchLevel")
            {
                if (!Channel.IsLeft && leftChannelSquelchControl.Value != solvanexAudio.RightChannelSquelchLevel)
                    leftChannelSquelchControl.Value = solvanexAudio.RightChannelSquelchLevel;
                return;
            }
            if (e.PropertyName == "LeftChannelStopRecordingDelay")
            {
                // Milliseconds are turned back into whole seconds for the slider.
                if (Channel.IsLeft)
                    leftChannelStopDelaySlider.Value = solvanexAudio.LeftChannelStopRecordingDelay / 1000;
                return;
            }
            if (e.PropertyName == "RightChannelStopRecordingDelay")
            {
                if (!Channel.IsLeft)
                    leftChannelStopDelaySlider.Value = solvanexAudio.RightChannelStopRecordingDelay / 1000;
                return;
            }
        }

        private void rewindIntervalContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Ticks the item whose Tag matches the current interval in milliseconds; for example,
            // 5000 ticks "5 s". If no Tag matches, no item is ticked.
            foreach (ToolStripMenuItem item in rewindIntervalContextMenuStrip.Items)
                item.Checked = (string)item.Tag == Channel.RewindInterval.ToString();
        }

        private void rewindToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var toolitem = (ToolStripMenuItem)sender;
            // Each item's Tag holds its interval in milliseconds as text.
            Channel.RewindInterval = Int32.Parse((string)toolitem.Tag);
            var timeInSeconds = Channel.RewindInterval / 1000.0;
            // For example, a Tag of "500" gives 0.5 and "Move back 0.5 seconds", and "10000" gives
            // "Move back 10.0 seconds".
            STR_DecreaseLeftChannelDelay = "Move back " + timeInSeconds.ToString("#0.0") + " seconds";
            audioToolTip.SetToolTip(leftChannelRewindButtonButton, STR_DecreaseLeftChannelDelay);
            // The chosen interval is stored in the user settings and saved right away.
            Audio_File_Control.Properties.AudioSettings.Default.RewindInterval = Channel.RewindInterval;
            Audio_File_Control.Properties.AudioSettings.Default.Save();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // components owns the image lists, the context menu and the tooltip that the
                // designer created with it.
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
