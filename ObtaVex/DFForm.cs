/*
 * Wires the DF unit's controls to a single socket and command queue through AddDFControl. A 50 ms
 * timer writes the queued commands while connected and otherwise retries the connection. Bytes
 * read from the socket go to the frame parser. Commands 19 and 35 are scanned for the firmware
 * version before each frame reaches the controls. Losing the link leaves the queue intact, so
 * commands queued meanwhile go out after reconnecting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;

using ObtaVex.Properties;
using SignalTrack.Communications;
using SocketTools;

namespace ObtaVex
{
    /// <summary>
    /// The DF unit window. Its controls share one command queue and one TCP link to the unit at the
    /// address and port of the settings. The queue is drained to the link, and each frame that comes
    /// back is handed to every control's DecodeMessage on the UI thread.
    /// </summary>
    public class DFForm : Form
    {
        /// <summary>Firmware version of the unit, from key 15 of its settings reply.</summary>
        public static int FirmwareMajorVersion;
        /// <summary>
        /// Set together with the major part by ReadFirmwareVersion; it stays as it was when the
        /// reply has no minor part.
        /// </summary>
        public static int FirmwareMinorVersion;

        /// <summary>Where the bearing reports are logged; null logs nothing.</summary>
        public static DataLogger BearingLogger;

        /// <summary>
        /// The most recently opened DF window, or null once it has closed.
        /// </summary>
        public static Form Instance;

        private readonly Queue<byte[]> commandQueue = new Queue<byte[]>();
        private readonly List<DFParentControl> dfControls = new List<DFParentControl>();
        private readonly DFFrameParser parser = new DFFrameParser();
        /// <summary>
        /// One buffer is reused for every read; only the first count bytes returned by Read are
        /// valid.
        /// </summary>
        private readonly byte[] readBuffer = new byte[4096];
        private readonly SocketWrench socket = new SocketWrench();
        /// <summary>
        /// Set only by socket_OnConnect and cleared by Connect and LinkLost. While it is false, the
        /// timer retries instead of writing.
        /// </summary>
        private bool connected;
        private DateTime connectStarted;
        private long bytesSent;
        private long bytesReceived;

        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem saveSettingsToolStripMenuItem;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem targetLoggerToolStripMenuItem;
        private ToolStripMenuItem selfTestToolStripMenuItem;
        private MainDFControl mainDFControl;
        private TabControl tabControl1;
        private DFIPControl dfIPControl;
        private DFRadiModemControl dfRadiModemControl;
        private DFDirCosControl dfDirCosControl;
        private MultiFreqCollectionControl multiFreqCollectionControl;
        private FileListUserControl fileListUserControl;
        private AudioControl audioControl;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel linkStatusLabel;
        private ToolStripStatusLabel trafficStatusLabel;
        private Timer linkTimer;

        /// <summary>Opens the window on the unit at the address and port of the settings.</summary>
        public DFForm()
            : this(Settings.Default.IPAddress, Settings.Default.IPPort)
        {
        }

        /// <summary>Opens the window on the unit at host:port, which the settings point at from now on.</summary>
        public DFForm(string host, int port)
        {
            // The settings are written first because Connect and UnitAddress read the address from
            // them.
            Settings.Default.IPAddress = host;
            Settings.Default.IPPort = port;
            InitializeComponent();
            Instance = this;

            socket.Blocking = false;
            socket.OnConnect += new EventHandler(socket_OnConnect);
            socket.OnRead += new EventHandler(socket_OnRead);
            parser.FrameReceived += new DFFrameParser.FrameReceivedEventHandler(parser_FrameReceived);

            // Controls receive each frame in the order of this list.
            foreach (DFParentControl control in new DFParentControl[] { mainDFControl, dfIPControl, dfRadiModemControl,
                dfDirCosControl, multiFreqCollectionControl, fileListUserControl, audioControl })
                AddDFControl(control);

            dfIPControl.IpPortChanged += new EventHandler(dfIPControl_IpPortChanged);
            dfIPControl.IPAddressChanged += new EventHandler(dfIPControl_AddressChanged);
            dfIPControl.DHCPChanged += new EventHandler(dfIPControl_AddressChanged);

            DFSettings.LoadSavedSettings();
            Connect();
        }

        private static string UnitAddress
        {
            get { return Settings.Default.IPAddress + ":" + Settings.Default.IPPort; }
        }

        private void AddDFControl(DFParentControl control)
        {
            control.CommandQueue = commandQueue;
            control.Socket = socket;
            control.BytesWereSent += new DFParentControl.BytesSentEventHandler(control_BytesWereSent);
            dfControls.Add(control);
        }

        /// <summary>
        /// Dropping any earlier connection first means a retry or an address change always starts
        /// from a closed socket.
        /// </summary>
        private void Connect()
        {
            connected = false;
            connectStarted = DateTime.Now;
            linkStatusLabel.Text = "Connecting to " + UnitAddress;
            socket.Disconnect();
            socket.Connect(Settings.Default.IPAddress, Settings.Default.IPPort);
        }

        /// <summary>The unit closed the link or it broke: the timer tries again.</summary>
        private void LinkLost()
        {
            // This does not reconnect itself: clearing connected makes the timer retry 3 s after
            // connectStarted.
            connected = false;
            connectStarted = DateTime.Now;
            socket.Disconnect();
            linkStatusLabel.Text = "Link to " + UnitAddress + " lost";
        }

        private void socket_OnConnect(object sender, EventArgs e)
        {
            connected = true;
            linkStatusLabel.Text = "Connected to " + UnitAddress;
            // GetDFParameters is called on every new connection, including reconnects after a
            // loss. Audio restarts only when the AudioEnabled setting is on.
            mainDFControl.GetDFParameters();
            if (Settings.Default.AudioEnabled)
                audioControl.StartAudioIfPreviouslyEnabled();
        }

        private void socket_OnRead(object sender, EventArgs e)
        {
            int count = socket.Read(readBuffer);
            // A read of zero or fewer bytes is taken as the unit closing the link or an error.
            if (count <= 0)
            {
                LinkLost();
                return;
            }
            bytesReceived += count;
            ShowTraffic();
            parser.Feed(readBuffer, count);
        }

        private void parser_FrameReceived(int commandID, byte[] data)
        {
            // The version is read before the controls see the frame, so their DecodeMessage can
            // already use it.
            if (commandID == 19 || commandID == 35)
                ReadFirmwareVersion(data);
            // A copy is walked so that a control added or removed during a call, such as a target
            // window closing, cannot break the loop.
            foreach (DFParentControl control in dfControls.ToArray())
                control.DecodeMessage(commandID, data);
        }

        /// <summary>
        /// Lines are split on carriage return and then on commas. A line "15,2.7" gives major 2 and
        /// minor 7. "15,3" gives major 3 and leaves minor as it was. A part that is not a number
        /// becomes 0, as TryParse sets on failure.
        /// </summary>
        private static void ReadFirmwareVersion(byte[] settingsReply)
        {
            foreach (string line in Encoding.ASCII.GetString(settingsReply).Split('\r'))
            {
                string[] pair = line.Split(',');
                if (pair[0] == "15" && pair.Length > 1)
                {
                    string[] version = pair[1].Trim().Split('.');
                    int.TryParse(version[0], out FirmwareMajorVersion);
                    if (version.Length > 1)
                        int.TryParse(version[1], out FirmwareMinorVersion);
                }
            }
        }

        private void linkTimer_Tick(object sender, EventArgs e)
        {
            if (!connected)
            {
                // A unit that did not answer is tried again every 3 s.
                if ((DateTime.Now - connectStarted).TotalSeconds >= 3)
                    Connect();
                return;
            }
            // All queued commands go out in one tick. When a write fails, the command already
            // taken off the queue is not sent again; the rest stay for the next connection.
            while (commandQueue.Count > 0)
            {
                if (socket.Write(commandQueue.Dequeue()) < 0)
                {
                    LinkLost();
                    return;
                }
            }
        }

        private void control_BytesWereSent(object sender, BytesSentEventArgs e)
        {
            bytesSent += e.SentBytes.Length;
            ShowTraffic();
        }

        private void ShowTraffic()
        {
            trafficStatusLabel.Text = "Sent " + bytesSent + " bytes, received " + bytesReceived + " bytes";
        }

        /// <summary>The unit listens on another port now: TargetTrack starts again and connects there.</summary>
        private void dfIPControl_IpPortChanged(object sender, EventArgs e)
        {
            // Queued commands are written before leaving, but only if still connected. The new
            // process is given /restart and this process's id.
            linkTimer_Tick(this, EventArgs.Empty);
            Process.Start(Application.ExecutablePath, "/restart " + Process.GetCurrentProcess().Id);
            Application.Exit();
        }

        private void dfIPControl_AddressChanged(object sender, EventArgs e)
        {
            // Flushing before Connect sends what is queued to the old address while that link is
            // still up.
            linkTimer_Tick(this, EventArgs.Empty);
            Connect();
        }

        private void saveSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveDFSettings();
        }

        private static void SaveDFSettings()
        {
            if (DFSettings.dfSettings.SerialPortData == null)
                DFSettings.dfSettings.SerialPortData = new SerialPortData[0];
            DFSettings.SaveSettings();
        }

        private void targetLoggerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TargetForm targetForm = new TargetForm(mainDFControl.Frequency);
            // The target window's control joins the shared queue and receives frames. It is
            // removed when its window closes, so frames stop reaching it.
            AddDFControl(targetForm.MainControl);
            targetForm.FormClosed += delegate { dfControls.Remove(targetForm.MainControl); };
            targetForm.Show(this);
        }

        private void selfTestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog is modal, so the window waits here; cancelling it sends the same command
            // with 0.
            mainDFControl.SendCommand(0x30, new byte[] { 1 });
            using (selfTestProgressForm progressForm = new selfTestProgressForm())
            {
                if (progressForm.ShowDialog(this) == DialogResult.Cancel)
                    mainDFControl.SendCommand(0x30, new byte[] { 0 });
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Controls of a tab not shown yet are created when it is first shown; each is shown once
            // now, so their Load has run (the Audio tab's restores its port and streaming state).
            foreach (TabPage page in tabControl1.TabPages)
                tabControl1.SelectedTab = page;
            tabControl1.SelectedIndex = 0;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Collection and calibration are ended here so that what they queue goes out in the
            // flush of OnFormClosed. Closing is never cancelled; the question only decides whether
            // settings are saved.
            multiFreqCollectionControl.StopCollection();
            dfDirCosControl.InAntennaGainCalMode = false;
            if (!DFSettings.SavedEqualCurrent() && MessageBox.Show(this, "The DF settings differ from the saved ones. Save them?",
                "DF Settings", MessageBoxButtons.YesNo) == DialogResult.Yes)
                SaveDFSettings();
            base.OnFormClosing(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // What is still queued, such as leaving gain calibration, goes out before the link closes.
            linkTimer_Tick(this, EventArgs.Empty);
            // The timer stops after the last flush so no tick touches the disposed socket.
            linkTimer.Stop();
            socket.Dispose();
            // The audio player stops with the window, as on the unit's "port 0" reply.
            audioControl.DecodeMessage(0x28, new byte[2]);
            // A newer DF window may already have replaced Instance, so only this window's own
            // entry is cleared.
            if (Instance == this)
                Instance = null;
            base.OnFormClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            menuStrip1 = new MenuStrip();
            fileToolStripMenuItem = new ToolStripMenuItem();
            saveSettingsToolStripMenuItem = new ToolStripMenuItem();
            toolsToolStripMenuItem = new ToolStripMenuItem();
            targetLoggerToolStripMenuItem = new ToolStripMenuItem();
            selfTestToolStripMenuItem = new ToolStripMenuItem();
            mainDFControl = new MainDFControl();
            tabControl1 = new TabControl();
            dfIPControl = new DFIPControl();
            dfRadiModemControl = new DFRadiModemControl();
            dfDirCosControl = new DFDirCosControl();
            multiFreqCollectionControl = new MultiFreqCollectionControl();
            fileListUserControl = new FileListUserControl();
            audioControl = new AudioControl();
            statusStrip1 = new StatusStrip();
            linkStatusLabel = new ToolStripStatusLabel();
            trafficStatusLabel = new ToolStripStatusLabel();
            linkTimer = new Timer(components);
            SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new ToolStripItem[] { fileToolStripMenuItem, toolsToolStripMenuItem });
            menuStrip1.Name = "menuStrip1";
            fileToolStripMenuItem.DropDownItems.Add(saveSettingsToolStripMenuItem);
            fileToolStripMenuItem.Text = "&File";
            saveSettingsToolStripMenuItem.Text = "&Save DF Settings";
            saveSettingsToolStripMenuItem.Click += new EventHandler(saveSettingsToolStripMenuItem_Click);
            toolsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { targetLoggerToolStripMenuItem, selfTestToolStripMenuItem });
            toolsToolStripMenuItem.Text = "&Tools";
            targetLoggerToolStripMenuItem.Text = "&Target Logger...";
            targetLoggerToolStripMenuItem.Click += new EventHandler(targetLoggerToolStripMenuItem_Click);
            selfTestToolStripMenuItem.Text = "&Self Test...";
            selfTestToolStripMenuItem.Click += new EventHandler(selfTestToolStripMenuItem_Click);
            // 
            // mainDFControl
            // 
            mainDFControl.Dock = DockStyle.Top;
            mainDFControl.Name = "mainDFControl";
            // 
            // tabControl1: the other controls, one a tab
            // 
            tabControl1.Dock = DockStyle.Fill;
            tabControl1.Name = "tabControl1";
            AddTab("IP Settings", dfIPControl, "dfIPControl");
            AddTab("Position", dfRadiModemControl, "dfRadiModemControl");
            AddTab("Calibration", dfDirCosControl, "dfDirCosControl");
            AddTab("Multi-Frequency", multiFreqCollectionControl, "multiFreqCollectionControl");
            AddTab("Flash Files", fileListUserControl, "fileListUserControl");
            AddTab("Audio", audioControl, "audioControl");
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new ToolStripItem[] { linkStatusLabel, trafficStatusLabel });
            statusStrip1.Name = "statusStrip1";
            // 
            // linkTimer: drains the command queue to the unit
            // 
            linkTimer.Interval = 50;
            linkTimer.Tick += new EventHandler(linkTimer_Tick);
            linkTimer.Start();
            // 
            // DFForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(520, 660);
            Controls.Add(tabControl1);
            Controls.Add(mainDFControl);
            Controls.Add(statusStrip1);
            Controls.Add(menuStrip1);
            MainMenuStrip = menuStrip1;
            Name = "DFForm";
            Text = "DF Unit";
            ResumeLayout(false);
            PerformLayout();
        }

        private void AddTab(string text, Control control, string name)
        {
            TabPage page = new TabPage(text) { AutoScroll = true };
            control.Name = name;
            control.Location = new System.Drawing.Point(3, 3);
            page.Controls.Add(control);
            tabControl1.TabPages.Add(page);
        }
    }
}
