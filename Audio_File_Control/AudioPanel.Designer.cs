namespace Audio_File_Control
{
    partial class AudioPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AudioPanel));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.leftVolLabel = new System.Windows.Forms.Label();
            this.leftSquelchLabel = new System.Windows.Forms.Label();
            this.leftHoldLabel = new System.Windows.Forms.Label();
            this.transparentPictureBox5 = new Galtebex.ZenmeLia.TransparentPictureBox();
            this.fastForwardJumpLeftChannel = new Galtebex.ZenmeLia.RoundButton();
            this.leftChannelStopDelaySlider = new Galtebex.ZenmeLia.AdvancedTrackBar();
            this.fastRewindJumpLeftChannel = new Galtebex.ZenmeLia.RoundButton();
            this.transparentPictureBox3 = new Galtebex.ZenmeLia.TransparentPictureBox();
            this.listenToLeftChannelButton = new System.Windows.Forms.CheckBox();
            this.transparentPictureBox2 = new Galtebex.ZenmeLia.TransparentPictureBox();
            this.leftChannelSquelchControl = new Galtebex.ZenmeLia.AdvancedTrackBar();
            this.leftChannelRewindButtonButton = new Galtebex.ZenmeLia.RoundButton();
            this.rewindIntervalContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.msToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.sToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.sToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.sToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.leftChannelPlayHoldButton = new Galtebex.ZenmeLia.RoundButton();
            this.leftChannelVolumeControl = new Galtebex.ZenmeLia.AdvancedTrackBar();
            this.leftChannelFastFowardButton = new Galtebex.ZenmeLia.RoundButton();
            this.audioToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.transparentPictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.transparentPictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.transparentPictureBox2)).BeginInit();
            this.rewindIntervalContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, STR_Paused);
            this.imageList1.Images.SetKeyName(1, STR_PlayStop);
            this.imageList1.Images.SetKeyName(2, STR_Play);
            this.imageList1.Images.SetKeyName(3, "FastForward");
            this.imageList1.Images.SetKeyName(4, "FastRewind");
            this.imageList1.Images.SetKeyName(5, "Squelch");
            this.imageList1.Images.SetKeyName(6, "OptionsHS.bmp");
            this.imageList1.Images.SetKeyName(7, "Recording");
            this.imageList1.Images.SetKeyName(8, "RecordStandby");
            this.imageList1.Images.SetKeyName(9, "RecordDisabled");
            this.imageList1.Images.SetKeyName(10, "FastForwardJump.bmp");
            this.imageList1.Images.SetKeyName(11, "FastRewindJump.bmp");
            this.imageList1.Images.SetKeyName(12, STR_RecordDisabled);
            // 
            // imageList2
            // 
            this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList2.Images.SetKeyName(0, "Play");
            this.imageList2.Images.SetKeyName(1, "PlayStop");
            this.imageList2.Images.SetKeyName(2, "PlayDisabled");
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.leftVolLabel);
            this.panel2.Controls.Add(this.leftSquelchLabel);
            this.panel2.Controls.Add(this.leftHoldLabel);
            this.panel2.Controls.Add(this.transparentPictureBox5);
            this.panel2.Controls.Add(this.fastForwardJumpLeftChannel);
            this.panel2.Controls.Add(this.leftChannelStopDelaySlider);
            this.panel2.Controls.Add(this.fastRewindJumpLeftChannel);
            this.panel2.Controls.Add(this.transparentPictureBox3);
            this.panel2.Controls.Add(this.listenToLeftChannelButton);
            this.panel2.Controls.Add(this.transparentPictureBox2);
            this.panel2.Controls.Add(this.leftChannelSquelchControl);
            this.panel2.Controls.Add(this.leftChannelRewindButtonButton);
            this.panel2.Controls.Add(this.leftChannelPlayHoldButton);
            this.panel2.Controls.Add(this.leftChannelVolumeControl);
            this.panel2.Controls.Add(this.leftChannelFastFowardButton);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(145, 115);
            this.panel2.TabIndex = 5;
            // 
            // leftVolLabel
            // 
            this.leftVolLabel.Location = new System.Drawing.Point(15, 51);
            this.leftVolLabel.Name = "leftVolLabel";
            this.leftVolLabel.Size = new System.Drawing.Size(80, 13);
            this.leftVolLabel.TabIndex = 20;
            this.leftVolLabel.Text = "35";
            this.leftVolLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // leftSquelchLabel
            // 
            this.leftSquelchLabel.Location = new System.Drawing.Point(16, 77);
            this.leftSquelchLabel.Name = "leftSquelchLabel";
            this.leftSquelchLabel.Size = new System.Drawing.Size(80, 13);
            this.leftSquelchLabel.TabIndex = 19;
            this.leftSquelchLabel.Text = "65";
            this.leftSquelchLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // leftHoldLabel
            // 
            this.leftHoldLabel.Location = new System.Drawing.Point(16, 101);
            this.leftHoldLabel.Name = "leftHoldLabel";
            this.leftHoldLabel.Size = new System.Drawing.Size(80, 13);
            this.leftHoldLabel.TabIndex = 15;
            this.leftHoldLabel.Text = "5";
            this.leftHoldLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // transparentPictureBox5
            // 
            this.transparentPictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("transparentPictureBox5.Image")));
            this.transparentPictureBox5.Location = new System.Drawing.Point(98, 90);
            this.transparentPictureBox5.Name = "transparentPictureBox5";
            this.transparentPictureBox5.Size = new System.Drawing.Size(19, 12);
            this.transparentPictureBox5.TabIndex = 17;
            this.transparentPictureBox5.TabStop = false;
            this.transparentPictureBox5.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // fastForwardJumpLeftChannel
            // 
            this.fastForwardJumpLeftChannel.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.fastForwardJumpLeftChannel.ImageIndex = 10;
            this.fastForwardJumpLeftChannel.ImageList = this.imageList1;
            this.fastForwardJumpLeftChannel.Location = new System.Drawing.Point(109, 7);
            this.fastForwardJumpLeftChannel.Name = "fastForwardJumpLeftChannel";
            this.fastForwardJumpLeftChannel.Size = new System.Drawing.Size(26, 27);
            this.fastForwardJumpLeftChannel.TabIndex = 14;
            this.fastForwardJumpLeftChannel.Text = "roundButton1";
            this.fastForwardJumpLeftChannel.TransparentColor = System.Drawing.Color.Magenta;
            this.fastForwardJumpLeftChannel.UseVisualStyleBackColor = true;
            this.fastForwardJumpLeftChannel.Click += new System.EventHandler(this.fastForwardJumpLeftChannel_Click);
            this.fastForwardJumpLeftChannel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fastForwardJumpLeftChannel_Click);
            // 
            // leftChannelStopDelaySlider
            // 
            this.leftChannelStopDelaySlider.AutoSize1 = false;
            this.leftChannelStopDelaySlider.BackColor = System.Drawing.Color.Transparent;
            this.leftChannelStopDelaySlider.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.leftChannelStopDelaySlider.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.leftChannelStopDelaySlider.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.leftChannelStopDelaySlider.IndentHeight = 6;
            this.leftChannelStopDelaySlider.Location = new System.Drawing.Point(6, 83);
            this.leftChannelStopDelaySlider.Maximum = 40;
            this.leftChannelStopDelaySlider.Minimum = 2;
            this.leftChannelStopDelaySlider.Name = "leftChannelStopDelaySlider";
            this.leftChannelStopDelaySlider.ShowText = false;
            this.leftChannelStopDelaySlider.ShowTicks = false;
            this.leftChannelStopDelaySlider.ShowValue = false;
            this.leftChannelStopDelaySlider.Size = new System.Drawing.Size(92, 20);
            this.leftChannelStopDelaySlider.SliderStyle = Galtebex.ZenmeLia.DrawStyleHelper.PillStyle.DigitalReadoutBlue;
            this.leftChannelStopDelaySlider.TabIndex = 13;
            this.leftChannelStopDelaySlider.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.leftChannelStopDelaySlider.TickHeight = 4;
            this.leftChannelStopDelaySlider.TrackerColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(130)))), ((int)(((byte)(198)))));
            this.leftChannelStopDelaySlider.TrackerSize = new System.Drawing.Size(10, 10);
            this.leftChannelStopDelaySlider.TrackLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.leftChannelStopDelaySlider.TrackLineHeight = 3;
            this.leftChannelStopDelaySlider.Value = 5;
            this.leftChannelStopDelaySlider.ValueChanged += new Galtebex.ZenmeLia.ValueChangedHandler(this.leftChannelStopDelaySlider_ValueChanged);
            // 
            // fastRewindJumpLeftChannel
            // 
            this.fastRewindJumpLeftChannel.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.fastRewindJumpLeftChannel.ImageKey = "FastRewindJump.bmp";
            this.fastRewindJumpLeftChannel.ImageList = this.imageList1;
            this.fastRewindJumpLeftChannel.Location = new System.Drawing.Point(0, 7);
            this.fastRewindJumpLeftChannel.Name = "fastRewindJumpLeftChannel";
            this.fastRewindJumpLeftChannel.Size = new System.Drawing.Size(26, 27);
            this.fastRewindJumpLeftChannel.TabIndex = 13;
            this.fastRewindJumpLeftChannel.Text = "roundButton3";
            this.fastRewindJumpLeftChannel.TransparentColor = System.Drawing.Color.Magenta;
            this.fastRewindJumpLeftChannel.UseVisualStyleBackColor = true;
            this.fastRewindJumpLeftChannel.Click += new System.EventHandler(this.fastRewindJumpLeftChannel_Click);
            this.fastRewindJumpLeftChannel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fastRewindJumpLeftChannel_Click);
            // 
            // transparentPictureBox3
            // 
            this.transparentPictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("transparentPictureBox3.Image")));
            this.transparentPictureBox3.Location = new System.Drawing.Point(98, 38);
            this.transparentPictureBox3.Name = "transparentPictureBox3";
            this.transparentPictureBox3.Size = new System.Drawing.Size(12, 12);
            this.transparentPictureBox3.TabIndex = 12;
            this.transparentPictureBox3.TabStop = false;
            this.transparentPictureBox3.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // listenToLeftChannelButton
            // 
            this.listenToLeftChannelButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.listenToLeftChannelButton.FlatAppearance.BorderSize = 0;
            this.listenToLeftChannelButton.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
            this.listenToLeftChannelButton.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.listenToLeftChannelButton.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.listenToLeftChannelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.listenToLeftChannelButton.ImageKey = STR_PlayStop;
            this.listenToLeftChannelButton.ImageList = this.imageList1;
            this.listenToLeftChannelButton.Location = new System.Drawing.Point(115, 43);
            this.listenToLeftChannelButton.Name = "listenToLeftChannelButton";
            this.listenToLeftChannelButton.Size = new System.Drawing.Size(22, 22);
            this.listenToLeftChannelButton.TabIndex = 11;
            this.listenToLeftChannelButton.UseVisualStyleBackColor = true;
            this.listenToLeftChannelButton.CheckedChanged += new System.EventHandler(this.listenToLeftChannelButton_CheckedChanged);
            // 
            // transparentPictureBox2
            // 
            this.transparentPictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("transparentPictureBox2.Image")));
            this.transparentPictureBox2.Location = new System.Drawing.Point(99, 63);
            this.transparentPictureBox2.Name = "transparentPictureBox2";
            this.transparentPictureBox2.Size = new System.Drawing.Size(12, 12);
            this.transparentPictureBox2.TabIndex = 10;
            this.transparentPictureBox2.TabStop = false;
            this.transparentPictureBox2.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // leftChannelSquelchControl
            // 
            this.leftChannelSquelchControl.AutoSize1 = false;
            this.leftChannelSquelchControl.BackColor = System.Drawing.Color.Transparent;
            this.leftChannelSquelchControl.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.leftChannelSquelchControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.leftChannelSquelchControl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.leftChannelSquelchControl.IndentHeight = 6;
            this.leftChannelSquelchControl.Location = new System.Drawing.Point(6, 58);
            this.leftChannelSquelchControl.Maximum = 50;
            this.leftChannelSquelchControl.Minimum = 0;
            this.leftChannelSquelchControl.Name = "leftChannelSquelchControl";
            this.leftChannelSquelchControl.ShowText = false;
            this.leftChannelSquelchControl.ShowTicks = false;
            this.leftChannelSquelchControl.ShowValue = false;
            this.leftChannelSquelchControl.Size = new System.Drawing.Size(92, 20);
            this.leftChannelSquelchControl.SliderStyle = Galtebex.ZenmeLia.DrawStyleHelper.PillStyle.DigitalReadoutBlue;
            this.leftChannelSquelchControl.TabIndex = 6;
            this.leftChannelSquelchControl.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.leftChannelSquelchControl.TickHeight = 4;
            this.leftChannelSquelchControl.TrackerColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(130)))), ((int)(((byte)(198)))));
            this.leftChannelSquelchControl.TrackerSize = new System.Drawing.Size(10, 10);
            this.leftChannelSquelchControl.TrackLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.leftChannelSquelchControl.TrackLineHeight = 3;
            this.leftChannelSquelchControl.Value = 50;
            this.leftChannelSquelchControl.ValueChanged += new Galtebex.ZenmeLia.ValueChangedHandler(this.leftChannelSquelchControl_ValueChanged);
            // 
            // leftChannelRewindButtonButton
            // 
            this.leftChannelRewindButtonButton.ContextMenuStrip = this.rewindIntervalContextMenuStrip;
            this.leftChannelRewindButtonButton.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.leftChannelRewindButtonButton.ImageIndex = 4;
            this.leftChannelRewindButtonButton.ImageList = this.imageList1;
            this.leftChannelRewindButtonButton.Location = new System.Drawing.Point(24, 7);
            this.leftChannelRewindButtonButton.Name = "leftChannelRewindButtonButton";
            this.leftChannelRewindButtonButton.Size = new System.Drawing.Size(26, 27);
            this.leftChannelRewindButtonButton.TabIndex = 3;
            this.leftChannelRewindButtonButton.Text = "roundButton3";
            this.leftChannelRewindButtonButton.TransparentColor = System.Drawing.Color.Magenta;
            this.leftChannelRewindButtonButton.UseVisualStyleBackColor = true;
            this.leftChannelRewindButtonButton.Click += new System.EventHandler(this.leftChannelRewindButtonButton_Click);
            this.leftChannelRewindButtonButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.leftChannelRewindButtonButton_MouseDown);
            this.leftChannelRewindButtonButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.leftChannelRewindButtonButton_MouseUp);
            // 
            // rewindIntervalContextMenuStrip
            // 
            this.rewindIntervalContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msToolStripMenuItem,
            this.sToolStripMenuItem,
            this.sToolStripMenuItem1,
            this.sToolStripMenuItem2,
            this.sToolStripMenuItem3,
            this.sToolStripMenuItem4});
            this.rewindIntervalContextMenuStrip.Name = "rewindIntervalContextMenuStrip";
            this.rewindIntervalContextMenuStrip.Size = new System.Drawing.Size(112, 136);
            this.rewindIntervalContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.rewindIntervalContextMenuStrip_Opening);
            // 
            // msToolStripMenuItem
            // 
            this.msToolStripMenuItem.Name = "msToolStripMenuItem";
            this.msToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
            this.msToolStripMenuItem.Tag = "500";
            this.msToolStripMenuItem.Text = "500 ms";
            this.msToolStripMenuItem.Click += new System.EventHandler(this.rewindToolStripMenuItem_Click);
            // 
            // sToolStripMenuItem
            // 
            this.sToolStripMenuItem.Name = "sToolStripMenuItem";
            this.sToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
            this.sToolStripMenuItem.Tag = "1000";
            this.sToolStripMenuItem.Text = "1 s";
            this.sToolStripMenuItem.Click += new System.EventHandler(this.rewindToolStripMenuItem_Click);
            // 
            // sToolStripMenuItem1
            // 
            this.sToolStripMenuItem1.Name = "sToolStripMenuItem1";
            this.sToolStripMenuItem1.Size = new System.Drawing.Size(111, 22);
            this.sToolStripMenuItem1.Tag = "5000";
            this.sToolStripMenuItem1.Text = "5 s";
            this.sToolStripMenuItem1.Click += new System.EventHandler(this.rewindToolStripMenuItem_Click);
            // 
            // sToolStripMenuItem2
            // 
            this.sToolStripMenuItem2.Name = "sToolStripMenuItem2";
            this.sToolStripMenuItem2.Size = new System.Drawing.Size(111, 22);
            this.sToolStripMenuItem2.Tag = "10000";
            this.sToolStripMenuItem2.Text = "10 s";
            this.sToolStripMenuItem2.Click += new System.EventHandler(this.rewindToolStripMenuItem_Click);
            // 
            // sToolStripMenuItem3
            // 
            this.sToolStripMenuItem3.Name = "sToolStripMenuItem3";
            this.sToolStripMenuItem3.Size = new System.Drawing.Size(111, 22);
            this.sToolStripMenuItem3.Tag = "20000";
            this.sToolStripMenuItem3.Text = "20 s";
            this.sToolStripMenuItem3.Click += new System.EventHandler(this.rewindToolStripMenuItem_Click);
            // 
            // sToolStripMenuItem4
            // 
            this.sToolStripMenuItem4.Name = "sToolStripMenuItem4";
            this.sToolStripMenuItem4.Size = new System.Drawing.Size(111, 22);
            this.sToolStripMenuItem4.Tag = "30000";
            this.sToolStripMenuItem4.Text = "30 s";
            this.sToolStripMenuItem4.Click += new System.EventHandler(this.rewindToolStripMenuItem_Click);
            // 
            // leftChannelPlayHoldButton
            // 
            this.leftChannelPlayHoldButton.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.leftChannelPlayHoldButton.ImageKey = STR_RecordDisabled;
            this.leftChannelPlayHoldButton.ImageList = this.imageList1;
            this.leftChannelPlayHoldButton.Location = new System.Drawing.Point(51, 5);
            this.leftChannelPlayHoldButton.Name = "leftChannelPlayHoldButton";
            this.leftChannelPlayHoldButton.Size = new System.Drawing.Size(34, 32);
            this.leftChannelPlayHoldButton.TabIndex = 2;
            this.leftChannelPlayHoldButton.Tag = "";
            this.leftChannelPlayHoldButton.Text = "leftChannelPlayHold";
            this.leftChannelPlayHoldButton.TransparentColor = System.Drawing.Color.Magenta;
            this.leftChannelPlayHoldButton.UseVisualStyleBackColor = true;
            this.leftChannelPlayHoldButton.EnabledChanged += new System.EventHandler(this.leftChannelPlayHoldButton_EnabledChanged);
            this.leftChannelPlayHoldButton.Click += new System.EventHandler(this.leftChannelPlayHoldButton_Click);
            // 
            // leftChannelVolumeControl
            // 
            this.leftChannelVolumeControl.AutoSize1 = false;
            this.leftChannelVolumeControl.BackColor = System.Drawing.Color.Transparent;
            this.leftChannelVolumeControl.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.leftChannelVolumeControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.leftChannelVolumeControl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(125)))), ((int)(((byte)(123)))));
            this.leftChannelVolumeControl.IndentHeight = 6;
            this.leftChannelVolumeControl.Location = new System.Drawing.Point(6, 33);
            this.leftChannelVolumeControl.Maximum = 255;
            this.leftChannelVolumeControl.Minimum = 0;
            this.leftChannelVolumeControl.Name = "leftChannelVolumeControl";
            this.leftChannelVolumeControl.ShowText = false;
            this.leftChannelVolumeControl.ShowTicks = false;
            this.leftChannelVolumeControl.ShowValue = false;
            this.leftChannelVolumeControl.Size = new System.Drawing.Size(92, 20);
            this.leftChannelVolumeControl.SliderStyle = Galtebex.ZenmeLia.DrawStyleHelper.PillStyle.DigitalReadoutBlue;
            this.leftChannelVolumeControl.TabIndex = 1;
            this.leftChannelVolumeControl.TickColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(146)))), ((int)(((byte)(148)))));
            this.leftChannelVolumeControl.TickHeight = 4;
            this.leftChannelVolumeControl.TrackerColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(130)))), ((int)(((byte)(198)))));
            this.leftChannelVolumeControl.TrackerSize = new System.Drawing.Size(10, 10);
            this.leftChannelVolumeControl.TrackLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(93)))), ((int)(((byte)(90)))));
            this.leftChannelVolumeControl.TrackLineHeight = 3;
            this.leftChannelVolumeControl.Value = 35;
            this.leftChannelVolumeControl.ValueChanged += new Galtebex.ZenmeLia.ValueChangedHandler(this.leftChannelVolumeControl_ValueChanged);
            // 
            // leftChannelFastFowardButton
            // 
            this.leftChannelFastFowardButton.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.leftChannelFastFowardButton.ImageIndex = 3;
            this.leftChannelFastFowardButton.ImageList = this.imageList1;
            this.leftChannelFastFowardButton.Location = new System.Drawing.Point(85, 7);
            this.leftChannelFastFowardButton.Name = "leftChannelFastFowardButton";
            this.leftChannelFastFowardButton.Size = new System.Drawing.Size(26, 27);
            this.leftChannelFastFowardButton.TabIndex = 0;
            this.leftChannelFastFowardButton.Text = "roundButton1";
            this.leftChannelFastFowardButton.TransparentColor = System.Drawing.Color.Magenta;
            this.leftChannelFastFowardButton.UseVisualStyleBackColor = true;
            this.leftChannelFastFowardButton.Click += new System.EventHandler(this.leftChannelFastFowardButton_Click);
            this.leftChannelFastFowardButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.leftChannelFastFowardButton_MouseDown);
            this.leftChannelFastFowardButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.leftChannelFastFowardButton_MouseUp);
            // 
            // AudioPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Name = "AudioPanel";
            this.Size = new System.Drawing.Size(145, 115);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.transparentPictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.transparentPictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.transparentPictureBox2)).EndInit();
            this.rewindIntervalContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private Galtebex.ZenmeLia.RoundButton leftChannelFastFowardButton;
        private Galtebex.ZenmeLia.RoundButton leftChannelPlayHoldButton;
        private Galtebex.ZenmeLia.AdvancedTrackBar leftChannelVolumeControl;
        private Galtebex.ZenmeLia.AdvancedTrackBar leftChannelSquelchControl;
        private Galtebex.ZenmeLia.RoundButton leftChannelRewindButtonButton;
        private Galtebex.ZenmeLia.TransparentPictureBox transparentPictureBox2;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ImageList imageList2;
        private Galtebex.ZenmeLia.TransparentPictureBox transparentPictureBox3;
        private System.Windows.Forms.CheckBox listenToLeftChannelButton;
        private System.Windows.Forms.Panel panel2;
        private Galtebex.ZenmeLia.TransparentPictureBox transparentPictureBox5;
        private Galtebex.ZenmeLia.RoundButton fastRewindJumpLeftChannel;
        private Galtebex.ZenmeLia.RoundButton fastForwardJumpLeftChannel;
        private Galtebex.ZenmeLia.AdvancedTrackBar leftChannelStopDelaySlider;
        private System.Windows.Forms.ToolTip audioToolTip;
        private System.Windows.Forms.Label leftHoldLabel;
        private System.Windows.Forms.Label leftVolLabel;
        private System.Windows.Forms.Label leftSquelchLabel;
        private System.Windows.Forms.ContextMenuStrip rewindIntervalContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem msToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem sToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem sToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem sToolStripMenuItem4;
    }
}
