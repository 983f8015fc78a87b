/*
 * Shows a list of audio file records in a read-only grid and turns mouse actions on it into events
 * for the host. UpdateFileInfo can be called from any thread; it merges a new set of records into
 * the bound list on the UI thread and sorts the list by start time. Right-clicking a data cell
 * opens a menu whose handlers read the row index stored in that menu's Tag and raise edit, delete
 * or time-change events, and a double-click also requests the row's start time. A second menu on
 * the grid toggles column visibility, matched by header text, which DisplayedColumns also reads
 * and restores.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Galtebex.GaltebexData;

namespace Audio_File_Control
{
    public partial class InterceptDisplay : UserControl
    {
        public event EventHandler<TimeEventArgs> TimeChangeRequest;
        public event EventHandler<FileEventArgs> TranscriptEdit;
        public event EventHandler<FileEventArgs> TranscriptDelete;
        public event EventHandler<FileEventArgs> FileSelected;
        /// <summary>
        /// The grid's live data, changed only in UpdateFileInfoAction; Contains and Remove on it
        /// depend on how AudioFileInfo compares for equality.
        /// </summary>
        SortableBindingList<AudioFileInfo> fileInfoList = new SortableBindingList<AudioFileInfo>();
        public InterceptDisplay()
        {
            InitializeComponent();
            // Replaces the type-only source set in the designer with the live list, so the grid
            // shows these records.
            fileInfoBindigSource.DataSource = fileInfoList;
            // Presses on rows set the Tag in CellMouseDown; this handler covers the header and
            // empty area, where the hit test returns a row index below zero.
            interceptDataGridView.MouseDown += (s, me) =>
            {
                if (interceptDataGridView.HitTest(me.X, me.Y).RowIndex < 0)
                {
                    dataBaseContextMenu.Tag = null;
                }
            };
            // Indices follow the designer's column order: 0 file name, 1 start time, 2 end time, 3
            // frequency.
            interceptDataGridView.Columns[1].DefaultCellStyle.Format = "HH:mm:ss";
            interceptDataGridView.Columns[2].DefaultCellStyle.Format = "HH:mm:ss";
            // Shows up to six decimals and at least one: 145.5 shows "145.5", 7 shows "7.0", and
            // 121.123456789 shows "121.123457".
            interceptDataGridView.Columns[3].DefaultCellStyle.Format = "###0.0#####";

            interceptDataGridView.Columns[0].Visible = false;
            // Builds one checkable item per column, with the hidden file name column left
            // unchecked. Items are matched back to columns by header text, so headers must stay
            // unique.
            foreach (DataGridViewColumn dgvc in interceptDataGridView.Columns)
            {
                ToolStripMenuItem tmi = new ToolStripMenuItem(dgvc.HeaderText);
                tmi.Click += new EventHandler(mI_Click);
                if (dgvc.Visible)
                {
                    tmi.Checked = true;
                }
                contextMenuStrip1.Items.Add(tmi);
            }
        }

        /// <summary>
        /// CheckOnClick is not set, so Checked still holds the state from before the click, and
        /// negating it toggles the column. The check mark itself is corrected in
        /// contextMenuStrip1_Opening.
        /// </summary>
        void mI_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tmi = (ToolStripMenuItem)sender;
            foreach (DataGridViewColumn dgvc in interceptDataGridView.Columns)
            {
                if (dgvc.HeaderText == tmi.Text)
                {
                    dgvc.Visible = !tmi.Checked;
                    interceptDataGridView.Invalidate();
                    break;
                }
            }
        }

        private void panel3_Paint(object sender, PaintEventArgs e)
        {
            // Draws a close cross from corner to corner, inset by 2 pixels, and disposes the pen
            // on each paint.
            Pen p = new Pen(Color.Black, 2);
            e.Graphics.DrawLine(p, 2, 2, panel3.Width - 2, panel3.Height - 2);
            e.Graphics.DrawLine(p, panel3.Width - 2, 2, 2, panel3.Height - 2);
            p.Dispose();
        }

        private void panel3_MouseEnter(object sender, EventArgs e)
        {
            panel3.BackColor = Color.LightBlue;
        }

        private void panel3_MouseLeave(object sender, EventArgs e)
        {
            // Restores the header panel's color so the hover highlight disappears.
            panel3.BackColor = panel1.BackColor;
        }

        private void panel3_MouseClick(object sender, MouseEventArgs e)
        {
            // Hides the whole control; its list and column settings are kept.
            this.Hide();
        }

        public void UpdateFileInfo(IEnumerable<AudioFileInfo> upDatedFileInfoList)
        {
            // Off the UI thread, the call re-posts itself with BeginInvoke and returns at once.
            // The list then changes later, and the sequence is enumerated at that point rather
            // than when the caller passed it.
            if (interceptDataGridView.InvokeRequired)
            {
                System.Action act = () =>
                {
                    UpdateFileInfo(upDatedFileInfoList);
                };
                interceptDataGridView.BeginInvoke(act);
            }
            else
            {
                UpdateFileInfoAction(upDatedFileInfoList);
            }
        }

        private void UpdateFileInfoAction(IEnumerable<AudioFileInfo> upDatedFileInfoList)
        {
            bool resort = false;

            // Records with zero or negative frequency are never added. For example, updating an
            // empty list with A at 0 and B at 100.5 leaves only B.
            foreach (AudioFileInfo afi in upDatedFileInfoList.ToList())
            {
                if (!fileInfoList.Contains(afi) && afi.Frequency > 0)
                {
                    fileInfoList.Add(afi);
                    resort = true;
                }
            }
            // Removals are gathered first because removing from fileInfoList while enumerating it
            // would break the enumeration.
            List<AudioFileInfo> toBeRemoved = new List<AudioFileInfo>();
            foreach (AudioFileInfo afi in fileInfoList)
            {
                // Each check enumerates the incoming sequence again, so the cost grows with both
                // list sizes.
                if (!upDatedFileInfoList.Contains(afi))
                {
                    toBeRemoved.Add(afi);
                }
            }
            foreach (AudioFileInfo afi in toBeRemoved)
            {
                fileInfoList.Remove(afi);
                resort = true;
            }
            if (resort == true)
            {
                // Adds, removals and sorting shift row indices, so a stored index could name
                // another record or lie past the end.
                dataBaseContextMenu.Tag = null;
                fileInfoList.Sort("StartTime");
            }
        }

        private void interceptDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Uses the binding source's current row, which the click made current, rather than the
            // event's row index. An empty list gives null, and then nothing is raised.
            if (TimeChangeRequest != null)
            {
                TimeEventArgs ea = new TimeEventArgs();
                AudioFileInfo afi = (AudioFileInfo)fileInfoBindigSource.Current;
                if (afi != null)
                {
                    ea.Time = afi.StartTime;
                    TimeChangeRequest(this, ea);
                }
            }
        }

        /// <summary>
        /// The row under the mouse is kept in the menu's Tag for the handlers below. Presses off the
        /// rows, and updates that change the rows, clear it; while it is clear, play uses row 0 and
        /// the other handlers do nothing.
        /// </summary>
        private void interceptDataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                dataBaseContextMenu.Tag = e.RowIndex;
            }
        }

        private void editTranscriptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Tag holds the index set on mouse down. Without it the edit is skipped instead of
            // falling back to row 0.
            int rowIndex = 0;
            if (dataBaseContextMenu.Tag != null)
            {
                rowIndex = (int)dataBaseContextMenu.Tag;
            }
            else
            {
                return;
            }
            AudioFileInfo afi = (AudioFileInfo)interceptDataGridView.Rows[rowIndex].DataBoundItem;
            if (TranscriptEdit != null)
            {
                TranscriptEdit(this, new FileEventArgs(afi.FileName));
            }
        }

        /// <summary>
        /// Follows the same steps as edit but raises TranscriptDelete with the file name.
        /// </summary>
        private void deleteTranscriptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int rowIndex = 0;
            if (dataBaseContextMenu.Tag != null)
            {
                rowIndex = (int)dataBaseContextMenu.Tag;
            }
            else
            {
                return;
            }
            AudioFileInfo afi = (AudioFileInfo)interceptDataGridView.Rows[rowIndex].DataBoundItem;
            if (TranscriptDelete != null)
            {
                TranscriptDelete(this, new FileEventArgs(afi.FileName));
            }
        }

        private void playFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing happens without a subscriber; otherwise the record's start time is sent, as
            // with a double-click.
            if (TimeChangeRequest != null)
            {
                int rowIndex = 0;
                if (dataBaseContextMenu.Tag != null)
                {
                    rowIndex = (int)dataBaseContextMenu.Tag;
                }
                TimeEventArgs ea = new TimeEventArgs();
                AudioFileInfo afi = (AudioFileInfo)interceptDataGridView.Rows[rowIndex].DataBoundItem;
                if (afi != null)
                {
                    ea.Time = afi.StartTime;
                    TimeChangeRequest(this, ea);
                }
            }
        }

        /// <summary>
        /// The handler does not check which mouse button was used. The row comes from the Tag set
        /// by the same press's mouse down, which runs before the click.
        /// </summary>
        private void interceptDataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int rowIndex = 0;
            if (e.RowIndex >= 0 && dataBaseContextMenu.Tag != null)
            {
                rowIndex = (int)dataBaseContextMenu.Tag;
                AudioFileInfo afi = (AudioFileInfo)interceptDataGridView.Rows[rowIndex].DataBoundItem;
                if (FileSelected != null)
                {
                    FileSelected(this, new FileEventArgs(afi.FileName));
                }
            }
        }

        /// <summary>
        /// Resets each item's check mark from its column's actual visibility, since mI_Click and
        /// the DisplayedColumns setter change visibility without touching Checked.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            foreach (DataGridViewColumn dgvc in interceptDataGridView.Columns)
            {
                foreach (ToolStripMenuItem tmi in contextMenuStrip1.Items)
                {
                    if (dgvc.HeaderText == tmi.Text)
                    {
                        tmi.Checked = dgvc.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the header texts of the visible columns in grid order, which is the form the
        /// setter accepts back.
        /// </summary>
        public System.Collections.ArrayList DisplayedColumns
        {
            get 
            {
                System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
                foreach (DataGridViewColumn dgvc in interceptDataGridView.Columns)
                {
                    if (dgvc.Visible)
                    {
                        arrayList.Add(dgvc.HeaderText);
                    }
                }
                return arrayList;
            }
            set
            {
                // A null value changes nothing. Otherwise every column is hidden and shown again
                // only if its header is listed. For example, "Up Time" and "Frequency" leave Down
                // Time and FileName hidden, and an empty list hides all columns. Each element must
                // be a string, or the cast throws.
                if (value != null)
                {
                    foreach (DataGridViewColumn dgvc in interceptDataGridView.Columns)
                    {
                        dgvc.Visible = false;
                        foreach (object tag in value)
                        {
                            if ((string)tag == dgvc.HeaderText)
                            {
                                dgvc.Visible = true;
                            }
                        }
                    }
                }
            }
        }
    }
}
