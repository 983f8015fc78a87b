namespace ObtaVex
{
    partial class DFDirCosControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.calToZeroButton = new System.Windows.Forms.Button();
            this.cwCosFloatText = new Galtebex.NumTextLibrary.FloatText();
            this.ccwCosFloatText = new Galtebex.NumTextLibrary.FloatText();
            this.ccwSinFloatText = new Galtebex.NumTextLibrary.FloatText();
            this.cwSinFloatText = new Galtebex.NumTextLibrary.FloatText();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.setButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.rssiInterceptText = new Galtebex.NumTextLibrary.FloatText();
            this.rssiSlopeText = new Galtebex.NumTextLibrary.FloatText();
            this.callS9Button = new System.Windows.Forms.Button();
            this.calS0Button = new System.Windows.Forms.Button();
            this.syncOnCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ccwOnlyRadioButton = new System.Windows.Forms.RadioButton();
            this.cwOnlyRadioButton = new System.Windows.Forms.RadioButton();
            this.sweepOffRadioButton = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.calGainsButton = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.EBText = new Galtebex.NumTextLibrary.IntText();
            this.EAText = new Galtebex.NumTextLibrary.IntText();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.antennaRadioButton = new System.Windows.Forms.RadioButton();
            this.antennaGainTrackBar = new System.Windows.Forms.TrackBar();
            this.gainSettingTimer = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.antennaGainTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // calToZeroButton
            // 
            this.calToZeroButton.Location = new System.Drawing.Point(3, 5);
            this.calToZeroButton.Name = "calToZeroButton";
            this.calToZeroButton.Size = new System.Drawing.Size(75, 23);
            this.calToZeroButton.TabIndex = 0;
            this.calToZeroButton.Text = "Cal To Zero";
            this.calToZeroButton.UseVisualStyleBackColor = true;
            this.calToZeroButton.Click += new System.EventHandler(this.calToZeroButton_Click);
            // 
            // cwCosFloatText
            // 
            this.cwCosFloatText.Format = "###0.0#####";
            this.cwCosFloatText.Location = new System.Drawing.Point(190, 7);
            this.cwCosFloatText.MaxValue = 1;
            this.cwCosFloatText.MinValue = -1;
            this.cwCosFloatText.Name = "cwCosFloatText";
            this.cwCosFloatText.Size = new System.Drawing.Size(60, 20);
            this.cwCosFloatText.TabIndex = 1;
            this.cwCosFloatText.Text = "1.0";
            this.cwCosFloatText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cwCosFloatText.Value = 1;
            // 
            // ccwCosFloatText
            // 
            this.ccwCosFloatText.Format = "0.0###";
            this.ccwCosFloatText.Location = new System.Drawing.Point(190, 51);
            this.ccwCosFloatText.MaxValue = 1;
            this.ccwCosFloatText.MinValue = -1;
            this.ccwCosFloatText.Name = "ccwCosFloatText";
            this.ccwCosFloatText.Size = new System.Drawing.Size(60, 20);
            this.ccwCosFloatText.TabIndex = 2;
            this.ccwCosFloatText.Text = "1.0";
            this.ccwCosFloatText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ccwCosFloatText.Value = 1;
            // 
            // ccwSinFloatText
            // 
            this.ccwSinFloatText.Format = "0.0###";
            this.ccwSinFloatText.Location = new System.Drawing.Point(190, 74);
            this.ccwSinFloatText.MaxValue = 1;
            this.ccwSinFloatText.MinValue = -1;
            this.ccwSinFloatText.Name = "ccwSinFloatText";
            this.ccwSinFloatText.Size = new System.Drawing.Size(60, 20);
            this.ccwSinFloatText.TabIndex = 3;
            this.ccwSinFloatText.Text = "0.0";
            this.ccwSinFloatText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ccwSinFloatText.Value = 0;
            // 
            // cwSinFloatText
            // 
            this.cwSinFloatText.Format = "0.0###";
            this.cwSinFloatText.Location = new System.Drawing.Point(190, 29);
            this.cwSinFloatText.MaxValue = 1;
            this.cwSinFloatText.MinValue = -1;
            this.cwSinFloatText.Name = "cwSinFloatText";
            this.cwSinFloatText.Size = new System.Drawing.Size(60, 20);
            this.cwSinFloatText.TabIndex = 4;
            this.cwSinFloatText.Text = "0.0";
            this.cwSinFloatText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cwSinFloatText.Value = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(124, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "CW Cosine";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(135, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "CW Sine";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(117, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "CCW Cosine";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(128, 79);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "CCW Sine";
            // 
            // setButton
            // 
            this.setButton.Location = new System.Drawing.Point(3, 30);
            this.setButton.Name = "setButton";
            this.setButton.Size = new System.Drawing.Size(75, 23);
            this.setButton.TabIndex = 9;
            this.setButton.Text = "Set";
            this.setButton.UseVisualStyleBackColor = true;
            this.setButton.Click += new System.EventHandler(this.setButton_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.rssiInterceptText);
            this.panel1.Controls.Add(this.rssiSlopeText);
            this.panel1.Controls.Add(this.callS9Button);
            this.panel1.Controls.Add(this.calS0Button);
            this.panel1.Controls.Add(this.syncOnCheckBox);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.calToZeroButton);
            this.panel1.Controls.Add(this.setButton);
            this.panel1.Controls.Add(this.cwCosFloatText);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.ccwCosFloatText);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.ccwSinFloatText);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cwSinFloatText);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(259, 187);
            this.panel1.TabIndex = 10;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(107, 121);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 13);
            this.label8.TabIndex = 17;
            this.label8.Text = "RSSI Intercept";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(122, 99);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(62, 13);
            this.label7.TabIndex = 16;
            this.label7.Text = "RSSI Slope";
            // 
            // rssiInterceptText
            // 
            this.rssiInterceptText.Format = "0.0###";
            this.rssiInterceptText.Location = new System.Drawing.Point(190, 116);
            this.rssiInterceptText.MaxValue = 1;
            this.rssiInterceptText.MinValue = -1;
            this.rssiInterceptText.Name = "rssiInterceptText";
            this.rssiInterceptText.Size = new System.Drawing.Size(60, 20);
            this.rssiInterceptText.TabIndex = 15;
            this.rssiInterceptText.Text = "0.0";
            this.rssiInterceptText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.rssiInterceptText.Value = 0;
            // 
            // rssiSlopeText
            // 
            this.rssiSlopeText.Format = "0.0###";
            this.rssiSlopeText.Location = new System.Drawing.Point(190, 95);
            this.rssiSlopeText.MaxValue = 1;
            this.rssiSlopeText.MinValue = -1;
            this.rssiSlopeText.Name = "rssiSlopeText";
            this.rssiSlopeText.Size = new System.Drawing.Size(60, 20);
            this.rssiSlopeText.TabIndex = 14;
            this.rssiSlopeText.Text = "0.0";
            this.rssiSlopeText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.rssiSlopeText.Value = 0;
            // 
            // callS9Button
            // 
            this.callS9Button.Location = new System.Drawing.Point(3, 82);
            this.callS9Button.Name = "callS9Button";
            this.callS9Button.Size = new System.Drawing.Size(75, 23);
            this.callS9Button.TabIndex = 13;
            this.callS9Button.Text = "Cal S 9";
            this.callS9Button.UseVisualStyleBackColor = true;
            this.callS9Button.Click += new System.EventHandler(this.callS9Button_Click);
            // 
            // calS0Button
            // 
            this.calS0Button.Location = new System.Drawing.Point(3, 56);
            this.calS0Button.Name = "calS0Button";
            this.calS0Button.Size = new System.Drawing.Size(75, 23);
            this.calS0Button.TabIndex = 12;
            this.calS0Button.Text = "Cal S 0";
            this.calS0Button.UseVisualStyleBackColor = true;
            this.calS0Button.Click += new System.EventHandler(this.calS0Button_Click);
            // 
            // syncOnCheckBox
            // 
            this.syncOnCheckBox.AutoSize = true;
            this.syncOnCheckBox.Checked = true;
            this.syncOnCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.syncOnCheckBox.Location = new System.Drawing.Point(186, 167);
            this.syncOnCheckBox.Name = "syncOnCheckBox";
            this.syncOnCheckBox.Size = new System.Drawing.Size(67, 17);
            this.syncOnCheckBox.TabIndex = 11;
            this.syncOnCheckBox.Text = "Sync On";
            this.syncOnCheckBox.UseVisualStyleBackColor = true;
            this.syncOnCheckBox.CheckedChanged += new System.EventHandler(this.syncOnCheckBox_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ccwOnlyRadioButton);
            this.groupBox2.Controls.Add(this.cwOnlyRadioButton);
            this.groupBox2.Controls.Add(this.sweepOffRadioButton);
            this.groupBox2.Enabled = false;
            this.groupBox2.Location = new System.Drawing.Point(3, 110);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(94, 74);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Direction";
            // 
            // ccwOnlyRadioButton
            // 
            this.ccwOnlyRadioButton.AutoSize = true;
            this.ccwOnlyRadioButton.Location = new System.Drawing.Point(3, 51);
            this.ccwOnlyRadioButton.Name = "ccwOnlyRadioButton";
            this.ccwOnlyRadioButton.Size = new System.Drawing.Size(74, 17);
            this.ccwOnlyRadioButton.TabIndex = 2;
            this.ccwOnlyRadioButton.TabStop = true;
            this.ccwOnlyRadioButton.Text = "CCW Only";
            this.ccwOnlyRadioButton.UseVisualStyleBackColor = true;
            this.ccwOnlyRadioButton.Click += new System.EventHandler(this.ccwOnlyRadioButton_Click);
            this.ccwOnlyRadioButton.CheckedChanged += new System.EventHandler(this.ccwOnlyRadioButton_CheckedChanged);
            // 
            // cwOnlyRadioButton
            // 
            this.cwOnlyRadioButton.AutoSize = true;
            this.cwOnlyRadioButton.Location = new System.Drawing.Point(5, 30);
            this.cwOnlyRadioButton.Name = "cwOnlyRadioButton";
            this.cwOnlyRadioButton.Size = new System.Drawing.Size(67, 17);
            this.cwOnlyRadioButton.TabIndex = 1;
            this.cwOnlyRadioButton.TabStop = true;
            this.cwOnlyRadioButton.Text = "CW Only";
            this.cwOnlyRadioButton.UseVisualStyleBackColor = true;
            this.cwOnlyRadioButton.Click += new System.EventHandler(this.cwOnlyRadioButton_Click);
            this.cwOnlyRadioButton.CheckedChanged += new System.EventHandler(this.cwOnlyRadioButton_CheckedChanged);
            // 
            // sweepOffRadioButton
            // 
            this.sweepOffRadioButton.AutoSize = true;
            this.sweepOffRadioButton.Location = new System.Drawing.Point(5, 11);
            this.sweepOffRadioButton.Name = "sweepOffRadioButton";
            this.sweepOffRadioButton.Size = new System.Drawing.Size(39, 17);
            this.sweepOffRadioButton.TabIndex = 0;
            this.sweepOffRadioButton.TabStop = true;
            this.sweepOffRadioButton.Text = "Off";
            this.sweepOffRadioButton.UseVisualStyleBackColor = true;
            this.sweepOffRadioButton.Click += new System.EventHandler(this.sweepOffRadioButton_Click);
            this.sweepOffRadioButton.CheckedChanged += new System.EventHandler(this.sweepOffRadioButton_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.calGainsButton);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.EBText);
            this.panel2.Controls.Add(this.EAText);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.antennaGainTrackBar);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(259, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(247, 187);
            this.panel2.TabIndex = 11;
            // 
            // calGainsButton
            // 
            this.calGainsButton.Location = new System.Drawing.Point(144, 134);
            this.calGainsButton.Name = "calGainsButton";
            this.calGainsButton.Size = new System.Drawing.Size(103, 23);
            this.calGainsButton.TabIndex = 6;
            this.calGainsButton.Text = "Calibrate Gains";
            this.calGainsButton.UseVisualStyleBackColor = true;
            this.calGainsButton.Click += new System.EventHandler(this.calGainsButton_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(138, 92);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(21, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "EB";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(138, 68);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(21, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "EA";
            // 
            // EBText
            // 
            this.EBText.BackColor = System.Drawing.SystemColors.Window;
            this.EBText.Enabled = false;
            this.EBText.IntMode = Galtebex.NumTextLibrary.IntText.INT_SIGN.SIGNED;
            this.EBText.Location = new System.Drawing.Point(172, 89);
            this.EBText.MaxValue = 0;
            this.EBText.MinValue = 0;
            this.EBText.Name = "EBText";
            this.EBText.ReadOnly = true;
            this.EBText.Size = new System.Drawing.Size(52, 20);
            this.EBText.TabIndex = 3;
            this.EBText.Text = "0";
            this.EBText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.EBText.Value = 0;
            // 
            // EAText
            // 
            this.EAText.BackColor = System.Drawing.SystemColors.Window;
            this.EAText.Enabled = false;
            this.EAText.IntMode = Galtebex.NumTextLibrary.IntText.INT_SIGN.SIGNED;
            this.EAText.Location = new System.Drawing.Point(172, 65);
            this.EAText.MaxValue = 0;
            this.EAText.MinValue = 0;
            this.EAText.Name = "EAText";
            this.EAText.ReadOnly = true;
            this.EAText.Size = new System.Drawing.Size(52, 20);
            this.EAText.TabIndex = 2;
            this.EAText.Text = "0";
            this.EAText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.EAText.Value = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton8);
            this.groupBox1.Controls.Add(this.radioButton7);
            this.groupBox1.Controls.Add(this.radioButton6);
            this.groupBox1.Controls.Add(this.radioButton5);
            this.groupBox1.Controls.Add(this.radioButton4);
            this.groupBox1.Controls.Add(this.radioButton3);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.antennaRadioButton);
            this.groupBox1.Enabled = false;
            this.groupBox1.Location = new System.Drawing.Point(6, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(74, 179);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Antenna";
            // 
            // radioButton8
            // 
            this.radioButton8.AutoSize = true;
            this.radioButton8.Location = new System.Drawing.Point(9, 156);
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.Size = new System.Drawing.Size(36, 17);
            this.radioButton8.TabIndex = 7;
            this.radioButton8.Tag = "7";
            this.radioButton8.Text = "J7";
            this.radioButton8.UseVisualStyleBackColor = true;
            this.radioButton8.CheckedChanged += new System.EventHandler(this.antennaRadioButton_CheckedChanged);
            // 
            // radioButton7
            // 
            this.radioButton7.AutoSize = true;
            this.radioButton7.Location = new System.Drawing.Point(9, 136);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(36, 17);
            this.radioButton7.TabIndex = 6;
            this.radioButton7.Tag = "6";
            this.radioButton7.Text = "J6";
            this.radioButton7.UseVisualStyleBackColor = true;
            this.radioButton7.CheckedChanged += new System.EventHandler(this.antennaRadioButton_CheckedChanged);
            // 
            // radioButton6
            // 
            this.radioButton6.AutoSize = true;
            this.radioButton6.Location = new System.Drawing.Point(9, 116);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(36, 17);
            this.radioButton6.TabIndex = 5;
            this.radioButton6.Tag = "5";
            this.radioButton6.Text = "J5";
            this.radioButton6.UseVisualStyleBackColor = true;
            this.radioButton6.CheckedChanged += new System.EventHandler(this.antennaRadioButton_CheckedChanged);
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.Location = new System.Drawing.Point(9, 96);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(36, 17);
            this.radioButton5.TabIndex = 4;
            this.radioButton5.Tag = "4";
            this.radioButton5.Text = "J4";
            this.radioButton5.UseVisualStyleBackColor = true;
            this.radioButton5.CheckedChanged += new System.EventHandler(this.antennaRadioButton_CheckedChanged);
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(9, 76);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(36, 17);
            this.radioButton4.TabIndex = 3;
            this.radioButton4.Tag = "3";
            this.radioButton4.Text = "J3";
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.CheckedChanged += new System.EventHandler(this.antennaRadioButton_CheckedChanged);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(9, 56);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(36, 17);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.Tag = "2";
            this.radioButton3.Text = "J2";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.antennaRadioButton_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(9, 36);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(36, 17);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Tag = "1";
            this.radioButton2.Text = "J1";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.antennaRadioButton_CheckedChanged);
            // 
            // antennaRadioButton
            // 
            this.antennaRadioButton.AutoSize = true;
            this.antennaRadioButton.Location = new System.Drawing.Point(9, 16);
            this.antennaRadioButton.Name = "antennaRadioButton";
            this.antennaRadioButton.Size = new System.Drawing.Size(36, 17);
            this.antennaRadioButton.TabIndex = 0;
            this.antennaRadioButton.Tag = "0";
            this.antennaRadioButton.Text = "J0";
            this.antennaRadioButton.UseVisualStyleBackColor = true;
            this.antennaRadioButton.CheckedChanged += new System.EventHandler(this.antennaRadioButton_CheckedChanged);
            // 
            // antennaGainTrackBar
            // 
            this.antennaGainTrackBar.Enabled = false;
            this.antennaGainTrackBar.Location = new System.Drawing.Point(95, 5);
            this.antennaGainTrackBar.Maximum = 255;
            this.antennaGainTrackBar.Minimum = 175;
            this.antennaGainTrackBar.Name = "antennaGainTrackBar";
            this.antennaGainTrackBar.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.antennaGainTrackBar.Size = new System.Drawing.Size(45, 177);
            this.antennaGainTrackBar.TabIndex = 0;
            this.antennaGainTrackBar.TickFrequency = 5;
            this.antennaGainTrackBar.Value = 231;
            this.antennaGainTrackBar.ValueChanged += new System.EventHandler(this.antennaGainTrackBar_ValueChanged);
            this.antennaGainTrackBar.Scroll += new System.EventHandler(this.antennaGainTrackBar_Scroll);
            // 
            // gainSettingTimer
            // 
            this.gainSettingTimer.Interval = 150;
            this.gainSettingTimer.Tick += new System.EventHandler(this.gainSettingTimer_Tick);
            // 
            // DFDirCosControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "DFDirCosControl";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.antennaGainTrackBar)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button calToZeroButton;
        private Galtebex.NumTextLibrary.FloatText cwCosFloatText;
        private Galtebex.NumTextLibrary.FloatText ccwCosFloatText;
        private Galtebex.NumTextLibrary.FloatText ccwSinFloatText;
        private Galtebex.NumTextLibrary.FloatText cwSinFloatText;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button setButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TrackBar antennaGainTrackBar;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton8;
        private System.Windows.Forms.RadioButton radioButton7;
        private System.Windows.Forms.RadioButton radioButton6;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton antennaRadioButton;
        private Galtebex.NumTextLibrary.IntText EBText;
        private Galtebex.NumTextLibrary.IntText EAText;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton ccwOnlyRadioButton;
        private System.Windows.Forms.RadioButton cwOnlyRadioButton;
        private System.Windows.Forms.RadioButton sweepOffRadioButton;
        private System.Windows.Forms.CheckBox syncOnCheckBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private Galtebex.NumTextLibrary.FloatText rssiInterceptText;
        private Galtebex.NumTextLibrary.FloatText rssiSlopeText;
        private System.Windows.Forms.Button callS9Button;
        private System.Windows.Forms.Button calS0Button;
        private System.Windows.Forms.Timer gainSettingTimer;
        private System.Windows.Forms.Button calGainsButton;
    }
}
