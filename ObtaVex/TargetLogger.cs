/*
 * A WinForms control that keeps a grid of targets for the current receiver frequency and logs
 * bearing reports against them. Bearing reports reach BearingDecoder, which parses the bearing and
 * S-meter, copies them into every target marked Collecting and logs each one through the Logger
 * property. Logger opens a file the first time something is logged. Reset closes that file with
 * the header text, and the frequency and settings decoders call Reset when the frequency changes.
 * Renaming a target in the grid also renames the rows already logged under the old name.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ObtaVex
{
    /// <summary>
    /// The targets heard on one frequency. Each target whose Collect box is ticked takes the bearing
    /// reports, keeps their average and spread, and has every report logged through a
    /// TargetDataLogger to a file of the frequency. A reset writes that file, with the header text
    /// first; a new frequency resets the list.
    /// </summary>
    public class TargetLogger : DFParentControl
    {
        public event EventHandler ResetComplete;

        /// <summary>
        /// This list is the grid's DataSource, so the grid shows added or cleared targets without
        /// extra code; values changed from code appear only after ResetBindings.
        /// </summary>
        private readonly BindingList<TargetData> targets = new BindingList<TargetData>();
        /// <summary>
        /// Null until the first report is logged and set back to null by Reset, so each period
        /// between resets gets its own file.
        /// </summary>
        private TargetDataLogger logger;
        private string headerText;
        /// <summary>
        /// The target's name when a cell edit began, so CellEndEdit can pass both the old and the
        /// new name to the logger.
        /// </summary>
        private string editedTargetName;

        private DataGridView targetGridView;
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewCheckBoxColumn collectColumn;
        private DataGridViewTextBoxColumn bearingColumn;
        private DataGridViewTextBoxColumn sMeterColumn;
        private DataGridViewTextBoxColumn averageColumn;
        private DataGridViewTextBoxColumn stdDevColumn;
        private Button newTargetButton;

        public TargetLogger()
        {
            InitializeComponent();
            targetGridView.DataSource = targets;
        }

        public bool ClearTargetsOnFrequencyChange { get; set; }

        /// <summary>Comment written above the logged rows when the log is written.</summary>
        public string HeaderText
        {
            set { headerText = value; }
        }

        /// <summary>
        /// Writes the log of this frequency and starts a new one. The targets are removed when
        /// clearTargets is set; otherwise they stay, with their averages started afresh.
        /// </summary>
        public void Reset(bool clearTargets)
        {
            if (logger != null)
            {
                logger.StopLogging(headerText);
                logger = null;
            }
            // Cleared after the log is written, so each header text is used for one log only.
            headerText = null;
            if (clearTargets)
                targets.Clear();
            else
                foreach (TargetData target in targets)
                    target.Reset();
            // Target.Reset changes values inside items the list already holds, so the grid
            // repaints only after this call.
            targets.ResetBindings();
            if (ResetComplete != null)
                ResetComplete(this, EventArgs.Empty);
        }

        private TargetDataLogger Logger
        {
            get
            {
                if (logger == null)
                {
                    logger = new TargetDataLogger();
                    logger.LogDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                        "Fieldsense Instruments", "TargetTrack", "Targets");
                    // The invariant culture keeps a decimal point in the name on any locale, for
                    // example "146.52 MHz " followed by the local time as yyyyMMdd-HHmmss.
                    logger.LogFileName = frequency.ToString(CultureInfo.InvariantCulture) + " MHz " +
                        DateTime.Now.ToString("yyyyMMdd-HHmmss") + ".csv";
                    logger.StartLogging();
                }
                return logger;
            }
        }

        protected override void BearingDecoder(byte[] rcvdBytes)
        {
            if (!BlockBearingDecode)
            {
                // The report starts "bearing,smeter"; the rest is not needed here.
                string[] fields = Encoding.ASCII.GetString(rcvdBytes).Split(',');
                double bearing = double.Parse(fields[0], CultureInfo.InvariantCulture);
                int sMeter = int.Parse(fields[1].Trim());
                foreach (TargetData target in targets)
                {
                    if (target.Collecting)
                    {
                        target.Bearing = bearing;
                        target.SMeter = sMeter;
                        // With no target collecting, Logger is never read, so no file is created.
                        Logger.LogTargetData(target);
                    }
                }
                // Bearing and SMeter were set on existing items, so the rows are refreshed here.
                targets.ResetBindings();
            }
        }

        protected override void FrequencyDecoder(byte[] rcvdBytes)
        {
            // Saved before the base decoder updates frequency, so a report that repeats the
            // current frequency does not reset the log.
            double previous = frequency;
            base.FrequencyDecoder(rcvdBytes);
            if (frequency != previous)
                Reset(ClearTargetsOnFrequencyChange);
        }

        protected override void DFSettingsDecoder(byte[] rcvdBytes)
        {
            double previous = frequency;
            base.DFSettingsDecoder(rcvdBytes);
            if (frequency != previous)
                Reset(ClearTargetsOnFrequencyChange);
        }

        /// <summary>The new target takes the reports from now on, in place of the others.</summary>
        private void newTargetButton_Click(object sender, EventArgs e)
        {
            // Only the new target collects after this; its number is the count plus one, so with
            // two targets it becomes "Target 3".
            foreach (TargetData target in targets)
                target.Collecting = false;
            targets.Add(new TargetData() { TargetName = "Target " + (targets.Count + 1), Collecting = true });
        }

        private void targetGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            editedTargetName = targets[e.RowIndex].TargetName;
        }

        /// <summary>Rows already logged under the old name take the new one.</summary>
        private void targetGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // If logger is null, nothing has been logged yet and there are no rows to rename.
            if (e.ColumnIndex == nameColumn.Index && logger != null)
                logger.ChangeTargetName(editedTargetName, targets[e.RowIndex].TargetName);
        }

        /// <summary>
        /// Columns are bound by DataPropertyName with auto-generation turned off; every column
        /// except Name and Collect is read-only, and all of these except SMeter are shown as
        /// "##0.0".
        /// </summary>
        private void InitializeComponent()
        {
            targetGridView = new DataGridView();
            nameColumn = new DataGridViewTextBoxColumn();
            collectColumn = new DataGridViewCheckBoxColumn();
            bearingColumn = new DataGridViewTextBoxColumn();
            sMeterColumn = new DataGridViewTextBoxColumn();
            averageColumn = new DataGridViewTextBoxColumn();
            stdDevColumn = new DataGridViewTextBoxColumn();
            newTargetButton = new Button();
            ((ISupportInitialize)targetGridView).BeginInit();
            SuspendLayout();
            // 
            // targetGridView
            // 
            targetGridView.AllowUserToAddRows = false;
            targetGridView.AutoGenerateColumns = false;
            targetGridView.Columns.AddRange(new DataGridViewColumn[] { nameColumn, collectColumn, bearingColumn, sMeterColumn, averageColumn, stdDevColumn });
            targetGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            targetGridView.Location = new System.Drawing.Point(3, 3);
            targetGridView.Name = "targetGridView";
            targetGridView.RowHeadersVisible = false;
            targetGridView.Size = new System.Drawing.Size(467, 281);
            targetGridView.TabIndex = 0;
            targetGridView.CellBeginEdit += new DataGridViewCellCancelEventHandler(targetGridView_CellBeginEdit);
            targetGridView.CellEndEdit += new DataGridViewCellEventHandler(targetGridView_CellEndEdit);
            nameColumn.DataPropertyName = "TargetName";
            nameColumn.HeaderText = "Name";
            collectColumn.DataPropertyName = "Collecting";
            collectColumn.HeaderText = "Collect";
            collectColumn.Width = 50;
            bearingColumn.DataPropertyName = "Bearing";
            bearingColumn.HeaderText = "Bearing";
            sMeterColumn.DataPropertyName = "SMeter";
            sMeterColumn.HeaderText = "SMeter";
            averageColumn.DataPropertyName = "AverageBearing";
            averageColumn.HeaderText = "Average";
            stdDevColumn.DataPropertyName = "StdDevBearing";
            stdDevColumn.HeaderText = "StdDev";
            foreach (DataGridViewColumn column in new DataGridViewColumn[] { bearingColumn, sMeterColumn, averageColumn, stdDevColumn })
            {
                column.ReadOnly = true;
                column.Width = 70;
                if (column != sMeterColumn)
                    column.DefaultCellStyle.Format = "##0.0";
            }
            // 
            // newTargetButton
            // 
            newTargetButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            newTargetButton.Location = new System.Drawing.Point(3, 290);
            newTargetButton.Name = "newTargetButton";
            newTargetButton.Size = new System.Drawing.Size(90, 23);
            newTargetButton.TabIndex = 1;
            newTargetButton.Text = "New Target";
            newTargetButton.UseVisualStyleBackColor = true;
            newTargetButton.Click += new EventHandler(newTargetButton_Click);
            // 
            // TargetLogger
            // 
            Controls.Add(targetGridView);
            Controls.Add(newTargetButton);
            Name = "TargetLogger";
            Size = new System.Drawing.Size(473, 316);
            ((ISupportInitialize)targetGridView).EndInit();
            ResumeLayout(false);
        }
    }
}
