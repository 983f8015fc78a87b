namespace ObtaVex
{
    partial class MainDFControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.degreesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.sMeterBar = new System.Windows.Forms.ProgressBar();
            this.bearingText = new Galtebex.NumTextLibrary.FloatText();
            this.directionLabel = new System.Windows.Forms.Label();
            this.bearingTimeLabel = new System.Windows.Forms.Label();
            this.sMeterLabel = new System.Windows.Forms.Label();
            this.calButton = new System.Windows.Forms.Button();
            this.bearingCalText = new Galtebex.NumTextLibrary.FloatText();
            this.attenuatorCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.sw2000 = new System.Windows.Forms.RadioButton();
            this.sw1000 = new System.Windows.Forms.RadioButton();
            this.sw500 = new System.Windows.Forms.RadioButton();
            this.sw250 = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.averagesTextBox = new Galtebex.NumTextLibrary.IntText();
            this.label1 = new System.Windows.Forms.Label();
            this.dfVolume = new Galtebex.ZenmeLia.KnobSetting();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.squelchKnob = new Galtebex.ZenmeLia.KnobSetting();
            this.volumeKnob = new Galtebex.ZenmeLia.KnobSetting();
            this.vuMeter1 = new VU_MeterLibrary.VuMeter();
            this.frequencyKnob = new Galtebex.ZenmeLia.KnobContinuousDouble();
            this.freqIndicator = new Galtebex.NumTextLibrary.FloatText();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.increment1 = new System.Windows.Forms.ToolStripMenuItem();
            this.incrementPt1 = new System.Windows.Forms.ToolStripMenuItem();
            this.incrementPt05 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.kHzToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.kHzToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.kHzToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.kHzToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.hzToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hzToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.hzToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.hzToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.masterSlaveLabel = new System.Windows.Forms.Label();
            this.calSig9 = new System.Windows.Forms.Button();
            this.calSig0 = new System.Windows.Forms.Button();
            this.testProcessorButton = new System.Windows.Forms.Button();
            this.tempSampleTimer = new System.Windows.Forms.Timer(this.components);
            this.message2GroupBox = new System.Windows.Forms.GroupBox();
            this.longitudeText = new System.Windows.Forms.Label();
            this.latitudeText = new System.Windows.Forms.Label();
            this.channelText = new System.Windows.Forms.Label();
            this.reportNumberText = new System.Windows.Forms.Label();
            this.timeOfDayText = new System.Windows.Forms.Label();
            this.dataSourceText = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.mbearingText = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.message2GroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.ContextMenuStrip = this.contextMenuStrip2;
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.sMeterBar);
            this.panel1.Controls.Add(this.bearingText);
            this.panel1.Location = new System.Drawing.Point(164, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(185, 185);
            this.panel1.TabIndex = 0;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.degreesToolStripMenuItem,
            this.clockToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(117, 48);
            // 
            // degreesToolStripMenuItem
            // 
            this.degreesToolStripMenuItem.Checked = true;
            this.degreesToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.degreesToolStripMenuItem.Name = "degreesToolStripMenuItem";
            this.degreesToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.degreesToolStripMenuItem.Text = "Degrees";
            this.degreesToolStripMenuItem.Click += new System.EventHandler(this.degreesToolStripMenuItem_Click);
            // 
            // clockToolStripMenuItem
            // 
            this.clockToolStripMenuItem.Name = "clockToolStripMenuItem";
            this.clockToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.clockToolStripMenuItem.Text = "Clock";
            this.clockToolStripMenuItem.Click += new System.EventHandler(this.clockToolStripMenuItem_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Cyan;
            this.label8.Location = new System.Drawing.Point(121, 107);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(25, 13);
            this.label8.TabIndex = 9;
            this.label8.Text = "+40";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Cyan;
            this.label7.Location = new System.Drawing.Point(75, 107);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(13, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "6";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Cyan;
            this.label6.Location = new System.Drawing.Point(35, 107);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(13, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Cyan;
            this.label5.Location = new System.Drawing.Point(55, 107);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(13, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "3";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Cyan;
            this.label4.Location = new System.Drawing.Point(98, 107);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(13, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "9";
            // 
            // sMeterBar
            // 
            this.sMeterBar.Location = new System.Drawing.Point(37, 93);
            this.sMeterBar.Maximum = 255;
            this.sMeterBar.Name = "sMeterBar";
            this.sMeterBar.Size = new System.Drawing.Size(115, 10);
            this.sMeterBar.Step = 1;
            this.sMeterBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.sMeterBar.TabIndex = 4;
            // 
            // bearingText
            // 
            this.bearingText.BackColor = System.Drawing.Color.Cyan;
            this.bearingText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.bearingText.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bearingText.Format = "##0.0";
            this.bearingText.Location = new System.Drawing.Point(68, 72);
            this.bearingText.MaxValue = 359.99;
            this.bearingText.MinValue = 0;
            this.bearingText.Name = "bearingText";
            this.bearingText.ReadOnly = true;
            this.bearingText.Size = new System.Drawing.Size(47, 19);
            this.bearingText.TabIndex = 2;
            this.bearingText.Text = "0.0";
            this.bearingText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.bearingText.Value = 0;
            this.bearingText.Visible = false;
            // 
            // directionLabel
            // 
            this.directionLabel.AutoSize = true;
            this.directionLabel.BackColor = System.Drawing.Color.Cyan;
            this.directionLabel.Location = new System.Drawing.Point(166, 188);
            this.directionLabel.Name = "directionLabel";
            this.directionLabel.Size = new System.Drawing.Size(25, 13);
            this.directionLabel.TabIndex = 11;
            this.directionLabel.Text = "+40";
            this.directionLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.directionLabel.Visible = false;
            // 
            // bearingTimeLabel
            // 
            this.bearingTimeLabel.BackColor = System.Drawing.Color.Cyan;
            this.bearingTimeLabel.Location = new System.Drawing.Point(286, 188);
            this.bearingTimeLabel.Name = "bearingTimeLabel";
            this.bearingTimeLabel.Size = new System.Drawing.Size(77, 14);
            this.bearingTimeLabel.TabIndex = 10;
            this.bearingTimeLabel.Text = "+40";
            this.bearingTimeLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bearingTimeLabel.Visible = false;
            // 
            // sMeterLabel
            // 
            this.sMeterLabel.AutoSize = true;
            this.sMeterLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sMeterLabel.Location = new System.Drawing.Point(108, 167);
            this.sMeterLabel.Name = "sMeterLabel";
            this.sMeterLabel.Size = new System.Drawing.Size(29, 17);
            this.sMeterLabel.TabIndex = 3;
            this.sMeterLabel.Text = "S 9";
            // 
            // calButton
            // 
            this.calButton.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.calButton.Location = new System.Drawing.Point(81, 15);
            this.calButton.Name = "calButton";
            this.calButton.Size = new System.Drawing.Size(37, 23);
            this.calButton.TabIndex = 1;
            this.calButton.Text = "Cal";
            this.calButton.UseVisualStyleBackColor = false;
            this.calButton.Click += new System.EventHandler(this.calButton_Click);
            // 
            // bearingCalText
            // 
            this.bearingCalText.Format = "##0.0";
            this.bearingCalText.Location = new System.Drawing.Point(121, 16);
            this.bearingCalText.MaxValue = 359.99;
            this.bearingCalText.MinValue = 0;
            this.bearingCalText.Name = "bearingCalText";
            this.bearingCalText.Size = new System.Drawing.Size(39, 20);
            this.bearingCalText.TabIndex = 4;
            this.bearingCalText.Text = "0.0";
            this.bearingCalText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.bearingCalText.Value = 0;
            // 
            // attenuatorCheckBox
            // 
            this.attenuatorCheckBox.AutoSize = true;
            this.attenuatorCheckBox.Location = new System.Drawing.Point(8, 176);
            this.attenuatorCheckBox.Name = "attenuatorCheckBox";
            this.attenuatorCheckBox.Size = new System.Drawing.Size(75, 17);
            this.attenuatorCheckBox.TabIndex = 5;
            this.attenuatorCheckBox.Text = "Attenuator";
            this.attenuatorCheckBox.UseVisualStyleBackColor = true;
            this.attenuatorCheckBox.Click += new System.EventHandler(this.attenuatorCheckBox_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.sw2000);
            this.groupBox1.Controls.Add(this.sw1000);
            this.groupBox1.Controls.Add(this.sw500);
            this.groupBox1.Controls.Add(this.sw250);
            this.groupBox1.Location = new System.Drawing.Point(3, 51);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(75, 119);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Sweep Rate";
            // 
            // sw2000
            // 
            this.sw2000.AutoSize = true;
            this.sw2000.Location = new System.Drawing.Point(5, 27);
            this.sw2000.Name = "sw2000";
            this.sw2000.Size = new System.Drawing.Size(49, 17);
            this.sw2000.TabIndex = 3;
            this.sw2000.TabStop = true;
            this.sw2000.Text = "2000";
            this.sw2000.UseVisualStyleBackColor = true;
            this.sw2000.Click += new System.EventHandler(this.sw2000_Click);
            // 
            // sw1000
            // 
            this.sw1000.AutoSize = true;
            this.sw1000.Location = new System.Drawing.Point(5, 50);
            this.sw1000.Name = "sw1000";
            this.sw1000.Size = new System.Drawing.Size(49, 17);
            this.sw1000.TabIndex = 2;
            this.sw1000.TabStop = true;
            this.sw1000.Text = "1000";
            this.sw1000.UseVisualStyleBackColor = true;
            this.sw1000.Click += new System.EventHandler(this.sw1000_Click);
            // 
            // sw500
            // 
            this.sw500.AutoSize = true;
            this.sw500.Location = new System.Drawing.Point(5, 73);
            this.sw500.Name = "sw500";
            this.sw500.Size = new System.Drawing.Size(43, 17);
            this.sw500.TabIndex = 1;
            this.sw500.TabStop = true;
            this.sw500.Text = "500";
            this.sw500.UseVisualStyleBackColor = true;
            this.sw500.Click += new System.EventHandler(this.sw500_Click);
            // 
            // sw250
            // 
            this.sw250.AutoSize = true;
            this.sw250.Location = new System.Drawing.Point(5, 96);
            this.sw250.Name = "sw250";
            this.sw250.Size = new System.Drawing.Size(43, 17);
            this.sw250.TabIndex = 0;
            this.sw250.TabStop = true;
            this.sw250.Text = "250";
            this.sw250.UseVisualStyleBackColor = true;
            this.sw250.Click += new System.EventHandler(this.sw250_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.averagesTextBox);
            this.groupBox2.Location = new System.Drawing.Point(3, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(72, 42);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Averages";
            // 
            // averagesTextBox
            // 
            this.averagesTextBox.IntMode = default(Galtebex.NumTextLibrary.IntText.INT_SIGN);
            this.averagesTextBox.Location = new System.Drawing.Point(15, 16);
            this.averagesTextBox.MaxValue = 20;
            this.averagesTextBox.MinValue = 1;
            this.averagesTextBox.Name = "averagesTextBox";
            this.averagesTextBox.Size = new System.Drawing.Size(42, 20);
            this.averagesTextBox.TabIndex = 0;
            this.averagesTextBox.Text = "2";
            this.averagesTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.averagesTextBox.Value = 2;
            this.averagesTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.averagesTextBox_KeyDown);
            this.averagesTextBox.Validated += new System.EventHandler(this.averagesTextBox_Validated);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(90, 138);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 80;
            this.label1.Text = "Ext. Spkr Vol";
            // 
            // dfVolume
            // 
            this.dfVolume.DisplayFont = new System.Drawing.Font("Arial", 12F);
            this.dfVolume.DisplayFontColor = System.Drawing.Color.Black;
            this.dfVolume.FocusColor = System.Drawing.Color.Aquamarine;
            this.dfVolume.Indicator = default(Galtebex.ZenmeLia.KnobBase.IndicatorType);
            this.dfVolume.IndicatorColor = System.Drawing.Color.Black;
            this.dfVolume.IndicatorWidth = 1F;
            this.dfVolume.Intercept = 0F;
            this.dfVolume.KnobColor = System.Drawing.Color.Black;
            this.dfVolume.KnobGradientColor = System.Drawing.Color.SlateGray;
            this.dfVolume.Location = new System.Drawing.Point(98, 95);
            this.dfVolume.LostFocusColor = System.Drawing.Color.LightGray;
            this.dfVolume.MaxValue = 63;
            this.dfVolume.MaxValueAngle = 300;
            this.dfVolume.MinValue = 0;
            this.dfVolume.MinValueAngle = 240;
            this.dfVolume.Name = "dfVolume";
            this.dfVolume.OutlineColor = System.Drawing.Color.Black;
            this.dfVolume.ScaleFactor = 1F;
            this.dfVolume.ShowDisplay = false;
            this.dfVolume.Size = new System.Drawing.Size(39, 39);
            this.dfVolume.TabIndex = 81;
            this.dfVolume.Text = "knobSetting1";
            this.dfVolume.ToolTipText = null;
            this.dfVolume.Value = 0;
            this.dfVolume.ValueDoneChanging += new System.EventHandler(this.dfVolume_ValueDoneChanging);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.squelchKnob);
            this.groupBox3.Controls.Add(this.volumeKnob);
            this.groupBox3.Controls.Add(this.vuMeter1);
            this.groupBox3.Controls.Add(this.frequencyKnob);
            this.groupBox3.Controls.Add(this.freqIndicator);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Location = new System.Drawing.Point(351, 1);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(152, 192);
            this.groupBox3.TabIndex = 82;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Receiver";
            // 
            // squelchKnob
            // 
            this.squelchKnob.DisplayFont = new System.Drawing.Font("Arial", 12F);
            this.squelchKnob.DisplayFontColor = System.Drawing.Color.Black;
            this.squelchKnob.FocusColor = System.Drawing.Color.Aquamarine;
            this.squelchKnob.Indicator = default(Galtebex.ZenmeLia.KnobBase.IndicatorType);
            this.squelchKnob.IndicatorColor = System.Drawing.Color.Black;
            this.squelchKnob.IndicatorWidth = 1F;
            this.squelchKnob.Intercept = 0F;
            this.squelchKnob.KnobColor = System.Drawing.Color.Black;
            this.squelchKnob.KnobGradientColor = System.Drawing.Color.SlateGray;
            this.squelchKnob.Location = new System.Drawing.Point(94, 126);
            this.squelchKnob.LostFocusColor = System.Drawing.Color.LightGray;
            this.squelchKnob.MaxValue = 255;
            this.squelchKnob.MaxValueAngle = 300;
            this.squelchKnob.MinValue = 0;
            this.squelchKnob.MinValueAngle = 240;
            this.squelchKnob.Name = "squelchKnob";
            this.squelchKnob.OutlineColor = System.Drawing.Color.Black;
            this.squelchKnob.ScaleFactor = 1F;
            this.squelchKnob.ShowDisplay = false;
            this.squelchKnob.Size = new System.Drawing.Size(39, 39);
            this.squelchKnob.TabIndex = 83;
            this.squelchKnob.Text = "knobSetting3";
            this.squelchKnob.ToolTipText = null;
            this.squelchKnob.Value = 0;
            this.squelchKnob.ValueDoneChanging += new System.EventHandler(this.knobSetting3_ValueDoneChanging);
            // 
            // volumeKnob
            // 
            this.volumeKnob.DisplayFont = new System.Drawing.Font("Arial", 12F);
            this.volumeKnob.DisplayFontColor = System.Drawing.Color.Black;
            this.volumeKnob.FocusColor = System.Drawing.Color.Aquamarine;
            this.volumeKnob.Indicator = default(Galtebex.ZenmeLia.KnobBase.IndicatorType);
            this.volumeKnob.IndicatorColor = System.Drawing.Color.Black;
            this.volumeKnob.IndicatorWidth = 1F;
            this.volumeKnob.Intercept = 0F;
            this.volumeKnob.KnobColor = System.Drawing.Color.Black;
            this.volumeKnob.KnobGradientColor = System.Drawing.Color.SlateGray;
            this.volumeKnob.Location = new System.Drawing.Point(20, 126);
            this.volumeKnob.LostFocusColor = System.Drawing.Color.LightGray;
            this.volumeKnob.MaxValue = 255;
            this.volumeKnob.MaxValueAngle = 300;
            this.volumeKnob.MinValue = 0;
            this.volumeKnob.MinValueAngle = 240;
            this.volumeKnob.Name = "volumeKnob";
            this.volumeKnob.OutlineColor = System.Drawing.Color.Black;
            this.volumeKnob.ScaleFactor = 1F;
            this.volumeKnob.ShowDisplay = false;
            this.volumeKnob.Size = new System.Drawing.Size(39, 39);
            this.volumeKnob.TabIndex = 82;
            this.volumeKnob.Text = "knobSetting2";
            this.volumeKnob.ToolTipText = null;
            this.volumeKnob.Value = 0;
            this.volumeKnob.ValueDoneChanging += new System.EventHandler(this.knobSetting2_ValueDoneChanging);
            // 
            // vuMeter1
            // 
            this.vuMeter1.AnalogMeter = false;
            this.vuMeter1.DialBackground = System.Drawing.Color.White;
            this.vuMeter1.DialTextNegative = System.Drawing.Color.Red;
            this.vuMeter1.DialTextPositive = System.Drawing.Color.Black;
            this.vuMeter1.DialTextZero = System.Drawing.Color.DarkGreen;
            this.vuMeter1.Led1ColorOff = System.Drawing.Color.Olive;
            this.vuMeter1.Led1ColorOn = System.Drawing.Color.Yellow;
            this.vuMeter1.Led1Count = 3;
            this.vuMeter1.Led2ColorOff = System.Drawing.Color.DarkGreen;
            this.vuMeter1.Led2ColorOn = System.Drawing.Color.LawnGreen;
            this.vuMeter1.Led2Count = 6;
            this.vuMeter1.Led3ColorOff = System.Drawing.Color.Maroon;
            this.vuMeter1.Led3ColorOn = System.Drawing.Color.Red;
            this.vuMeter1.Led3Count = 4;
            this.vuMeter1.LedSize = new System.Drawing.Size(4, 4);
            this.vuMeter1.LedSpace = 1;
            this.vuMeter1.Level = 0;
            this.vuMeter1.LevelMax = 1024;
            this.vuMeter1.Location = new System.Drawing.Point(6, 83);
            this.vuMeter1.MeterScale = default(VU_MeterLibrary.MeterScale);
            this.vuMeter1.Name = "vuMeter1";
            this.vuMeter1.NeedleColor = System.Drawing.Color.Black;
            this.vuMeter1.PeakHold = false;
            this.vuMeter1.Peakms = 1000;
            this.vuMeter1.PeakNeedleColor = System.Drawing.Color.Red;
            this.vuMeter1.ShowDialOnly = false;
            this.vuMeter1.ShowLedPeak = false;
            this.vuMeter1.ShowTextInDial = false;
            this.vuMeter1.Size = new System.Drawing.Size(6, 66);
            this.vuMeter1.TabIndex = 88;
            this.vuMeter1.TextInDial = new string[] {
        "-40",
        "-20",
        "-10",
        "-5",
        "0",
        "+6"};
            this.vuMeter1.UseLedLight = false;
            this.vuMeter1.VerticalBar = true;
            this.vuMeter1.VuText = "VU";
            // 
            // frequencyKnob
            // 
            this.frequencyKnob.DoubleValue = 162.55;
            this.frequencyKnob.FocusColor = System.Drawing.Color.Aquamarine;
            this.frequencyKnob.Increment = 1;
            this.frequencyKnob.Indicator = default(Galtebex.ZenmeLia.KnobBase.IndicatorType);
            this.frequencyKnob.IndicatorColor = System.Drawing.Color.Black;
            this.frequencyKnob.IndicatorWidth = 1F;
            this.frequencyKnob.KnobColor = System.Drawing.Color.Black;
            this.frequencyKnob.KnobGradientColor = System.Drawing.Color.SlateGray;
            this.frequencyKnob.Location = new System.Drawing.Point(40, 50);
            this.frequencyKnob.LostFocusColor = System.Drawing.Color.LightGray;
            this.frequencyKnob.MaxValue = 1000;
            this.frequencyKnob.MinValue = 1;
            this.frequencyKnob.Name = "frequencyKnob";
            this.frequencyKnob.OutlineColor = System.Drawing.Color.Black;
            this.frequencyKnob.Size = new System.Drawing.Size(75, 75);
            this.frequencyKnob.TabIndex = 87;
            this.frequencyKnob.Text = "knobContinuousDouble1";
            this.frequencyKnob.ToolTipText = null;
            this.frequencyKnob.Value = 0;
            this.frequencyKnob.ValueChanged += new System.EventHandler(this.frequencyKnob_ValueChanged);
            this.frequencyKnob.ValueDoneChanging += new System.EventHandler(this.frequency_ValueChanging);
            // 
            // freqIndicator
            // 
            this.freqIndicator.ContextMenuStrip = this.contextMenuStrip1;
            this.freqIndicator.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.freqIndicator.Format = "###0.000000";
            this.freqIndicator.Location = new System.Drawing.Point(24, 20);
            this.freqIndicator.MaxValue = 1000;
            this.freqIndicator.MinValue = 50;
            this.freqIndicator.Name = "freqIndicator";
            this.freqIndicator.Size = new System.Drawing.Size(109, 29);
            this.freqIndicator.TabIndex = 86;
            this.freqIndicator.Text = "888.888888";
            this.freqIndicator.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.freqIndicator.Value = 888.888888;
            this.freqIndicator.KeyDown += new System.Windows.Forms.KeyEventHandler(this.freqIndicator_KeyDown);
            this.freqIndicator.Validated += new System.EventHandler(this.frequency_ValueChanging);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.increment1,
            this.incrementPt1,
            this.incrementPt05,
            this.toolStripMenuItem2,
            this.kHzToolStripMenuItem,
            this.toolStripMenuItem3,
            this.kHzToolStripMenuItem1,
            this.kHzToolStripMenuItem2,
            this.kHzToolStripMenuItem3,
            this.hzToolStripMenuItem,
            this.hzToolStripMenuItem1,
            this.hzToolStripMenuItem3,
            this.hzToolStripMenuItem2});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.ShowCheckMargin = true;
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.Size = new System.Drawing.Size(119, 290);
            this.contextMenuStrip1.Tag = "0.005";
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // increment1
            // 
            this.increment1.Name = "increment1";
            this.increment1.Size = new System.Drawing.Size(118, 22);
            this.increment1.Tag = "1.0";
            this.increment1.Text = "1.0 MHz";
            // 
            // incrementPt1
            // 
            this.incrementPt1.Name = "incrementPt1";
            this.incrementPt1.Size = new System.Drawing.Size(118, 22);
            this.incrementPt1.Tag = "0.1";
            this.incrementPt1.Text = "100 kHz";
            // 
            // incrementPt05
            // 
            this.incrementPt05.Name = "incrementPt05";
            this.incrementPt05.Size = new System.Drawing.Size(118, 22);
            this.incrementPt05.Tag = "0.05";
            this.incrementPt05.Text = "50 kHz";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(118, 22);
            this.toolStripMenuItem2.Tag = "0.03";
            this.toolStripMenuItem2.Text = "30 kHz";
            // 
            // kHzToolStripMenuItem
            // 
            this.kHzToolStripMenuItem.Name = "kHzToolStripMenuItem";
            this.kHzToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.kHzToolStripMenuItem.Tag = "0.025";
            this.kHzToolStripMenuItem.Text = "25 kHz";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(118, 22);
            this.toolStripMenuItem3.Tag = "0.0125";
            this.toolStripMenuItem3.Text = "12.5 kHz";
            // 
            // kHzToolStripMenuItem1
            // 
            this.kHzToolStripMenuItem1.Name = "kHzToolStripMenuItem1";
            this.kHzToolStripMenuItem1.Size = new System.Drawing.Size(118, 22);
            this.kHzToolStripMenuItem1.Tag = "0.010";
            this.kHzToolStripMenuItem1.Text = "10 kHz";
            // 
            // kHzToolStripMenuItem2
            // 
            this.kHzToolStripMenuItem2.Name = "kHzToolStripMenuItem2";
            this.kHzToolStripMenuItem2.Size = new System.Drawing.Size(118, 22);
            this.kHzToolStripMenuItem2.Tag = "0.005";
            this.kHzToolStripMenuItem2.Text = "5 kHz";
            // 
            // kHzToolStripMenuItem3
            // 
            this.kHzToolStripMenuItem3.Name = "kHzToolStripMenuItem3";
            this.kHzToolStripMenuItem3.Size = new System.Drawing.Size(118, 22);
            this.kHzToolStripMenuItem3.Tag = "0.001";
            this.kHzToolStripMenuItem3.Text = "1 kHz";
            // 
            // hzToolStripMenuItem
            // 
            this.hzToolStripMenuItem.Name = "hzToolStripMenuItem";
            this.hzToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.hzToolStripMenuItem.Tag = "0.0001";
            this.hzToolStripMenuItem.Text = "100 Hz";
            // 
            // hzToolStripMenuItem1
            // 
            this.hzToolStripMenuItem1.Name = "hzToolStripMenuItem1";
            this.hzToolStripMenuItem1.Size = new System.Drawing.Size(118, 22);
            this.hzToolStripMenuItem1.Tag = "0.000010";
            this.hzToolStripMenuItem1.Text = "10 Hz";
            // 
            // hzToolStripMenuItem3
            // 
            this.hzToolStripMenuItem3.Name = "hzToolStripMenuItem3";
            this.hzToolStripMenuItem3.Size = new System.Drawing.Size(118, 22);
            this.hzToolStripMenuItem3.Tag = "0.000005";
            this.hzToolStripMenuItem3.Text = "5 Hz";
            // 
            // hzToolStripMenuItem2
            // 
            this.hzToolStripMenuItem2.Name = "hzToolStripMenuItem2";
            this.hzToolStripMenuItem2.Size = new System.Drawing.Size(118, 22);
            this.hzToolStripMenuItem2.Tag = "0.000001";
            this.hzToolStripMenuItem2.Text = "1 Hz";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(91, 169);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 85;
            this.label3.Text = "Squelch";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 169);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 13);
            this.label2.TabIndex = 84;
            this.label2.Text = "Volume";
            // 
            // masterSlaveLabel
            // 
            this.masterSlaveLabel.AutoSize = true;
            this.masterSlaveLabel.Location = new System.Drawing.Point(240, 189);
            this.masterSlaveLabel.Name = "masterSlaveLabel";
            this.masterSlaveLabel.Size = new System.Drawing.Size(39, 13);
            this.masterSlaveLabel.TabIndex = 83;
            this.masterSlaveLabel.Text = "Master";
            // 
            // calSig9
            // 
            this.calSig9.Location = new System.Drawing.Point(84, 42);
            this.calSig9.Name = "calSig9";
            this.calSig9.Size = new System.Drawing.Size(75, 23);
            this.calSig9.TabIndex = 84;
            this.calSig9.Text = "Cal Sig = 9";
            this.calSig9.UseVisualStyleBackColor = true;
            this.calSig9.Click += new System.EventHandler(this.calSig9_Click);
            // 
            // calSig0
            // 
            this.calSig0.Location = new System.Drawing.Point(83, 68);
            this.calSig0.Name = "calSig0";
            this.calSig0.Size = new System.Drawing.Size(75, 23);
            this.calSig0.TabIndex = 85;
            this.calSig0.Text = "Cal Sig = 0";
            this.calSig0.UseVisualStyleBackColor = true;
            this.calSig0.Click += new System.EventHandler(this.calSig0_Click);
            // 
            // testProcessorButton
            // 
            this.testProcessorButton.Location = new System.Drawing.Point(78, 160);
            this.testProcessorButton.Name = "testProcessorButton";
            this.testProcessorButton.Size = new System.Drawing.Size(87, 24);
            this.testProcessorButton.TabIndex = 86;
            this.testProcessorButton.Text = "Test Processor";
            this.testProcessorButton.UseVisualStyleBackColor = true;
            this.testProcessorButton.Visible = false;
            this.testProcessorButton.Click += new System.EventHandler(this.testProcessorButton_Click);
            // 
            // tempSampleTimer
            // 
            this.tempSampleTimer.Interval = 60000;
            this.tempSampleTimer.Tick += new System.EventHandler(this.tempSampleTimer_Tick);
            // 
            // message2GroupBox
            // 
            this.message2GroupBox.Controls.Add(this.longitudeText);
            this.message2GroupBox.Controls.Add(this.latitudeText);
            this.message2GroupBox.Controls.Add(this.channelText);
            this.message2GroupBox.Controls.Add(this.reportNumberText);
            this.message2GroupBox.Controls.Add(this.timeOfDayText);
            this.message2GroupBox.Controls.Add(this.dataSourceText);
            this.message2GroupBox.Controls.Add(this.label9);
            this.message2GroupBox.Controls.Add(this.label10);
            this.message2GroupBox.Controls.Add(this.label11);
            this.message2GroupBox.Controls.Add(this.label12);
            this.message2GroupBox.Controls.Add(this.label13);
            this.message2GroupBox.Controls.Add(this.label14);
            this.message2GroupBox.Controls.Add(this.mbearingText);
            this.message2GroupBox.Controls.Add(this.label16);
            this.message2GroupBox.Location = new System.Drawing.Point(509, 3);
            this.message2GroupBox.Name = "message2GroupBox";
            this.message2GroupBox.Size = new System.Drawing.Size(174, 202);
            this.message2GroupBox.TabIndex = 87;
            this.message2GroupBox.TabStop = false;
            this.message2GroupBox.Text = "ASTERIX Message 2";
            this.message2GroupBox.Visible = false;
            // 
            // longitudeText
            // 
            this.longitudeText.AutoSize = true;
            this.longitudeText.Location = new System.Drawing.Point(93, 170);
            this.longitudeText.MinimumSize = new System.Drawing.Size(50, 12);
            this.longitudeText.Name = "longitudeText";
            this.longitudeText.Size = new System.Drawing.Size(50, 13);
            this.longitudeText.TabIndex = 28;
            this.longitudeText.Text = "-----------";
            this.longitudeText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // latitudeText
            // 
            this.latitudeText.AutoSize = true;
            this.latitudeText.Location = new System.Drawing.Point(93, 145);
            this.latitudeText.MinimumSize = new System.Drawing.Size(50, 12);
            this.latitudeText.Name = "latitudeText";
            this.latitudeText.Size = new System.Drawing.Size(50, 13);
            this.latitudeText.TabIndex = 27;
            this.latitudeText.Text = "-----------";
            this.latitudeText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // channelText
            // 
            this.channelText.AutoSize = true;
            this.channelText.Location = new System.Drawing.Point(93, 120);
            this.channelText.MinimumSize = new System.Drawing.Size(50, 12);
            this.channelText.Name = "channelText";
            this.channelText.Size = new System.Drawing.Size(50, 13);
            this.channelText.TabIndex = 26;
            this.channelText.Text = "-----------";
            this.channelText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // reportNumberText
            // 
            this.reportNumberText.AutoSize = true;
            this.reportNumberText.Location = new System.Drawing.Point(93, 95);
            this.reportNumberText.MinimumSize = new System.Drawing.Size(50, 12);
            this.reportNumberText.Name = "reportNumberText";
            this.reportNumberText.Size = new System.Drawing.Size(50, 13);
            this.reportNumberText.TabIndex = 25;
            this.reportNumberText.Text = "-----------";
            this.reportNumberText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timeOfDayText
            // 
            this.timeOfDayText.AutoSize = true;
            this.timeOfDayText.Location = new System.Drawing.Point(93, 70);
            this.timeOfDayText.MinimumSize = new System.Drawing.Size(50, 12);
            this.timeOfDayText.Name = "timeOfDayText";
            this.timeOfDayText.Size = new System.Drawing.Size(50, 13);
            this.timeOfDayText.TabIndex = 24;
            this.timeOfDayText.Text = "-----------";
            this.timeOfDayText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dataSourceText
            // 
            this.dataSourceText.AutoSize = true;
            this.dataSourceText.Location = new System.Drawing.Point(93, 45);
            this.dataSourceText.MinimumSize = new System.Drawing.Size(50, 12);
            this.dataSourceText.Name = "dataSourceText";
            this.dataSourceText.Size = new System.Drawing.Size(50, 13);
            this.dataSourceText.TabIndex = 23;
            this.dataSourceText.Text = "-----------";
            this.dataSourceText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(17, 170);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(54, 13);
            this.label9.TabIndex = 22;
            this.label9.Text = "Longitude";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(17, 145);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(45, 13);
            this.label10.TabIndex = 21;
            this.label10.Text = "Latitude";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(17, 120);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(46, 13);
            this.label11.TabIndex = 20;
            this.label11.Text = "Channel";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(17, 95);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(49, 13);
            this.label12.TabIndex = 19;
            this.label12.Text = "Report #";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(17, 45);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(67, 13);
            this.label13.TabIndex = 18;
            this.label13.Text = "Data Source";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(17, 70);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(61, 13);
            this.label14.TabIndex = 17;
            this.label14.Text = "Time (UTC)";
            // 
            // mbearingText
            // 
            this.mbearingText.AutoSize = true;
            this.mbearingText.Location = new System.Drawing.Point(93, 20);
            this.mbearingText.MinimumSize = new System.Drawing.Size(50, 12);
            this.mbearingText.Name = "mbearingText";
            this.mbearingText.Size = new System.Drawing.Size(50, 13);
            this.mbearingText.TabIndex = 16;
            this.mbearingText.Text = "-----------";
            this.mbearingText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(17, 20);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(43, 13);
            this.label16.TabIndex = 15;
            this.label16.Text = "Bearing";
            // 
            // MainDFControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.message2GroupBox);
            this.Controls.Add(this.testProcessorButton);
            this.Controls.Add(this.directionLabel);
            this.Controls.Add(this.calSig9);
            this.Controls.Add(this.bearingTimeLabel);
            this.Controls.Add(this.calSig0);
            this.Controls.Add(this.masterSlaveLabel);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.dfVolume);
            this.Controls.Add(this.sMeterLabel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.bearingCalText);
            this.Controls.Add(this.attenuatorCheckBox);
            this.Controls.Add(this.calButton);
            this.Controls.Add(this.panel1);
            this.Name = "MainDFControl";
            this.Size = new System.Drawing.Size(691, 213);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.contextMenuStrip2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.message2GroupBox.ResumeLayout(false);
            this.message2GroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private Galtebex.NumTextLibrary.FloatText bearingText;
        private System.Windows.Forms.Label sMeterLabel;
        private System.Windows.Forms.Button calButton;
        private Galtebex.NumTextLibrary.FloatText bearingCalText;
        private System.Windows.Forms.CheckBox attenuatorCheckBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton sw2000;
        private System.Windows.Forms.RadioButton sw1000;
        private System.Windows.Forms.RadioButton sw500;
        private System.Windows.Forms.RadioButton sw250;
        private System.Windows.Forms.GroupBox groupBox2;
        private Galtebex.NumTextLibrary.IntText averagesTextBox;
        private System.Windows.Forms.Label label1;
        private Galtebex.ZenmeLia.KnobSetting dfVolume;
        private System.Windows.Forms.GroupBox groupBox3;
        private Galtebex.NumTextLibrary.FloatText freqIndicator;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private Galtebex.ZenmeLia.KnobContinuousDouble frequencyKnob;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem increment1;
        private System.Windows.Forms.ToolStripMenuItem incrementPt1;
        private System.Windows.Forms.ToolStripMenuItem incrementPt05;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem kHzToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem kHzToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem kHzToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem kHzToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem hzToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hzToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem hzToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem hzToolStripMenuItem2;
        private Galtebex.ZenmeLia.KnobSetting squelchKnob;
        private System.Windows.Forms.ProgressBar sMeterBar;
        private VU_MeterLibrary.VuMeter vuMeter1;
        private System.Windows.Forms.Label masterSlaveLabel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label8;
        public Galtebex.ZenmeLia.KnobSetting volumeKnob;
        private System.Windows.Forms.Button calSig9;
        private System.Windows.Forms.Button calSig0;
        private System.Windows.Forms.Label bearingTimeLabel;
        private System.Windows.Forms.Label directionLabel;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem degreesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clockToolStripMenuItem;
        private System.Windows.Forms.Button testProcessorButton;
        private System.Windows.Forms.Timer tempSampleTimer;
        private System.Windows.Forms.GroupBox message2GroupBox;
        private System.Windows.Forms.Label longitudeText;
        private System.Windows.Forms.Label latitudeText;
        private System.Windows.Forms.Label channelText;
        private System.Windows.Forms.Label reportNumberText;
        private System.Windows.Forms.Label timeOfDayText;
        private System.Windows.Forms.Label dataSourceText;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label mbearingText;
        private System.Windows.Forms.Label label16;
    }
}
