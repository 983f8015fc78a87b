namespace Audio_File_Control
{
    partial class InterceptDisplay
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
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.interceptDataGridView = new System.Windows.Forms.DataGridView();
            this.dataBaseContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editTranscriptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteTranscriptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.playFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.fileInfoBindigSource = new System.Windows.Forms.BindingSource(this.components);
            this.fileNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.startTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.endTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.frequencyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.interceptDataGridView)).BeginInit();
            this.dataBaseContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileInfoBindigSource)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(260, 22);
            this.panel1.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Location = new System.Drawing.Point(245, 5);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(12, 12);
            this.panel3.TabIndex = 5;
            this.panel3.MouseLeave += new System.EventHandler(this.panel3_MouseLeave);
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
            this.panel3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel3_MouseClick);
            this.panel3.MouseEnter += new System.EventHandler(this.panel3_MouseEnter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Intercepts";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.interceptDataGridView);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 22);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(260, 156);
            this.panel2.TabIndex = 1;
            // 
            // interceptDataGridView
            // 
            this.interceptDataGridView.AllowUserToAddRows = false;
            this.interceptDataGridView.AllowUserToDeleteRows = false;
            this.interceptDataGridView.AutoGenerateColumns = false;
            this.interceptDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.interceptDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.interceptDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fileNameDataGridViewTextBoxColumn,
            this.startTimeDataGridViewTextBoxColumn,
            this.endTimeDataGridViewTextBoxColumn,
            this.frequencyDataGridViewTextBoxColumn});
            this.interceptDataGridView.ContextMenuStrip = this.contextMenuStrip1;
            this.interceptDataGridView.DataSource = this.fileInfoBindigSource;
            this.interceptDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.interceptDataGridView.Location = new System.Drawing.Point(0, 0);
            this.interceptDataGridView.Name = "interceptDataGridView";
            this.interceptDataGridView.ReadOnly = true;
            this.interceptDataGridView.RowHeadersVisible = false;
            this.interceptDataGridView.Size = new System.Drawing.Size(260, 156);
            this.interceptDataGridView.TabIndex = 0;
            this.interceptDataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.interceptDataGridView_CellMouseClick);
            this.interceptDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.interceptDataGridView_CellDoubleClick);
            this.interceptDataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.interceptDataGridView_CellMouseDown);
            // 
            // dataBaseContextMenu
            // 
            this.dataBaseContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editTranscriptToolStripMenuItem,
            this.deleteTranscriptToolStripMenuItem,
            this.playFileToolStripMenuItem});
            this.dataBaseContextMenu.Name = "dataBaseContextMenu";
            this.dataBaseContextMenu.ShowImageMargin = false;
            this.dataBaseContextMenu.Size = new System.Drawing.Size(133, 70);
            // 
            // editTranscriptToolStripMenuItem
            // 
            this.editTranscriptToolStripMenuItem.Name = "editTranscriptToolStripMenuItem";
            this.editTranscriptToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.editTranscriptToolStripMenuItem.Text = "Edit Transcript";
            this.editTranscriptToolStripMenuItem.Click += new System.EventHandler(this.editTranscriptToolStripMenuItem_Click);
            // 
            // deleteTranscriptToolStripMenuItem
            // 
            this.deleteTranscriptToolStripMenuItem.Name = "deleteTranscriptToolStripMenuItem";
            this.deleteTranscriptToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.deleteTranscriptToolStripMenuItem.Text = "Delete Intercept";
            this.deleteTranscriptToolStripMenuItem.Click += new System.EventHandler(this.deleteTranscriptToolStripMenuItem_Click);
            // 
            // playFileToolStripMenuItem
            // 
            this.playFileToolStripMenuItem.Name = "playFileToolStripMenuItem";
            this.playFileToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.playFileToolStripMenuItem.Text = "Play File";
            this.playFileToolStripMenuItem.Click += new System.EventHandler(this.playFileToolStripMenuItem_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // fileInfoBindigSource
            // 
            this.fileInfoBindigSource.DataSource = typeof(AudioFileInfo);
            // 
            // fileNameDataGridViewTextBoxColumn
            // 
            this.fileNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.fileNameDataGridViewTextBoxColumn.ContextMenuStrip = this.dataBaseContextMenu;
            this.fileNameDataGridViewTextBoxColumn.DataPropertyName = "FileName";
            this.fileNameDataGridViewTextBoxColumn.HeaderText = "FileName";
            this.fileNameDataGridViewTextBoxColumn.Name = "fileNameDataGridViewTextBoxColumn";
            this.fileNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.fileNameDataGridViewTextBoxColumn.Visible = false;
            this.fileNameDataGridViewTextBoxColumn.Width = 57;
            // 
            // startTimeDataGridViewTextBoxColumn
            // 
            this.startTimeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.startTimeDataGridViewTextBoxColumn.ContextMenuStrip = this.dataBaseContextMenu;
            this.startTimeDataGridViewTextBoxColumn.DataPropertyName = "StartTime";
            this.startTimeDataGridViewTextBoxColumn.HeaderText = "Up Time";
            this.startTimeDataGridViewTextBoxColumn.Name = "startTimeDataGridViewTextBoxColumn";
            this.startTimeDataGridViewTextBoxColumn.ReadOnly = true;
            this.startTimeDataGridViewTextBoxColumn.Width = 72;
            // 
            // endTimeDataGridViewTextBoxColumn
            // 
            this.endTimeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.endTimeDataGridViewTextBoxColumn.ContextMenuStrip = this.dataBaseContextMenu;
            this.endTimeDataGridViewTextBoxColumn.DataPropertyName = "EndTime";
            this.endTimeDataGridViewTextBoxColumn.HeaderText = "Down Time";
            this.endTimeDataGridViewTextBoxColumn.Name = "endTimeDataGridViewTextBoxColumn";
            this.endTimeDataGridViewTextBoxColumn.ReadOnly = true;
            this.endTimeDataGridViewTextBoxColumn.Width = 86;
            // 
            // frequencyDataGridViewTextBoxColumn
            // 
            this.frequencyDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.frequencyDataGridViewTextBoxColumn.ContextMenuStrip = this.dataBaseContextMenu;
            this.frequencyDataGridViewTextBoxColumn.DataPropertyName = "Frequency";
            this.frequencyDataGridViewTextBoxColumn.HeaderText = "Frequency";
            this.frequencyDataGridViewTextBoxColumn.Name = "frequencyDataGridViewTextBoxColumn";
            this.frequencyDataGridViewTextBoxColumn.ReadOnly = true;
            this.frequencyDataGridViewTextBoxColumn.Width = 82;
            // 
            // InterceptDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "InterceptDisplay";
            this.Size = new System.Drawing.Size(260, 178);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.interceptDataGridView)).EndInit();
            this.dataBaseContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fileInfoBindigSource)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView interceptDataGridView;
        private System.Windows.Forms.BindingSource fileInfoBindigSource;
        private System.Windows.Forms.ContextMenuStrip dataBaseContextMenu;
        private System.Windows.Forms.ToolStripMenuItem editTranscriptToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem playFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteTranscriptToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.DataGridViewTextBoxColumn fileNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn startTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn endTimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn frequencyDataGridViewTextBoxColumn;
    }
}
