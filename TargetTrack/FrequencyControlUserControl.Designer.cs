namespace TargetTrack
{
    partial class FrequencyControlUserControl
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tuneToScanBtn = new System.Windows.Forms.CheckBox();
            this.dfReceiverUserInterfaceControl = new DFandRXReceiverControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.scanReceiverUserControl1 = new ScanReceiverUserControl();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.ItemSize = new System.Drawing.Size(100, 18);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(331, 245);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            this.tabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl1_DrawItem);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tuneToScanBtn);
            this.tabPage1.Controls.Add(this.dfReceiverUserInterfaceControl);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(323, 219);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Direction Finder";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tuneToScanBtn
            // 
            this.tuneToScanBtn.Appearance = System.Windows.Forms.Appearance.Button;
            this.tuneToScanBtn.Location = new System.Drawing.Point(102, 157);
            this.tuneToScanBtn.Name = "tuneToScanBtn";
            this.tuneToScanBtn.Size = new System.Drawing.Size(103, 23);
            this.tuneToScanBtn.TabIndex = 2;
            this.tuneToScanBtn.Text = "Lock To Scan RX";
            this.tuneToScanBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tuneToScanBtn.UseVisualStyleBackColor = true;
            this.tuneToScanBtn.Visible = false;
            this.tuneToScanBtn.Click += new System.EventHandler(this.tuneToScanBtn_Click);
            // 
            // dfReceiverUserInterfaceControl
            // 
            this.dfReceiverUserInterfaceControl.Active = false;
            this.dfReceiverUserInterfaceControl.BackColor = System.Drawing.SystemColors.Control;
            this.dfReceiverUserInterfaceControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dfReceiverUserInterfaceControl.Frequency = 0D;
            this.dfReceiverUserInterfaceControl.FrequencyAdjustmentEnabled = true;
            this.dfReceiverUserInterfaceControl.FrequencyListDisplay = null;
            this.dfReceiverUserInterfaceControl.Location = new System.Drawing.Point(3, 3);
            this.dfReceiverUserInterfaceControl.Name = "dfReceiverUserInterfaceControl";
            this.dfReceiverUserInterfaceControl.Receiver = null;
            this.dfReceiverUserInterfaceControl.ScanHoldTime = 0D;
            this.dfReceiverUserInterfaceControl.SearchHoldTime = 0D;
            this.dfReceiverUserInterfaceControl.Size = new System.Drawing.Size(317, 213);
            this.dfReceiverUserInterfaceControl.Source = null;
            this.dfReceiverUserInterfaceControl.Squelch = 0;
            this.dfReceiverUserInterfaceControl.TabIndex = 0;
            this.dfReceiverUserInterfaceControl.Volume = 0;
            this.dfReceiverUserInterfaceControl.VolumeChanged += new System.EventHandler(this.dfReceiverUserInterfaceControl_VolumeChanged);
            this.dfReceiverUserInterfaceControl.SquelchChanged += new System.EventHandler(this.dfReceiverUserInterfaceControl_SquelchChanged);
            this.dfReceiverUserInterfaceControl.PassFrequencyEntered += new System.EventHandler<FrequencyChangeArgs>(this.dfReceiverUserInterfaceControl_PassFrequencyEntered);
            this.dfReceiverUserInterfaceControl.FrequencyAboutToChange += new System.EventHandler<FrequencyChangeArgs>(this.dfReceiverUserInterfaceControl_FrequencyAboutToChange);
            this.dfReceiverUserInterfaceControl.FrequencyDoneChanging += new System.EventHandler<FrequencyChangeArgs>(this.dfReceiverUserInterfaceControl_FrequencyDoneChanging);
            this.dfReceiverUserInterfaceControl.FrequencyChanged += new System.EventHandler<FrequencyChangeArgs>(this.dfReceiverUserInterfaceControl_FrequencyChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.scanReceiverUserControl1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(323, 219);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Scan Receiver";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // scanReceiverUserControl1
            // 
            this.scanReceiverUserControl1.Active = true;
            this.scanReceiverUserControl1.BackColor = System.Drawing.SystemColors.Control;
            this.scanReceiverUserControl1.ContinouslyPollForFrequency = false;
            this.scanReceiverUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scanReceiverUserControl1.Frequency = 162.55D;
            this.scanReceiverUserControl1.FrequencyAdjustmentEnabled = true;
            this.scanReceiverUserControl1.FrequencyListDisplay = null;
            this.scanReceiverUserControl1.LastFrequency = 0D;
            this.scanReceiverUserControl1.Location = new System.Drawing.Point(3, 3);
            this.scanReceiverUserControl1.Name = "scanReceiverUserControl1";
            this.scanReceiverUserControl1.Receiver = null;
            this.scanReceiverUserControl1.ScanHoldTime = 5D;
            this.scanReceiverUserControl1.SearchHoldTime = 5D;
            this.scanReceiverUserControl1.Size = new System.Drawing.Size(317, 213);
            this.scanReceiverUserControl1.Squelch = 0;
            this.scanReceiverUserControl1.TabIndex = 0;
            this.scanReceiverUserControl1.Volume = -1;
            this.scanReceiverUserControl1.ConnectionClosed += new System.EventHandler(this.scanReceiverUserControl1_ScanConnectonClosed);
            this.scanReceiverUserControl1.VolumeChanged += new System.EventHandler(this.scanReceiverUserControl1_VolumeChanged);
            this.scanReceiverUserControl1.SquelchChanged += new System.EventHandler(this.scanReceiverUserControl1_SquelchChanged);
            this.scanReceiverUserControl1.ScanConnectionReady += new System.EventHandler(this.scanReceiverUserControl1_ScanConnectionReady);
            this.scanReceiverUserControl1.FrequencyDoneChanging += new System.EventHandler<FrequencyChangeArgs>(this.scanReceiverUserControl1_FrequencyDoneChanging);
            this.scanReceiverUserControl1.FrequencyAboutToChange += new System.EventHandler<FrequencyChangeArgs>(this.scanReceiverUserControl1_FrequencyAboutToChange);
            this.scanReceiverUserControl1.ConnectionReady += new System.EventHandler(this.scanReceiverUserControl1_ScanConnectionReady);
            this.scanReceiverUserControl1.FrequencyChanged += new System.EventHandler<FrequencyChangeArgs>(this.scanReceiverUserControl1_FrequencyChanged);
            this.scanReceiverUserControl1.ScanConnectonClosed += new System.EventHandler(this.scanReceiverUserControl1_ScanConnectonClosed);
            // 
            // FrequencyControlUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "FrequencyControlUserControl";
            this.Size = new System.Drawing.Size(331, 245);
            this.Load += new System.EventHandler(this.FrequencyControlUserControl_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private DFandRXReceiverControl dfReceiverUserInterfaceControl;
        public ScanReceiverUserControl scanReceiverUserControl1;
        private System.Windows.Forms.CheckBox tuneToScanBtn;
    }
}
