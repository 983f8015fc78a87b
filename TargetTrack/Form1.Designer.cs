namespace TargetTrack
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newMissionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openMissionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveMissionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveMissionAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frequencyListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.interceptDisplayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.receiversToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scanReceiverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sitesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.activeSitesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dfUnitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.databaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editTranscriptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exportArchiveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importArchiveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mergeArchivesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportInterceptsXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buildTrainingPackageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.rebuildDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.purgeDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.receiverPanel = new System.Windows.Forms.Panel();
            this.frequencyListDisplay1 = new TargetTrack.FrequencyListDisplay();
            this.frequencyControlUserControl1 = new TargetTrack.FrequencyControlUserControl();
            this.mapPanel = new System.Windows.Forms.Panel();
            this.recorderPanel = new System.Windows.Forms.Panel();
            this.audioControl1 = new Audio_File_Control.AudioControl();
            this.interceptDisplay1 = new Audio_File_Control.InterceptDisplay();
            this.mapUpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.receiverPanel.SuspendLayout();
            this.recorderPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.receiversToolStripMenuItem,
            this.sitesToolStripMenuItem,
            this.databaseToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1024, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newMissionToolStripMenuItem,
            this.openMissionToolStripMenuItem,
            this.saveMissionToolStripMenuItem,
            this.saveMissionAsToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // newMissionToolStripMenuItem
            // 
            this.newMissionToolStripMenuItem.Name = "newMissionToolStripMenuItem";
            this.newMissionToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.newMissionToolStripMenuItem.Text = "&New Mission";
            this.newMissionToolStripMenuItem.Click += new System.EventHandler(this.newMissionToolStripMenuItem_Click);
            // 
            // openMissionToolStripMenuItem
            // 
            this.openMissionToolStripMenuItem.Name = "openMissionToolStripMenuItem";
            this.openMissionToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.openMissionToolStripMenuItem.Text = "&Open Mission...";
            this.openMissionToolStripMenuItem.Click += new System.EventHandler(this.openMissionToolStripMenuItem_Click);
            // 
            // saveMissionToolStripMenuItem
            // 
            this.saveMissionToolStripMenuItem.Name = "saveMissionToolStripMenuItem";
            this.saveMissionToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.saveMissionToolStripMenuItem.Text = "&Save Mission";
            this.saveMissionToolStripMenuItem.Click += new System.EventHandler(this.saveMissionToolStripMenuItem_Click);
            // 
            // saveMissionAsToolStripMenuItem
            // 
            this.saveMissionAsToolStripMenuItem.Name = "saveMissionAsToolStripMenuItem";
            this.saveMissionAsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.saveMissionAsToolStripMenuItem.Text = "Save Mission &As...";
            this.saveMissionAsToolStripMenuItem.Click += new System.EventHandler(this.saveMissionAsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.frequencyListToolStripMenuItem,
            this.interceptDisplayToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "&View";
            // 
            // frequencyListToolStripMenuItem
            // 
            this.frequencyListToolStripMenuItem.Name = "frequencyListToolStripMenuItem";
            this.frequencyListToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.frequencyListToolStripMenuItem.Text = "&Frequency List";
            this.frequencyListToolStripMenuItem.Click += new System.EventHandler(this.frequencyListToolStripMenuItem_Click);
            // 
            // interceptDisplayToolStripMenuItem
            // 
            this.interceptDisplayToolStripMenuItem.Name = "interceptDisplayToolStripMenuItem";
            this.interceptDisplayToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.interceptDisplayToolStripMenuItem.Text = "&Intercept Display";
            this.interceptDisplayToolStripMenuItem.Click += new System.EventHandler(this.interceptDisplayToolStripMenuItem_Click);
            // 
            // receiversToolStripMenuItem
            // 
            this.receiversToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.scanReceiverToolStripMenuItem});
            this.receiversToolStripMenuItem.Name = "receiversToolStripMenuItem";
            this.receiversToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
            this.receiversToolStripMenuItem.Text = "&Receivers";
            // 
            // scanReceiverToolStripMenuItem
            // 
            this.scanReceiverToolStripMenuItem.CheckOnClick = true;
            this.scanReceiverToolStripMenuItem.Name = "scanReceiverToolStripMenuItem";
            this.scanReceiverToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.scanReceiverToolStripMenuItem.Text = "&Scan Receiver";
            this.scanReceiverToolStripMenuItem.Click += new System.EventHandler(this.scanReceiverToolStripMenuItem_Click);
            // 
            // sitesToolStripMenuItem
            // 
            this.sitesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.activeSitesToolStripMenuItem});
            this.sitesToolStripMenuItem.Name = "sitesToolStripMenuItem";
            this.sitesToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.sitesToolStripMenuItem.Text = "&Sites";
            // 
            // activeSitesToolStripMenuItem
            // 
            this.activeSitesToolStripMenuItem.Name = "activeSitesToolStripMenuItem";
            this.activeSitesToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.activeSitesToolStripMenuItem.Text = "&Active Sites...";
            this.activeSitesToolStripMenuItem.Click += new System.EventHandler(this.activeSitesToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dfUnitToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // dfUnitToolStripMenuItem
            // 
            this.dfUnitToolStripMenuItem.Name = "dfUnitToolStripMenuItem";
            this.dfUnitToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.dfUnitToolStripMenuItem.Text = "&DF Unit...";
            this.dfUnitToolStripMenuItem.Click += new System.EventHandler(this.dfUnitToolStripMenuItem_Click);
            // databaseToolStripMenuItem
            // 
            this.databaseToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editTranscriptToolStripMenuItem,
            this.searchToolStripMenuItem,
            this.toolStripSeparator2,
            this.exportArchiveToolStripMenuItem,
            this.importArchiveToolStripMenuItem,
            this.mergeArchivesToolStripMenuItem,
            this.exportInterceptsXMLToolStripMenuItem,
            this.buildTrainingPackageToolStripMenuItem,
            this.toolStripSeparator3,
            this.rebuildDatabaseToolStripMenuItem,
            this.purgeDatabaseToolStripMenuItem});
            this.databaseToolStripMenuItem.Name = "databaseToolStripMenuItem";
            this.databaseToolStripMenuItem.Size = new System.Drawing.Size(67, 20);
            this.databaseToolStripMenuItem.Text = "&Database";
            // 
            // editTranscriptToolStripMenuItem
            // 
            this.editTranscriptToolStripMenuItem.Name = "editTranscriptToolStripMenuItem";
            this.editTranscriptToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.editTranscriptToolStripMenuItem.Text = "&Edit Transcript";
            this.editTranscriptToolStripMenuItem.Click += new System.EventHandler(this.editTranscriptToolStripMenuItem_Click);
            // 
            // searchToolStripMenuItem
            // 
            this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
            this.searchToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.searchToolStripMenuItem.Text = "&Search...";
            this.searchToolStripMenuItem.Click += new System.EventHandler(this.searchToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(207, 6);
            // 
            // exportArchiveToolStripMenuItem
            // 
            this.exportArchiveToolStripMenuItem.Name = "exportArchiveToolStripMenuItem";
            this.exportArchiveToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.exportArchiveToolStripMenuItem.Text = "E&xport Archive...";
            this.exportArchiveToolStripMenuItem.Click += new System.EventHandler(this.exportArchiveToolStripMenuItem_Click);
            // 
            // importArchiveToolStripMenuItem
            // 
            this.importArchiveToolStripMenuItem.Name = "importArchiveToolStripMenuItem";
            this.importArchiveToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.importArchiveToolStripMenuItem.Text = "&Import Archive...";
            this.importArchiveToolStripMenuItem.Click += new System.EventHandler(this.importArchiveToolStripMenuItem_Click);
            // 
            // mergeArchivesToolStripMenuItem
            // 
            this.mergeArchivesToolStripMenuItem.Name = "mergeArchivesToolStripMenuItem";
            this.mergeArchivesToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.mergeArchivesToolStripMenuItem.Text = "&Merge Archives...";
            this.mergeArchivesToolStripMenuItem.Click += new System.EventHandler(this.mergeArchivesToolStripMenuItem_Click);
            // 
            // exportInterceptsXMLToolStripMenuItem
            // 
            this.exportInterceptsXMLToolStripMenuItem.Name = "exportInterceptsXMLToolStripMenuItem";
            this.exportInterceptsXMLToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.exportInterceptsXMLToolStripMenuItem.Text = "Export Intercepts &XML...";
            this.exportInterceptsXMLToolStripMenuItem.Click += new System.EventHandler(this.exportInterceptsXMLToolStripMenuItem_Click);
            // 
            // buildTrainingPackageToolStripMenuItem
            // 
            this.buildTrainingPackageToolStripMenuItem.Name = "buildTrainingPackageToolStripMenuItem";
            this.buildTrainingPackageToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.buildTrainingPackageToolStripMenuItem.Text = "Build &Training Package...";
            this.buildTrainingPackageToolStripMenuItem.Click += new System.EventHandler(this.buildTrainingPackageToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(207, 6);
            // 
            // rebuildDatabaseToolStripMenuItem
            // 
            this.rebuildDatabaseToolStripMenuItem.Name = "rebuildDatabaseToolStripMenuItem";
            this.rebuildDatabaseToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.rebuildDatabaseToolStripMenuItem.Text = "&Rebuild Database";
            this.rebuildDatabaseToolStripMenuItem.Click += new System.EventHandler(this.rebuildDatabaseToolStripMenuItem_Click);
            // 
            // purgeDatabaseToolStripMenuItem
            // 
            this.purgeDatabaseToolStripMenuItem.Name = "purgeDatabaseToolStripMenuItem";
            this.purgeDatabaseToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.purgeDatabaseToolStripMenuItem.Text = "&Purge Database";
            this.purgeDatabaseToolStripMenuItem.Click += new System.EventHandler(this.purgeDatabaseToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.AutoSize = false;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 746);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1024, 22);
            this.statusStrip1.TabIndex = 1;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(1009, 17);
            this.toolStripStatusLabel1.Spring = true;
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // receiverPanel
            // 
            this.receiverPanel.Controls.Add(this.frequencyListDisplay1);
            this.receiverPanel.Controls.Add(this.frequencyControlUserControl1);
            this.receiverPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.receiverPanel.Location = new System.Drawing.Point(0, 24);
            this.receiverPanel.Name = "receiverPanel";
            this.receiverPanel.Size = new System.Drawing.Size(331, 722);
            this.receiverPanel.TabIndex = 2;
            // 
            // frequencyListDisplay1
            // 
            this.frequencyListDisplay1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frequencyListDisplay1.Location = new System.Drawing.Point(0, 245);
            this.frequencyListDisplay1.Name = "frequencyListDisplay1";
            this.frequencyListDisplay1.Size = new System.Drawing.Size(331, 477);
            this.frequencyListDisplay1.TabIndex = 1;
            // 
            // frequencyControlUserControl1
            // 
            this.frequencyControlUserControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.frequencyControlUserControl1.Location = new System.Drawing.Point(0, 0);
            this.frequencyControlUserControl1.Name = "frequencyControlUserControl1";
            this.frequencyControlUserControl1.Size = new System.Drawing.Size(331, 245);
            this.frequencyControlUserControl1.TabIndex = 0;
            this.frequencyControlUserControl1.DFFrequencyChanged += new System.EventHandler<TargetTrack.FrequencyChangeArgs>(this.frequencyControlUserControl1_DFFrequencyChanged);
            this.frequencyControlUserControl1.DFFrequencyDoneChanging += new System.EventHandler<TargetTrack.FrequencyChangeArgs>(this.frequencyControlUserControl1_DFFrequencyChanged);
            this.frequencyControlUserControl1.ScanFrequencyChanged += new System.EventHandler<TargetTrack.FrequencyChangeArgs>(this.frequencyControlUserControl1_ScanFrequencyChanged);
            this.frequencyControlUserControl1.ScanFrequencyDoneChanging += new System.EventHandler<TargetTrack.FrequencyChangeArgs>(this.frequencyControlUserControl1_ScanFrequencyChanged);
            // 
            // mapPanel
            // 
            this.mapPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mapPanel.Location = new System.Drawing.Point(331, 24);
            this.mapPanel.Name = "mapPanel";
            this.mapPanel.Size = new System.Drawing.Size(693, 436);
            this.mapPanel.TabIndex = 3;
            // 
            // recorderPanel
            // 
            this.recorderPanel.Controls.Add(this.audioControl1);
            this.recorderPanel.Controls.Add(this.interceptDisplay1);
            this.recorderPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.recorderPanel.Location = new System.Drawing.Point(331, 460);
            this.recorderPanel.Name = "recorderPanel";
            this.recorderPanel.Size = new System.Drawing.Size(693, 286);
            this.recorderPanel.TabIndex = 4;
            // 
            // audioControl1
            // 
            this.audioControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.audioControl1.Location = new System.Drawing.Point(0, 0);
            this.audioControl1.Name = "audioControl1";
            this.audioControl1.Size = new System.Drawing.Size(433, 286);
            this.audioControl1.TabIndex = 0;
            this.audioControl1.LeftChannelRecordingStarted += new Audio_File_Control.SolvanexAudio.RecordingStartEventHandler(this.audioControl1_LeftChannelRecordingStarted);
            this.audioControl1.LeftChannelRecordingEnded += new Audio_File_Control.SolvanexAudio.RecordingEndEventHandler(this.audioControl1_LeftChannelRecordingEnded);
            this.audioControl1.LeftChannelTranscriptEdit += new System.EventHandler<Audio_File_Control.FileEventArgs>(this.audioControl1_LeftChannelTranscriptEdit);
            this.audioControl1.LeftChannelTranscriptDelete += new System.EventHandler<Audio_File_Control.FileEventArgs>(this.audioControl1_LeftChannelTranscriptDelete);
            this.audioControl1.RightChannelRecordingStarted += new Audio_File_Control.SolvanexAudio.RecordingStartEventHandler(this.audioControl1_RightChannelRecordingStarted);
            this.audioControl1.RightChannelRecordingEnded += new Audio_File_Control.SolvanexAudio.RecordingEndEventHandler(this.audioControl1_RightChannelRecordingEnded);
            this.audioControl1.RightChannelTranscriptEdit += new System.EventHandler<Audio_File_Control.FileEventArgs>(this.audioControl1_RightChannelTranscriptEdit);
            this.audioControl1.RightChannelTranscriptDelete += new System.EventHandler<Audio_File_Control.FileEventArgs>(this.audioControl1_RightChannelTranscriptDelete);
            this.audioControl1.ShowOrHideRightChannelControls += new System.EventHandler<Audio_File_Control.ChannelControlsDisplayedEventArgs>(this.audioControl1_ShowOrHideRightChannelControls);
            // 
            // interceptDisplay1
            // 
            this.interceptDisplay1.Dock = System.Windows.Forms.DockStyle.Right;
            this.interceptDisplay1.Location = new System.Drawing.Point(433, 0);
            this.interceptDisplay1.Name = "interceptDisplay1";
            this.interceptDisplay1.Size = new System.Drawing.Size(260, 286);
            this.interceptDisplay1.TabIndex = 1;
            this.interceptDisplay1.TranscriptEdit += new System.EventHandler<Audio_File_Control.FileEventArgs>(this.audioControl1_LeftChannelTranscriptEdit);
            this.interceptDisplay1.TranscriptDelete += new System.EventHandler<Audio_File_Control.FileEventArgs>(this.audioControl1_LeftChannelTranscriptDelete);
            this.interceptDisplay1.FileSelected += new System.EventHandler<Audio_File_Control.FileEventArgs>(this.interceptDisplay1_FileSelected);
            // 
            // mapUpdateTimer
            // 
            this.mapUpdateTimer.Enabled = true;
            this.mapUpdateTimer.Interval = 500;
            this.mapUpdateTimer.Tick += new System.EventHandler(this.mapUpdateTimer_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.mapPanel);
            this.Controls.Add(this.recorderPanel);
            this.Controls.Add(this.receiverPanel);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "TargetTrack";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.receiverPanel.ResumeLayout(false);
            this.recorderPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newMissionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openMissionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveMissionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveMissionAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem frequencyListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem interceptDisplayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem receiversToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scanReceiverToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sitesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem activeSitesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dfUnitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem databaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editTranscriptToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exportArchiveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importArchiveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mergeArchivesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportInterceptsXMLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem buildTrainingPackageToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem rebuildDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem purgeDatabaseToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Panel receiverPanel;
        private FrequencyListDisplay frequencyListDisplay1;
        private FrequencyControlUserControl frequencyControlUserControl1;
        private System.Windows.Forms.Panel mapPanel;
        private System.Windows.Forms.Panel recorderPanel;
        private Audio_File_Control.AudioControl audioControl1;
        private Audio_File_Control.InterceptDisplay interceptDisplay1;
        private System.Windows.Forms.Timer mapUpdateTimer;
    }
}
