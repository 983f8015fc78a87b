/*
 * Shows direction-finding bearings on a drawn compass or clock dial and mirrors the receiver and
 * DF settings into the control's widgets. The decoder overrides take byte arrays from the
 * DFParentControl base. They update the widgets and the shared DFSettings.dfSettings record. User
 * events go the other way, through the base's Set… methods and SendCommand. The bearing field
 * (radians, or -1) is written by BearingDecoder and DecodeAsterixMessage and read by panel1_Paint,
 * which they trigger through panel1.Invalidate. The frequency step and the dial style are kept in
 * Properties.Settings.Default and restored by the constructor.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Drawing.Drawing2D;
using Galtebex.ZenmeLia;
using ObtaVex.Properties;

namespace ObtaVex
{
    public partial class MainDFControl : DFParentControl
    {
        /// <summary>
        /// Parses menu Tag strings such as "0.005" with a "." separator whatever the current
        /// culture is; it is static, so every instance shares it.
        /// </summary>
        public static NumberFormatInfo numberFormat = new NumberFormatInfo();
        /// <summary>
        /// Bearing in radians, measured clockwise from the top of the dial; -1 means there is no
        /// valid bearing, and panel1_Paint then draws no arrow.
        /// </summary>
        double bearing = -1;
        
        public MainDFControl()
        {
            InitializeComponent();
            numberFormat.NumberDecimalSeparator = ".";
            // The step is saved as a float (see contextMenuStrip1_ItemClicked), so 0.005 reads
            // back as about 0.0049999999; rounding to 6 places restores 0.005 so the exact
            // comparison below can match a Tag.
            frequencyKnob.Increment = Math.Round(Properties.Settings.Default.FreqIncrement, 6);
            foreach (ToolStripMenuItem ti in contextMenuStrip1.Items)
            {
                // The match is exact; if no Tag equals the increment, no menu item is checked.
                if (Convert.ToDouble((string)ti.Tag, numberFormat) == frequencyKnob.Increment)
                {
                    ti.Checked = true;
                    break;
                } 
            } 
            // PerformClick runs clockToolStripMenuItem_Click, which also writes the setting back
            // and repaints; otherwise the Degrees item stays checked from the designer.
            if (Properties.Settings.Default.ClockFace)
                clockToolStripMenuItem.PerformClick();
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            // For the 185x185 panel: width = height = 180, centerX = 92, centerY = 90, r = 92, and
            // because width is not less than height, span = centerY = 90. The dial fills the box
            // (2, 0, 180, 180).
            int width = panel1.Width - 5;
            int height = panel1.Height - 5;
            int centerX = width / 2 + 2;
            int centerY = height / 2;
            int span;
            int r;
            Brush textBrush = new SolidBrush(Color.Black);
            Pen pen = new Pen(textBrush);
            pen.Width = 1;
            r = width / 2 + 2;
            span = (width < height) ? r : centerY;
            e.Graphics.FillEllipse(Brushes.Cyan, new Rectangle(centerX - span, centerY - span, 2 * span, 2 * span));
            // Draw the degree markers
            if (degreesToolStripMenuItem.Checked)
            {
                // Sixteen ticks, 22.5° apart, 5 px long at the rim. x uses sin and y uses minus
                // cos because screen y grows downward, so angles run clockwise from the top.
                for (int i = 0; i < 16; i++)
                {
                    e.Graphics.DrawLine(pen, (float)(centerX + span * Math.Sin(i * Math.PI / 8)), (float)(centerY - span * Math.Cos(i * Math.PI / 8)), (float)(centerX + (span - 5) * Math.Sin(i * Math.PI / 8)), (float)(centerY - (span - 5) * Math.Cos(i * Math.PI / 8)));
                    if (i % 2 == 0)
                    {
                        // Only even ticks get a label: integer division gives i = 6 → 3 * 45 =
                        // 135, so the labels are 0, 45 … 315, drawn 15 px inside the rim and
                        // centred by half their measured size.
                        string txt = (i / 2 * 45).ToString();
                        Font fd = new Font("Courier", 8);
                        SizeF sz = e.Graphics.MeasureString(txt, fd);
                        e.Graphics.DrawString(txt, fd, textBrush, new PointF((float)(centerX + (span - 15) * Math.Sin(i * Math.PI / 8) - sz.Width / 2), (float)(centerY - (span - 15) * Math.Cos(i * Math.PI / 8) - sz.Height / 2)));
                    }
                }
            }
            // Draw the clock markers
            else
            {
                for (int i = 0; i < 12; i++)
                {
                    e.Graphics.DrawLine(pen, (float)(centerX + span * Math.Sin(i * Math.PI / 6)), (float)(centerY - span * Math.Cos(i * Math.PI / 6)), (float)(centerX + (span - 5) * Math.Sin(i * Math.PI / 6)), (float)(centerY - (span - 5) * Math.Cos(i * Math.PI / 6)));
                    // Twelve ticks, 30° apart; position 0 is labelled "12", as on a clock.
                    string txt = (i == 0) ? "12" : i.ToString();
                    Font fd = new Font("Courier", 8);
                    SizeF sz = e.Graphics.MeasureString(txt, fd);
                    e.Graphics.DrawString(txt, fd, textBrush, new PointF((float)(centerX + (span - 15) * Math.Sin(i * Math.PI / 6) - sz.Width / 2), (float)(centerY - (span - 15) * Math.Cos(i * Math.PI / 6) - sz.Height / 2)));
                }
                    
            }
            // Draw the indicator arrow
            if (bearing > -1)
            {
                // Any bearing of 0 or more draws a 2 px shaft from the centre to the rim, then a
                // filled arrowhead.
                pen.Width = 2;
                e.Graphics.DrawLine(pen, centerX, centerY, (float)(centerX + span * Math.Sin(bearing)), (float)(centerY - span * Math.Cos(bearing)));                              
                GraphicsPath triangle = new GraphicsPath();
                Point[] trianglePoints = new Point[4];
                int arrowLength = 21;
                // The arrowhead centre sits at span - 10.5 + 1 from the centre: 80.5 px when span
                // is 90.
                Point centerPoint = new Point((int)(centerX + (span - arrowLength / 2.0 + 1) * Math.Sin(bearing)), (int)(centerY - (span - arrowLength / 2.0 + 1) * Math.Cos(bearing)));
                // The tip lies 10.5 px out along the bearing, so it reaches about 1 px past the
                // rim.
                trianglePoints[0] = new Point(centerPoint.X + (int)(arrowLength / 2.0 * Math.Sin(bearing)),
                                            centerPoint.Y - (int)(arrowLength / 2.0 * Math.Cos(bearing)));
                // The barbs lie 10.5 px from the head centre at bearing + 135° and bearing + 225°.
                // The third point lies 5.25 px back along the shaft, which gives a notched head.
                trianglePoints[1] = new Point(centerPoint.X + (int)(arrowLength / 2.0 * Math.Sin(bearing + 3.0 / 4 * Math.PI)),
                                            centerPoint.Y - (int)(arrowLength / 2.0 * Math.Cos(bearing + 3.0 / 4 * Math.PI)));
                trianglePoints[2] = new Point(centerPoint.X - (int)(arrowLength / 4.0 * Math.Sin(bearing)),
                                            centerPoint.Y + (int)(arrowLength / 4.0 * Math.Cos(bearing)));
                trianglePoints[3] = new Point(centerPoint.X + (int)(arrowLength / 2.0 * Math.Sin(bearing + 5.0 / 4 * Math.PI)),
                                            centerPoint.Y - (int)(arrowLength / 2.0 * Math.Cos(bearing + 5.0 / 4 * Math.PI)));
                // AddLines makes an open figure, and FillPath closes it from the last barb back to
                // the tip.
                triangle.AddLines(trianglePoints);                           
                e.Graphics.FillPath(textBrush, triangle);
                triangle.Dispose();                
            }                

            textBrush.Dispose();
            pen.Dispose();
        }

        /// <summary>
        /// Byte codes 1 to 4 select 250, 500, 1000 or 2000: 250 &lt;&lt; (code - 1), so code 3 →
        /// 250 &lt;&lt; 2 = 1000. Any other code leaves every radio button unchecked.
        /// </summary>
        protected override void SweepRateDecoder(byte[] rcvdBytes)
        {
            sw250.Checked = rcvdBytes[0] == 1;
            sw500.Checked = rcvdBytes[0] == 2;
            sw1000.Checked = rcvdBytes[0] == 3;
            sw2000.Checked = rcvdBytes[0] == 4;
            DFSettings.dfSettings.SweepRate = 250 << (rcvdBytes[0] - 1);
        }

        protected override void AveragesDecoder(byte[] rcvdBytes)
        {
            averagesTextBox.Value = (int)rcvdBytes[0];
            DFSettings.dfSettings.Averages = rcvdBytes[0];
        }

        protected override void AudioVolumeDecoder(byte[] rcvdBytes)
        {
            // The DF volume knob works in reverse. A received 0 shows as 63 (MaxValue), and
            // dfVolume_ValueDoneChanging reverses this before sending.
            dfVolume.Value = dfVolume.MaxValue - rcvdBytes[0];
            DFSettings.dfSettings.DFVolume = rcvdBytes[0];
        }

        protected override void AtteuatorDecode(byte[] rcvdBytes)
        {
            // Any nonzero byte means the attenuator is on.
            attenuatorCheckBox.Checked = rcvdBytes[0] != 0;
            DFSettings.dfSettings.Attenuator = attenuatorCheckBox.Checked;
        }

        protected override void ReceiverTypeDecoder(byte[] rcvdBytes)
        {
            // The calibration-signal buttons are enabled only for receiver types 0, 3, 4, 6, 7 and
            // 8, the same list as the "6" case in DFSettingsDecoder.
            calSig0.Enabled = calSig9.Enabled = rcvdBytes[0] == 0 || rcvdBytes[0] == 3 || rcvdBytes[0] == 4 || rcvdBytes[0] == 6 || rcvdBytes[0] == 7 || rcvdBytes[0] == 8;
            DFSettings.dfSettings.ReceiverType = rcvdBytes[0];
        }

        /// <summary>
        /// The message is ASCII fields joined by commas. Field 0 is the bearing in degrees, field 1
        /// the signal level, field 2 the averages, and the optional field 3 the VU level. Time and
        /// rotation fields follow, at positions that depend on the format.
        /// </summary>
        protected override void BearingDecoder(byte[] rcvdBytes)
        {
            // While the base's BlockBearingDecode is set, the message is dropped whole, logging
            // included.
            if (!BlockBearingDecode)
            {
                string str = Encoding.ASCII.GetString(rcvdBytes);
                string[] strs = str.Split(new Char[] { ',' });
                bearingText.Value = double.Parse(strs[0], new NumberFormatInfo { NumberDecimalSeparator = "." });
                int level = Convert.ToInt32(strs[1].Trim());
                // Levels from receiver type 5 are scaled by 1.67 before conversion, for example
                // 100 → 167.
                if (DFSettings.dfSettings.ReceiverType == 5) level = (int)(level * 1.67); 
                // Sixteen counts make one S-unit, with halves rounded away from zero. Level 150 →
                // 9.375 → "S9". Level 152 → 9.5 → 10, which goes above S9: (152 - 144) * 10 / 16 =
                // 5 → "S9+5".
                int msb = (int)(Math.Round((double)level / 16, MidpointRounding.AwayFromZero));
                if (msb > 9)
                {
                    double x = (level - 144) * 10.0 / 16;
                    sMeterLabel.Text = "S9+" + ((int)Math.Round(x, MidpointRounding.AwayFromZero)).ToString();
                }
                else
                    sMeterLabel.Text = "S" + msb.ToString();
                // Clamped to 0–255, the bar's Minimum and Maximum, because ProgressBar.Value
                // throws outside its range; the S-meter text above uses the unclamped level.
                level = Math.Max(0,level);
                level = Math.Min(255, level);
                sMeterBar.Value = level;
                // The averages field is left alone while the user is editing it.
                if (!averagesTextBox.Focused)
                    averagesTextBox.Text = strs[2];
                if (strs.Length > 3)
                    vuMeter1.Level = int.Parse(strs[3].Trim());
                // Both labels are hidden first and shown again only when this message carries the
                // field, so an old time or rotation does not linger.
                directionLabel.Hide();
                bearingTimeLabel.Hide();
                // The DDF8000 layout has the time in field 4 and the rotation ("CW" or "CCW") in
                // field 10. The code reads field 4 without a length check, so it relies on at
                // least five fields.
                if (DDF8000Detected)
                {
                    // A time containing "24:00:00" counts as no time and is not shown.
                    if (!strs[4].Contains("24:00:00"))
                    {
                        bearingTimeLabel.Text = strs[4];
                        bearingTimeLabel.Show();
                     }
                    if (strs.Length > 10)
                    {
                        if (strs[10] == "CW" || strs[10] == "CCW")
                        {
                            directionLabel.Text = strs[10];
                            directionLabel.Show();
                        }
                    }
                }
                else if (strs.Length > 7)
                {
                    // The layout with more than 7 fields has the time in field 4 and the rotation
                    // in field 8.
                    if (!strs[4].Contains("24:00:00"))
                    {
                        bearingTimeLabel.Text = strs[4];
                        bearingTimeLabel.Show();
                    }
                    if (strs.Length > 8)
                    {
                        if (strs[8] == "CW" || strs[8] == "CCW")
                        {
                            directionLabel.Text = strs[8];
                            directionLabel.Show();
                        }
                    }
                }
                else
                {
                    // In the short layout, field 4 may hold either the rotation or a time, and
                    // field 5 may hold the rotation.
                    if (strs.Length > 4)
                    {
                        if (strs[4] == "CW" || strs[4] == "CCW")
                        {
                            directionLabel.Text = strs[4];
                            directionLabel.Show();
                        }
                        else if (!strs[4].Contains("24:00:00"))
                        {
                            bearingTimeLabel.Text = strs[4];
                            bearingTimeLabel.Show();
                        }
                    }
                    if (strs.Length > 5)
                    {
                        if (strs[5] == "CW" || strs[5] == "CCW")
                        {
                            directionLabel.Text = strs[5];
                            directionLabel.Show();
                        }
                    }

                }
                // 360 or more means no bearing: the arrow is removed and the text is zeroed and
                // hidden. Otherwise degrees become radians, so 90 → π/2 and the arrow points
                // right.
                if (bearingText.Value < 360)
                {
                    bearing = (bearingText.Value * Math.PI / 180);
                    bearingText.Show();
                }
                else
                {
                    bearing = -1;
                    bearingText.Value = 0;
                    bearingText.Hide();
                }               
                var td = DateTime.Now;
                td = td.ToUniversalTime();
                // DateTime ticks are 100 ns, so dividing by 10000 gives milliseconds since
                // 0001-01-01 (UTC here).
                Int64 ticks = td.Ticks / (Int64)10000;
                string logData = ticks.ToString();
                logData += "," + td.ToShortDateString() + "," + td.ToString("HH:mm:ss");
                double fraction = td.Millisecond / (double)1000;
                // "#.000" has no integer digit, so 250 ms gives ".250" and 0 ms gives ".000".
                // Either is appended straight after HH:mm:ss, for example "12:00:00.250".
                logData += fraction.ToString("#.000");
                logData += "," + frequency.ToString();
                // Each log line is ticks, date, time, frequency and the raw message text; nothing
                // is logged while DFForm.BearingLogger is null.
                if (DFForm.BearingLogger != null)
                    DFForm.BearingLogger.LogData(logData + "," + str);
                // The repaint draws the new arrow, or removes it when the bearing is -1.
                panel1.Invalidate();
            }
            
        }

        protected override void BinDecoder(byte[] rcvdBytes)
        {
        }

        protected override void FrequencyDecoder(byte[] rcvdBytes)
        {
            // The base handler runs first. The indicator then shows the inherited frequency value
            // unless the user is typing in it.
            base.FrequencyDecoder(rcvdBytes);
            if (!freqIndicator.Focused)
                freqIndicator.Value = frequency;
        }

        protected override void SquelchDecoder(byte[] rcvdBytes)
        {
            squelchKnob.Value = (int)rcvdBytes[0];
            DFSettings.dfSettings.Squelch = rcvdBytes[0];
        }

        protected override void ReceiverVolumeDecoder(byte[] rcvdBytes)
        {
            volumeKnob.Value = (int)rcvdBytes[0];
            DFSettings.dfSettings.RXVolume = rcvdBytes[0];
        }

        protected override void DFSettingsDecoder(byte[] rcvdBytes)
        {
            // After the base handler, DDF8000Detected decides whether the test button shows and
            // whether the one-minute status timer runs.
            base.DFSettingsDecoder(rcvdBytes);
            testProcessorButton.Visible = DDF8000Detected;
            tempSampleTimer.Enabled = DDF8000Detected;
            // The settings dump is made of lines separated by CR, each one "id,value". Unknown ids
            // and empty lines fall to default and are ignored.
            string[] lines = Encoding.ASCII.GetString(rcvdBytes).Split(new Char[] { '\r' });
            foreach (string line in lines)
            {
                string[] strs = line.Split(new Char[] { ',' });
                switch(strs[0])
                {
                    case "1":       // Sweep Rate
                        int val = Convert.ToInt32(strs[1]);
                        sw250.Checked = val == 1;
                        sw500.Checked = val == 2;
                        sw1000.Checked = val == 3;
                        sw2000.Checked = val == 4;
                        DFSettings.dfSettings.SweepRate = 250 << (val - 1);
                        break;
                    case "2":       // Averages
                        // The text is set, then Value is read back, so the stored number is
                        // whatever IntText makes of that text.
                        averagesTextBox.Text = strs[1].Trim();
                        DFSettings.dfSettings.Averages = averagesTextBox.Value;
                        break;
                    case "3":       // Attenuator
                        attenuatorCheckBox.Checked = strs[1] != "0";
                        DFSettings.dfSettings.Attenuator = attenuatorCheckBox.Checked;
                        break;
                    case "4":       // DF Volume
                        int dfVol = Convert.ToInt32(strs[1].Trim());
                        // Values of 64 or more are capped at 63, the knob's MaxValue, before the
                        // reversal; a received 10 shows as 53.
                        dfVol = (dfVol < 64) ? dfVol : 63;
                        dfVolume.Value = dfVolume.MaxValue - dfVol;
                        DFSettings.dfSettings.DFVolume = dfVol;
                        break;
                    case "6":       // Receiver Type  
                        int type = Convert.ToInt32(strs[1].Trim());
                        calSig0.Enabled = calSig9.Enabled = ((type == 0) || (type == 3) || (type == 4) || (type == 6) || (type == 7) || (type == 8));
                        DFSettings.dfSettings.ReceiverType = type;
                        break;
                    case "20":       // Frequency
                        // The value arrives in Hz and is kept in MHz: 162550000 → 162.55.
                        double newFreq = Convert.ToDouble(strs[1]) * 1e-6;
                        frequencyKnob.DoubleValue = freqIndicator.Value = newFreq;
                        break;
                    case "21":       // Squelch 
                        // Convert.ToByte throws for text outside 0–255 or not numeric, and that
                        // ends processing of the rest of the dump.
                        squelchKnob.Value = (int)Convert.ToByte(strs[1]);
                        DFSettings.dfSettings.Squelch = squelchKnob.Value;
                        break;
                    case "22":       // Receiver Volume
                        volumeKnob.Value = (int)Convert.ToByte(strs[1]);
                        DFSettings.dfSettings.RXVolume = volumeKnob.Value;
                        break;
                    case "25":	// Receive Location
                        // Location "0" marks this unit as Slave, which disables the sweep-rate
                        // group and the attenuator. Any other value marks it as Master and enables
                        // them.
                        if (strs[1] == "0")
                        {
                            groupBox1.Enabled = false;
                            masterSlaveLabel.Text = "Slave";
                            attenuatorCheckBox.Enabled = false;
                        }
                        else
                        {
                            groupBox1.Enabled = true;
                            attenuatorCheckBox.Enabled = true;
                            masterSlaveLabel.Text = "Master";
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        protected override void ProcessorTest(byte[] recvdBytes)
        {
            base.ProcessorTest(recvdBytes);
            // The whole control is disabled unless the first byte of the test reply is 0.
            this.Enabled = (recvdBytes[0] == 0);
        }

        private void sw250_Click(object sender, EventArgs e)
        {
            // Sweep codes 1 to 4 are the same ones the decoders map back to radio buttons.
            SetSweepRate(1);
        }

        private void sw500_Click(object sender, EventArgs e)
        {
            SetSweepRate(2);
        }

        private void sw1000_Click(object sender, EventArgs e)
        {
            SetSweepRate(3);
        }

        private void sw2000_Click(object sender, EventArgs e)
        {
            SetSweepRate(4);
        }

        private void averagesTextBox_Validated(object sender, EventArgs e)
        {
            SetAverages(averagesTextBox.Value);
        }

        private void averagesTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter applies the averages at once instead of waiting for the box to lose focus.
            if (e.KeyCode == Keys.Return)
                averagesTextBox_Validated(this, null);
        }

        private void attenuatorCheckBox_Click(object sender, EventArgs e)
        {
            SetAttenuator(attenuatorCheckBox.Checked);
        }

        private void calButton_Click(object sender, EventArgs e)
        {
            CalibrateToAngle(bearingCalText.Value);
        }

        private void dfVolume_ValueDoneChanging(object sender, EventArgs e)
        {
            // This reverses the knob back into the device scale, the inverse of
            // AudioVolumeDecoder.
            SetDFVolume(dfVolume.MaxValue - dfVolume.Value);
        }

        private void knobSetting2_ValueDoneChanging(object sender, EventArgs e)
        {
            SetRXVolume(volumeKnob.Value);
        }

        private void knobSetting3_ValueDoneChanging(object sender, EventArgs e)
        {
            SetRXSquelch(squelchKnob.Value);
        }

        /// <summary>
        /// Shared by the knob's ValueDoneChanging and the indicator's Validated. Both send
        /// freqIndicator.Value, so a knob turn is sent correctly only because
        /// frequencyKnob_ValueChanged has already copied it into the indicator.
        /// </summary>
        private void frequency_ValueChanging(object sender, EventArgs e)
        {
            SetRXFrequency(freqIndicator.Value);
        }

        private void freqIndicator_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter sends the typed frequency and moves the knob to match, so the next turn
                // starts from it.
                SetRXFrequency(freqIndicator.Value);
                frequencyKnob.DoubleValue = freqIndicator.Value;
            }
        }

        private void frequencyKnob_ValueChanged(object sender, EventArgs e)
        {
            freqIndicator.Value = frequencyKnob.DoubleValue;
        }


        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Every item is unchecked and then the clicked one checked, so the menu acts as a
            // single choice; the cast assumes every item is a ToolStripMenuItem.
            foreach (ToolStripMenuItem ti in contextMenuStrip1.Items)
                ti.Checked = false;
            ((ToolStripMenuItem)e.ClickedItem).Checked = true;
            frequencyKnob.Increment = Convert.ToDouble((string)e.ClickedItem.Tag, numberFormat);
            // The float saved here is why the constructor rounds to 6 places.
            Properties.Settings.Default.FreqIncrement = (float)frequencyKnob.Increment;
            Properties.Settings.Default.Save();
        }

        private void calSig9_Click(object sender, EventArgs e)
        {
            // The calibration command carries the signal value 9; calSig0 sends 0.
            SendCommand((int)eCOMMAND.CALIBRATE, (byte)9);
        }

        private void calSig0_Click(object sender, EventArgs e)
        {
            SendCommand((int)eCOMMAND.CALIBRATE, (byte)0);
        }

        private void degreesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Degrees and Clock are kept mutually exclusive; the choice is saved and the dial is
            // repainted.
            degreesToolStripMenuItem.Checked = true;
            clockToolStripMenuItem.Checked = false;
            Properties.Settings.Default.ClockFace = false;
            Properties.Settings.Default.Save();
            panel1.Invalidate();
        }

        private void clockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            degreesToolStripMenuItem.Checked = false;
            clockToolStripMenuItem.Checked = true;
            Properties.Settings.Default.ClockFace = true;
            Properties.Settings.Default.Save();
            panel1.Invalidate();
        }

        private void testProcessorButton_Click(object sender, EventArgs e)
        {
            SendCommand((int)eCOMMAND.PROCESSOR_TEST, (byte)1);
        }

        private void tempSampleTimer_Tick(object sender, EventArgs e)
        {
            // It fires every 60000 ms (one minute), and only while DFSettingsDecoder has enabled
            // it for a DDF8000.
            SendCommand((int)eCOMMAND.DFSTATUS);
        }

        public void DecodeAsterixMessage(byte[] rcvdBytes)
        {
            try
            {
                // The fields start at byte 5. Bytes 5–6 are the source id and byte 7 is skipped.
                // Bytes 8–10 are the time, byte 11 the report number, bytes 12–18 the ASCII
                // channel, bytes 19–26 the position and bytes 27–28 the bearing.
                int idx = 5;
                int sourceId = (rcvdBytes[idx] << 8) | rcvdBytes[idx+1];
                dataSourceText.Text = "0x" + sourceId.ToString("X4");
                // The time is in 1/128 s since midnight: 0x2A3000 = 2764800 → 21600 s →
                // 06:00:00.0.
                double seconds = (uint)(rcvdBytes[idx+3] << 16 | rcvdBytes[idx+4] << 8 | rcvdBytes[idx+5]) / 128.0;
                DateTime utc = DateTime.UtcNow;
                // The day is today's UTC date, so only the time of day comes from the message.
                DateTime messageTime = utc.Date.AddSeconds(seconds);
                timeOfDayText.Text = messageTime.ToString("HH:mm:ss.f");
                bearingTimeLabel.Text = timeOfDayText.Text;
                bearingTimeLabel.Show();
                reportNumberText.Text = rcvdBytes[idx+6].ToString();
                channelText.Text = Encoding.ASCII.GetString(rcvdBytes, idx+7, 7);
                int pos = idx + 14;
                // Shifting into int makes the 32-bit value signed, so southern and western values
                // come out negative. The scale is 180 / 2^25: 0x01000000 → 90.00000.
                int latitude = rcvdBytes[pos] << 24 | rcvdBytes[pos+1] << 16 | rcvdBytes[pos+2] << 8 | rcvdBytes[pos+3];
                int longitude = rcvdBytes[pos+4] << 24 | rcvdBytes[pos+5] << 16 | rcvdBytes[pos+6] << 8 | rcvdBytes[pos+7];
                double lat = latitude * 180.0 / 0x2000000;
                double lon = longitude * 180.0 / 0x2000000;
                latitudeText.Text = lat.ToString("F5");
                longitudeText.Text = lon.ToString("F5");
                pos += 8;
                // The bearing is unsigned, in hundredths of a degree: 9000 → 90.
                double theta = (ushort)(rcvdBytes[pos] << 8 | rcvdBytes[pos+1]) * 0.01;
                mbearingText.Text = theta.ToString();
                // The text is set and Value read back, so the arrow moves only when FloatText
                // yields a value under 360.
                bearingText.Text = mbearingText.Text;
                if (bearingText.Value < 360)
                {
                    bearing = (bearingText.Value * Math.PI / 180);
                    bearingText.Show();
                }
                // The Tag is used as a one-time flag, so the main form is widened by the group's
                // width only on the first message.
                if (message2GroupBox.Tag == null)
                {
                    message2GroupBox.Visible = true;
                    DFForm.Instance.Width += message2GroupBox.Width;
                    message2GroupBox.Tag = 1;
                }
                panel1.Invalidate();
            }
            catch (Exception ex)
            {
                // Any failure, such as an array too short for the offsets above, puts the
                // exception message in the bearing text instead.
                bearingText.Text = ex.Message;
                return;
            }
        }
    }
}
