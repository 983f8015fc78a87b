/*
 * Finds intercepts and opens them for editing or playback. searchButton_Click turns the boxes into
 * a SearchBucket, runs DbAccess.Search, and binds the results as TranscriptExtended rows. The
 * constructor runs this search once with every box empty. The current row is turned back into an
 * Intercept by looking up its InterceptId, and that Intercept is then passed to Hub for editing or
 * playback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TargetTrackCDB.Data;
using TargetTrackCDB.Helpers;

namespace TargetTrackCDB.Forms
{
    /// <summary>
    /// Searches the intercepts with DbAccess.Search: every field filled in must match; Speakers and
    /// Keywords take lists separated by commas, From and To (both needed) a time range that holds
    /// the whole intercept. It opens listing all intercepts. Edit Transcript (or a double-click)
    /// opens the transcript editor on the current row's intercept; Play asks Hub to play it back.
    /// </summary>
    public class SearchForm : Form
    {
        private IContainer components;
        private TableLayoutPanel fieldsPanel;
        private TextBox siteNameTextBox;
        private TextBox frequencyTextBox;
        private TextBox fromTextBox;
        private TextBox toTextBox;
        private TextBox serialNumberTextBox;
        private TextBox signalSourceTextBox;
        private TextBox classificationTextBox;
        private TextBox priorityTextBox;
        private TextBox languageTextBox;
        private TextBox subjectTextBox;
        private TextBox targetOfficeTextBox;
        private TextBox dtmfTextBox;
        private TextBox siteLocationTextBox;
        private TextBox speakersTextBox;
        private TextBox keywordsTextBox;
        private DataGridView resultsDataGridView;
        private FlowLayoutPanel buttonPanel;
        private Button closeButton;
        private Button playButton;
        private Button editButton;
        private Button searchButton;

        public SearchForm()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since the search reads the text boxes and binds the
            // grid.
            searchButton_Click(this, EventArgs.Empty);
        }

        private Intercept CurrentIntercept
        {
            get
            {
                DataGridViewRow row = resultsDataGridView.CurrentRow;
                // Each call fetches the intercept again from DbAccess by the bound row's
                // InterceptId; with no current row it gives null.
                return row == null ? null : DbAccess.FindIntercpetByID(((TranscriptExtended)row.DataBoundItem).InterceptId);
            }
        }

        /// <summary>
        /// The intercepts of the selected rows.
        /// </summary>
        public IQueryable<Intercept> SelectedIntercepts
        {
            get
            {
                // Only fully selected rows count, and the row items are copied into a list before
                // ToInterceptIdList converts them.
                return resultsDataGridView.SelectedRows.Cast<DataGridViewRow>().Select(r => (TranscriptExtended)r.DataBoundItem).ToList().ToInterceptIdList();
            }
        }

        /// <summary>
        /// Opens the transcript editor on the current row's intercept; false when there is none.
        /// </summary>
        public bool EditTranscript()
        {
            Intercept intercept = CurrentIntercept;
            if (intercept == null) return false;
            // The editor is opened by site name and up time, not by the intercept object.
            Hub.EditTransript(intercept.SiteName, intercept.DTGUpTime);
            return true;
        }

        private static string[] List(string text)
        {
            // Splits on commas and trims each part, so " Alice ,Bob,," gives "Alice" and "Bob",
            // and empty text gives an empty array.
            return text.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToArray();
        }

        private static DateTime? Time(string text)
        {
            DateTime time;
            // Empty or unparseable text gives null, which leaves that end of the range unset.
            return DateTime.TryParse(text, out time) ? time : (DateTime?)null;
        }

        private void searchButton_Click(object sender, EventArgs e)
        {
            int serialNumber;
            // Only Frequency is trimmed here; other text goes as typed, and a non-numeric report
            // number becomes null.
            SearchBucket bucket = new SearchBucket()
            {
                SiteName = siteNameTextBox.Text,
                Frequency = frequencyTextBox.Text.Trim(),
                DtgRangeStart = Time(fromTextBox.Text),
                DtgRangeEnd = Time(toTextBox.Text),
                SerialNumber = int.TryParse(serialNumberTextBox.Text, out serialNumber) ? serialNumber : (int?)null,
                SignalSource = signalSourceTextBox.Text,
                Classification = classificationTextBox.Text,
                Priority = priorityTextBox.Text,
                Language = languageTextBox.Text,
                Subject = subjectTextBox.Text,
                TargetOffice = targetOfficeTextBox.Text,
                DTMF = dtmfTextBox.Text,
                SiteLocation = siteLocationTextBox.Text,
                Speakers = List(speakersTextBox.Text),
                Keywords = List(keywordsTextBox.Text)
            };
            List<TranscriptExtended> results;
            try
            {
                results = DbAccess.Search(bucket).ToExtendedInterceptList();
            }
            catch (FormatException exc)
            {
                // A FormatException is reported as a frequency problem, and the grid and title
                // keep the previous search's results.
                MessageBox.Show(this, "Frequency (MHz): " + exc.Message, Text);
                return;
            }
            resultsDataGridView.DataSource = results;
            // For example, "Search Intercepts: 12 of 340" means 12 matches out of 340 intercepts.
            Text = "Search Intercepts: " + results.Count + " of " + DbAccess.TotalNumberOfIntercepts;
        }

        private void editButton_Click(object sender, EventArgs e)
        {
            // The result is ignored, so with no current row nothing happens.
            EditTranscript();
        }

        private void playButton_Click(object sender, EventArgs e)
        {
            // The current row's intercept is looked up again before being passed to Hub.
            Hub.Playback(CurrentIntercept);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton makes Enter run the search, and a double-click on a result row calls the
        /// same handler as Edit Transcript.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            fieldsPanel = new TableLayoutPanel();
            siteNameTextBox = new TextBox();
            frequencyTextBox = new TextBox();
            fromTextBox = new TextBox();
            toTextBox = new TextBox();
            serialNumberTextBox = new TextBox();
            signalSourceTextBox = new TextBox();
            classificationTextBox = new TextBox();
            priorityTextBox = new TextBox();
            languageTextBox = new TextBox();
            subjectTextBox = new TextBox();
            targetOfficeTextBox = new TextBox();
            dtmfTextBox = new TextBox();
            siteLocationTextBox = new TextBox();
            speakersTextBox = new TextBox();
            keywordsTextBox = new TextBox();
            resultsDataGridView = new DataGridView();
            buttonPanel = new FlowLayoutPanel();
            closeButton = new Button();
            playButton = new Button();
            editButton = new Button();
            searchButton = new Button();
            fieldsPanel.SuspendLayout();
            ((ISupportInitialize)resultsDataGridView).BeginInit();
            buttonPanel.SuspendLayout();
            SuspendLayout();
            //
            // fieldsPanel
            //
            fieldsPanel.AutoSize = true;
            fieldsPanel.ColumnCount = 4;
            fieldsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            fieldsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            fieldsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            fieldsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            fieldsPanel.RowCount = 9;
            fieldsPanel.Dock = DockStyle.Top;
            fieldsPanel.Name = "fieldsPanel";
            fieldsPanel.Padding = new Padding(4);
            MP3HeaderEditor.AddField(fieldsPanel, "Site", siteNameTextBox, 0, 0, 1);
            MP3HeaderEditor.AddField(fieldsPanel, "Frequency (MHz)", frequencyTextBox, 2, 0, 1);
            MP3HeaderEditor.AddField(fieldsPanel, "From", fromTextBox, 0, 1, 1);
            MP3HeaderEditor.AddField(fieldsPanel, "To", toTextBox, 2, 1, 1);
            MP3HeaderEditor.AddField(fieldsPanel, "Report Number", serialNumberTextBox, 0, 2, 1);
            MP3HeaderEditor.AddField(fieldsPanel, "Signal Source", signalSourceTextBox, 2, 2, 1);
            MP3HeaderEditor.AddField(fieldsPanel, "Classification", classificationTextBox, 0, 3, 1);
            MP3HeaderEditor.AddField(fieldsPanel, "Priority", priorityTextBox, 2, 3, 1);
            MP3HeaderEditor.AddField(fieldsPanel, "Language", languageTextBox, 0, 4, 1);
            MP3HeaderEditor.AddField(fieldsPanel, "Subject", subjectTextBox, 2, 4, 1);
            MP3HeaderEditor.AddField(fieldsPanel, "Target Office", targetOfficeTextBox, 0, 5, 1);
            MP3HeaderEditor.AddField(fieldsPanel, "DTMF", dtmfTextBox, 2, 5, 1);
            MP3HeaderEditor.AddField(fieldsPanel, "Site Location", siteLocationTextBox, 0, 6, 1);
            MP3HeaderEditor.AddField(fieldsPanel, "Speakers", speakersTextBox, 0, 7, 3);
            MP3HeaderEditor.AddField(fieldsPanel, "Keywords", keywordsTextBox, 0, 8, 3);
            //
            // resultsDataGridView
            //
            resultsDataGridView.AllowUserToAddRows = false;
            resultsDataGridView.AllowUserToDeleteRows = false;
            resultsDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            resultsDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resultsDataGridView.Dock = DockStyle.Fill;
            resultsDataGridView.Name = "resultsDataGridView";
            resultsDataGridView.ReadOnly = true;
            resultsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            resultsDataGridView.CellDoubleClick += new DataGridViewCellEventHandler(editButton_Click);
            //
            // buttonPanel
            //
            buttonPanel.AutoSize = true;
            buttonPanel.Controls.AddRange(new Control[] { closeButton, playButton, editButton, searchButton });
            buttonPanel.Dock = DockStyle.Bottom;
            buttonPanel.FlowDirection = FlowDirection.RightToLeft;
            buttonPanel.Name = "buttonPanel";
            closeButton.Text = "Close";
            closeButton.Click += new EventHandler(closeButton_Click);
            playButton.Text = "Play";
            playButton.Click += new EventHandler(playButton_Click);
            editButton.AutoSize = true;
            editButton.Text = "Edit Transcript";
            editButton.Click += new EventHandler(editButton_Click);
            searchButton.Text = "Search";
            searchButton.Click += new EventHandler(searchButton_Click);
            //
            // SearchForm
            //
            AcceptButton = searchButton;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = closeButton;
            ClientSize = new Size(800, 560);
            Controls.Add(resultsDataGridView);
            Controls.Add(fieldsPanel);
            Controls.Add(buttonPanel);
            Name = "SearchForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Search Intercepts";
            fieldsPanel.ResumeLayout(false);
            fieldsPanel.PerformLayout();
            ((ISupportInitialize)resultsDataGridView).EndInit();
            buttonPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
