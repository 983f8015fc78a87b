/*
 * Draws one channel's recordings as bars on a time axis centred on the playhead, and turns mouse
 * input into events for the host. The host pushes state in through setters (time, file, frequency,
 * recording start, network list); each setter stores the value and calls Redraw, which posts an
 * Invalidate to the UI thread, and OnPaint draws from the stored fields. Clicks, double clicks and
 * menu items only raise events such as TimeChangeRequest or FileSelected and never move the
 * playhead themselves. The wheel changes AudioTimeSpan directly, which repaints and raises
 * TimeSpanChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Audio_File_Control
{
    /// <summary>
    /// One channel's timeline: the recordings of its playback directory around the playhead, the
    /// recording in progress, the file under the playhead, the tuned frequency and the network
    /// (directory) picker. A click seeks, a double click seeks and plays, the wheel zooms, and the
    /// right-click menu acts on the recording under the mouse. Time, file and recording start may
    /// be set from any thread; drawing happens on the UI thread.
    /// </summary>
    public class AudioFileControl : UserControl
    {
        /// <summary>
        /// Height of the top strip with the name, network picker and frequency; the timeline fills
        /// the rest of the control below it.
        /// </summary>
        private const int HeaderHeight = 26;
        private static readonly TimeSpan MinimumSpan = TimeSpan.FromSeconds(10), MaximumSpan = TimeSpan.FromDays(1);
        /// <summary>
        /// Candidate tick intervals in seconds. OnPaint uses the first one that gives at most 8
        /// ticks across the span, and one day if none does.
        /// </summary>
        private static readonly int[] tickSeconds = { 1, 2, 5, 10, 15, 30, 60, 120, 300, 600, 900, 1800, 3600, 7200, 10800, 21600, 43200 };

        private readonly ComboBox networkComboBox = new ComboBox();
        private readonly ContextMenuStrip fileContextMenu = new ContextMenuStrip();
        private TimeSpan audioTimeSpan = TimeSpan.FromSeconds(10);
        private DateTime time;
        /// <summary>
        /// DateTime.MinValue is the marker for no recording in progress, and OnPaint skips the red
        /// bar while it is set.
        /// </summary>
        private DateTime recordingStart = DateTime.MinValue;
        private string fileName = "";
        private string channelName = "";
        private double frequency;
        /// <summary>
        /// Set to the file under the last right click; the menu handlers read it when an item is
        /// clicked.
        /// </summary>
        private AudioFileInfo menuFile;

        public event EventHandler TimeSpanChanged;
        public event EventHandler<FileEventArgs> NewNetworkSelected;
        public event EventHandler<TimeSetEventArgs> TimeChangeRequest;
        public event EventHandler<FileEventArgs> TranscriptEdit;
        public event EventHandler<FileEventArgs> TranscriptDelete;
        public event EventHandler<FileEventArgs> FileSelected;

        public AudioFileControl()
        {
            DoubleBuffered = true;
            networkComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            networkComboBox.SetBounds(330, 2, 150, 21);
            // SelectionChangeCommitted fires only on a user's choice, so SetNetworkName and
            // SetNetworkList do not raise NewNetworkSelected.
            networkComboBox.SelectionChangeCommitted += (s, e) =>
            {
                if (NewNetworkSelected != null)
                    NewNetworkSelected(this, new FileEventArgs((string)networkComboBox.SelectedItem));
            };
            Controls.Add(networkComboBox);
            fileContextMenu.Items.Add("Edit Transcript", null, (s, e) => RaiseFileEvent(TranscriptEdit, menuFile));
            fileContextMenu.Items.Add("Delete Intercept", null, (s, e) => RaiseFileEvent(TranscriptDelete, menuFile));
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AudioDevice Channel { get; set; }

        /// <summary>
        /// The width of time shown.
        /// </summary>
        public TimeSpan AudioTimeSpan
        {
            get { return audioTimeSpan; }
            set
            {
                // An unchanged value does nothing, so a wheel notch already clamped at a limit
                // raises no TimeSpanChanged.
                if (value != audioTimeSpan)
                {
                    audioTimeSpan = value;
                    Redraw();
                    if (TimeSpanChanged != null)
                        TimeSpanChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The file under the playhead, "" for none.
        /// </summary>
        public string FileName
        {
            get { return fileName; }
            set
            {
                // Null is stored as "" so the name test in OnPaint never sees null.
                fileName = value ?? "";
                Redraw();
            }
        }

        /// <summary>
        /// The playhead time shown at the centre.
        /// </summary>
        public DateTime setTime
        {
            get { return time; }
            set
            {
                time = value;
                Redraw();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double Frequency
        {
            set
            {
                frequency = value;
                Redraw();
            }
        }

        public string ChannelName
        {
            set
            {
                channelName = value;
                Redraw();
            }
        }

        public bool NetworkSelectionEnabled
        {
            get { return networkComboBox.Enabled; }
            set { networkComboBox.Enabled = value; }
        }

        public void SetNetworkName(string networkName)
        {
            // An unknown name is added first so the selection always takes effect.
            if (!networkComboBox.Items.Contains(networkName))
                networkComboBox.Items.Add(networkName);
            networkComboBox.SelectedItem = networkName;
        }

        public void SetNetworkList(List<string> networkList)
        {
            // The old selection is restored after the refill, and it is added back if the new list
            // lacks it.
            object selected = networkComboBox.SelectedItem;
            networkComboBox.Items.Clear();
            networkComboBox.Items.AddRange(networkList.ToArray());
            if (selected != null)
                SetNetworkName((string)selected);
        }

        /// <summary>
        /// Marks the recording in progress from this start; DateTime.MinValue clears it.
        /// </summary>
        public void SetRecordingStart(DateTime start)
        {
            recordingStart = start;
            Redraw();
        }

        public void RefreshPanel()
        {
            Redraw();
        }

        private void Redraw()
        {
            // BeginInvoke needs a window handle; before one exists the new values are only stored
            // and are drawn on the first paint.
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke((Action)Invalidate);
        }

        private Rectangle TimelineBounds
        {
            get { return new Rectangle(0, HeaderHeight, Width - 1, Height - HeaderHeight - 1); }
        }

        private DateTime WindowStart
        {
            // Half the span before the playhead: time 12:00:00 with a 10 s span starts the window
            // at 11:59:55.
            get { return time - TimeSpan.FromTicks(audioTimeSpan.Ticks / 2); }
        }

        private float X(DateTime t)
        {
            // Not clamped, so times outside the window map to a negative x or one past the width.
            // With width 500 and span 10 s, 2 s after WindowStart gives x 100.
            return (float)((t - WindowStart).Ticks * (double)TimelineBounds.Width / audioTimeSpan.Ticks);
        }

        private DateTime TimeAt(int x)
        {
            // Inverse of X. The timeline's left edge is x 0, so mouse coordinates need no offset.
            return WindowStart.AddTicks((long)(x * (double)audioTimeSpan.Ticks / TimelineBounds.Width));
        }

        private AudioFileInfo FileAt(int x)
        {
            if (Channel == null || Channel.PlaybackTimeline == null)
                return null;
            DateTime t = TimeAt(x);
            // End times are inclusive, so a time on the boundary between two files goes to
            // whichever comes first in the list.
            return Channel.PlaybackTimeline.AudioFileInfoList.FirstOrDefault(f => t >= f.StartTime && t <= f.EndTime);
        }

        private void RaiseFileEvent(EventHandler<FileEventArgs> handler, AudioFileInfo file)
        {
            // Nothing is raised when no file is under the mouse.
            if (handler != null && file != null)
                handler(this, new FileEventArgs(file.FileName));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            using (Font bold = new Font(Font, FontStyle.Bold))
                g.DrawString(channelName, bold, Brushes.Black, 2, 5);
            // The format shows three to six decimals, for example 145.5 as 145.500.
            g.DrawString(string.Format("{0:0.000###} MHz    {1}", frequency, fileName), Font, Brushes.Black, networkComboBox.Right + 8, 5);

            Rectangle r = TimelineBounds;
            g.FillRectangle(Brushes.White, r);
            // Bars fill the middle half of the timeline height: with height 40, band is 20 and
            // bars run from Top+10 to Top+30.
            int band = r.Height / 2;
            if (Channel != null && Channel.PlaybackTimeline != null)
            {
                // Only files overlapping the window are drawn, and each bar is clipped to the
                // timeline.
                foreach (AudioFileInfo f in Channel.PlaybackTimeline.AudioFileInfoList.Where(f => f.EndTime >= WindowStart && f.StartTime <= WindowStart + audioTimeSpan))
                {
                    // The file under the playhead is drawn darker than the others.
                    Brush brush = f.FileName == fileName ? Brushes.SteelBlue : Brushes.LightSteelBlue;
                    g.FillRectangle(brush, RectangleF.FromLTRB(Math.Max(X(f.StartTime), 0), r.Top + band / 2, Math.Min(X(f.EndTime), r.Right), r.Top + band * 3 / 2));
                }
            }
            if (recordingStart != DateTime.MinValue)
            {
                // The recording bar runs from its start to the synchronized current time.
                g.FillRectangle(Brushes.IndianRed, RectangleF.FromLTRB(Math.Max(X(recordingStart), 0), r.Top + band / 2, Math.Min(X(SignalTrack.TimeSynchronizer.Now), r.Right), r.Top + band * 3 / 2));
            }

            // With a 10 s span, 10/1 is 10, more than 8, and 10/2 is 5, so ticks come every 2 s.
            // With 60 s, steps of 5 give 12 and 10 gives 6, so the step is 10 s.
            int step = tickSeconds.FirstOrDefault(s => audioTimeSpan.TotalSeconds / s <= 8);
            step = step == 0 ? 86400 : step;
            // Rounds WindowStart down to a multiple of the step and moves one step on. Every step
            // divides a day, so ticks land on clock marks: 11:59:55 with step 2 gives 11:59:56. A
            // window starting exactly on a mark skips that tick.
            DateTime tick = new DateTime(WindowStart.Ticks - WindowStart.Ticks % (step * TimeSpan.TicksPerSecond)).AddSeconds(step);
            for (; tick < WindowStart + audioTimeSpan; tick = tick.AddSeconds(step))
            {
                float x = X(tick);
                g.DrawLine(Pens.Gray, x, r.Bottom - 6, x, r.Bottom);
                g.DrawString(tick.ToString("HH:mm:ss"), Font, Brushes.Gray, x + 2, r.Bottom - Font.Height - 2);
            }
            g.DrawRectangle(Pens.Gray, r);
            // The playhead is always at mid-width, since the window is centred on time.
            float playhead = X(time);
            g.DrawLine(Pens.Red, playhead, r.Top, playhead, r.Bottom);
            g.DrawString(time.ToString("HH:mm:ss"), Font, Brushes.Red, playhead + 2, r.Top + 2);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // Clicks in the header strip are ignored.
            if (!TimelineBounds.Contains(e.Location))
                return;
            if (e.Button == MouseButtons.Left)
            {
                if (TimeChangeRequest != null)
                    TimeChangeRequest(this, new TimeSetEventArgs(TimeAt(e.X), false));
                RaiseFileEvent(FileSelected, FileAt(e.X));
            }
            else if (e.Button == MouseButtons.Right)
            {
                menuFile = FileAt(e.X);
                if (menuFile != null)
                    fileContextMenu.Show(this, e.Location);
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (e.Button == MouseButtons.Left && TimelineBounds.Contains(e.Location) && TimeChangeRequest != null)
                TimeChangeRequest(this, new TimeSetEventArgs(TimeAt(e.X), true));
        }

        /// <summary>
        /// Each notch halves (up) or doubles (down) the span, between 10 s and a day.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // Only the sign of Delta counts: up from 60 s gives 30 s, down gives 120 s. The result
            // is clamped to 10 s–1 day.
            long ticks = e.Delta > 0 ? audioTimeSpan.Ticks / 2 : audioTimeSpan.Ticks * 2;
            AudioTimeSpan = TimeSpan.FromTicks(Math.Max(MinimumSpan.Ticks, Math.Min(MaximumSpan.Ticks, ticks)));
        }
    }
}
