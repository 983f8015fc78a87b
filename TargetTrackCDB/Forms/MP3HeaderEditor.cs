/*
 * Edits the one transcript held in the transcript field. ShowTranscript copies its values into the
 * text boxes and rebuilds both grids, and each grid row's Tag holds its Speakers or Intercept
 * object, so later lookups match rows to objects by reference. Save commits the grid edits, copies
 * the boxes and rows back onto those objects, saves through DbAccess, and then rewrites the tags
 * of each intercept's audio file. Revert reloads from DbAccess and rebuilds the grids. The public
 * methods let other code highlight, add or remove intercept rows and place a speaker's location.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Galtebex.GaltebexData;
using Galtebex.GeoConversion;
using TargetTrackCDB.Data;

namespace TargetTrackCDB.Forms
{
    /// <summary>
    /// The transcript editor that Hub opens, one at a time: the transcript's fields, its speakers
    /// and its intercepts. Save writes the fields and speakers to the database and into the tags of
    /// every intercept's MP3 file; Revert reloads them from the database. Double-clicking an
    /// intercept (or Play) asks Hub to play it back. The map's speaker item sets the selected
    /// speaker's location, or adds a speaker there when none is selected.
    /// </summary>
    public class MP3HeaderEditor : Form
    {
        /// <summary>
        /// Assign it through the Transcript property, which also refreshes the display; assigning
        /// the field alone leaves the controls showing the old transcript.
        /// </summary>
        private Transcripts transcript;

        private IContainer components;
        private TableLayoutPanel fieldsPanel;
        private TextBox serialNumberTextBox;
        private TextBox classificationTextBox;
        private TextBox priorityTextBox;
        private TextBox languageTextBox;
        private TextBox subjectTextBox;
        private TextBox targetOfficeTextBox;
        private TextBox keywordsTextBox;
        private TextBox summaryTextBox;
        private GroupBox speakersGroupBox;
        private DataGridView speakersDataGridView;
        private GroupBox interceptsGroupBox;
        private DataGridView interceptsDataGridView;
        private FlowLayoutPanel buttonPanel;
        private Button closeButton;
        private Button revertButton;
        private Button saveButton;
        private Button playButton;

        public MP3HeaderEditor(Transcripts transcript)
        {
            // This must run before the Transcript assignment, because ShowTranscript writes into
            // the controls created here.
            InitializeComponent();
            Transcript = transcript;
        }

        public Transcripts Transcript
        {
            get { return transcript; }
            set
            {
                transcript = value;
                ShowTranscript();
            }
        }

        /// <summary>
        /// Both grids are cleared first, so repeated calls from the property setter or Revert do
        /// not duplicate rows. A null serial number shows as an empty box, which Save parses back
        /// to null.
        /// </summary>
        private void ShowTranscript()
        {
            serialNumberTextBox.Text = transcript.SerialNumber.HasValue ? transcript.SerialNumber.Value.ToString() : string.Empty;
            classificationTextBox.Text = transcript.Classification;
            priorityTextBox.Text = transcript.Priority;
            languageTextBox.Text = transcript.Language;
            subjectTextBox.Text = transcript.Subject;
            targetOfficeTextBox.Text = transcript.TargetOffice;
            keywordsTextBox.Text = transcript.Keywords;
            summaryTextBox.Text = transcript.Summary;
            speakersDataGridView.Rows.Clear();
            foreach (Speakers speaker in transcript.Speakers)
            {
                // Rows.Add returns the new row's index, which is used to attach the speaker object
                // as that row's Tag.
                speakersDataGridView.Rows[speakersDataGridView.Rows.Add(speaker.SpeakerName, speaker.Latitude, speaker.Longitude)].Tag = speaker;
            }
            interceptsDataGridView.Rows.Clear();
            foreach (Intercept intercept in transcript.Intercepts)
            {
                AddInterceptRow(intercept);
            }
        }

        private void AddInterceptRow(Intercept intercept)
        {
            // Only the file name is shown; the full path stays on the Intercept kept in the row's
            // Tag.
            int index = interceptsDataGridView.Rows.Add(intercept.DTGUpTime, intercept.DTGDownTime, intercept.SiteName,
                intercept.Frequency, intercept.SignalSource, Path.GetFileName(intercept.InterceptAudioFile));
            interceptsDataGridView.Rows[index].Tag = intercept;
        }

        private DataGridViewRow InterceptRow(Intercept intercept)
        {
            // Tag is typed object, so == compares references; this gives null when the intercept
            // has no row.
            return interceptsDataGridView.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Tag == intercept);
        }

        public void HighlightIntercept(Intercept intercept)
        {
            DataGridViewRow row = InterceptRow(intercept);
            if (row != null)
            {
                // Making the row's first cell current selects that whole row, because the
                // intercept grid uses full-row selection.
                interceptsDataGridView.CurrentCell = row.Cells[0];
            }
        }

        public void RemoveDeletedIntercept(Intercept intercept)
        {
            DataGridViewRow row = InterceptRow(intercept);
            if (row != null)
            {
                // This removes only the grid row; the intercept object and the database are not
                // touched here.
                interceptsDataGridView.Rows.Remove(row);
            }
        }

        /// <summary>
        /// Moves the intercept into the transcript shown. A transcript left without intercepts is
        /// removed; both changes are written by the next save.
        /// </summary>
        public void AddInterceptToDisplayedTranscript(Intercept intercept)
        {
            Transcripts previous = intercept.Transcripts;
            // When the intercept already belongs to this transcript, nothing is done, so no second
            // row is added.
            if (previous == transcript) return;
            intercept.Transcripts = transcript;
            // The count is read after the intercept has been reassigned.
            if (previous != null && previous.Intercepts.Count == 0)
            {
                DbAccess.RemoveTranscript(previous, false);
            }
            AddInterceptRow(intercept);
            HighlightIntercept(intercept);
        }

        /// <summary>
        /// The speaker of the selected row, or null when none is selected. A row typed in but not
        /// saved yet gets its speaker here.
        /// </summary>
        public Speakers GetCurrentlySelectedSpeaker()
        {
            DataGridViewRow row = speakersDataGridView.CurrentRow;
            // The blank row at the bottom, where new entries are typed, gives null, so it never
            // gets a speaker object.
            return (row == null || row.IsNewRow) ? null : SpeakerOf(row);
        }

        private static Speakers SpeakerOf(DataGridViewRow row)
        {
            // A speaker is created on first use and kept in the Tag, so later calls for the same
            // row return the same object and Save's Contains check adds it only once.
            if (row.Tag == null)
            {
                row.Tag = new Speakers() { SpeakerID = Guid.NewGuid() };
            }
            return (Speakers)row.Tag;
        }

        /// <summary>
        /// Puts the location into the selected speaker's row, or into a new speaker's row when none
        /// is selected; Save writes it.
        /// </summary>
        public void SetSpeakerLocation(GeographicalLocation location)
        {
            DataGridViewRow row = speakersDataGridView.CurrentRow;
            // This call also attaches a speaker to the current row when it has none. With no
            // selection, a "New Speaker" row is added and made current, so the next location
            // updates that row.
            if (GetCurrentlySelectedSpeaker() == null)
            {
                row = speakersDataGridView.Rows[speakersDataGridView.Rows.Add("New Speaker", null, null)];
                speakersDataGridView.CurrentCell = row.Cells[0];
            }
            // Doubles are stored directly, and NumberIn reads them back without parsing.
            row.Cells[1].Value = location.latitude.Value;
            row.Cells[2].Value = location.longitude.Value;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited, so the loop below reads its typed value.
            speakersDataGridView.EndEdit();
            int serialNumber;
            // Empty or non-numeric text such as "12a" stores null.
            transcript.SerialNumber = int.TryParse(serialNumberTextBox.Text, out serialNumber) ? serialNumber : (int?)null;
            transcript.Classification = classificationTextBox.Text;
            transcript.Priority = priorityTextBox.Text;
            transcript.Language = languageTextBox.Text;
            transcript.Subject = subjectTextBox.Text;
            transcript.TargetOffice = targetOfficeTextBox.Text;
            transcript.Keywords = keywordsTextBox.Text;
            transcript.Summary = summaryTextBox.Text;
            foreach (DataGridViewRow row in speakersDataGridView.Rows)
            {
                if (row.IsNewRow) continue;
                Speakers speaker = SpeakerOf(row);
                speaker.SpeakerName = Convert.ToString(row.Cells[0].Value);
                speaker.Latitude = NumberIn(row.Cells[1]);
                speaker.Longitude = NumberIn(row.Cells[2]);
                // Rows built by ShowTranscript already hold speakers from this collection. Only
                // rows added in the grid bring new objects, and they are added once.
                if (!transcript.Speakers.Contains(speaker))
                {
                    transcript.Speakers.Add(speaker);
                }
            }
            // The database is saved before any file is touched; WriteTags skips files that are
            // missing or whose tags cannot be read.
            DbAccess.Save();
            foreach (Intercept intercept in transcript.Intercepts)
            {
                WriteTags(intercept.InterceptAudioFile);
            }
        }

        // A location from the map is a double; what is typed stays text under Mono.
        private static double? NumberIn(DataGridViewCell cell)
        {
            double number;
            // A boxed double from the map is used as is; typed text such as "51.5" parses to 51.5;
            // an empty or unparseable cell gives null.
            return cell.Value is double ? (double)cell.Value : double.TryParse(cell.Value as string, out number) ? number : (double?)null;
        }

        private void WriteTags(string audioFile)
        {
            // Existing tags are read first, then InitializeWrite runs before the fields are set,
            // and the file is written last.
            if (!File.Exists(audioFile) || !MP3HeaderReaderWriter.GetTagsFromMP3(audioFile)) return;
            MP3HeaderReaderWriter.InitializeWrite();
            MP3HeaderReaderWriter.TranscripID = transcript.TranscriptId.ToString();
            // A null serial number is written as 0.
            MP3HeaderReaderWriter.SerialNumber = transcript.SerialNumber ?? 0;
            MP3HeaderReaderWriter.Classification = transcript.Classification;
            MP3HeaderReaderWriter.Priority = transcript.Priority;
            MP3HeaderReaderWriter.Language = transcript.Language;
            MP3HeaderReaderWriter.Subject = transcript.Subject;
            MP3HeaderReaderWriter.TargetOffice = transcript.TargetOffice;
            MP3HeaderReaderWriter.KeyWords = transcript.Keywords;
            MP3HeaderReaderWriter.Gist = transcript.Summary;
            Hub.AddSpeakersToMP3File(transcript);
            Hub.WriteMP3FileWithHeader(audioFile);
        }

        private void revertButton_Click(object sender, EventArgs e)
        {
            // Unsaved edits are discarded, and so are rows typed in but never saved, because the
            // grids are rebuilt from the reloaded transcript.
            DbAccess.RevertTranscriptAndSpeakers(transcript);
            ShowTranscript();
        }

        private void playButton_Click(object sender, EventArgs e)
        {
            // The grid's CellDoubleClick also calls this handler; each row's Tag is the Intercept
            // set in AddInterceptRow.
            if (interceptsDataGridView.CurrentRow != null)
            {
                Hub.Playback((Intercept)interceptsDataGridView.CurrentRow.Tag);
            }
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            // Escape reaches this handler too, because closeButton is the form's CancelButton.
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
        /// The label goes in the given column and the box in the next column, spanning columnSpan
        /// columns; for example, Keywords at column 0 with span 3 fills columns 1 to 3. SearchForm
        /// uses this method too.
        /// </summary>
        internal static void AddField(TableLayoutPanel fieldsPanel, string label, Control box, int column, int row, int columnSpan)
        {
            fieldsPanel.Controls.Add(new Label() { Text = label, AutoSize = true, Anchor = AnchorStyles.Left }, column, row);
            box.Dock = DockStyle.Fill;
            fieldsPanel.Controls.Add(box, column + 1, row);
            fieldsPanel.SetColumnSpan(box, columnSpan);
        }

        /// <summary>
        /// The Fill-docked intercepts box is added first, so the top and bottom panels take their
        /// space before it fills what remains; fieldsPanel is added after speakersGroupBox and so
        /// sits above it.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            fieldsPanel = new TableLayoutPanel();
            serialNumberTextBox = new TextBox();
            classificationTextBox = new TextBox();
            priorityTextBox = new TextBox();
            languageTextBox = new TextBox();
            subjectTextBox = new TextBox();
            targetOfficeTextBox = new TextBox();
            keywordsTextBox = new TextBox();
            summaryTextBox = new TextBox();
            speakersGroupBox = new GroupBox();
            speakersDataGridView = new DataGridView();
            interceptsGroupBox = new GroupBox();
            interceptsDataGridView = new DataGridView();
            buttonPanel = new FlowLayoutPanel();
            closeButton = new Button();
            revertButton = new Button();
            saveButton = new Button();
            playButton = new Button();
            fieldsPanel.SuspendLayout();
            speakersGroupBox.SuspendLayout();
            ((ISupportInitialize)speakersDataGridView).BeginInit();
            interceptsGroupBox.SuspendLayout();
            ((ISupportInitialize)interceptsDataGridView).BeginInit();
            buttonPanel.SuspendLayout();
            SuspendLayout();
            //
            // fieldsPanel
            //
            fieldsPanel.ColumnCount = 4;
            fieldsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            fieldsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            fieldsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            fieldsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            fieldsPanel.RowCount = 5;
            fieldsPanel.Dock = DockStyle.Top;
            fieldsPanel.Name = "fieldsPanel";
            fieldsPanel.Padding = new Padding(4);
            fieldsPanel.Size = new Size(640, 200);
            AddField(fieldsPanel, "Report Number", serialNumberTextBox, 0, 0, 1);
            AddField(fieldsPanel, "Classification", classificationTextBox, 2, 0, 1);
            AddField(fieldsPanel, "Priority", priorityTextBox, 0, 1, 1);
            AddField(fieldsPanel, "Language", languageTextBox, 2, 1, 1);
            AddField(fieldsPanel, "Subject", subjectTextBox, 0, 2, 1);
            AddField(fieldsPanel, "Target Office", targetOfficeTextBox, 2, 2, 1);
            AddField(fieldsPanel, "Keywords", keywordsTextBox, 0, 3, 3);
            summaryTextBox.Multiline = true;
            summaryTextBox.ScrollBars = ScrollBars.Vertical;
            summaryTextBox.Height = 80;
            AddField(fieldsPanel, "Summary", summaryTextBox, 0, 4, 3);
            //
            // speakersDataGridView
            //
            speakersDataGridView.AllowUserToDeleteRows = false;
            speakersDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            speakersDataGridView.Columns.Add("speakerNameColumn", "Name");
            speakersDataGridView.Columns.Add(new DataGridViewTextBoxColumn() { Name = "latitudeColumn", HeaderText = "Latitude", ValueType = typeof(double) });
            speakersDataGridView.Columns.Add(new DataGridViewTextBoxColumn() { Name = "longitudeColumn", HeaderText = "Longitude", ValueType = typeof(double) });
            speakersDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            speakersDataGridView.Dock = DockStyle.Fill;
            speakersDataGridView.MultiSelect = false;
            speakersDataGridView.Name = "speakersDataGridView";
            //
            // speakersGroupBox
            //
            speakersGroupBox.Controls.Add(speakersDataGridView);
            speakersGroupBox.Dock = DockStyle.Top;
            speakersGroupBox.Name = "speakersGroupBox";
            speakersGroupBox.Size = new Size(640, 140);
            speakersGroupBox.Text = "Speakers";
            //
            // interceptsDataGridView
            //
            interceptsDataGridView.AllowUserToAddRows = false;
            interceptsDataGridView.AllowUserToDeleteRows = false;
            interceptsDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            interceptsDataGridView.Columns.Add("dtgUpColumn", "Up");
            interceptsDataGridView.Columns.Add("dtgDownColumn", "Down");
            interceptsDataGridView.Columns.Add("siteColumn", "Site");
            interceptsDataGridView.Columns.Add("frequencyColumn", "Frequency (MHz)");
            interceptsDataGridView.Columns.Add("sourceColumn", "Source");
            interceptsDataGridView.Columns.Add("fileColumn", "File");
            interceptsDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            interceptsDataGridView.Dock = DockStyle.Fill;
            interceptsDataGridView.MultiSelect = false;
            interceptsDataGridView.Name = "interceptsDataGridView";
            interceptsDataGridView.ReadOnly = true;
            interceptsDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            interceptsDataGridView.CellDoubleClick += new DataGridViewCellEventHandler(playButton_Click);
            //
            // interceptsGroupBox
            //
            interceptsGroupBox.Controls.Add(interceptsDataGridView);
            interceptsGroupBox.Dock = DockStyle.Fill;
            interceptsGroupBox.Name = "interceptsGroupBox";
            interceptsGroupBox.Text = "Intercepts";
            //
            // buttonPanel
            //
            buttonPanel.AutoSize = true;
            buttonPanel.Controls.AddRange(new Control[] { closeButton, revertButton, saveButton, playButton });
            buttonPanel.Dock = DockStyle.Bottom;
            buttonPanel.FlowDirection = FlowDirection.RightToLeft;
            buttonPanel.Name = "buttonPanel";
            closeButton.Text = "Close";
            closeButton.Click += new EventHandler(closeButton_Click);
            revertButton.Text = "Revert";
            revertButton.Click += new EventHandler(revertButton_Click);
            saveButton.Text = "Save";
            saveButton.Click += new EventHandler(saveButton_Click);
            playButton.Text = "Play";
            playButton.Click += new EventHandler(playButton_Click);
            //
            // MP3HeaderEditor
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = closeButton;
            ClientSize = new Size(640, 560);
            Controls.Add(interceptsGroupBox);
            Controls.Add(speakersGroupBox);
            Controls.Add(fieldsPanel);
            Controls.Add(buttonPanel);
            Name = "MP3HeaderEditor";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Transcript";
            fieldsPanel.ResumeLayout(false);
            fieldsPanel.PerformLayout();
            speakersGroupBox.ResumeLayout(false);
            ((ISupportInitialize)speakersDataGridView).EndInit();
            interceptsGroupBox.ResumeLayout(false);
            ((ISupportInitialize)interceptsDataGridView).EndInit();
            buttonPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
