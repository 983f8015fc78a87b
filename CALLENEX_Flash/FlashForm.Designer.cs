namespace CALLENEX_Flash
{
    partial class FlashForm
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

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.connectTimer = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.ipAddressStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.connectionStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripVersionLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.flashProgressBar = new System.Windows.Forms.ProgressBar();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.closeButton = new System.Windows.Forms.Button();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // connectTimer
            // 
            this.connectTimer.Interval = 1000;
            this.connectTimer.Tick += new System.EventHandler(this.connectTimer_Tick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ipAddressStatusLabel,
            this.connectionStatusLabel,
            this.toolStripVersionLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 118);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(387, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // ipAddressStatusLabel
            // 
            this.ipAddressStatusLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ipAddressStatusLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ipAddressStatusLabel.Name = "ipAddressStatusLabel";
            this.ipAddressStatusLabel.Size = new System.Drawing.Size(40, 17);
            this.ipAddressStatusLabel.Text = "0.0.0.0";
            // 
            // connectionStatusLabel
            // 
            this.connectionStatusLabel.Name = "connectionStatusLabel";
            this.connectionStatusLabel.Size = new System.Drawing.Size(59, 17);
            this.connectionStatusLabel.Text = "Searching";
            // 
            // toolStripVersionLabel
            // 
            this.toolStripVersionLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripVersionLabel.Name = "toolStripVersionLabel";
            this.toolStripVersionLabel.Size = new System.Drawing.Size(273, 17);
            this.toolStripVersionLabel.Spring = true;
            this.toolStripVersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // flashProgressBar
            // 
            this.flashProgressBar.Location = new System.Drawing.Point(12, 30);
            this.flashProgressBar.Name = "flashProgressBar";
            this.flashProgressBar.Size = new System.Drawing.Size(363, 17);
            this.flashProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.flashProgressBar.TabIndex = 1;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "srec (*.srec) | *.srec";
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(153, 73);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // FlashForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(387, 140);
            this.ControlBox = false;
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.flashProgressBar);
            this.Controls.Add(this.statusStrip1);
            this.Name = "FlashForm";
            this.Text = "DDF6280 Flash Programmer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FlashForm_FormClosing);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Timer connectTimer;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel connectionStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel ipAddressStatusLabel;
        private System.Windows.Forms.ProgressBar flashProgressBar;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.ToolStripStatusLabel toolStripVersionLabel;
    }
}
