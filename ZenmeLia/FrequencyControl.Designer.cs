namespace ZenmeLia
{
    partial class FrequencyControl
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.freqDisplayPanel = new System.Windows.Forms.Panel();
            this.frequencyEntry = new Galtebex.NumTextLibrary.FloatText();
            this.tuningStepPanel = new System.Windows.Forms.Panel();
            this.tuningStepMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mHzToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kHzToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kHzToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.kHzToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.kHzToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.kHzToolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.kHzToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.kHzToolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.hzToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hzToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.hzToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.hzToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tuningStepDisplay = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.frequencyTuningKnob = new Galtebex.ZenmeLia.KnobContinuousDouble();
            this.frequencyDisplay = new DmitryBrant.CustomControls.SevenSegmentArray();
            this.squelchControl = new Galtebex.ZenmeLia.KnobSetting();
            this.volumeControl = new Galtebex.ZenmeLia.KnobSetting();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.freqDisplayPanel.SuspendLayout();
            this.tuningStepPanel.SuspendLayout();
            this.tuningStepMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.volumeControl);
            this.panel1.Location = new System.Drawing.Point(27, 218);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(50, 79);
            this.panel1.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Maroon;
            this.label1.Location = new System.Drawing.Point(1, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Volume";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.squelchControl);
            this.panel2.Location = new System.Drawing.Point(179, 218);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(57, 79);
            this.panel2.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Maroon;
            this.label2.Location = new System.Drawing.Point(2, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Squelch";
            // 
            // freqDisplayPanel
            // 
            this.freqDisplayPanel.BackColor = System.Drawing.Color.Black;
            this.freqDisplayPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.freqDisplayPanel.Controls.Add(this.frequencyEntry);
            this.freqDisplayPanel.Controls.Add(this.tuningStepPanel);
            this.freqDisplayPanel.Controls.Add(this.frequencyDisplay);
            this.freqDisplayPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.freqDisplayPanel.Location = new System.Drawing.Point(0, 0);
            this.freqDisplayPanel.Name = "freqDisplayPanel";
            this.freqDisplayPanel.Size = new System.Drawing.Size(259, 66);
            this.freqDisplayPanel.TabIndex = 6;
            // 
            // frequencyEntry
            // 
            this.frequencyEntry.BackColor = System.Drawing.Color.LightBlue;
            this.frequencyEntry.ForeColor = System.Drawing.Color.Maroon;
            this.frequencyEntry.Format = "###0.0#####";
            this.frequencyEntry.Location = new System.Drawing.Point(225, 22);
            this.frequencyEntry.MaxValue = 0D;
            this.frequencyEntry.MinValue = 0D;
            this.frequencyEntry.Name = "frequencyEntry";
            this.frequencyEntry.Size = new System.Drawing.Size(29, 20);
            this.frequencyEntry.TabIndex = 3;
            this.frequencyEntry.Text = "0.0";
            this.frequencyEntry.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.frequencyEntry.Value = 0D;
            this.frequencyEntry.Visible = false;
            this.frequencyEntry.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frequencyEntry_KeyDown);
            this.frequencyEntry.Leave += new System.EventHandler(this.frequencyEntry_Leave);
            // 
            // tuningStepPanel
            // 
            this.tuningStepPanel.ContextMenuStrip = this.tuningStepMenuStrip;
            this.tuningStepPanel.Controls.Add(this.tuningStepDisplay);
            this.tuningStepPanel.Controls.Add(this.label3);
            this.tuningStepPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.tuningStepPanel.Location = new System.Drawing.Point(0, 0);
            this.tuningStepPanel.Name = "tuningStepPanel";
            this.tuningStepPanel.Size = new System.Drawing.Size(114, 22);
            this.tuningStepPanel.TabIndex = 2;
            this.tuningStepPanel.Click += new System.EventHandler(this.tuningStepDisplay_Click);
            this.tuningStepPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.freqDisplayPanel_Paint);
            // 
            // tuningStepMenuStrip
            // 
            this.tuningStepMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mHzToolStripMenuItem,
            this.kHzToolStripMenuItem,
            this.kHzToolStripMenuItem1,
            this.kHzToolStripMenuItem2,
            this.kHzToolStripMenuItem3,
            this.kHzToolStripMenuItem7,
            this.kHzToolStripMenuItem4,
            this.kHzToolStripMenuItem5,
            this.hzToolStripMenuItem,
            this.hzToolStripMenuItem1,
            this.hzToolStripMenuItem2,
            this.hzToolStripMenuItem3});
            this.tuningStepMenuStrip.Name = "tuningStepMenuStrip";
            this.tuningStepMenuStrip.Size = new System.Drawing.Size(119, 268);
            this.tuningStepMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tuningStepMenuStrip_ItemClicked);
            // 
            // mHzToolStripMenuItem
            // 
            this.mHzToolStripMenuItem.Name = "mHzToolStripMenuItem";
            this.mHzToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.mHzToolStripMenuItem.Tag = "1.0,##0.0#####";
            this.mHzToolStripMenuItem.Text = "1 MHz";
            // 
            // kHzToolStripMenuItem
            // 
            this.kHzToolStripMenuItem.Name = "kHzToolStripMenuItem";
            this.kHzToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.kHzToolStripMenuItem.Tag = "0.1,##0.0#####";
            this.kHzToolStripMenuItem.Text = "100 kHz";
            // 
            // kHzToolStripMenuItem1
            // 
            this.kHzToolStripMenuItem1.Name = "kHzToolStripMenuItem1";
            this.kHzToolStripMenuItem1.Size = new System.Drawing.Size(118, 22);
            this.kHzToolStripMenuItem1.Tag = "0.025,##0.000###;";
            this.kHzToolStripMenuItem1.Text = "25 kHz";
            // 
            // kHzToolStripMenuItem2
            // 
            this.kHzToolStripMenuItem2.Name = "kHzToolStripMenuItem2";
            this.kHzToolStripMenuItem2.Size = new System.Drawing.Size(118, 22);
            this.kHzToolStripMenuItem2.Tag = "0.0125,##0.0000##";
            this.kHzToolStripMenuItem2.Text = "12.5 kHz";
            // 
            // kHzToolStripMenuItem3
            // 
            this.kHzToolStripMenuItem3.Name = "kHzToolStripMenuItem3";
            this.kHzToolStripMenuItem3.Size = new System.Drawing.Size(118, 22);
            this.kHzToolStripMenuItem3.Tag = "0.01,##0.00####";
            this.kHzToolStripMenuItem3.Text = "10 kHz";
            // 
            // kHzToolStripMenuItem7
            // 
            this.kHzToolStripMenuItem7.Name = "kHzToolStripMenuItem7";
            this.kHzToolStripMenuItem7.Size = new System.Drawing.Size(118, 22);
            this.kHzToolStripMenuItem7.Tag = "0.00625,##0.00000#";
            this.kHzToolStripMenuItem7.Text = "6.25 kHz";
            // 
            // kHzToolStripMenuItem4
            // 
            this.kHzToolStripMenuItem4.Name = "kHzToolStripMenuItem4";
            this.kHzToolStripMenuItem4.Size = new System.Drawing.Size(118, 22);
            this.kHzToolStripMenuItem4.Tag = "0.005,##0.000###";
            this.kHzToolStripMenuItem4.Text = "5 kHz";
            // 
            // kHzToolStripMenuItem5
            // 
            this.kHzToolStripMenuItem5.Name = "kHzToolStripMenuItem5";
            this.kHzToolStripMenuItem5.Size = new System.Drawing.Size(118, 22);
            this.kHzToolStripMenuItem5.Tag = "0.001,##0.000###";
            this.kHzToolStripMenuItem5.Text = "1 kHz";
            // 
            // hzToolStripMenuItem
            // 
            this.hzToolStripMenuItem.Name = "hzToolStripMenuItem";
            this.hzToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.hzToolStripMenuItem.Tag = "0.0001,##0.0000##";
            this.hzToolStripMenuItem.Text = "100 Hz";
            // 
            // hzToolStripMenuItem1
            // 
            this.hzToolStripMenuItem1.Name = "hzToolStripMenuItem1";
            this.hzToolStripMenuItem1.Size = new System.Drawing.Size(118, 22);
            this.hzToolStripMenuItem1.Tag = "0.00005,##0.00000#";
            this.hzToolStripMenuItem1.Text = "50 Hz";
            // 
            // hzToolStripMenuItem2
            // 
            this.hzToolStripMenuItem2.Name = "hzToolStripMenuItem2";
            this.hzToolStripMenuItem2.Size = new System.Drawing.Size(118, 22);
            this.hzToolStripMenuItem2.Tag = "0.00001,##0.00000#";
            this.hzToolStripMenuItem2.Text = "10 Hz";
            // 
            // hzToolStripMenuItem3
            // 
            this.hzToolStripMenuItem3.Name = "hzToolStripMenuItem3";
            this.hzToolStripMenuItem3.Size = new System.Drawing.Size(118, 22);
            this.hzToolStripMenuItem3.Tag = "0.000001,##0.000000";
            this.hzToolStripMenuItem3.Text = "1 Hz";
            // 
            // tuningStepDisplay
            // 
            this.tuningStepDisplay.AutoSize = true;
            this.tuningStepDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tuningStepDisplay.ForeColor = System.Drawing.Color.LawnGreen;
            this.tuningStepDisplay.Location = new System.Drawing.Point(22, 5);
            this.tuningStepDisplay.Name = "tuningStepDisplay";
            this.tuningStepDisplay.Size = new System.Drawing.Size(40, 13);
            this.tuningStepDisplay.TabIndex = 7;
            this.tuningStepDisplay.Text = "1 kHz";
            this.tuningStepDisplay.Click += new System.EventHandler(this.tuningStepDisplay_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.LawnGreen;
            this.label3.Location = new System.Drawing.Point(3, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "TS";
            // 
            // frequencyTuningKnob
            // 
            this.frequencyTuningKnob.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.frequencyTuningKnob.DoubleValue = 0;
            this.frequencyTuningKnob.FocusColor = System.Drawing.Color.DarkBlue;
            this.frequencyTuningKnob.Increment = 1;
            this.frequencyTuningKnob.Indicator = Galtebex.ZenmeLia.KnobBase.IndicatorType.Dot;
            this.frequencyTuningKnob.IndicatorColor = System.Drawing.Color.WhiteSmoke;
            this.frequencyTuningKnob.IndicatorWidth = 1F;
            this.frequencyTuningKnob.KnobColor = System.Drawing.Color.SkyBlue;
            this.frequencyTuningKnob.KnobGradientColor = System.Drawing.Color.RoyalBlue;
            this.frequencyTuningKnob.Location = new System.Drawing.Point(55, 70);
            this.frequencyTuningKnob.LostFocusColor = System.Drawing.Color.LightGray;
            this.frequencyTuningKnob.MaxValue = 1000;
            this.frequencyTuningKnob.MinValue = 0.5;
            this.frequencyTuningKnob.Name = "frequencyTuningKnob";
            this.frequencyTuningKnob.OutlineColor = System.Drawing.Color.LightGray;
            this.frequencyTuningKnob.Size = new System.Drawing.Size(151, 151);
            this.frequencyTuningKnob.TabIndex = 7;
            this.frequencyTuningKnob.Text = "knobContinuousDouble1";
            this.frequencyTuningKnob.ToolTipText = null;
            this.frequencyTuningKnob.Value = 0;
            this.frequencyTuningKnob.ValueChanged += new System.EventHandler(this.frequencyTuningKnob_ValueChanged);
            this.frequencyTuningKnob.ValueDoneChanging += new System.EventHandler(this.frequencyTuningKnob_ValueDoneChanging);
            // 
            // frequencyDisplay
            // 
            this.frequencyDisplay.ArrayCount = ((byte)(9));
            this.frequencyDisplay.ColorBackground = System.Drawing.Color.Black;
            this.frequencyDisplay.ColorDark = System.Drawing.Color.Black;
            this.frequencyDisplay.ColorLight = System.Drawing.Color.LawnGreen;
            this.frequencyDisplay.DecimalShow = true;
            this.frequencyDisplay.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.frequencyDisplay.ElementPadding = new System.Windows.Forms.Padding(4);
            this.frequencyDisplay.ElementWidth = 10;
            this.frequencyDisplay.ItalicFactor = 0F;
            this.frequencyDisplay.Location = new System.Drawing.Point(0, 22);
            this.frequencyDisplay.Name = "frequencyDisplay";
            this.frequencyDisplay.Size = new System.Drawing.Size(255, 40);
            this.frequencyDisplay.TabIndex = 1;
            this.frequencyDisplay.TabStop = false;
            this.frequencyDisplay.Value = "999.00000";
            this.frequencyDisplay.Click += new System.EventHandler(this.frequencyDisplay_Click);
            // 
            // squelchControl
            // 
            this.squelchControl.DisplayFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.squelchControl.DisplayFontColor = System.Drawing.Color.Maroon;
            this.squelchControl.FocusColor = System.Drawing.Color.DarkBlue;
            this.squelchControl.Indicator = Galtebex.ZenmeLia.KnobBase.IndicatorType.Line;
            this.squelchControl.IndicatorColor = System.Drawing.Color.White;
            this.squelchControl.IndicatorWidth = 1F;
            this.squelchControl.Intercept = 0F;
            this.squelchControl.KnobColor = System.Drawing.Color.SkyBlue;
            this.squelchControl.KnobGradientColor = System.Drawing.Color.RoyalBlue;
            this.squelchControl.Location = new System.Drawing.Point(6, 16);
            this.squelchControl.LostFocusColor = System.Drawing.Color.LightGray;
            this.squelchControl.MaxValue = 255;
            this.squelchControl.MaxValueAngle = 300;
            this.squelchControl.MinValue = 0;
            this.squelchControl.MinValueAngle = 240;
            this.squelchControl.Name = "squelchControl";
            this.squelchControl.OutlineColor = System.Drawing.Color.LightGray;
            this.squelchControl.ScaleFactor = 1F;
            this.squelchControl.ShowDisplay = true;
            this.squelchControl.Size = new System.Drawing.Size(43, 63);
            this.squelchControl.TabIndex = 3;
            this.squelchControl.Text = "knobSetting1";
            this.squelchControl.ToolTipText = null;
            this.squelchControl.Value = 0;
            this.squelchControl.ValueDoneChanging += new System.EventHandler(this.squelchControl_ValueDoneChanging);
            // 
            // volumeControl
            // 
            this.volumeControl.DisplayFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.volumeControl.DisplayFontColor = System.Drawing.Color.Maroon;
            this.volumeControl.FocusColor = System.Drawing.Color.DarkBlue;
            this.volumeControl.Indicator = Galtebex.ZenmeLia.KnobBase.IndicatorType.Line;
            this.volumeControl.IndicatorColor = System.Drawing.Color.White;
            this.volumeControl.IndicatorWidth = 1F;
            this.volumeControl.Intercept = 0F;
            this.volumeControl.KnobColor = System.Drawing.Color.SkyBlue;
            this.volumeControl.KnobGradientColor = System.Drawing.Color.RoyalBlue;
            this.volumeControl.Location = new System.Drawing.Point(3, 16);
            this.volumeControl.LostFocusColor = System.Drawing.Color.LightGray;
            this.volumeControl.MaxValue = 255;
            this.volumeControl.MaxValueAngle = 300;
            this.volumeControl.MinValue = 0;
            this.volumeControl.MinValueAngle = 240;
            this.volumeControl.Name = "volumeControl";
            this.volumeControl.OutlineColor = System.Drawing.Color.LightGray;
            this.volumeControl.ScaleFactor = 1F;
            this.volumeControl.ShowDisplay = true;
            this.volumeControl.Size = new System.Drawing.Size(43, 63);
            this.volumeControl.TabIndex = 2;
            this.volumeControl.Text = "knobSetting1";
            this.volumeControl.ToolTipText = null;
            this.volumeControl.Value = 0;
            this.volumeControl.ValueDoneChanging += new System.EventHandler(this.volumeControl_ValueDoneChanging);
            // 
            // FrequencyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.frequencyTuningKnob);
            this.Controls.Add(this.freqDisplayPanel);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FrequencyControl";
            this.Size = new System.Drawing.Size(259, 304);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.freqDisplayPanel.ResumeLayout(false);
            this.freqDisplayPanel.PerformLayout();
            this.tuningStepPanel.ResumeLayout(false);
            this.tuningStepPanel.PerformLayout();
            this.tuningStepMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Galtebex.ZenmeLia.KnobSetting volumeControl;
        private Galtebex.ZenmeLia.KnobSetting squelchControl;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private Galtebex.ZenmeLia.KnobContinuousDouble frequencyTuningKnob;
        private System.Windows.Forms.Panel freqDisplayPanel;
        private DmitryBrant.CustomControls.SevenSegmentArray frequencyDisplay;
        private System.Windows.Forms.Panel tuningStepPanel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label tuningStepDisplay;
        private System.Windows.Forms.ContextMenuStrip tuningStepMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem mHzToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kHzToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kHzToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem kHzToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem kHzToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem kHzToolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem kHzToolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem hzToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hzToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem hzToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem hzToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem kHzToolStripMenuItem7;
        private Galtebex.NumTextLibrary.FloatText frequencyEntry;
    }
}
