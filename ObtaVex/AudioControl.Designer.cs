namespace ObtaVex
{
    partial class AudioControl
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

        private void InitializeComponent()
        {
            this.enableAudioStreamingCheckbox = new System.Windows.Forms.CheckBox();
            this.bufferDepth = new System.Windows.Forms.TrackBar();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.audioIPPortText = new Galtebex.NumTextLibrary.IntText();
            this.label10 = new System.Windows.Forms.Label();
            this.soundLevelMeter1 = new Alvas.Audio.SoundLevelMeter();
            this.squelchLevelTrackBar = new System.Windows.Forms.TrackBar();
            this.label11 = new System.Windows.Forms.Label();
            this.compressAudioCheckBox = new System.Windows.Forms.CheckBox();
            this.ipAddressText = new Galtebex.NumTextLibrary.IPText();
            this.ipAddressLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bufferDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.squelchLevelTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // enableAudioStreamingCheckbox
            // 
            this.enableAudioStreamingCheckbox.AutoSize = true;
            this.enableAudioStreamingCheckbox.Location = new System.Drawing.Point(27, 7);
            this.enableAudioStreamingCheckbox.Name = "enableAudioStreamingCheckbox";
            this.enableAudioStreamingCheckbox.Size = new System.Drawing.Size(139, 17);
            this.enableAudioStreamingCheckbox.TabIndex = 0;
            this.enableAudioStreamingCheckbox.Text = "Enable Audio Streaming";
            this.enableAudioStreamingCheckbox.UseVisualStyleBackColor = true;
            this.enableAudioStreamingCheckbox.Click += new System.EventHandler(this.enableAudioStreamingCheckbox_Click);
            // 
            // bufferDepth
            // 
            this.bufferDepth.AutoSize = false;
            this.bufferDepth.Location = new System.Drawing.Point(176, 28);
            this.bufferDepth.Maximum = 8;
            this.bufferDepth.Minimum = 1;
            this.bufferDepth.Name = "bufferDepth";
            this.bufferDepth.Size = new System.Drawing.Size(143, 34);
            this.bufferDepth.TabIndex = 1;
            this.bufferDepth.Value = 1;
            this.bufferDepth.ValueChanged += new System.EventHandler(this.bufferDepth_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(214, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Buffering (s)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(184, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(13, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "1";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(299, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(13, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "8";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(200, 59);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(13, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "2";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(216, 59);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(13, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "3";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(232, 59);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(13, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "4";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(249, 59);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(13, 13);
            this.label7.TabIndex = 8;
            this.label7.Text = "5";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(265, 59);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(13, 13);
            this.label8.TabIndex = 9;
            this.label8.Text = "6";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(282, 59);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(13, 13);
            this.label9.TabIndex = 10;
            this.label9.Text = "7";
            // 
            // audioIPPortText
            // 
            this.audioIPPortText.IntMode = Galtebex.NumTextLibrary.IntText.INT_SIGN.Unsigned;
            this.audioIPPortText.Location = new System.Drawing.Point(84, 56);
            this.audioIPPortText.MaxValue = 32767;
            this.audioIPPortText.MinValue = 1;
            this.audioIPPortText.Name = "audioIPPortText";
            this.audioIPPortText.Size = new System.Drawing.Size(50, 20);
            this.audioIPPortText.TabIndex = 12;
            this.audioIPPortText.Text = "10001";
            this.audioIPPortText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.audioIPPortText.Value = 10001;
            this.audioIPPortText.Validated += new System.EventHandler(this.audioIPPortText_Validated);
            this.audioIPPortText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.audioIPPortText_KeyDown);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(13, 61);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(69, 13);
            this.label10.TabIndex = 11;
            this.label10.Text = "Audio IP Port";
            // 
            // soundLevelMeter1
            // 
            this.soundLevelMeter1.BackColor = System.Drawing.Color.Black;
            this.soundLevelMeter1.ForeColor = System.Drawing.Color.Lime;
            this.soundLevelMeter1.Location = new System.Drawing.Point(13, 110);
            this.soundLevelMeter1.Name = "soundLevelMeter1";
            this.soundLevelMeter1.OwnerDraw = false;
            this.soundLevelMeter1.Size = new System.Drawing.Size(480, 77);
            this.soundLevelMeter1.TabIndex = 13;
            this.soundLevelMeter1.Text = "soundLevelMeter1";
            // 
            // squelchLevelTrackBar
            // 
            this.squelchLevelTrackBar.AutoSize = false;
            this.squelchLevelTrackBar.LargeChange = 100;
            this.squelchLevelTrackBar.Location = new System.Drawing.Point(337, 28);
            this.squelchLevelTrackBar.Maximum = 1000;
            this.squelchLevelTrackBar.Name = "squelchLevelTrackBar";
            this.squelchLevelTrackBar.Size = new System.Drawing.Size(143, 34);
            this.squelchLevelTrackBar.SmallChange = 10;
            this.squelchLevelTrackBar.TabIndex = 14;
            this.squelchLevelTrackBar.TickFrequency = 100;
            this.squelchLevelTrackBar.Value = 50;
            this.squelchLevelTrackBar.MouseCaptureChanged += new System.EventHandler(this.squelchLevelTrackBar_MouseCaptureChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(355, 12);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(105, 13);
            this.label11.TabIndex = 15;
            this.label11.Text = "Audio Squelch Level";
            // 
            // compressAudioCheckBox
            // 
            this.compressAudioCheckBox.AutoSize = true;
            this.compressAudioCheckBox.Location = new System.Drawing.Point(27, 28);
            this.compressAudioCheckBox.Name = "compressAudioCheckBox";
            this.compressAudioCheckBox.Size = new System.Drawing.Size(102, 17);
            this.compressAudioCheckBox.TabIndex = 16;
            this.compressAudioCheckBox.Text = "Compress Audio";
            this.compressAudioCheckBox.UseVisualStyleBackColor = true;
            this.compressAudioCheckBox.Visible = false;
            this.compressAudioCheckBox.Click += new System.EventHandler(this.compressAudioCheckBox_Click);
            // 
            // ipAddressText
            // 
            this.ipAddressText.Location = new System.Drawing.Point(123, 84);
            this.ipAddressText.Name = "ipAddressText";
            this.ipAddressText.Size = new System.Drawing.Size(106, 20);
            this.ipAddressText.TabIndex = 17;
            this.ipAddressText.Text = "255.255.255.255";
            this.ipAddressText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ipAddressLabel
            // 
            this.ipAddressLabel.AutoSize = true;
            this.ipAddressLabel.Location = new System.Drawing.Point(13, 87);
            this.ipAddressLabel.Name = "ipAddressLabel";
            this.ipAddressLabel.Size = new System.Drawing.Size(104, 13);
            this.ipAddressLabel.TabIndex = 18;
            this.ipAddressLabel.Text = "Incoming IP Address";
            // 
            // AudioControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.ipAddressLabel);
            this.Controls.Add(this.ipAddressText);
            this.Controls.Add(this.compressAudioCheckBox);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.squelchLevelTrackBar);
            this.Controls.Add(this.soundLevelMeter1);
            this.Controls.Add(this.audioIPPortText);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bufferDepth);
            this.Controls.Add(this.enableAudioStreamingCheckbox);
            this.Name = "AudioControl";
            this.Size = new System.Drawing.Size(506, 199);
            this.Load += new System.EventHandler(this.AudioControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bufferDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.squelchLevelTrackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox enableAudioStreamingCheckbox;
        private System.Windows.Forms.TrackBar bufferDepth;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private Galtebex.NumTextLibrary.IntText audioIPPortText;
        private System.Windows.Forms.Label label10;
        private Alvas.Audio.SoundLevelMeter soundLevelMeter1;
        private System.Windows.Forms.TrackBar squelchLevelTrackBar;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox compressAudioCheckBox;
        private Galtebex.NumTextLibrary.IPText ipAddressText;
        private System.Windows.Forms.Label ipAddressLabel;
    }
}
