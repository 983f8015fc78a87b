/*
 * Wraps a direction-finder panel and a scan-receiver panel in two tabs and lets the host program
 * treat them as one control. Most properties pass straight through to one panel, and each panel's
 * frequency and connection events are raised again as this control's own events. Squelch and
 * volume changes are saved to user settings as they happen, and Load reads them back. A one-second
 * startup timer then makes the DF panel the active one. After that, selecting a tab decides which
 * panel is Active, and the lock button makes the DF frequency follow the scan receiver.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using SignalTrack.Collectors;
using TargetTrack;

namespace TargetTrack
{
    public partial class FrequencyControlUserControl : UserControl
    {
        /// <summary>
        /// Created in Load and stopped on its first tick, so it fires only once. It is a Windows
        /// Forms timer, so the tick runs on the UI thread.
        /// </summary>
        private Timer startupTimer;

        /// <summary>
        /// Hidden from the designer's property grid, so the designer never writes a source into
        /// InitializeComponent.
        /// </summary>
        [Browsable(false)]
        public GeoSourceWithDFandRX DFSource
        {
            get { return dfReceiverUserInterfaceControl.Source; }
            set { dfReceiverUserInterfaceControl.Source = value; }
        }

        [Browsable(false)]
        public SignalTrack.Devices.Receiver ScanReceiver
        {
            get { return scanReceiverUserControl1.Receiver; }
        }

        public bool DFFrequencyControlEnabled
        {
            get { return dfReceiverUserInterfaceControl.Enabled; }
            set { dfReceiverUserInterfaceControl.Enabled = value; }

        }
        public bool DFFrequencyAdjustmentEnabled
        {
            get { return dfReceiverUserInterfaceControl.FrequencyAdjustmentEnabled; }
            set { dfReceiverUserInterfaceControl.FrequencyAdjustmentEnabled = value; }
        }

        public double DFFrequency
        {
            get { return dfReceiverUserInterfaceControl.Frequency; }
            set { dfReceiverUserInterfaceControl.Frequency = value; }
        }
        /// <summary>
        /// Write-only. It calls SetFrequencyDisplay, the same as SetDFFrequencyDisplay, rather than
        /// assigning the panel's Frequency property.
        /// </summary>
        public double DFFrequencyDisplay
        {
            set { dfReceiverUserInterfaceControl.SetFrequencyDisplay(value); }
        }

        public double ScanReceiverFrequency 
        { 
            get { return scanReceiverUserControl1.Frequency; }
            set { scanReceiverUserControl1.Frequency = value; }
        }

        /// <summary>
        /// Get the last frequency the scan receiver was on,
        /// or the frequency the scan receiver actually is on if
        /// no last frequency is recorded
        /// </summary>
        public double ScanReceiverLastFrequency
        {
            // Treats any LastFrequency of 0 or less as "not recorded". With the designer value of
            // 0 and a scan frequency of 162.55, the getter returns 162.55.
            get 
            {
                if (scanReceiverUserControl1.LastFrequency > 0.0)
                {
                    return scanReceiverUserControl1.LastFrequency;
                }
                return scanReceiverUserControl1.Frequency;
            }
            // Writes LastFrequency directly. Setting 0 therefore makes the getter fall back to the
            // current scan frequency again.
            set { scanReceiverUserControl1.LastFrequency = value; }
        }

        public event EventHandler<FrequencyChangeArgs> DFFrequencyChanged;
        public event EventHandler<FrequencyChangeArgs> DFFrequencyAboutToChange;
        public event EventHandler<FrequencyChangeArgs> DFFrequencyDoneChanging;
        public event EventHandler<FrequencyChangeArgs> ScanFrequencyChanged;
        public event EventHandler<FrequencyChangeArgs> ScanFrequencyAboutToChange;
        public event EventHandler<FrequencyChangeArgs> ScanFrequencyDoneChanging;
        public event EventHandler<FrequencyChangeArgs> PassFrequencyEntered;
        public event EventHandler ScanConnectionClosed;
        public event EventHandler ScanConnectionReady;

        public void SetDFFrequencyDisplay(double value)
        {
            dfReceiverUserInterfaceControl.SetFrequencyDisplay(value);
        }
        /// <summary>
        /// Unlike DFSquelch, this setter saves nothing itself. A volume is saved only through the
        /// DF panel's VolumeChanged handler.
        /// </summary>
        private int DFVolume
        {
            get { return dfReceiverUserInterfaceControl.Volume; }
            set { dfReceiverUserInterfaceControl.Volume = value; }
        }
        /// <summary>
        /// The setter stores the value in user settings and saves them at once. Because Load
        /// assigns this from the same setting, the stored value is written back on every load.
        /// </summary>
        private int DFSquelch
        {
            get { return dfReceiverUserInterfaceControl.Squelch; }
            set 
            { 
                dfReceiverUserInterfaceControl.Squelch = value;
                TargetTrack.Properties.Settings.Default.DFSquelchSetting = value;
                TargetTrack.Properties.Settings.Default.Save();
            }
        }
        /// <summary>
        /// Only the DF panel's scan and search are stopped. The scan receiver panel is not touched.
        /// </summary>
        public void StopScanAndSearch()
        {
            dfReceiverUserInterfaceControl.StopScan ();
            dfReceiverUserInterfaceControl.StopSearch ();
        }
        /// <summary>
        /// One list display is shared by both panels. The getter reads it back from the DF panel
        /// only.
        /// </summary>
        public FrequencyListDisplay FrequencyListDisplay
        {
            get { return dfReceiverUserInterfaceControl.FrequencyListDisplay; }
            set 
            { 
                dfReceiverUserInterfaceControl.FrequencyListDisplay = value;
                scanReceiverUserControl1.FrequencyListDisplay = value;
            }
        }
        public double DFScanHoldTime
        {
            get { return dfReceiverUserInterfaceControl.ScanHoldTime; }
            set { dfReceiverUserInterfaceControl.ScanHoldTime = value; }
        }
        public double ScanRXScanHoldTime
        {
            get { return scanReceiverUserControl1.ScanHoldTime; }
            set { scanReceiverUserControl1.ScanHoldTime = value; }
        }
        public double DFSearchHoldTime
        {
            get { return dfReceiverUserInterfaceControl.SearchHoldTime; }
            set { dfReceiverUserInterfaceControl.SearchHoldTime = value; }
        }
        public double ScanRXSearchHoldTime
        {
            get { return scanReceiverUserControl1.SearchHoldTime; }
            set { scanReceiverUserControl1.SearchHoldTime = value; }
        }

        public FrequencyControlUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stamps the item's source as DF, and only when someone subscribes. The same args object
        /// is changed in place before it is raised again with this control as the sender.
        /// </summary>
        private void dfReceiverUserInterfaceControl_FrequencyChanged(object sender, FrequencyChangeArgs e)
        {
            if (DFFrequencyChanged != null)
            {
                e.FrequencyItem.Source = FrequencyItem.FrequencySource.DF;
                DFFrequencyChanged(this, e);
            }
        }

        /// <summary>
        /// Restores the scan panel first, then the DF panel, from user settings. The startup timer
        /// then flips the active panel one second (1000 ms) later.
        /// </summary>
        private void FrequencyControlUserControl_Load(object sender, EventArgs e)
        {
            scanReceiverUserControl1.Squelch = Properties.Settings.Default.ScanReceiverSquelch;
            scanReceiverUserControl1.Volume = Properties.Settings.Default.ScanReceiverVolume;
            scanReceiverUserControl1.Frequency = Properties.Settings.Default.LastScanFrequency;

            DFVolume = Properties.Settings.Default.DFVolumeSetting;
            DFSquelch = Properties.Settings.Default.DFSquelchSetting;
            startupTimer = new Timer();
            startupTimer.Interval = 1000;
            startupTimer.Tick += new EventHandler(startupTimer_Tick);
            startupTimer.Start();
        }

        private void startupTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first so this handler runs only once.
            startupTimer.Stop();
            // Makes the DF panel active and the scan panel inactive, whichever tab is showing.
            // This reverses the designer's starting flags, where DF is inactive and scan is
            // active.
            dfReceiverUserInterfaceControl.Active = true;
            scanReceiverUserControl1.Active = false;
        }


        private void dfReceiverUserInterfaceControl_SquelchChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.DFSquelchSetting = dfReceiverUserInterfaceControl.Squelch;
            Properties.Settings.Default.Save();
        }

        private void dfReceiverUserInterfaceControl_VolumeChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.DFVolumeSetting = dfReceiverUserInterfaceControl.Volume;
            Properties.Settings.Default.Save();
        }

        private void dfReceiverUserInterfaceControl_FrequencyAboutToChange(object sender, FrequencyChangeArgs e)
        {
            if (DFFrequencyAboutToChange != null)
            {
                    DFFrequencyAboutToChange(this, e);
            }
        }

        private void dfReceiverUserInterfaceControl_FrequencyDoneChanging(object sender, FrequencyChangeArgs e)
        {
            if (DFFrequencyDoneChanging != null)
            {
                DFFrequencyDoneChanging(this, e);
            }
        }

        private void scanReceiverUserControl1_FrequencyChanged(object sender, FrequencyChangeArgs e)
        {
            if (ScanFrequencyChanged != null)
            {
                ScanFrequencyChanged(this, e);
            }
        }

        private void scanReceiverUserControl1_FrequencyAboutToChange(object sender, FrequencyChangeArgs e)
        {
            if (ScanFrequencyAboutToChange != null)
            {
                ScanFrequencyAboutToChange(this, e);
            }
        }

        /// <summary>
        /// ContinouslyPollForFrequency is true only while the lock button is checked. In that state
        /// the DF panel is retuned to the scan frequency before the event goes out. For example,
        /// with scan at 162.55 and DF at 0, DF becomes 162.55. If the two are already equal,
        /// nothing is assigned.
        /// </summary>
        private void scanReceiverUserControl1_FrequencyDoneChanging(object sender, FrequencyChangeArgs e)
        {
            if ((scanReceiverUserControl1.ContinouslyPollForFrequency) && (
                dfReceiverUserInterfaceControl.Frequency != scanReceiverUserControl1.Frequency))
            {
                dfReceiverUserInterfaceControl.Frequency = scanReceiverUserControl1.Frequency;
            }
            if (ScanFrequencyDoneChanging != null)
            {
                ScanFrequencyDoneChanging(this, e);
            }
        }

        private void scanReceiverUserControl1_SquelchChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.ScanReceiverSquelch = scanReceiverUserControl1.Squelch;
            Properties.Settings.Default.Save();
        }

        private void scanReceiverUserControl1_VolumeChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.ScanReceiverVolume = scanReceiverUserControl1.Volume;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Both the scan panel's ConnectionReady and ScanConnectionReady events are wired to this
        /// handler, so subscribers may be notified by either.
        /// </summary>
        private void scanReceiverUserControl1_ScanConnectionReady(object sender, EventArgs e)
        {
            if (ScanConnectionReady != null)
            {
                ScanConnectionReady(this, e);
            }
        }

        /// <summary>
        /// Both ConnectionClosed and ScanConnectonClosed are wired here. The event is raised with
        /// null args instead of the incoming e.
        /// </summary>
        private void scanReceiverUserControl1_ScanConnectonClosed(object sender, EventArgs e)
        {
            if (ScanConnectionClosed != null)
            {
                ScanConnectionClosed(this, null);
            }
        }

        /// <summary>
        /// Signature used to hand the DF update to the UI thread in SignalBearingFoundOnFrequency.
        /// </summary>
        private delegate void SignalFoundOnFrequency(double frequency);

        public void SignalBearingFoundOnFrequency(double frequency)
        {
            // When called off the UI thread, the work is queued with BeginInvoke and the method
            // returns without waiting. The anonymous method ignores its argument and uses the
            // captured frequency, which is the same value.
            if (this.InvokeRequired)
            {
                SignalFoundOnFrequency d = delegate {
                    dfReceiverUserInterfaceControl.SignalFoundOnFrequency(frequency, FrequencyItem.FrequencySource.DF);
                };
                this.BeginInvoke(d, new object[] { frequency });
                return;
            }
            dfReceiverUserInterfaceControl.SignalFoundOnFrequency(frequency, FrequencyItem.FrequencySource.DF);
        }
        /// <summary>
        /// Reads the frequency from the scan panel's Receiver device rather than from the panel's
        /// Frequency property. Receiver must be set first, or the call throws a
        /// NullReferenceException.
        /// </summary>
        public void SignalFoundOnScanReceiver()
        {
            scanReceiverUserControl1.SignalFoundOnFrequency(ScanReceiver.Frequency, FrequencyItem.FrequencySource.Scan);
        }
        /// <summary>
        /// Invalidate makes DrawItem repaint the tab header in its enabled colours, and then the
        /// scan panel connects.
        /// </summary>
        public void ShowScanReceiverTab()
        {
            tabPage2.Enabled = true;
            tabControl1.Invalidate();
            scanReceiverUserControl1.Connect();
        }

        /// <summary>
        /// Disabling the page makes tabControl1_Selecting refuse it, and the repaint greys its
        /// title. The lock button is hidden as well before the panel disconnects.
        /// </summary>
        public void HideScanReceiverTab()
        {
            tabPage2.Enabled = false;
            tabControl1.Invalidate();
            tuneToScanBtn.Hide();
            scanReceiverUserControl1.Disconnect();
        }

        /// <summary>
        /// Needed because the tab control uses OwnerDrawFixed, so every tab title is painted here.
        /// </summary>
        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            System.Drawing.Rectangle tabTextArea = tabControl1.GetTabRect(e.Index);
            System.Drawing.StringFormat sf = new System.Drawing.StringFormat();
            TabPage thisTab = tabControl1.TabPages[e.Index];
            sf.Alignment = System.Drawing.StringAlignment.Center;
            sf.Trimming = System.Drawing.StringTrimming.None;

            // A grey divider line is drawn on the left edge of the second tab only while that tab
            // is selected.
            if (tabControl1.SelectedIndex == 1 && e.Index == 1)
            {
                // Draw left-hand divider
                using (System.Drawing.Pen dividerLinePen = new System.Drawing.Pen(System.Drawing.SystemColors.GrayText))
                {
                    e.Graphics.DrawLine(dividerLinePen, tabTextArea.Left, tabTextArea.Top, 
                        tabTextArea.Left, tabTextArea.Bottom);
                }
            }

            // Disabled tabs are drawn in grey text. Enabled tabs use their ForeColor, and
            // unselected ones shift their text by 2 px right and 3 px down.
            if (thisTab.Enabled == false)
            {
                using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.SystemColors.GrayText))
                {
                    e.Graphics.DrawString(thisTab.Text, e.Font, brush, tabTextArea, sf);
                }
            }
            else
            {
                using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(thisTab.ForeColor))
                {
                    if (e.Index != this.tabControl1.SelectedIndex)
                    {
                        tabTextArea.Offset(2, 3);
                    }
                    e.Graphics.DrawString(thisTab.Text, e.Font, brush, tabTextArea, sf);
                }
            }

        }
        /// <summary>
        /// Focuses whichever panels are currently flagged Active, checking DF first.
        /// </summary>
        public void FocusFrequencyControl()
        {
            if (dfReceiverUserInterfaceControl.Active)
            {
                dfReceiverUserInterfaceControl.FocusFrequencyControl();
            }
            if (scanReceiverUserControl1.Active)
            {
                scanReceiverUserControl1.FocusFrequencyControl();
            }
        }

        /// <summary>
        /// Cancelling for a disabled page is what keeps the scan tab unreachable after
        /// HideScanReceiverTab.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (e.TabPage.Enabled == false)
            {
                e.Cancel = true;
            }
            else
            {
                // Clears both flags first, then sets the one that matches SelectedIndex: 0 is the
                // DF panel and 1 is the scan panel. Any other index leaves both inactive.
                dfReceiverUserInterfaceControl.Active = false;
                scanReceiverUserControl1.Active = false;
                switch (tabControl1.SelectedIndex)
                {
                    case 0:
                        dfReceiverUserInterfaceControl.Active = true;
                        break;
                    case 1:
                        scanReceiverUserControl1.Active = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Forwards the DF panel as the sender, unlike the other handlers, which pass this control.
        /// </summary>
        private void dfReceiverUserInterfaceControl_PassFrequencyEntered(object sender, FrequencyChangeArgs e)
        {
            if (PassFrequencyEntered != null)
            {
                PassFrequencyEntered(sender, e);
            }
        }

        public void EnterPassFrequencyNow()
        {
            dfReceiverUserInterfaceControl.AddPassFrequency();
        }

        /// <summary>
        /// In Button appearance, a click has already toggled Checked by the time this runs. Checked
        /// locks the DF frequency to the scan receiver through
        /// scanReceiverUserControl1_FrequencyDoneChanging and turns off manual tuning on both
        /// panels. Unchecked restores manual tuning on both.
        /// </summary>
        private void tuneToScanBtn_Click(object sender, EventArgs e)
        {
            if (tuneToScanBtn.Checked)
            {
                tuneToScanBtn.Text = "Unlock";
                scanReceiverUserControl1.ContinouslyPollForFrequency = true;
                scanReceiverUserControl1.FrequencyAdjustmentEnabled = false;
                dfReceiverUserInterfaceControl.FrequencyAdjustmentEnabled = false;
            }
            else
            {
                tuneToScanBtn.Text = "Lock to Scan RX";
                scanReceiverUserControl1.ContinouslyPollForFrequency = false;
                scanReceiverUserControl1.FrequencyAdjustmentEnabled = true;
                dfReceiverUserInterfaceControl.FrequencyAdjustmentEnabled = true;
            }
        }

        /// <summary>
        /// The active panel's frequency is copied to the other panel. If both were active, the
        /// second step would copy back the value just written, so the scan frequency would win.
        /// </summary>
        public void SynchronizeFrequencies()
        {
            if (scanReceiverUserControl1.Active)
            {
                dfReceiverUserInterfaceControl.Frequency = scanReceiverUserControl1.Frequency;
            }
            if (dfReceiverUserInterfaceControl.Active)
            {
                scanReceiverUserControl1.Frequency = dfReceiverUserInterfaceControl.Frequency;
            }
        }
    }
}
