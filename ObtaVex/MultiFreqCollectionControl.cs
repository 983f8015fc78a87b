/*
 * Cycles a receiver through a user-edited list of frequencies, staying on each for its set
 * duration and logging its bearing reports to a file per frequency. Checking the start box calls
 * StartNextFrequencyCollection, which closes the previous logger, picks the next entry, blocks
 * bearing decoding and retunes. FrequencyDecoder sees the tuning change and arms delayStartTimer,
 * whose tick stamps the start time, starts logging, rebinds the display and unblocks decoding.
 * BearingDecoder then logs each report and, once the duration has passed, calls
 * StartNextFrequencyCollection again. activeCollector, currentTarget and targetLogger are state
 * shared by all these handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace ObtaVex
{
    public class MultiFreqCollectionControl : DFParentControl
    {
        #region Members

        /// <summary>
        /// Entry now being collected; null while stopped, which makes BearingDecoder drop every
        /// report and makes the next start begin at the first row.
        /// </summary>
        FreqMonitor activeCollector = null;

        /// <summary>
        /// Set together with activeCollector in StartNextFrequencyCollection, so it is never null
        /// while activeCollector is set; BearingDecoder writes each report into it.
        /// </summary>
        TargetData currentTarget = null;

        /// <summary>
        /// Replaced on every frequency step; the previous one is stopped first, both on a step and
        /// on stop.
        /// </summary>
        TargetDataLogger targetLogger = null;

        /// <summary>
        /// Grid rows in collection order; the cycle moves through it by index.
        /// </summary>
        BindingList<FreqMonitor> monitorList = null;

        /// <summary>
        /// Chosen when a row is added and handed to each new logger; stays null if the folder
        /// dialog is cancelled.
        /// </summary>
        string logDirectory = null; 

        #endregion

        #region Designer Members

        private IContainer components;
        private Panel panel1;
        private Panel panel2;
        private BindingSource freqMonitorBindingSource;
        private CheckBox startStopCheckbox;
        private Panel panel3;
        private DataGridView dataGridView1;
        private Label label1;
        private TextBox freqTextBox;
        private TextBox averageTextBox;
        private Label label6;
        private TextBox rssiTextBox;
        private Label label5;
        private TextBox bearingText;
        private Label label4;
        private TextBox durationTextBox;
        private Label label3;
        private TextBox fileNameTextBox;
        private Label label2;
        private TextBox stdDevTextBox;
        private Label label7;
        private BindingSource targetDataBindingSource;
        private BindingSource activeFreqBindingSource;
        private Timer delayStartTimer;
        private DataGridViewTextBoxColumn frequencyDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn durationDataGridViewTextBoxColumn;

        #endregion


        /// <summary>
        /// Binding the list replaces the designer's typeof(FreqMonitor) source, so rows the user
        /// adds in the grid land in monitorList through AddingNew.
        /// </summary>
        public MultiFreqCollectionControl()
        {
            InitializeComponent();

            monitorList = new BindingList<FreqMonitor>();
            freqMonitorBindingSource.DataSource = monitorList;
        }

        protected override void  BearingDecoder(byte[] rcvdBytes)
        {
            if (!BlockBearingDecode)
            {
                if (activeCollector != null)
                {
                    // Reports are ASCII text of the form "bearing,smeter"; fewer fields or
                    // non-numeric text make the parse throw.
                    string[] fields = Encoding.ASCII.GetString(rcvdBytes).Split(',');
                    currentTarget.Bearing = Double.Parse(fields[0].Trim(), CultureInfo.InvariantCulture);
                    currentTarget.SMeter = Int32.Parse(fields[1].Trim());
                    // frequency is the last value reported by the receiver, not the list entry.
                    currentTarget.TargetName = frequency.ToString() + " MHz";

                    targetLogger.LogTargetData(currentTarget);

                    // StartTime is stamped by the delay timer tick, so the settle delay is not
                    // counted toward the duration.
                    TimeSpan collectionTime = DateTime.Now - activeCollector.StartTime;

                    // The bound boxes are refreshed by hand because the target's values were
                    // changed directly on the object.
                    targetDataBindingSource.ResetCurrentItem();
                    // For example 12.34 seconds shows as "12.3".
                    durationTextBox.Text = collectionTime.TotalSeconds.ToString("######0.0");

                    // Duration is in seconds; with the default of 600, the move to the next
                    // frequency happens on the first report arriving at or after ten minutes.
                    if (collectionTime.TotalSeconds >= activeCollector.Duration)
                    {
                        StartNextFrequencyCollection();                       
                    }
                }
            }
        }

        protected override void FrequencyDecoder(byte[] rcvdBytes)
        {
            // The tuning state is captured before the base decoder updates it so a change can be
            // detected; StartNextFrequencyCollection zeroes it, so the first report after a retune
            // always counts as a change and arms the settle delay.
            double prev = frequency;
            base.FrequencyDecoder(rcvdBytes);
            if (frequency != prev)
            {
                // Logging and timing wait for the delay timer (2000 ms) so readings taken while
                // the receiver is still retuning are not recorded against the new frequency.
                delayStartTimer.Start();
            }
        }


        void StartNextFrequencyCollection()
        {
            if (targetLogger != null)
            {
                targetLogger.StopLogging();
            }

            if (activeCollector != null)
            {
                // If the active entry was deleted from the grid, IndexOf gives -1 and the
                // increment restarts at row 0; with three rows and index 2 active, the index
                // becomes 3 and wraps to 0.
                int currentIndex = monitorList.IndexOf(activeCollector);
                activeCollector.Active = false;
                currentIndex++;
                if (currentIndex < monitorList.Count)
                {
                    activeCollector = monitorList[currentIndex];
                }
                else
                {
                    // After the last entry the cycle wraps to the first, so collection runs until
                    // the user stops it.
                    activeCollector = monitorList[0];
                }
                activeCollector.Active = true;
            }
            else
            {
                // With nothing active this takes the first row; an empty list throws here.
                activeCollector = monitorList[0];          // Just in case all collection has been stopped
            }

            if (activeCollector.targetData == null)     // In case user forgot to set default constructor
            {
                activeCollector.targetData = new TargetData();
            }

            currentTarget = activeCollector.targetData;

            // A new logger per frequency keeps each frequency's readings in its own file; logging
            // starts only after the settle delay.
            targetLogger = new TargetDataLogger();
            targetLogger.LogDirectory = logDirectory;
            if (string.IsNullOrEmpty(activeCollector.FileName))
            {
                DateTime now = DateTime.Now;
                // A relative name such as "145.5\\143005.csv" puts each frequency in its own
                // folder under the log directory, named by start time. The name is kept on the
                // entry, so later passes over the same frequency reuse it.
                activeCollector.FileName = activeCollector.Frequency.ToString() + "\\" + now.Hour.ToString("00") +
                    now.Minute.ToString("00") + now.Second.ToString("00") + ".csv";
            }
            targetLogger.LogFileName = activeCollector.FileName;

            // Zeroing forces the next frequency report to differ from the stored value, so the
            // delay timer starts even when the list holds a single frequency or repeats one.
            frequency = 0;

            // Bearing reports are ignored from here until delayStartTimer_Tick clears this flag,
            // so no sample is logged or counted against the dwell before the start time is reset.
            BlockBearingDecode = true;
            // The next frequency report, compared with the zeroed value, is what arms the delay
            // timer.
            SetRXFrequency(activeCollector.Frequency);            
        }


        /// <summary>
        /// Supplies the object for each row the grid adds, so every row has its own TargetData.
        /// </summary>
        private void freqMonitorBindingSource_AddingNew(object sender, AddingNewEventArgs e)
        {
            // The folder is asked for once, when the first row is added; if the dialog is
            // cancelled it stays empty and is asked again on the next row.
            if (string.IsNullOrEmpty(logDirectory) && !DesignMode)
            {
                FolderBrowserDialog folderBrowse = new FolderBrowserDialog();
                folderBrowse.ShowNewFolderButton = true;
                if (folderBrowse.ShowDialog() == DialogResult.OK)
                {
                    logDirectory = folderBrowse.SelectedPath;
                }
            }

            // New rows start at frequency 1 with a 600 second dwell and an empty file name, which
            // makes a name be generated when collection reaches them.
            e.NewObject = new FreqMonitor()
            {
                targetData = new TargetData(),
                Frequency = 1,
                Duration = 600,
                Active = false,
                FileName = string.Empty
            };
        }

        /// <summary>
        /// Checking starts the cycle and unchecking stops it; the text switches between "Start" and
        /// "Stop".
        /// </summary>
        private void startStopCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (startStopCheckbox.Checked)
            {
                if (monitorList.Count == 0)
                {
                    // Unchecking raises this handler again and runs the stop branch, which puts
                    // the text back to "Start" and finds nothing to stop.
                    startStopCheckbox.Checked = false;
                    return;
                }
                startStopCheckbox.Text = "Stop";
                StartNextFrequencyCollection();
            }
            else
            {
                startStopCheckbox.Text = "Start";
                // Unchecking before any start leaves activeCollector null.
                if (activeCollector != null)
                {
                    activeCollector.Active = false;
                }

                // Close the current target log if it exists
                if (targetLogger != null)
                {
                    targetLogger.StopLogging();
                }
                // With this null a pending delay tick does nothing, and a restart begins again at
                // the first row.
                activeCollector = null;
            }
        }

        /// <summary>
        /// Stops through the checkbox so the same stop branch runs; does nothing if already
        /// stopped.
        /// </summary>
        public void StopCollection()
        {
            if (startStopCheckbox.Checked == true)
            {
                startStopCheckbox.Checked = false;
            }
        }

        private void delayStartTimer_Tick(object sender, EventArgs e)
        {
            // One-shot: each retune arms the timer once.
            delayStartTimer.Stop();
            if (activeCollector != null)
            {
                // set collection start time
                activeCollector.StartTime = DateTime.Now;

                // Log single point target text file
                if (targetLogger != null)
                {
                    targetLogger.StartLogging();
                }

                // The file name and frequency boxes switch to the new entry only once logging
                // starts.
                activeFreqBindingSource.DataSource = activeCollector;
                targetDataBindingSource.DataSource = currentTarget;

                // Turn back on the bearing processing
                BlockBearingDecode = false;
            }
        }

        /// <summary>
        /// components owns the binding sources and the delay timer, so disposing it releases them.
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

        /// <summary>
        /// The grid shows only Frequency and Duration; the text boxes bind to
        /// targetDataBindingSource and activeFreqBindingSource, whose data sources are replaced at
        /// run time, and the 2000 ms timer interval is the settle delay.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.panel1 = new Panel();
            this.startStopCheckbox = new CheckBox();
            this.panel3 = new Panel();
            this.dataGridView1 = new DataGridView();
            this.freqMonitorBindingSource = new BindingSource(this.components);
            this.panel2 = new Panel();
            this.stdDevTextBox = new TextBox();
            this.targetDataBindingSource = new BindingSource(this.components);
            this.label7 = new Label();
            this.averageTextBox = new TextBox();
            this.label6 = new Label();
            this.rssiTextBox = new TextBox();
            this.label5 = new Label();
            this.bearingText = new TextBox();
            this.label4 = new Label();
            this.durationTextBox = new TextBox();
            this.label3 = new Label();
            this.fileNameTextBox = new TextBox();
            this.activeFreqBindingSource = new BindingSource(this.components);
            this.label2 = new Label();
            this.freqTextBox = new TextBox();
            this.label1 = new Label();
            this.delayStartTimer = new Timer(this.components);
            this.frequencyDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.durationDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((ISupportInitialize)(this.freqMonitorBindingSource)).BeginInit();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.targetDataBindingSource)).BeginInit();
            ((ISupportInitialize)(this.activeFreqBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.startStopCheckbox);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 72);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(421, 281);
            this.panel1.TabIndex = 0;
            // 
            // startStopCheckbox
            // 
            this.startStopCheckbox.Appearance = Appearance.Button;
            this.startStopCheckbox.AutoSize = true;
            this.startStopCheckbox.Location = new Point(198, 235);
            this.startStopCheckbox.Name = "startStopCheckbox";
            this.startStopCheckbox.Size = new Size(39, 23);
            this.startStopCheckbox.TabIndex = 1;
            this.startStopCheckbox.Text = "Start";
            this.startStopCheckbox.UseVisualStyleBackColor = true;
            this.startStopCheckbox.CheckedChanged += new EventHandler(this.startStopCheckBox_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dataGridView1);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(421, 219);
            this.panel3.TabIndex = 0;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.frequencyDataGridViewTextBoxColumn,
                this.durationDataGridViewTextBoxColumn});
            this.dataGridView1.DataSource = this.freqMonitorBindingSource;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Location = new Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new Size(421, 219);
            this.dataGridView1.TabIndex = 0;
            // 
            // freqMonitorBindingSource
            // 
            this.freqMonitorBindingSource.DataSource = typeof(FreqMonitor);
            this.freqMonitorBindingSource.AddingNew += new AddingNewEventHandler(this.freqMonitorBindingSource_AddingNew);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.stdDevTextBox);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.averageTextBox);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.rssiTextBox);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.bearingText);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.durationTextBox);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.fileNameTextBox);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.freqTextBox);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(421, 72);
            this.panel2.TabIndex = 1;
            // 
            // stdDevTextBox
            // 
            this.stdDevTextBox.DataBindings.Add(new Binding("Text", this.targetDataBindingSource, "StdDevBearing", true));
            this.stdDevTextBox.Location = new Point(313, 44);
            this.stdDevTextBox.Name = "stdDevTextBox";
            this.stdDevTextBox.ReadOnly = true;
            this.stdDevTextBox.Size = new Size(69, 20);
            this.stdDevTextBox.TabIndex = 14;
            // 
            // targetDataBindingSource
            // 
            this.targetDataBindingSource.DataSource = typeof(TargetData);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(330, 29);
            this.label7.Name = "label7";
            this.label7.Size = new Size(46, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "Std Dev";
            // 
            // averageTextBox
            // 
            this.averageTextBox.DataBindings.Add(new Binding("Text", this.targetDataBindingSource, "AverageBearing", true));
            this.averageTextBox.Location = new Point(241, 45);
            this.averageTextBox.Name = "averageTextBox";
            this.averageTextBox.ReadOnly = true;
            this.averageTextBox.Size = new Size(69, 20);
            this.averageTextBox.TabIndex = 12;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(247, 29);
            this.label6.Name = "label6";
            this.label6.Size = new Size(47, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Average";
            // 
            // rssiTextBox
            // 
            this.rssiTextBox.DataBindings.Add(new Binding("Text", this.targetDataBindingSource, "SMeter", true));
            this.rssiTextBox.Location = new Point(176, 45);
            this.rssiTextBox.Name = "rssiTextBox";
            this.rssiTextBox.ReadOnly = true;
            this.rssiTextBox.Size = new Size(61, 20);
            this.rssiTextBox.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(187, 29);
            this.label5.Name = "label5";
            this.label5.Size = new Size(32, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "RSSI";
            // 
            // bearingText
            // 
            this.bearingText.DataBindings.Add(new Binding("Text", this.targetDataBindingSource, "Bearing", true));
            this.bearingText.Location = new Point(103, 45);
            this.bearingText.Name = "bearingText";
            this.bearingText.ReadOnly = true;
            this.bearingText.Size = new Size(72, 20);
            this.bearingText.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(112, 29);
            this.label4.Name = "label4";
            this.label4.Size = new Size(43, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Bearing";
            // 
            // durationTextBox
            // 
            this.durationTextBox.Location = new Point(25, 45);
            this.durationTextBox.Name = "durationTextBox";
            this.durationTextBox.ReadOnly = true;
            this.durationTextBox.Size = new Size(77, 20);
            this.durationTextBox.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(25, 29);
            this.label3.Name = "label3";
            this.label3.Size = new Size(47, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Duration";
            // 
            // fileNameTextBox
            // 
            this.fileNameTextBox.DataBindings.Add(new Binding("Text", this.activeFreqBindingSource, "FileName", true));
            this.fileNameTextBox.Location = new Point(250, 3);
            this.fileNameTextBox.Name = "fileNameTextBox";
            this.fileNameTextBox.ReadOnly = true;
            this.fileNameTextBox.Size = new Size(137, 20);
            this.fileNameTextBox.TabIndex = 4;
            // 
            // activeFreqBindingSource
            // 
            this.activeFreqBindingSource.DataSource = typeof(FreqMonitor);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(190, 6);
            this.label2.Name = "label2";
            this.label2.Size = new Size(54, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "File Name";
            // 
            // freqTextBox
            // 
            this.freqTextBox.DataBindings.Add(new Binding("Text", this.activeFreqBindingSource, "Frequency", true));
            this.freqTextBox.Location = new Point(75, 4);
            this.freqTextBox.Name = "freqTextBox";
            this.freqTextBox.ReadOnly = true;
            this.freqTextBox.Size = new Size(100, 20);
            this.freqTextBox.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 7);
            this.label1.Name = "label1";
            this.label1.Size = new Size(57, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Frequency";
            // 
            // delayStartTimer
            // 
            this.delayStartTimer.Interval = 2000;
            this.delayStartTimer.Tick += new EventHandler(this.delayStartTimer_Tick);
            // 
            // frequencyDataGridViewTextBoxColumn
            // 
            this.frequencyDataGridViewTextBoxColumn.DataPropertyName = "Frequency";
            this.frequencyDataGridViewTextBoxColumn.HeaderText = "Frequency";
            this.frequencyDataGridViewTextBoxColumn.Name = "frequencyDataGridViewTextBoxColumn";
            // 
            // durationDataGridViewTextBoxColumn
            // 
            this.durationDataGridViewTextBoxColumn.DataPropertyName = "Duration";
            this.durationDataGridViewTextBoxColumn.HeaderText = "Duration";
            this.durationDataGridViewTextBoxColumn.Name = "durationDataGridViewTextBoxColumn";
            // 
            // MultiFreqCollectionControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "MultiFreqCollectionControl";
            this.Size = new Size(421, 353);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            ((ISupportInitialize)(this.freqMonitorBindingSource)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((ISupportInitialize)(this.targetDataBindingSource)).EndInit();
            ((ISupportInitialize)(this.activeFreqBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }

    /// <summary>
    /// One row of the collection list; properties marked Browsable(false) are left out of property
    /// grids and automatic binding.
    /// </summary>
    public class FreqMonitor
    {
        /// <summary>
        /// Tuned through SetRXFrequency and used as the folder part of a generated file name.
        /// </summary>
        public double Frequency { get; set; }
        /// <summary>
        /// In seconds, compared with the elapsed TotalSeconds in BearingDecoder.
        /// </summary>
        public int Duration { get; set; }

        /// <summary>
        /// A path relative to the log directory; when empty, one is built the first time the entry
        /// is collected.
        /// </summary>
        public string FileName{ get; set; }

        [Browsable(false)]
        public bool Active { get; set; }

        [Browsable(false)]
        public int nSamples { get; set; }

        [Browsable(false)]
        public TargetData targetData { get; set; }

        /// <summary>
        /// Stamped by the delay timer tick; BearingDecoder subtracts it from the current time to
        /// measure the time spent on this frequency.
        /// </summary>
        [Browsable(false)]
        public DateTime StartTime { get; set; }
    }
}
