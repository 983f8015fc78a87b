/*
 * Shows frequency items as rows (DTG, receiver, frequency, squelch) in a read-only grid bound to
 * frequencyDisplayList and raises events when the user tunes, deletes or adds an item to a scan
 * bank. Public methods let the host record signal finds and mark, per source, which item is
 * active; CellFormatting paints the active items and the grid is invalidated after each change.
 * Signal finds and deletions are mirrored into MissionFileParameters.MissionFileSettings so the
 * saved display list follows the grid. A right-button press stores its row index in
 * contextMenuStrip1.Tag, and the tune and scan-bank handlers read that index back when a menu item
 * is chosen.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SignalTrack;
using Galtebex.GaltebexData;

namespace TargetTrack
{
    public partial class FrequencyListDisplay : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Raised by TuneToSelectedFrequency after FrequencyAboutToChange, carrying the chosen
        /// row's item with its Destination already set.
        /// </summary>
        public event System.EventHandler<FrequencyChangeArgs> FrequencyChanged;
        /// <summary>
        /// Raised once for each item that is active at that moment, before FrequencyChanged, so a
        /// listener can react to the frequency being left.
        /// </summary>
        public event System.EventHandler<FrequencyChangeArgs> FrequencyAboutToChange;

        /// <summary>
        /// The handler writes the number of scan banks into the args; contextMenuStrip1_Opening
        /// reads that value back to build the submenu.
        /// </summary>
        public event System.EventHandler<ScanBankRequestArgs> GetScanBankRequest;
        /// <summary>
        /// Carries the clicked row's item and the bank index parsed from the submenu item's text.
        /// </summary>
        public event System.EventHandler<FrequencyChangeArgs> AddToScanBankRequest;

        /// <summary>
        /// Backing list of the grid through frequencyItemBindingSource, so adding, removing or
        /// sorting here changes the grid rows and their indices.
        /// </summary>
        private SortableBindingList<FrequencyItem> frequencyDisplayList = new SortableBindingList<FrequencyItem>();

        /// <summary>
        /// Set by SetFrequencyForSource, by the Frequency setter, and by TuneToSelectedFrequency
        /// when an item is tuned to its own source.
        /// </summary>
        private double frequency;
        
        public FrequencyListDisplay()
        {
            // This call is required by the designer.
            InitializeComponent();
            // Column 0 is the DTG column, so a time shows as hours, minutes, seconds and tenths,
            // for example 14:05:09.3.
            frequencyDataGridView.Columns[0].DefaultCellStyle.Format = "HH:mm:ss.f";
            // Replaces the designer's type-only data source with the live list, so the grid shows
            // real items.
            frequencyItemBindingSource.DataSource = frequencyDisplayList;
            // Gives the grid back its column-visibility menu after a column menu, lent in
            // CellMouseDown, has closed.
            contextMenuStrip1.Closed += (sender, e) => frequencyDataGridView.ContextMenuStrip = contextMenuStrip2;
            // One toggle item per column, keyed by header text; contextMenuStrip2_Opening and
            // showColumns_Click find columns by that text, so headers must stay unique.
            foreach(DataGridViewColumn c in frequencyDataGridView.Columns) 
            {
                ToolStripMenuItem showCol = new ToolStripMenuItem(c.HeaderText);
                showCol.Click += new EventHandler(showColumns_Click);
                if(c.Visible)
                {
                    showCol.Checked=true;
                }
                contextMenuStrip2.Items.Add(showCol);
            }
        }

        public void AddFrequencyItem(FrequencyItem fI)
        {
            frequencyDisplayList.Add(fI);
        }

        public double Frequency 
        {
            get { return frequency; }
            set { frequency = value; }
        }

        /// <summary>
        /// Only items of the given source change: each one becomes active exactly when its
        /// Frequency equals the value, so duplicates of that frequency all become active and none
        /// is active on no match.
        /// </summary>
        public void SetFrequencyForSource(double frequency, FrequencyItem.FrequencySource source)
        {
            this.frequency = frequency;
            foreach (FrequencyItem fi in frequencyDisplayList)
            {
                if (fi.Source == source)
                {
                    fi.Active = fi.Frequency == frequency;
                }
            }
            frequencyDataGridView.Invalidate();
        }

        /// <summary>
        /// Write-only; sets the squelch of the first active item in list order, whatever its
        /// source, and does nothing when no item is active.
        /// </summary>
        public int Squelch
        {
            set
            {
                foreach (FrequencyItem fi in frequencyDisplayList)
                {
                    if (fi.Active)
                    {
                        fi.Squelch = value;
                        frequencyDataGridView.Invalidate();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Clears only the grid's list; the mission file settings keep their display frequencies.
        /// </summary>
        public void ClearDisplay()
        {
            frequencyDisplayList.Clear();
        }

        /// <summary>
        /// Called when signal is found by target tracking.
        /// * Deactivate the items of the source and remove the one with the same frequency.
        /// * Add a new item with the current DTG.
        /// </summary>
        public void SignalFoundOnFrequency(double frequency, FrequencyItem.FrequencySource source, int squelch, bool active)
        {
            // Holds the first same-source item whose frequency matches after rounding to six
            // decimals, e.g. 145.5000001 and 145.5 both give 145.5.
            FrequencyItem fi = null;
            foreach (FrequencyItem fil in frequencyDisplayList)
            {
                if (fil.Source == source)
                {
                    fil.Active = false;
                    if (fi == null && Math.Round(fil.Frequency, 6) == Math.Round(frequency, 6))
                    {
                        // The loop goes on past the first match, so same-source items later in the
                        // list are deactivated too.
                        fi = fil;
                    }
                }
            }
            // A frequency found again is removed and then added anew with a fresh DTG, so it is
            // not listed twice for one source.
            if (fi != null)
            {
                frequencyDisplayList.Remove(fi);
                MissionFileParameters.MissionFileSettings.RemoveDisplayFrequency(fi);
            }
            // The new item is active only if the caller says so, which can leave the source with
            // no active item.
            fi = new FrequencyItem
            {
                Frequency = frequency,
                DTG = TimeSynchronizer.Now,
                Active = active,
                Squelch = squelch,
                Source =source
            };
            MissionFileParameters.MissionFileSettings.AddDisplayFrequency(fi);
            frequencyDisplayList.Add(fi);
            // Sorting reorders the rows, so a row index captured before this call may now point at
            // a different item.
            frequencyDisplayList.Sort("DTG");
        }

        /// <summary>
        /// * Deactivate the items of the same source and take over the state of the matching one.
        /// </summary>
        public void ActivateFrequencyItem(FrequencyItem fI)
        {
            // Matches by exact Frequency and source; same-source items before the match are
            // deactivated, the match takes fI's Active, and the return leaves later items
            // untouched, so with no match every same-source item ends inactive.
            foreach (FrequencyItem fi in frequencyDisplayList)
            {
                if (fI.Source == fi.Source)
                {
                    fi.Active = false;
                    if (fI.Frequency == fi.Frequency)
                    {
                        fi.Active = fI.Active;
                        frequencyDataGridView.Invalidate();
                        fi.Source = fI.Source;
                        frequencyDataGridView.Invalidate();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The invalidate repaints the rows, since the highlight in CellFormatting depends on
        /// Active.
        /// </summary>
        public void DeactivateAllForSource(FrequencyItem.FrequencySource src)
        {
            foreach (FrequencyItem fi in frequencyDisplayList)
            {
                if(fi.Source == src)
                {
                    fi.Active = false;
                }
            }
            frequencyDataGridView.Invalidate();
        }

        /// <summary>
        /// A double click on the header row (index -1) is ignored; destination None updates
        /// Frequency only for items whose Source is also None.
        /// </summary>
        private void frequencyDataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int rowIndex = e.RowIndex;
            if (rowIndex >= 0)
            {
                TuneToSelectedFrequency(rowIndex, FrequencyItem.FrequencySource.None);
            }
        }
        /// <summary>
        /// Announces every active item with FrequencyAboutToChange, then sets the chosen row's
        /// Destination and raises FrequencyChanged; nothing is raised to a missing subscriber.
        /// </summary>
        private void TuneToSelectedFrequency(int rowIndex, FrequencyItem.FrequencySource destination)
        {
            if (FrequencyAboutToChange != null)
            {
                foreach (FrequencyItem fi in frequencyDisplayList)
                {
                    if (fi.Active)
                    {
                        fi.Destination = destination;
                        FrequencyAboutToChange(this, new FrequencyChangeArgs { FrequencyItem = fi });
                    }
                }
            }
            FrequencyItem selectedFrequency = frequencyDataGridView.Rows[rowIndex].DataBoundItem as FrequencyItem;
            selectedFrequency.Destination = destination;
            // Frequency follows only when the item goes back to its own receiver, e.g. a Scan item
            // tuned to Scan; a DF item sent to Scan leaves it unchanged.
            if (selectedFrequency.Destination == selectedFrequency.Source)
            {
                Frequency = selectedFrequency.Frequency;
            }
            if (FrequencyChanged != null)
            {
                FrequencyChanged(this, new FrequencyChangeArgs { FrequencyItem = selectedFrequency });
            }
        }

        private void panel3_Paint(object sender, PaintEventArgs e)
        {
            // Draws a two-pixel X that marks panel3 as the close button.
            Pen xPen = new Pen(Color.Black, 2.0f);
            e.Graphics.DrawLine(xPen, 2, 2, panel3.Width-2, panel3.Height-2);
            e.Graphics.DrawLine(xPen, panel3.Width-2, 2, 2, panel3.Height-2);
            xPen.Dispose();
        }

        private void panel3_MouseEnter(object sender, EventArgs e)
        {
            panel3.BackColor = Color.LightBlue;
        }

        private void panel3_MouseLeave(object sender, EventArgs e)
        {
            // Restores the header panel's colour when the pointer leaves the close button.
            panel3.BackColor = panel1.BackColor;
        }

        private void panel3_MouseClick(object sender, MouseEventArgs e)
        {
            // Only hides the control; its list and state remain and it can be shown again.
            this.Hide();
        }

        private void frequencyDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Runs for each cell painted; rows of active items get a blue background with red text
            // and all others keep the default style.
            FrequencyItem selectedFrequency = frequencyDataGridView.Rows[e.RowIndex].DataBoundItem as FrequencyItem;
            if (selectedFrequency.Active)
            {
                e.CellStyle.BackColor = Color.PowderBlue;
                e.CellStyle.ForeColor = Color.Red;
            }
        }

        private void frequencyDataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // With FullRowSelect, Cells[0].Selected stands for the row being selected, which
                // deleteToolStripMenuItem_Click also relies on.
                if (e.RowIndex >= 0 && !frequencyDataGridView.Rows[e.RowIndex].Cells[0].Selected)
                {
                    // Without Shift or Ctrl a right-click on an unselected row replaces the
                    // selection; with either key it is added to it.
                    if ((ModifierKeys & Keys.Shift) != Keys.Shift && (ModifierKeys & Keys.Control) != Keys.Control)
                    {
                        foreach (DataGridViewRow row in frequencyDataGridView.Rows)
                            row.Cells[0].Selected = false;
                    }
                    frequencyDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
                }
                // Mono's grid opens only its own menu: a cell's column lends it its menu until that
                // menu closes.
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && frequencyDataGridView.Columns[e.ColumnIndex].ContextMenuStrip != null)
                {
                    frequencyDataGridView.ContextMenuStrip = frequencyDataGridView.Columns[e.ColumnIndex].ContextMenuStrip;
                }
            }
            // Stored for every button press, including -1 for a header, and read later by the tune
            // and scan-bank handlers.
            contextMenuStrip1.Tag = e.RowIndex;
        }

        private void tuneToToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Tag stays null only until the first mouse press on a cell.
            if ( contextMenuStrip1.Tag != null)
            {
                int rowIndex = (int)contextMenuStrip1.Tag;
                // The designer tags the DF item "0" and the Scan item "1"; any other tag is
                // treated as Scan.
                if ((string)((ToolStripMenuItem)sender).Tag == "0")
                {
                    TuneToSelectedFrequency(rowIndex, FrequencyItem.FrequencySource.DF);
                }
                else
                {
                    TuneToSelectedFrequency(rowIndex, FrequencyItem.FrequencySource.Scan);
                }
            }
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Rows are collected first because removing items from the bound list changes the Rows
            // collection being walked.
            List<DataGridViewRow> rowsToDelete = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in frequencyDataGridView.Rows)
            {
                if (row.Cells[0].Selected)
                {
                    rowsToDelete.Add( row);                    
                }
            }
            foreach (DataGridViewRow row in rowsToDelete)
            {
                FrequencyItem fI = row.DataBoundItem as FrequencyItem;
                frequencyDisplayList.Remove(fI);
                MissionFileParameters.MissionFileSettings.RemoveDisplayFrequency(fI);
            }
        }

        /// <summary>
        /// The grid itself removes the row; this handler only removes the item from the mission
        /// file settings.
        /// </summary>
        private void frequencyDataGridView_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            FrequencyItem fI = e.Row.DataBoundItem as FrequencyItem;
            MissionFileParameters.MissionFileSettings.RemoveDisplayFrequency(fI);
        }

        /// <summary>
        /// Refreshes the check marks from each column's current visibility, e.g. after
        /// DisplayedColumns has been set.
        /// </summary>
        private void contextMenuStrip2_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            foreach (DataGridViewColumn c in frequencyDataGridView.Columns)
            {
                foreach (ToolStripMenuItem tsI in contextMenuStrip2.Items)
                {
                    if (tsI.Text == c.HeaderText)
                    {
                        tsI.Checked = c.Visible;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The items do not toggle on click, so Checked holds the state set at opening: a checked
        /// (visible) column is hidden and an unchecked one shown.
        /// </summary>
        private void showColumns_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem showCol = (ToolStripMenuItem)sender;
            foreach (DataGridViewColumn c in frequencyDataGridView.Columns)
            {
                if (c.HeaderText == showCol.Text)
                {
                    c.Visible = !showCol.Checked;
                    frequencyDataGridView.Invalidate();
                    break;
                }
            }
        }

        /// <summary>
        /// Header texts of the visible columns; the setter shows only columns named in the list,
        /// e.g. DTG and Frequency hide RX and Sq, while null leaves all unchanged and unknown names
        /// are ignored.
        /// </summary>
        public ArrayList DisplayedColumns
        {
            get
            {
                ArrayList columns = new ArrayList();
                foreach (DataGridViewColumn c in frequencyDataGridView.Columns)
                {
                    if (c.Visible)
                    {
                        columns.Add(c.HeaderText);
                    }
                }
                return columns;
            }
            set
            {
                if (value != null)
                {
                    foreach (DataGridViewColumn c in frequencyDataGridView.Columns)
                    {
                        c.Visible = false;
                        foreach (object o in value)
                        {
                            if ((string)o == c.HeaderText)
                            {
                                c.Visible = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asks again with zero banks and discards the answer; the submenu was already filled when
        /// contextMenuStrip1 opened.
        /// </summary>
        private void addToScanBankToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            if (GetScanBankRequest != null)
            {
                GetScanBankRequest(this, new ScanBankRequestArgs { nBanks = 0 });
            }
        }

        /// <summary>
        /// With three banks the submenu lists Scan Bank 0, Scan Bank 1 and Scan Bank 2; with zero,
        /// or no subscriber, the item is hidden.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ScanBankRequestArgs args = new ScanBankRequestArgs();
            if (GetScanBankRequest != null)
            {
                GetScanBankRequest(this, args);
            }
            if (args.nBanks > 0)
            {
                addToScanBankToolStripMenuItem.Visible = true;
                addToScanBankToolStripMenuItem.DropDownItems.Clear();
                for (int i = 0; i < args.nBanks; ++i)
                {
                    addToScanBankToolStripMenuItem.DropDownItems.Add(new ToolStripMenuItem("Scan Bank " + i.ToString()));
                }
            }
            else
            {
                addToScanBankToolStripMenuItem.Visible = false;
            }
        }

        private void addToScanBankToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (contextMenuStrip1.Tag != null)
            {
                int rowIndex = (int)contextMenuStrip1.Tag;
                FrequencyItem selectedFrequency = frequencyDataGridView.Rows[rowIndex].DataBoundItem as FrequencyItem;
                // Reverses the text built in contextMenuStrip1_Opening: Scan Bank 2 trims to 2,
                // parsed as bank 2.
                string s = e.ClickedItem.Text.Replace("Scan Bank", "").Trim();
                FrequencyChangeArgs args = new FrequencyChangeArgs
                {
                    FrequencyItem = selectedFrequency,
                    bank = int.Parse(s)
                };
                if(AddToScanBankRequest != null)
                {
                    AddToScanBankRequest(this, args);
                }
            }
        }
    }
    /// <summary>
    /// Event data for tuning and scan-bank requests; FrequencyItem is the row concerned and bank is
    /// the target scan bank index.
    /// </summary>
    public class FrequencyChangeArgs : EventArgs
    {
        public FrequencyItem FrequencyItem
        {
            set;
            get;
        }
        public bool Scanning 
        {
            set;
            get;
        }
        public int bank
        {
            set;
            get;
        }
        public bool Searching
        {
            set;
            get;
        }
    }
    /// <summary>
    /// The GetScanBankRequest handler writes the number of available scan banks into nBanks.
    /// </summary>
    public class ScanBankRequestArgs : EventArgs
    {
        public int nBanks;
    }
}
