/*
 * Shows direction-cosine, RSSI and antenna-gain settings, filling them from the base class's
 * decoder overrides and sending edits back through SendCommand as small byte arrays. Gain
 * calibration is a two-state mode kept only in calGainsButton's caption: entering it locks panel1,
 * unlocks the antenna group and trackbar and selects J0; leaving it clears the selection and sends
 * an all-zero gain command. Trackbar scrolling only starts gainSettingTimer, and the gain is sent
 * on its next tick.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Galtebex.NumTextLibrary;

namespace ObtaVex
{
    public partial class DFDirCosControl : DFParentControl
    {
        /// <summary>
        /// One-hot mask of the chosen antenna, built as 1 &lt;&lt; Tag, so J0 gives 0x01 and J7
        /// gives 0x80.
        /// </summary>
        private byte antSelected = 1;

        public DFDirCosControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Treat as read only
        /// </summary>
        public bool InAntennaGainCalMode
        {
            get
            {
                // Mode is read from the caption, so these strings must match the ones
                // SetupCalGains writes.
                return (calGainsButton.Text == "Resume Operation");
            }
            set
            {
                // Setting true does nothing; setting false leaves calibration mode only if it is
                // active, since SetupCalGains just toggles.
                if (!value)
                {
                    if (calGainsButton.Text == "Resume Operation")
                    {
                        SetupCalGains();
                    }
                }
            }
        }

        protected override void DFModeDecoder(byte[] rcvdBytes)
        {
            // A first byte of zero enables the direction choices; any other value disables them.
            if(rcvdBytes[0] == 0)
            {
                groupBox2.Enabled = true;
            }
            else
            {
                groupBox2.Enabled = false;
            }
            if (groupBox2.Enabled)
            {
                // Changing Checked in code does not raise Click, so showing Off here sends no
                // sweep command.
                foreach (RadioButton rb in groupBox2.Controls)
                {
                    rb.Checked = false;
                }
                sweepOffRadioButton.Checked = true;
            }
        }

        protected override void DirectionCosinesDecoder(byte[] rcvdBytes)
        {
            Int16[] cosSinArr = new Int16[4];
            for (int i = 0; i < 4; i++)
            {
                // Byte pairs 0-1, 2-3, 4-5, 6-7 are read in machine byte order, so the payload
                // needs at least 8 bytes.
                cosSinArr[i] = System.BitConverter.ToInt16(rcvdBytes, i * 2);
            }
            // Values arrive scaled by 10000, e.g. 7071 shows as 0.7071.
            cwCosFloatText.Value = cosSinArr[0] / 10000.0;
            cwSinFloatText.Value = cosSinArr[1] / 10000.0;
            ccwCosFloatText.Value = cosSinArr[2] / 10000.0;
            ccwSinFloatText.Value = cosSinArr[3] / 10000.0;

        }

        protected override void SMeterDecoder(byte[] rcvdBytes)
        {
            // Expects ASCII "slope,intercept"; a parse error or missing field is swallowed, and if
            // only the intercept fails the slope is still updated.
            string s = Encoding.ASCII.GetString(rcvdBytes);
            string[] strArr = s.Split(',');
            try
            {
                rssiSlopeText.Value = double.Parse(strArr[0]);
                rssiInterceptText.Value = double.Parse(strArr[1]);
            }
            catch (Exception)
            {
            }
        }

        private void calToZeroButton_Click(object sender, EventArgs e)
        {
            byte[] dataBytes = new byte[2];
            SendCommand((int)eCOMMAND.CALIBRATE, dataBytes);
        }

        private void setButton_Click(object sender, EventArgs e)
        {
            byte[] dataBytes = new byte[8];
            Int16[] cosSinArr = new Int16[4];
            // Inverse of the decoder scaling: 0.70715 gives 7071.5, rounded away from zero to
            // 7072; the -1..1 limits keep results within Int16.
            cosSinArr[0] = (Int16)Math.Round(cwCosFloatText.Value * 10000, MidpointRounding.AwayFromZero);
            cosSinArr[1] = (Int16)Math.Round(cwSinFloatText.Value * 10000, MidpointRounding.AwayFromZero);
            cosSinArr[2] = (Int16)Math.Round(ccwCosFloatText.Value * 10000, MidpointRounding.AwayFromZero);
            cosSinArr[3] = (Int16)Math.Round(ccwSinFloatText.Value * 10000, MidpointRounding.AwayFromZero);

            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 2; j++)
                {
                    // Low byte first, e.g. 7071 (0x1B9F) becomes 0x9F, 0x1B and -1 becomes 0xFF,
                    // 0xFF.
                    dataBytes[(i * 2) + j] = (byte)((cosSinArr[i] >> (8 * j)) & 0xff);
                }
            }
            SendCommand(12, dataBytes);
        }

        protected override void AntennaGainDecoder(byte[] recvdBytes)
        {
            // Mask 0x55 picks bits 0, 2, 4 and 6, so J0, J2, J4 and J6 report in byte 1 (EA) and
            // the odd jacks in byte 2 (EB), matching SetAntennaGain.
            if ((recvdBytes[0] & 0x55) > 0)
            {
                EAText.Enabled = true;
                EAText.Value = recvdBytes[1];
                EBText.Enabled = false;
                EBText.Value = 0;
            }
            else
            {
                EAText.Enabled = false;
                EAText.Value = 0;
                EBText.Value = recvdBytes[2];
                EBText.Enabled = true;
            }
        }

        protected override void SingleDirectionOnly(byte[] recvdBytes)
        {
            
        }

        private void antennaRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton source = (RadioButton)sender;
            // CheckedChanged also fires on the button being unchecked; only the newly checked one
            // sends a gain.
            if(source.Checked)
            {
                int bitShift = Convert.ToInt32(source.Tag);
                // Tag "3" (J3) gives 0x08, an odd jack, so its gain goes in byte 2.
                antSelected = (byte)(1 << bitShift);
                SetAntennaGain();
            }
           
        }

        private void SetAntennaGain()
        {
            byte[] dataBytes = new byte[3];
            dataBytes[0] = antSelected;
            // E.g. J2 (0x04) puts the trackbar value, 175 to 255, in byte 1 and zero in byte 2.
            if ((dataBytes[0] & 0x55) > 0)
            {
                dataBytes[1] = (byte)antennaGainTrackBar.Value;
                dataBytes[2] = 0;
            }
            else
            {
                dataBytes[1] = 0;
                dataBytes[2] = (byte)antennaGainTrackBar.Value;
            }
            SendCommand(34, dataBytes);
        }

        private void antennaGainTrackBar_ValueChanged(object sender, EventArgs e)
        {

        }

        private void sweepOffRadioButton_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void sweepOffRadioButton_Click(object sender, EventArgs e)
        {
            // Command 24 takes one mode byte: 0x00 here, 0x10 for CW only, 0x11 for CCW only.
            if(sweepOffRadioButton.Checked)
            {
                byte[] dataBytes = new byte[1];
                SendCommand(24, dataBytes);
            }
            
        }

        private void cwOnlyRadioButton_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void cwOnlyRadioButton_Click(object sender, EventArgs e)
        {
            if (cwOnlyRadioButton.Checked)
            {
                byte[] dataBytes = new byte[] { 0x10 };
                SendCommand(24, dataBytes);
            }
        }

        private void ccwOnlyRadioButton_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void ccwOnlyRadioButton_Click(object sender, EventArgs e)
        {
            if(ccwOnlyRadioButton.Checked)
            {
                byte[] dataBytes = new byte[] { 0x11 };
                SendCommand(24, dataBytes);
            }
        }

        private void syncOnCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (syncOnCheckBox.Checked)
            {
                // Command 37 carries 1 for sync on and 0 for off.
                SendCommand(37, 0x01);
            }
            else
            {
                SendCommand(37, 0x00);
            }
        }

        private void calS0Button_Click(object sender, EventArgs e)
        {
            // Command 25 carries the S level being calibrated, 0 here and 9 in callS9Button_Click.
            SendCommand(25, 0x00);
        }

        private void callS9Button_Click(object sender, EventArgs e)
        {
            SendCommand(25, 0x09);
        }

      

        private void antennaGainTrackBar_Scroll(object sender, EventArgs e)
        {
            gainSettingTimer.Start();
        }

        private void gainSettingTimer_Tick(object sender, EventArgs e)
        {
            SetAntennaGain();
            // Stopping after the send means each scroll burst yields one gain command until the
            // next scroll restarts the timer.
            gainSettingTimer.Stop();
        }

        private void calGainsButton_Click(object sender, EventArgs e)
        {
            SetupCalGains();
        }

        private void SetupCalGains()
        {
            if (calGainsButton.Text == "Calibrate Gains")
            {
                calGainsButton.Text = "Resume Operation";
                panel1.Enabled = false;
                antennaGainTrackBar.Enabled = true;
                // The group must be enabled before PerformClick, which does nothing on a disabled
                // button; the click checks J0 and so sends its gain.
                groupBox1.Enabled = true;
                antennaRadioButton.PerformClick();
            
            } 
            else
            {
                calGainsButton.Text = "Calibrate Gains";
                panel1.Enabled = true;
                groupBox1.Enabled = false;
                antennaGainTrackBar.Enabled = false;
                // Clearing every jack lets the next PerformClick on J0 raise CheckedChanged again;
                // the cast assumes the group holds only RadioButtons.
                foreach(RadioButton rb in groupBox1.Controls)
                {
                    rb.Checked = false;
                }
                // Three zero bytes: no antenna selected and both gains zero.
                byte[] dataBytes = new byte[3];
                SendCommand(34, dataBytes);
            }
        }
    }
}
