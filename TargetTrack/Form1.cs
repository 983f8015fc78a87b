using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Xml.Serialization;
using Audio_File_Control;
using GallaTra;
using Galtebex.GaltebexData;
using Galtebex.GeoConversion;
using Galtebex.GPSTime;
using ObtaVex;
using SignalTrack.Collectors;
using SignalTrack.Data;
using TargetTrackCDB;
using TargetTrackCDB.Data;
using TargetTrackCDB.Forms;
using TargetTrackCDB.Helpers;

namespace TargetTrack
{
    /// <summary>
    /// The main window: the receiver panels over the frequency list on the left, the map with its
    /// toolbar in the centre, the mission (File), the scan receiver on or off (Receivers), the active
    /// sites (Sites), the intercept database (Database) and the DF unit's window (Tools). A mission's
    /// sites come from its SiteFileName, an XML list of GeoSourceData (a relative name is taken from
    /// the mission's folder); a site with a serial port has its own DF unit, and the local one of these
    /// is the DF panel's source, whose bearings log their frequencies in the list. The map is the world
    /// map, or the geo-referenced bitmap of the mission's MapFileName. Database reaches the intercept
    /// database (Hub): the exports and the training package take the intercepts selected in Search, or
    /// all of them while Search is not open. The audio recorder and player (AudioControl) lies
    /// under the map with its intercept list beside it: its DF channel records into the mission's
    /// LeftChannelAudioDirectory and its scan channel, shown with the scan receiver, into
    /// RightChannelAudioDirectory; each finished take is tagged and added to the database.
    /// </summary>
    public partial class Form1 : Form
    {
        private const string MissionFilter = "Mission files (*.xml)|*.xml|All files (*.*)|*.*";

        private const string ArchiveFilter = "Archives (*.zip)|*.zip|All files (*.*)|*.*";

        // The share of the recorder's height that its upper part, the scan channel's place, takes.
        private const float ScanChannelShare = 126f / 286f;

        private string missionFileName;
        private SolvanexMapUserControl map;

        private SearchForm searchForm;

        // The receivers' frequencies as last fed to the audio channels, and as they were when the
        // channels' takes began.
        private double dfFrequency;
        private double scanFrequency;
        private double dfTakeFrequency;
        private double scanTakeFrequency;

        // The bearings of every DF site heard while the DF channel records its take.
        private readonly List<DisplayBearing> takeBearings = new List<DisplayBearing>();

        // The recorder's full height, as laid out in the window's font.
        private readonly int recorderHeight;

