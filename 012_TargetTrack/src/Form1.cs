using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Galtebex.GPSTime;
using ObtaVex;
using SignalTrack.Collectors;

namespace TargetTrack
{
    /// <summary>
    /// The main window: the receiver panels over the frequency list on the left, the mission (File),
    /// the scan receiver on or off (Receivers), the active sites (Sites) and the DF unit's window
    /// (Tools). A mission's sites come
    /// from its SiteFileName, an XML list of GeoSourceData (a relative name is taken from the mission's
    /// folder); a site with a serial port has its own DF unit, and the local one of these is the DF
    /// panel's source, whose bearings log their frequencies in the list.
    /// </summary>
    public partial class Form1 : Form
    {
        private const string MissionFilter = "Mission files (*.xml)|*.xml|All files (*.*)|*.*";

        private string missionFileName;

        public Form1()
        {
            InitializeComponent();
            frequencyControlUserControl1.FrequencyListDisplay = frequencyListDisplay1;
            frequencyControlUserControl1.HideScanReceiverTab();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            GPSTimeSynchronizer.TimeKeeperStopped += GPSTimeSynchronizer_TimeKeeperStopped;
            GPSTimeSynchronizer.Start();
        }

        private void GPSTimeSynchronizer_TimeKeeperStopped(object sender, TimeKeeperStoppedEventArgs e)
        {
            // A retry would at once open every serial port again, the receivers' too.
            e.KeepTrying = false;
            toolStripStatusLabel1.Text = "GPS time keeper stopped (" + e.Reason + "): the local clock is used.";
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!SaveIfDirty())
            {
                e.Cancel = true;
                return;
            }
            frequencyControlUserControl1.HideScanReceiverTab();
            RemoveSites();
            GPSTimeSynchronizer.Stop();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void newMissionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SaveIfDirty())
            {
                missionFileName = null;
                LoadMission(new MissionFileParameters());
            }
        }

        private void openMissionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!SaveIfDirty()) return;
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = MissionFilter })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    OpenMission(dialog.FileName);
                }
            }
        }

        private void saveMissionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveMission();
        }

        private void saveMissionAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveMissionAs();
        }

        internal void OpenMission(string fileName)
        {
            MissionFileParameters mission;
            using (FileStream stream = File.OpenRead(fileName))
            {
                mission = (MissionFileParameters)new XmlSerializer(typeof(MissionFileParameters)).Deserialize(stream);
            }
            missionFileName = fileName;
            LoadMission(mission);
        }

        internal void SaveMission(string fileName)
        {
            using (FileStream stream = File.Create(fileName))
            {
                new XmlSerializer(typeof(MissionFileParameters)).Serialize(stream, MissionFileParameters.MissionFileSettings);
            }
            missionFileName = fileName;
            MissionFileParameters.MissionFileSettings.IsDirty = false;
            ShowMissionName();
        }

        private bool SaveMission()
        {
            if (missionFileName == null) return SaveMissionAs();
            SaveMission(missionFileName);
            return true;
        }

        private bool SaveMissionAs()
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = MissionFilter })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return false;
                SaveMission(dialog.FileName);
                return true;
            }
        }

        /// <summary>
        /// False when the user cancels.
        /// </summary>
        private bool SaveIfDirty()
        {
            if (!MissionFileParameters.MissionFileSettings.IsDirty) return true;
            switch (MessageBox.Show(this, "Save the changes to the mission?", Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                case DialogResult.Yes:
                    return SaveMission();
                case DialogResult.No:
                    return true;
                default:
                    return false;
            }
        }

        private void LoadMission(MissionFileParameters mission)
        {
            // Reading the file went through the setters, which mark the mission changed.
            mission.IsDirty = false;
            MissionFileParameters.MissionFileSettings = mission;
            frequencyListDisplay1.ClearDisplay();
            foreach (FrequencyItem item in mission.DisplayFrequencies)
            {
                frequencyListDisplay1.AddFrequencyItem(item);
            }
            LoadSites();
            // The scan receiver is built again for the mission's model and port.
            if (scanReceiverToolStripMenuItem.Checked)
            {
                frequencyControlUserControl1.HideScanReceiverTab();
                ShowScanReceiver();
            }
            ShowMissionName();
        }

        private void ShowMissionName()
        {
            Text = "TargetTrack - " + (missionFileName == null ? "New Mission" : Path.GetFileName(missionFileName));
        }

        private void LoadSites()
        {
            RemoveSites();
            string siteFileName = MissionFileParameters.MissionFileSettings.SiteFileName;
            if (string.IsNullOrEmpty(siteFileName)) return;
            if (missionFileName != null)
            {
                siteFileName = Path.Combine(Path.GetDirectoryName(missionFileName), siteFileName);
            }
            List<GeoSourceData> sites;
            try
            {
                using (FileStream stream = File.OpenRead(siteFileName))
                {
                    sites = (List<GeoSourceData>)new XmlSerializer(typeof(List<GeoSourceData>)).Deserialize(stream);
                }
            }
            catch (Exception exc)
            {
                toolStripStatusLabel1.Text = "Sites not loaded: " + exc.Message;
                return;
            }
            foreach (GeoSourceData data in sites)
            {
                if (string.IsNullOrEmpty(data.ComParms.PortName))
                {
                    SourceBucket.AddRealTimeSource(new GeoSource(data));
                    continue;
                }
                GeoSourceWithDFandRX dfSource = new GeoSourceWithDFandRX(data);
                SourceBucket.AddRealTimeSource(dfSource);
                if (data.Locality == GeoSource.GeoSourceLocality.Local)
                {
                    frequencyControlUserControl1.DFSource = dfSource;
                    dfSource.BearingReceived += dfSource_BearingReceived;
                }
                try
                {
                    dfSource.Connect();
                }
                catch (Exception exc)
                {
                    toolStripStatusLabel1.Text = "DF unit of " + data.Name + " not connected: " + exc.Message;
                }
            }
        }

        private void RemoveSites()
        {
            frequencyControlUserControl1.DFSource = null;
            foreach (GeoSource source in SourceBucket.RealTimeSourceBucket.SourceList)
            {
                SourceBucket.DeleteRealTimeSource(source);
            }
        }

        private void dfSource_BearingReceived(object sender, BearingReceivedEventArgs e)
        {
            frequencyControlUserControl1.SignalBearingFoundOnFrequency(e.Bearing.Bearing.Frequency);
        }

        private void frequencyListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frequencyListDisplay1.Show();
        }

        private void scanReceiverToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (scanReceiverToolStripMenuItem.Checked)
            {
                ShowScanReceiver();
            }
            else
            {
                frequencyControlUserControl1.HideScanReceiverTab();
            }
        }

        private void ShowScanReceiver()
        {
            try
            {
                frequencyControlUserControl1.ShowScanReceiverTab();
            }
            catch (Exception exc)
            {
                toolStripStatusLabel1.Text = "Scan receiver not connected: " + exc.Message;
            }
        }

        private void activeSitesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SiteDisplayDialog dialog = new SiteDisplayDialog())
            {
                dialog.ShowDialog(this);
            }
        }

        /// <summary>
        /// The DF unit's own window, on the unit at the address and port of its settings; one at a time.
        /// </summary>
        private void dfUnitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DFForm.Instance != null)
            {
                DFForm.Instance.Activate();
            }
            else
            {
                new DFForm().Show(this);
            }
        }
    }
}
