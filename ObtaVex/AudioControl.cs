/*
 * Connects the audio settings panel to the device and to a local UDP player. Settings replies from
 * the device update the squelch, compression, port and incoming-address fields. Port replies
 * create, replace or drop the AudioUDP player. User edits go back out through the base class send
 * helpers and are saved to Settings.Default. Load restores the saved port and checkbox, and
 * StartAudioIfPreviouslyEnabled then sends the matching enable request.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

using System.Media;
using System.Net.Sockets;

using Alvas.Audio;
using Galtebex;

using ObtaVex.Properties;
using SocketTools;

namespace ObtaVex
{
    public partial class AudioControl : DFParentControl
    {
        /// <summary>
        /// Raised only after a changed port has been sent to the device and saved.
        /// </summary>
        public EventHandler AudioIPPortChanged;

        /// <summary>
        /// The player currently receiving audio; null while streaming is off.
        /// </summary>
        AudioUDP audioUDP;

        /// <summary>
        /// The incoming-address field starts blank and hidden; DFSettingsDecoder decides whether to
        /// show it.
        /// </summary>
        public AudioControl()
        {
            this.InitializeComponent();

            this.ipAddressText.Text = string.Empty;

            this.ipAddressLabel.Hide();
            this.ipAddressText.Hide();
        }

        /// <summary>
        /// Runs the click handler with the checkbox state that AudioControl_Load set from settings,
        /// so it must follow Load. A saved enabled state requests streaming on the saved port; a
        /// disabled one sends the port-0 disable request.
        /// </summary>
        public void StartAudioIfPreviouslyEnabled()
        {
            this.enableAudioStreamingCheckbox_Click(this.enableAudioStreamingCheckbox, null);
        }

        private void enableAudioStreamingCheckbox_Click(object sender, EventArgs e)
        {
            // Click fires after the checkbox has already toggled, so Checked is the new state.
            if (this.enableAudioStreamingCheckbox.Checked)
            {
                SetAudioEnable(this.audioIPPortText.Value, this.ipAddressText.Text,  this.compressAudioCheckBox.Checked);

                Settings.Default.AudioEnabled = true;
                Settings.Default.Save();
            }
            else
            {
                // Disabling sends port 0 and an empty address; the player itself is stopped later,
                // when the device's port reply of 0 reaches AudioIPPortDecoder.
                SetAudioEnable(0, string.Empty,  this.compressAudioCheckBox.Checked);

                Settings.Default.AudioEnabled = false;
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// The payload is read as ASCII text, split into lines on '\r' and each line into
        /// comma-separated fields, with field 0 as the code. For example, "41, 300\r42,1" sets the
        /// squelch to 300 and checks compression. A 41 or 42 line must carry a second field, and a
        /// 41 value must parse and fit the slider's 0–1000 range. Other codes are ignored.
        /// </summary>
        protected override void DFSettingsDecoder(byte[] rcvdBytes)
        {
            base.DFSettingsDecoder(rcvdBytes);

            string data = UTF8Encoding.ASCII.GetString(rcvdBytes);

            string[] lines = data.Split('\r');

            foreach (string line in lines)
            {
                string[] command = line.Split(',');

                switch (command[0])
                {
                    case "41":
                        this.squelchLevelTrackBar.Value = int.Parse(command[1].Trim());
                        DFSettings.dfSettings.AudioSquelch = this.squelchLevelTrackBar.Value;
                        break;

                    case "42":
                        // Only an exact "0" unchecks the box.
                        this.compressAudioCheckBox.Checked = (command[1] != "0");
                        break;

                    default:
                        break;
                }
            }

            // The address check applies to firmware 2.15 and later, for example 2.15 or 3.0 but
            // not 2.14. Older firmware leaves the address field as it was.
            if ((DFForm.FirmwareMajorVersion == 2 && DFForm.FirmwareMinorVersion >= 15) ||
                 DFForm.FirmwareMajorVersion > 2)
            {
                // When a host name is configured, the external address is always shown.
                if (!string.IsNullOrEmpty(socket.HostName))
                {
                    this.ipAddressLabel.Show();
                    this.ipAddressText.Show();
                    this.ipAddressText.Text = socket.ExternalAddress;
                }
                else
                {
                    string[] split = socket.HostAddress.Split('.');
                    bool bIsInternetAddress = true;

                    if (int.Parse(split[0]) == 10)
                        bIsInternetAddress = false;

                    if (int.Parse(split[0]) == 192 && int.Parse(split[1]) == 168)
                        bIsInternetAddress = false;

                    if (int.Parse(split[0]) == 172)
                    {
                        if (int.Parse(split[1]) >= 16 && int.Parse(split[1]) <= 31)
                            bIsInternetAddress = false;
                    }

                    if (bIsInternetAddress)
                    {
                        this.ipAddressLabel.Show();
                        this.ipAddressText.Show();
                        this.ipAddressText.Text = socket.ExternalAddress;
                    }
                    else
                    {
                        this.ipAddressLabel.Hide();
                        this.ipAddressText.Hide();
                    }
                }
            }
        }

        /// <summary>
        /// The port arrives as a 16-bit little-endian value: bytes 0x11, 0x27 give 0x11 + 0x27 ×
        /// 256 = 10001.
        /// </summary>
        protected override void AudioIPPortDecoder(byte[] rcvdBytes)
        {
            int newPort = rcvdBytes[0] + rcvdBytes[1] * 0x100;

            // Zero is never written into the field, because its minimum is 1.
            if (newPort != this.audioIPPortText.Value && (newPort > 0))
                this.audioIPPortText.Value = newPort;

            base.AudioIPPortDecoder(rcvdBytes);

            // Note: we are diverting in the middle of decoding
            this.enableAudioStreamingCheckbox.Checked = newPort > 0;

            // A nonzero port reply builds a player bound to that port at 7816 Hz; zero stops and
            // drops the current one.
            if (newPort > 0)
            {
                // A player already bound to this port keeps playing; one on another port stops
                // before the new one binds.
                if (this.audioUDP != null && this.audioUDP.AudioPort == this.audioIPPortText.Value)
                    return;
                if (this.audioUDP != null)
                    this.audioUDP.StopAudioPlayer();

                // The player sends to the resolved host name when one is set, and otherwise to the
                // raw host address.
                string deviceAddress = string.Empty;
                if (socket.HostName != string.Empty)
                {
                    socket.Resolve(socket.HostName, ref deviceAddress);
                }
                else
                    deviceAddress = socket.HostAddress;

                // The player is configured with the meter, the buffer seconds (1–8 from the
                // slider) and the compression mode before StartAudioPlayer, so its first reads use
                // these settings.
                this.audioUDP = new AudioUDP(deviceAddress, this.audioIPPortText.Value, 7816);
                this.audioUDP.SoundLevelMeter = this.soundLevelMeter1;
                this.audioUDP.BufferTime = this.bufferDepth.Value;
                this.audioUDP.Compressed = this.compressAudioCheckBox.Checked;

                this.audioUDP.StartAudioPlayer();
            }
            else
            {
                if (this.audioUDP != null)
                {
                    this.audioUDP.StopAudioPlayer();

                    this.audioUDP = null;
                }
            }
        }

        /// <summary>
        /// Same little-endian 16-bit layout as the port: 0x2C, 0x01 gives 300. The value must fit
        /// the slider's 0–1000 range.
        /// </summary>
        protected override void AudioSqueclhLevelDecoder(byte[] rcvdBytes)
        {
            this.squelchLevelTrackBar.Value = rcvdBytes[0] + rcvdBytes[1] * 0x100;
            DFSettings.dfSettings.AudioSquelch = this.squelchLevelTrackBar.Value;
        }

        /// <summary>
        /// Enter sends the port at once instead of waiting for focus to leave the field.
        /// </summary>
        private void audioIPPortText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                this.audioIPPortText_Validated(this.audioIPPortText, null);
        }

        /// <summary>
        /// Nothing is sent unless the value differs from the saved setting, so Enter followed by
        /// leaving the field sends only once. Command 0x28 carries the port low byte first: 10001
        /// becomes 0x11, 0x27.
        /// </summary>
        private void audioIPPortText_Validated(object sender, EventArgs e)
        {
            if (Settings.Default.AudioIPPort != this.audioIPPortText.Value)
            {
                byte[] sendBytes = new byte[2];
                sendBytes[0] = (byte)(this.audioIPPortText.Value & 0xFF);
                sendBytes[1] = (byte)(this.audioIPPortText.Value >> 8 & 0xFF);

                SendCommand(0x28, sendBytes);

                Settings.Default.AudioIPPort = this.audioIPPortText.Value;
                Settings.Default.Save();

                this.AudioIPPortChanged?.Invoke(this, null);
            }
        }

        /// <summary>
        /// Setting Checked here raises no Click, so the saved state is restored without starting
        /// any audio.
        /// </summary>
        private void AudioControl_Load(object sender, EventArgs e)
        {
            this.audioIPPortText.Value = Settings.Default.AudioIPPort;
            this.enableAudioStreamingCheckbox.Checked = Settings.Default.AudioEnabled;
        }

        /// <summary>
        /// The new buffer depth reaches a running player immediately; with no player it is picked
        /// up when the next one is built.
        /// </summary>
        private void bufferDepth_ValueChanged(object sender, EventArgs e)
        {
            if (this.audioUDP != null)
                this.audioUDP.BufferTime = this.bufferDepth.Value;
        }

        /// <summary>
        /// Fires when the slider gains or loses mouse capture, so the level is sent around a drag
        /// rather than on every intermediate value.
        /// </summary>
        private void squelchLevelTrackBar_MouseCaptureChanged(object sender, EventArgs e)
        {
            SetAudioSquelchLevel(this.squelchLevelTrackBar.Value);
        }

        /// <summary>
        /// The checkbox reverts to unchecked if enabling is not acknowledged; a failed disable
        /// leaves it unchecked anyway.
        /// </summary>
        private void compressAudioCheckBox_Click(object sender, EventArgs e)
        {
            if (this.compressAudioCheckBox.Checked)
            {
                if (!SetAudioCompression(true)) // no ack, uncheck box
                    this.compressAudioCheckBox.Checked = false;
            }
            else
                SetAudioCompression(false);
        }

        /// <summary>
        /// A byte value of 1 means compressed and any other value means uncompressed. Passing the
        /// mode to the player clears its buffer if the mode changed.
        /// </summary>
        protected override void AudioCompressionDecoder(byte[] rcvdBytes)
        {
            this.compressAudioCheckBox.Checked = rcvdBytes[0] == 1;

            if (this.audioUDP != null)
                this.audioUDP.Compressed = this.compressAudioCheckBox.Checked;
        }
    }
}