        public Form1()
        {
            InitializeComponent();
            frequencyControlUserControl1.FrequencyListDisplay = frequencyListDisplay1;
            frequencyControlUserControl1.HideScanReceiverTab();
            ShowMap(new SolvanexGMapControl());
            audioControl1.InterceptDisplay = interceptDisplay1;
            audioControl1.BuildTimeLines(AppStorageHelper.GetDFInterceptDirectories().ToList(), AppStorageHelper.GetScanReceiverDirectories().ToList());
            SetAudioDirectories();
            audioControl1.SetLeftChannelToCurrentTime();
            recorderHeight = recorderPanel.Height;
            // The scan channel shows while the scan receiver is connected, which it is not at start.
            if (audioControl1.RightChannelDisplayed) audioControl1.HideScanReceiverControls();
            FitRecorder(false);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            GPSTimeSynchronizer.TimeKeeperStopped += GPSTimeSynchronizer_TimeKeeperStopped;
            GPSTimeSynchronizer.Start();
            // At the first start there is no intercept database yet: it is copied from the template.
            string database = Hub.ConnectionString.Split('=')[1];
            if (!File.Exists(database)) Hub.MakeNewDatabaseFile(database);
            Hub.AddRecordSuccess += (source, args) => ShowDatabaseStatus("Record added to the database.");
            Hub.AddRecordFailed += (source, args) => ShowDatabaseStatus("A record could not be added to the database.");
            Hub.DataExportSuccess += (source, args) => ShowDatabaseStatus("Archive exported.");
            Hub.DataExportFailed += (source, args) => ShowDatabaseStatus("Archive export failed.");
            Hub.DataImportSuccess += (source, args) => ShowDatabaseStatus("Archive imported.");
            Hub.DataImportFailed += (source, args) => ShowDatabaseStatus("Archive import failed.");
            Hub.TrainingPackageReady += (source, fileName) => ShowDatabaseStatus("Training package " + fileName + " ready.");
            Hub.RecordsRecoveredProgress += (source, args) => ShowDatabaseStatus("Rebuilding the database: " + Hub.RecordsRecovered + " records recovered.");
            Hub.PlaybackSelected += Hub_PlaybackSelected;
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
            // Dispose through the AudioControl: it ends the takes in progress, which are saved, and
            // keeps the timelines.
            audioControl1.SaveSettings();
            audioControl1.Dispose();
            frequencyControlUserControl1.HideScanReceiverTab();
            RemoveSites();
            GPSTimeSynchronizer.Stop();
            SavePlacemarks();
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
            SetAudioDirectories();
            if (!string.IsNullOrEmpty(mission.MapFileName))
            {
                OpenBitmapMap(mission.MapFileName);
            }
            else if (!(map is SolvanexGMapControl))
            {
                ShowMap(new SolvanexGMapControl());
            }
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
            if (string.IsNullOrEmpty(MissionFileParameters.MissionFileSettings.SiteFileName)) return;
            List<GeoSourceData> sites;
            try
            {
                using (FileStream stream = File.OpenRead(SiteFilePath))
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
                dfSource.BearingReceived += (sender, e) => map.UpdateMapData(SourceBucket.RealTimeSourceBucket);
                dfSource.BearingReceived += dfSource_BearingHeard;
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

        private string SiteFilePath
        {
            get
            {
                string siteFileName = MissionFileParameters.MissionFileSettings.SiteFileName;
                return missionFileName == null ? siteFileName : Path.Combine(Path.GetDirectoryName(missionFileName), siteFileName);
            }
        }

        /// <summary>
        /// Writes the sites of the bucket to the mission's site file (Sites.xml beside the mission when
        /// it names none).
        /// </summary>
        private void SaveSites()
        {
            if (string.IsNullOrEmpty(MissionFileParameters.MissionFileSettings.SiteFileName))
            {
                MissionFileParameters.MissionFileSettings.SiteFileName = "Sites.xml";
            }
            using (FileStream stream = File.Create(SiteFilePath))
            {
                new XmlSerializer(typeof(List<GeoSourceData>)).Serialize(stream, SourceBucket.RealTimeSourceBucket.SourceList.Select(source => source.Data).ToList());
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
                if (!audioControl1.RightChannelDisplayed) audioControl1.ShowScanReceiverControls();
                audioControl1.SetRightChannelToCurrentTime();
            }
            else
            {
                frequencyControlUserControl1.HideScanReceiverTab();
                if (audioControl1.RightChannelDisplayed) audioControl1.HideScanReceiverControls();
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
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    SaveSites();
                    map.UpdateMapData(SourceBucket.RealTimeSourceBucket);
                }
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

        private void ShowMap(SolvanexMapUserControl newMap)
        {
            if (map != null)
            {
                SavePlacemarks();
                mapPanel.Controls.Remove(map.mapToolStrip);
                map.mapToolStrip.Dispose();
                map.Dispose();
                // The site widgets the old map held went with it; the new map makes them again.
                SourceDisplayManager.SourceDisplayList.RemoveAll(siteWidget => siteWidget.IsDisposed);
            }
            map = newMap;
            map.Dock = DockStyle.Fill;
            map.OpenMapRequest += map_OpenMapRequest;
            map.NewMapRequest += map_NewMapRequest;
            map.BearingClick += (sender, e) => toolStripStatusLabel1.Text = "Bearing " + e.Bearing.Value.ToString("0.0") + "° from "
                + SourceData.SourceDictionary[e.Bearing.GeoSourceID].GeoSourceData.Name + " on " + e.Bearing.Frequency + " MHz at " + e.Bearing.DTG.ToString("HH:mm:ss");
            map.TargetClick += (sender, e) => toolStripStatusLabel1.Text = "Target on " + e.Target.Frequency + " MHz at "
                + (e.Target.Location == null ? "no position yet" : e.Target.Location.ToString());
            map.NewLocalSite += (sender, location) => AddSite(location, GeoSource.GeoSourceType.Fixed, GeoSource.GeoSourceLocality.Local);
            map.NewMobileSite += (sender, location) => AddSite(location, GeoSource.GeoSourceType.Mobile, GeoSource.GeoSourceLocality.Local);
            map.NewVirtualSite += (sender, location) => AddSite(location, GeoSource.GeoSourceType.ssVirtual, GeoSource.GeoSourceLocality.Local);
            map.NewBeaconSite += (sender, location) => AddSite(location, GeoSource.GeoSourceType.ssBeacon, GeoSource.GeoSourceLocality.Local);
            map.NewRemoteSite += (sender, location) => AddSite(location, GeoSource.GeoSourceType.ssRemote, GeoSource.GeoSourceLocality.Remote);
            map.SpeakerLocationSelected += (sender, location) => { if (Hub.mp3Editor != null) Hub.mp3Editor.SetSpeakerLocation(location); };
            // The map's toolbar goes to the top of the window's map area.
            ToolStrip toolStrip = map.mapToolStrip;
            toolStrip.Dock = DockStyle.Top;
            mapPanel.Controls.Add(map);
            mapPanel.Controls.Add(toolStrip);
            SolvanexGMapControl gMap = map as SolvanexGMapControl;
            if (gMap != null)
            {
                gMap.RestorePlacemarks();
            }
            map.SetupLocationDisplayOptions();
            map.UpdateMapData(SourceBucket.RealTimeSourceBucket);
        }

        private void SavePlacemarks()
        {
            SolvanexGMapControl gMap = map as SolvanexGMapControl;
            if (gMap != null)
            {
                gMap.SavePlaceMarks();
            }
        }

        /// <summary>
        /// A geo-referenced bitmap: the image, then its bounds as four doubles (left, bottom, right, top).
        /// </summary>
        private void OpenBitmapMap(string fileName)
        {
            GaltebexMapControl bitmapMap = new GaltebexMapControl();
            if (bitmapMap.NewMap(fileName))
            {
                ShowMap(bitmapMap);
                MissionFileParameters.MissionFileSettings.MapFileName = fileName;
            }
            else
            {
                bitmapMap.Dispose();
                toolStripStatusLabel1.Text = "Map not opened: " + fileName;
            }
        }

        private void map_OpenMapRequest(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Maps (*.bmp;*.png;*.jpg;*.gif;*.tif)|*.bmp;*.png;*.jpg;*.gif;*.tif|All files (*.*)|*.*" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    OpenBitmapMap(dialog.FileName);
                }
            }
        }

        private void map_NewMapRequest(object sender, MapTypeEventArgs e)
        {
            // The ESRI map needs ArcGIS, which is not at hand; its menu item stays hidden.
            if (e.Type == MapTypeEventArgs.MapType.GMAP)
            {
                MissionFileParameters.MissionFileSettings.MapFileName = null;
                ShowMap(new SolvanexGMapControl());
            }
        }

        /// <summary>
        /// A site the user placed on the map, for the bucket and the mission's site file.
        /// </summary>
        private void AddSite(GeographicalLocation location, GeoSource.GeoSourceType type, GeoSource.GeoSourceLocality locality)
        {
            GeoSourceData data = new GeoSourceData
            {
                GUID = Guid.NewGuid(),
                Name = type + " " + (SourceBucket.RealTimeSourceBucket.SourceList.Count() + 1),
                SourceType = type,
                Locality = locality,
                Latitude = location.latitude.Value,
                Longitude = location.longitude.Value
            };
            SourceBucket.AddRealTimeSource(new GeoSource(data));
            SaveSites();
            map.UpdateMapData(SourceBucket.RealTimeSourceBucket);
        }

        /// <summary>
        /// A map that moved or zoomed draws its bearings and targets again.
        /// </summary>
        private void mapUpdateTimer_Tick(object sender, EventArgs e)
        {
            if (map.MapHasChanged)
            {
                map.MapHasChanged = false;
                map.UpdateMapData(SourceBucket.RealTimeSourceBucket);
            }
        }

        private void ShowDatabaseStatus(string text)
        {
            toolStripStatusLabel1.Text = text;
            statusStrip1.Refresh();
        }

        private void editTranscriptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (searchForm == null || !searchForm.EditTranscript())
            {
                ShowSearchForm();
                toolStripStatusLabel1.Text = "Choose the intercept in Search.";
            }
        }

