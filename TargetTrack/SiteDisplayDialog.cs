/*
 * Lists the real-time sources in a grid so the user can mark sources for removal. The constructor
 * turns each source in the real-time bucket into a SiteData row. Calibration types get display
 * names, and fixed and mobile sources also get status and port details. The rows live in
 * siteDataList, which bindingSource1 feeds to the grid. When the dialog is shown, it resizes
 * itself to fit the grid's columns and rows. Clicking OK removes from the bucket each source whose
 * Delete box is checked, matched back by GUID.
 */
using SignalTrack;
using SignalTrack.Collectors;
using SignalTrack.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TargetTrack
{
    public class SiteDisplayDialog : Form
    {
        /// <summary>
        /// Rows behind the grid through bindingSource1, so ticking a Delete checkbox in the grid
        /// sets Delete on the matching entry here, which okBtn_Click then reads.
        /// </summary>
        BindingList<SiteData> siteDataList;

        private IContainer components;
        private Panel panel1;
        private DataGridView siteDataGridView;
        private Button okBtn;
        private BindingSource bindingSource1;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn typeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn connectionStatusDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn connectionDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn deleteDataGridViewCheckBoxColumn;

        public SiteDisplayDialog()
        {
            InitializeComponent();
            siteDataList = new BindingList<SiteData>();

            // A source whose type matches no case leaves siteData null and gets no row.
            foreach (GeoSource geoSource in SourceBucket.RealTimeSourceBucket.SourceList)
            {
                SiteData siteData = null;

                switch (geoSource.Type)
                {
                    case GeoSource.GeoSourceType.MobileCalibration:
                        siteData = new SiteData
                        {
                            GUID = geoSource.Guid,
                            Name = geoSource.Name,
                            Delete = false
                        };
                        siteData.Type = "Beacon";  // Mobile Calibration is termed Beacon for this dialog
                        break;
                    case GeoSource.GeoSourceType.Fixed:
                        siteData = new SiteData
                        {
                            GUID = geoSource.Guid,
                            Name = geoSource.Name,
                            Delete = false
                        };
                        siteData.Type = "Fixed";
                        GetConnectionInfo(geoSource, siteData);
                        break;
                    case GeoSource.GeoSourceType.Mobile:
                        siteData = new SiteData
                        {
                            GUID = geoSource.Guid,
                            Name = geoSource.Name,
                            Delete = false
                        };
                        siteData.Type = "Mobile";
                        GetConnectionInfo(geoSource, siteData);
                        break;
                    case GeoSource.GeoSourceType.FixedCalibration:
                        siteData = new SiteData
                        {
                            GUID = geoSource.Guid,
                            Name = geoSource.Name,
                            Delete = false
                        };
                        siteData.Type = "Virtual";  // Fixed Calibration is termed Virtual
                        break;
                }

                if (siteData != null)
                {
                    siteDataList.Add(siteData);
                    // Assigned only once a row exists, so with no matching sources the grid keeps
                    // the type-only source from InitializeComponent and shows just the headers.
                    bindingSource1.DataSource = siteDataList;
                }
            }
        }

        /// <summary>
        /// Status is filled for every source passed in. The port name is filled only for
        /// GeoSourceWithDFandRX sources, looked up in SourceData.SourceDictionary by the source's
        /// GUID, so such a source needs an entry there. For other sources Connection stays null and
        /// the cell is blank.
        /// </summary>
        private static void GetConnectionInfo(GeoSource geoSource, SiteData siteData)
        {
            siteData.ConnectionStatus = geoSource.DFConnectionStatus.ToString();

            if (geoSource is GeoSourceWithDFandRX)
            {
                SourceData sourceData = SourceData.SourceDictionary[geoSource.Guid];
                siteData.Connection = sourceData.GeoSourceData.ComParms.PortName;
            }
        }

        /// <summary>
        /// Runs after the form is first displayed, when auto-sized columns have their widths. With
        /// the designer widths 60+56+62+86+44 = 308, Width becomes 328. Rows totalling under 200
        /// shrink the panel, for example 5 rows of 22 give 110 + 23 = 133. At 200 or more the panel
        /// keeps its designer height of 200 and the grid scrolls instead.
        /// </summary>
        private void SiteDisplayDialog_Shown(object sender, EventArgs e)
        {
            int w = 0;
            foreach (DataGridViewColumn column in siteDataGridView.Columns)
            {
                w += column.Width;
            }
            Width = w + 20;    // 20 to allow for border

            int h = 0;
            foreach (DataGridViewRow row in siteDataGridView.Rows)
            {
                h += row.Height;
            }
            if (h < 200)
            {
                panel1.Height = h + 23;    // 23 allows for horizontal scroll bar
            }
            else
            {
                Width += 18;    // Add about 18 because vertical scroll bar added
            }
            okBtn.Top = panel1.Bottom + 10;
            okBtn.Left = (Width - okBtn.Width) / 2;

            Height = okBtn.Bottom + 45;    // 45 allows for top frame, caption, and bottom frame
        }

        /// <summary>
        /// Matches are gathered first and deleted afterwards so that SourceList is not changed
        /// while it is being enumerated. The inner break takes only the first source with a given
        /// GUID. Because okBtn has DialogResult.OK, the dialog closes after this handler runs.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            List<GeoSource> deleteList = new List<GeoSource>();

            foreach (SiteData sd in siteDataList)
            {
                if (sd.Delete)
                {
                    foreach (GeoSource gs in SourceBucket.RealTimeSourceBucket.SourceList)
                    {
                        if (gs.Guid == sd.GUID)
                        {
                            deleteList.Add(gs);
                            break;
                        }
                    }
                }
            }

            foreach (GeoSource geoSource in deleteList)
            {
                SourceBucket.DeleteRealTimeSource(geoSource);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            panel1 = new Panel();
            siteDataGridView = new DataGridView();
            okBtn = new Button();
            nameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            typeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            connectionStatusDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            connectionDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            deleteDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            bindingSource1 = new BindingSource(components);
            panel1.SuspendLayout();
            ((ISupportInitialize)siteDataGridView).BeginInit();
            ((ISupportInitialize)bindingSource1).BeginInit();
            SuspendLayout();
            //
            // panel1
            //
            panel1.Controls.Add(siteDataGridView);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(657, 200);
            panel1.TabIndex = 0;
            //
            // siteDataGridView
            //
            siteDataGridView.AllowUserToAddRows = false;
            siteDataGridView.AllowUserToDeleteRows = false;
            siteDataGridView.AutoGenerateColumns = false;
            siteDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            siteDataGridView.Columns.AddRange(new DataGridViewColumn[]
            {
                nameDataGridViewTextBoxColumn,
                typeDataGridViewTextBoxColumn,
                connectionStatusDataGridViewTextBoxColumn,
                connectionDataGridViewTextBoxColumn,
                deleteDataGridViewCheckBoxColumn
            });
            siteDataGridView.DataSource = bindingSource1;
            siteDataGridView.Dock = DockStyle.Fill;
            siteDataGridView.Location = new Point(0, 0);
            siteDataGridView.MultiSelect = false;
            siteDataGridView.Name = "siteDataGridView";
            siteDataGridView.RowHeadersVisible = false;
            siteDataGridView.Size = new Size(657, 200);
            siteDataGridView.TabIndex = 0;
            //
            // okBtn
            //
            okBtn.DialogResult = DialogResult.OK;
            okBtn.Location = new Point(294, 206);
            okBtn.Name = "okBtn";
            okBtn.Size = new Size(75, 23);
            okBtn.TabIndex = 1;
            okBtn.Text = "OK";
            okBtn.UseVisualStyleBackColor = true;
            okBtn.Click += new EventHandler(okBtn_Click);
            //
            // nameDataGridViewTextBoxColumn
            //
            nameDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            nameDataGridViewTextBoxColumn.HeaderText = "Name";
            nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            nameDataGridViewTextBoxColumn.ReadOnly = true;
            nameDataGridViewTextBoxColumn.Width = 60;
            //
            // typeDataGridViewTextBoxColumn
            //
            typeDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            typeDataGridViewTextBoxColumn.DataPropertyName = "Type";
            typeDataGridViewTextBoxColumn.HeaderText = "Type";
            typeDataGridViewTextBoxColumn.Name = "typeDataGridViewTextBoxColumn";
            typeDataGridViewTextBoxColumn.ReadOnly = true;
            typeDataGridViewTextBoxColumn.Width = 56;
            //
            // connectionStatusDataGridViewTextBoxColumn
            //
            connectionStatusDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            connectionStatusDataGridViewTextBoxColumn.DataPropertyName = "ConnectionStatus";
            connectionStatusDataGridViewTextBoxColumn.HeaderText = "Status";
            connectionStatusDataGridViewTextBoxColumn.Name = "connectionStatusDataGridViewTextBoxColumn";
            connectionStatusDataGridViewTextBoxColumn.ReadOnly = true;
            connectionStatusDataGridViewTextBoxColumn.Width = 62;
            //
            // connectionDataGridViewTextBoxColumn
            //
            connectionDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            connectionDataGridViewTextBoxColumn.DataPropertyName = "Connection";
            connectionDataGridViewTextBoxColumn.HeaderText = "Connection";
            connectionDataGridViewTextBoxColumn.Name = "connectionDataGridViewTextBoxColumn";
            connectionDataGridViewTextBoxColumn.ReadOnly = true;
            connectionDataGridViewTextBoxColumn.Width = 86;
            //
            // deleteDataGridViewCheckBoxColumn
            //
            deleteDataGridViewCheckBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            deleteDataGridViewCheckBoxColumn.DataPropertyName = "Delete";
            deleteDataGridViewCheckBoxColumn.HeaderText = "Delete";
            deleteDataGridViewCheckBoxColumn.Name = "deleteDataGridViewCheckBoxColumn";
            deleteDataGridViewCheckBoxColumn.Width = 44;
            //
            // bindingSource1
            //
            bindingSource1.DataSource = typeof(SiteData);
            //
            // SiteDisplayDialog
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(657, 236);
            Controls.Add(okBtn);
            Controls.Add(panel1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SiteDisplayDialog";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Active Sites";
            Shown += new EventHandler(SiteDisplayDialog_Shown);
            panel1.ResumeLayout(false);
            ((ISupportInitialize)siteDataGridView).EndInit();
            ((ISupportInitialize)bindingSource1).EndInit();
            ResumeLayout(false);
        }
    }

    public class SiteData
    {
        public Guid GUID { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public string ConnectionStatus { get; set; }
        public string Connection { get; set; }
        public bool Delete { get; set; }    // Checked when to be deleted
        public bool Disable { get; set; }     // Checked to be disabled
    }
}
