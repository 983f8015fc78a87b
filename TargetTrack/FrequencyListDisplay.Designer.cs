namespace TargetTrack
{
    partial class FrequencyListDisplay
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.frequencyDataGridView = new System.Windows.Forms.DataGridView();
            this.dTGDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tuneDFToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tuneScanRXToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addToScanBankToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sourceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.frequencyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.squelchDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.frequencyItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frequencyDataGridView)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frequencyItemBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(288, 26);
            this.panel1.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Location = new System.Drawing.Point(270, 6);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(12, 12);
            this.panel3.TabIndex = 3;
            this.panel3.MouseLeave += new System.EventHandler(this.panel3_MouseLeave);
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
            this.panel3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel3_MouseClick);
            this.panel3.MouseEnter += new System.EventHandler(this.panel3_MouseEnter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(2, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Frequencies";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.frequencyDataGridView);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 26);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(288, 189);
            this.panel2.TabIndex = 1;
            // 
            // frequencyDataGridView
            // 
            this.frequencyDataGridView.AllowUserToAddRows = false;
            this.frequencyDataGridView.AutoGenerateColumns = false;
            this.frequencyDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.frequencyDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.frequencyDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dTGDataGridViewTextBoxColumn,
            this.sourceDataGridViewTextBoxColumn,
            this.frequencyDataGridViewTextBoxColumn,
            this.squelchDataGridViewTextBoxColumn});
            this.frequencyDataGridView.ContextMenuStrip = this.contextMenuStrip2;
            this.frequencyDataGridView.DataSource = this.frequencyItemBindingSource;
            this.frequencyDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frequencyDataGridView.Location = new System.Drawing.Point(0, 0);
            this.frequencyDataGridView.Name = "frequencyDataGridView";
            this.frequencyDataGridView.ReadOnly = true;
            this.frequencyDataGridView.RowHeadersVisible = false;
            this.frequencyDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.frequencyDataGridView.Size = new System.Drawing.Size(288, 189);
            this.frequencyDataGridView.TabIndex = 0;
            this.frequencyDataGridView.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.frequencyDataGridView_UserDeletingRow);
            this.frequencyDataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.frequencyDataGridView_CellMouseDown);
            this.frequencyDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.frequencyDataGridView_CellFormatting);
            this.frequencyDataGridView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.frequencyDataGridView_CellMouseDoubleClick);
            // 
            // dTGDataGridViewTextBoxColumn
            // 
            this.dTGDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.dTGDataGridViewTextBoxColumn.ContextMenuStrip = this.contextMenuStrip1;
            this.dTGDataGridViewTextBoxColumn.DataPropertyName = "DTG";
            this.dTGDataGridViewTextBoxColumn.HeaderText = "DTG";
            this.dTGDataGridViewTextBoxColumn.Name = "dTGDataGridViewTextBoxColumn";
            this.dTGDataGridViewTextBoxColumn.ReadOnly = true;
            this.dTGDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dTGDataGridViewTextBoxColumn.Width = 55;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tuneDFToToolStripMenuItem,
            this.tuneScanRXToToolStripMenuItem,
            this.addToScanBankToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.Size = new System.Drawing.Size(143, 92);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // tuneDFToToolStripMenuItem
            // 
            this.tuneDFToToolStripMenuItem.Name = "tuneDFToToolStripMenuItem";
            this.tuneDFToToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.tuneDFToToolStripMenuItem.Tag = "0";
            this.tuneDFToToolStripMenuItem.Text = "Tune DF to ";
            this.tuneDFToToolStripMenuItem.Click += new System.EventHandler(this.tuneToToolStripMenuItem_Click);
            // 
            // tuneScanRXToToolStripMenuItem
            // 
            this.tuneScanRXToToolStripMenuItem.Name = "tuneScanRXToToolStripMenuItem";
            this.tuneScanRXToToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.tuneScanRXToToolStripMenuItem.Tag = "1";
            this.tuneScanRXToToolStripMenuItem.Text = "Tune Scan RX to";
            this.tuneScanRXToToolStripMenuItem.Click += new System.EventHandler(this.tuneToToolStripMenuItem_Click);
            // 
            // addToScanBankToolStripMenuItem
            // 
            this.addToScanBankToolStripMenuItem.Name = "addToScanBankToolStripMenuItem";
            this.addToScanBankToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.addToScanBankToolStripMenuItem.Text = "Add to Scan Bank";
            this.addToScanBankToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.addToScanBankToolStripMenuItem_DropDownItemClicked);
            this.addToScanBankToolStripMenuItem.DropDownOpening += new System.EventHandler(this.addToScanBankToolStripMenuItem_DropDownOpening);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // sourceDataGridViewTextBoxColumn
            // 
            this.sourceDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.sourceDataGridViewTextBoxColumn.ContextMenuStrip = this.contextMenuStrip1;
            this.sourceDataGridViewTextBoxColumn.DataPropertyName = "Source";
            this.sourceDataGridViewTextBoxColumn.HeaderText = "RX";
            this.sourceDataGridViewTextBoxColumn.Name = "sourceDataGridViewTextBoxColumn";
            this.sourceDataGridViewTextBoxColumn.ReadOnly = true;
            this.sourceDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.sourceDataGridViewTextBoxColumn.Width = 47;
            // 
            // frequencyDataGridViewTextBoxColumn
            // 
            this.frequencyDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.frequencyDataGridViewTextBoxColumn.ContextMenuStrip = this.contextMenuStrip1;
            this.frequencyDataGridViewTextBoxColumn.DataPropertyName = "Frequency";
            this.frequencyDataGridViewTextBoxColumn.HeaderText = "Frequency";
            this.frequencyDataGridViewTextBoxColumn.Name = "frequencyDataGridViewTextBoxColumn";
            this.frequencyDataGridViewTextBoxColumn.ReadOnly = true;
            this.frequencyDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.frequencyDataGridViewTextBoxColumn.Width = 82;
            // 
            // squelchDataGridViewTextBoxColumn
            // 
            this.squelchDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.squelchDataGridViewTextBoxColumn.ContextMenuStrip = this.contextMenuStrip1;
            this.squelchDataGridViewTextBoxColumn.DataPropertyName = "Squelch";
            this.squelchDataGridViewTextBoxColumn.HeaderText = "Sq";
            this.squelchDataGridViewTextBoxColumn.Name = "squelchDataGridViewTextBoxColumn";
            this.squelchDataGridViewTextBoxColumn.ReadOnly = true;
            this.squelchDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.squelchDataGridViewTextBoxColumn.Width = 45;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStrip2.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip2_Opening);
            // 
            // frequencyItemBindingSource
            // 
            this.frequencyItemBindingSource.DataSource = typeof(FrequencyItem);
            // 
            // FrequencyListDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FrequencyListDisplay";
            this.Size = new System.Drawing.Size(288, 215);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.frequencyDataGridView)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.frequencyItemBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView frequencyDataGridView;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.BindingSource frequencyItemBindingSource;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tuneDFToToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tuneScanRXToToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dTGDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sourceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn frequencyDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn squelchDataGridViewTextBoxColumn;
        private System.Windows.Forms.ToolStripMenuItem addToScanBankToolStripMenuItem;
    }
}