        private void searchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowSearchForm();
        }

        private void ShowSearchForm()
        {
            if (searchForm == null)
            {
                searchForm = new SearchForm();
                searchForm.FormClosed += searchForm_FormClosed;
            }
            searchForm.Show();
            searchForm.BringToFront();
        }

        private void searchForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            searchForm = null;
        }

        private IQueryable<Intercept> ChosenIntercepts()
        {
            return searchForm == null ? DbAccess.intercepts : searchForm.SelectedIntercepts;
        }

        /// <summary>
        /// The name typed, or null when cancelled or left empty.
        /// </summary>
        private string AskName(string title)
        {
            using (Form dialog = new Form { Text = title, ClientSize = new Size(300, 64), FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false, StartPosition = FormStartPosition.CenterParent })
            {
                TextBox name = new TextBox { Location = new Point(8, 8), Width = 284 };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(136, 36) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(217, 36) };
                dialog.Controls.AddRange(new Control[] { name, ok, cancel });
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                return dialog.ShowDialog(this) == DialogResult.OK && name.Text.Trim().Length > 0 ? name.Text.Trim() : null;
            }
        }

        private void exportArchiveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = ArchiveFilter })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    Hub.ExportForArchive(ChosenIntercepts(), dialog.FileName);
                }
            }
        }

        private void importArchiveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = ArchiveFilter })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    Hub.ImportForArchive(dialog.FileName);
                }
            }
        }

        private void mergeArchivesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = ArchiveFilter, Multiselect = true })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                string siteName = AskName("Site name of the merged intercepts");
                if (siteName == null) return;
                toolStripStatusLabel1.Text = Hub.MergeDataFromMultipleSystems(dialog.FileNames, siteName)
                    ? "Archives merged into site " + siteName + "." : "Archives not merged.";
            }
        }

        private void exportInterceptsXMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    Hub.ExportInterceptsXML(ChosenIntercepts(), new DataDictionary(), dialog.FileName);
                    toolStripStatusLabel1.Text = "Intercepts written to " + dialog.FileName + ".";
                }
            }
        }

        private void buildTrainingPackageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string name = AskName("Training package name");
            if (name != null)
            {
                Hub.BuildTrainingPackage(ChosenIntercepts(), name);
            }
        }

        private void rebuildDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Hub.CountFilesToBeRecovered();
            if (MessageBox.Show(this, "Rebuild the intercept database from " + Hub.NDFFiles + " DF and " + Hub.NScanFiles
                + " scan receiver recordings? The present database is moved to a backup folder.", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            toolStripStatusLabel1.Text = Hub.RebuldDatabase()
                ? "Database rebuilt: " + Hub.RecordsRecovered + " records recovered, " + Hub.RecordsRejected + " rejected." : "Database not rebuilt.";
        }

        private void purgeDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "Delete every intercept, with its recording and transcript?", Text,
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes) return;
            Hub.PurgeDatabase();
            toolStripStatusLabel1.Text = "Database purged.";
        }

        private void interceptDisplayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            interceptDisplay1.Show();
        }

        /// <summary>
        /// The mission's audio directories, or, where it names none, the Default network under the
        /// program's data folder (intercepts\Default for the DF channel, scanReceiver\Default for
        /// the scan channel), where Hub's rebuild looks for recordings. The channels record there
        /// and play back from there; then they listen for takes.
        /// </summary>
        private void SetAudioDirectories()
        {
            string left = MissionFileParameters.MissionFileSettings.LeftChannelAudioDirectory;
            string right = MissionFileParameters.MissionFileSettings.RightChannelAudioDirectory;
            if (string.IsNullOrEmpty(left)) left = Path.Combine(AppStorageHelper.GetStorageLocationPath(StorageLocation.Intercepts), "Default");
            if (string.IsNullOrEmpty(right)) right = Path.Combine(AppStorageHelper.GetStorageLocationPath(StorageLocation.ScanReceiver), "Default");
            audioControl1.LeftChannelRecordDirectory = left;
            audioControl1.LeftChannelPlaybackDirectory = left;
            audioControl1.RightChannelRecordDirectory = right;
            audioControl1.RightChannelPlaybackDirectory = right;
            // A new directory lifts a disabled channel to Hold; a hidden scan channel stays
            // disabled, so that showing it restores its recording.
            if (!audioControl1.RightChannelDisplayed) audioControl1.DisableRightChannel();
            audioControl1.LeftChannelMonitoringEnabled = true;
            audioControl1.RightChannelMonitoringEnabled = true;
        }

        private void frequencyControlUserControl1_DFFrequencyChanged(object sender, FrequencyChangeArgs e)
        {
            dfFrequency = e.FrequencyItem.Frequency;
            audioControl1.LeftChannelFrequency = dfFrequency;
        }

        private void frequencyControlUserControl1_ScanFrequencyChanged(object sender, FrequencyChangeArgs e)
        {
            scanFrequency = e.FrequencyItem.Frequency;
            audioControl1.RightChannelFrequency = scanFrequency;
        }

        /// <summary>
        /// The scan channel's close box releases the scan receiver too.
        /// </summary>
        private void audioControl1_ShowOrHideRightChannelControls(object sender, ChannelControlsDisplayedEventArgs e)
        {
            FitRecorder(e.Displayed);
            if (!e.Displayed && scanReceiverToolStripMenuItem.Checked)
            {
                scanReceiverToolStripMenuItem.Checked = false;
                frequencyControlUserControl1.HideScanReceiverTab();
            }
        }

        /// <summary>
        /// Without its scan channel the recorder keeps only its lower part, where the DF channel
        /// moves (the control's contents lie at its bottom).
        /// </summary>
        private void FitRecorder(bool scanChannelShown)
        {
            recorderPanel.Height = scanChannelShown ? recorderHeight : (int)(recorderHeight * (1 - ScanChannelShare));
        }

        private void dfSource_BearingHeard(object sender, BearingReceivedEventArgs e)
        {
            if (audioControl1.LeftChannelIsRecording)
            {
                lock (takeBearings) takeBearings.Add(e.Bearing);
            }
        }

        private void audioControl1_LeftChannelRecordingStarted(object sender, TimeEventArgs e)
        {
            dfTakeFrequency = dfFrequency;
            lock (takeBearings) takeBearings.Clear();
        }

        private void audioControl1_RightChannelRecordingStarted(object sender, TimeEventArgs e)
        {
            scanTakeFrequency = scanFrequency;
        }

        private void audioControl1_LeftChannelRecordingEnded(object sender, string recordedFile)
        {
            SaveTake(recordedFile, dfTakeFrequency, audioControl1.LeftChannelDTMFCharacters, true);
        }

        private void audioControl1_RightChannelRecordingEnded(object sender, string recordedFile)
        {
            SaveTake(recordedFile, scanTakeFrequency, audioControl1.RightChanneDTMFCharacters, false);
        }

        /// <summary>
        /// Completes the header of a finished take (its frequency, the local DF site's location and
        /// the DTMF digits heard) and adds it to the intercept database, a DF take with its .dpf.
        /// The recorder may end a take on its own thread; the work is done on the window's, before
        /// the audio control lists the take.
        /// </summary>
        private void SaveTake(string recordedFile, double frequency, List<char> dtmf, bool df)
        {
            if (InvokeRequired)
            {
                Invoke((Action)(() => SaveTake(recordedFile, frequency, dtmf, df)));
                return;
            }
            MP3HeaderReaderWriter.GetTagsFromMP3(recordedFile);
            MP3HeaderReaderWriter.InitializeWrite();
            MP3HeaderReaderWriter.Frequency = frequency;
            GeoSourceWithDFandRX site = frequencyControlUserControl1.DFSource;
            if (site != null) MP3HeaderReaderWriter.Location = site.Location;
            MP3HeaderReaderWriter.DTMF = new string(dtmf.ToArray());
            Hub.WriteMP3FileWithHeader(recordedFile);
            bool saved;
            if (df)
            {
                WriteBearingFile(Path.ChangeExtension(recordedFile, ".dpf"));
                saved = Hub.SaveNewDFRecord(recordedFile);
            }
            else
            {
                saved = Hub.SaveNewScanRecord(recordedFile);
            }
            if (!saved) toolStripStatusLabel1.Text = Path.GetFileName(recordedFile) + " not added to the database.";
        }

        /// <summary>
        /// The .dpf of a DF take, as Hub reads it: the bearings heard during the take, then the
        /// sites, each with its own bearings of the take.
        /// </summary>
        private void WriteBearingFile(string fileName)
        {
            List<DisplayBearing> heard;
            lock (takeBearings) heard = takeBearings.ToList();
            List<GeoSource> sites = SourceBucket.RealTimeSourceBucket.SourceList.Select(source => new GeoSource(source.Data)).ToList();
            foreach (GeoSource site in sites)
            {
                site.BearingList.AddRange(heard.Select(b => b.Bearing).Where(b => b.GeoSourceID == site.Guid));
            }
            BinaryFormatter formatter = new BinaryFormatter();
            using (FileStream stream = File.Create(fileName))
            {
                formatter.Serialize(stream, new BindingList<DisplayBearing>(heard));
                formatter.Serialize(stream, sites);
            }
        }

        private void audioControl1_LeftChannelTranscriptEdit(object sender, FileEventArgs e)
        {
            EditTranscript(audioControl1.LeftChannelPlaybackDirectory, e.FileName);
        }

        private void audioControl1_RightChannelTranscriptEdit(object sender, FileEventArgs e)
        {
            EditTranscript(audioControl1.RightChannelPlaybackDirectory, e.FileName);
        }

        private void audioControl1_LeftChannelTranscriptDelete(object sender, FileEventArgs e)
        {
            DeleteIntercept(audioControl1.LeftChannelPlaybackDirectory, e.FileName);
            audioControl1.ResetLeftChannelTimeLine();
        }

        private void audioControl1_RightChannelTranscriptDelete(object sender, FileEventArgs e)
        {
            DeleteIntercept(audioControl1.RightChannelPlaybackDirectory, e.FileName);
            audioControl1.ResetRightChannelTimeLine();
        }

        /// <summary>
        /// A take picked in the intercept list joins the transcript open in the editor, if one is.
        /// </summary>
        private void interceptDisplay1_FileSelected(object sender, FileEventArgs e)
        {
            Hub.AddInterceptToDisplayedTranscript(Path.GetFileNameWithoutExtension(audioControl1.LeftChannelPlaybackDirectory), e.FileName);
        }

        /// <summary>
        /// The transcript editor on the intercept of a recording (its network is its directory's
        /// name, as Hub gives it).
        /// </summary>
        private void EditTranscript(string directory, string fileName)
        {
            Intercept intercept = DbAccess.FindInterceptByAudioFileName(Path.Combine(directory, fileName), Path.GetFileNameWithoutExtension(directory));
            if (intercept == null)
            {
                toolStripStatusLabel1.Text = fileName + " is not in the database.";
                return;
            }
            Hub.EditTransript(intercept.SiteName, intercept.DTGUpTime);
        }

        private void DeleteIntercept(string directory, string fileName)
        {
            string file = Path.Combine(directory, fileName);
            if (DbAccess.FindInterceptByAudioFileName(file, Path.GetFileNameWithoutExtension(directory)) == null)
            {
                toolStripStatusLabel1.Text = fileName + " is not in the database.";
                return;
            }
            if (MessageBox.Show(this, "Delete the intercept " + fileName + " with its recording?", Text,
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes) return;
            Hub.DeleteRecord(Path.GetFileNameWithoutExtension(directory), file);
        }

        /// <summary>
        /// An intercept chosen for playback (Search's Play): its channel plays from its start.
        /// </summary>
        private void Hub_PlaybackSelected(object sender, string fileName)
        {
            Intercept intercept = (Intercept)sender;
            if (intercept.SignalSource == "Scan Receiver")
            {
                audioControl1.RightChannelTime = intercept.DTGUpTime;
                audioControl1.StartRightChannel();
            }
            else
            {
                audioControl1.LeftChannelTime = intercept.DTGUpTime;
                audioControl1.StartLeftChannel();
            }
        }
    }
}
