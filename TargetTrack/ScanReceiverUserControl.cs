/*
 * Connects the tracking program to one scan receiver over a serial port and keeps the tuning
 * controls, the shared frequency list and the saved settings in step with it. The constructor adds
 * a Setup menu for choosing the receiver type and serial port. The Load handler picks a usable
 * port and builds the connection and receiver through MakeNewComConnection. Connect then opens the
 * port, and ConnectionMade tunes the receiver to the control's frequency. Changing the type or
 * port from the menu discards the current connection and builds a new one from the mission file
 * settings, which act as the shared state for type, port, mode, IF bandwidth and memory banks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using SignalTrack.Communications;
using SignalTrack.Devices;
using ReceiverType = SignalTrack.Devices.Receiver.ReceiverType;
using ReceiveMode = SignalTrack.Devices.Receiver.ReceiveMode;
namespace TargetTrack
{
    /// <summary>
    /// Receiver control for scan receiver. The ScanReceiverUserControl can interfaces with an (ICOM) IC-R8500 or
    /// an (AOR) AR5001D or an (AOR) SR2200 scanning receiver.
    /// The ContinouslyPollForFrequency must be set to true for the scanning receiver to report frequency
    /// changes not initiated by the user. While scanning scan receivers usually report frequency changes even if
    /// ContinouslyPollForFrequency is set to false.
    /// </summary>
    public class ScanReceiverUserControl : ReceiverUserControl
    {
        public event EventHandler ScanConnectionReady;
        public event EventHandler ScanConnectonClosed;
        /// <summary>
        /// Setup drop-down that the constructor inserts at the front of the base menu strip; it
        /// holds the Type and Serial Port submenus.
        /// </summary>
        private ToolStripDropDownButton receiverDropDownButton;
        private ToolStripMenuItem typeToolStripMenuItem;
        private ToolStripMenuItem aORSr2200ToolStripMenuItem;
        private ToolStripMenuItem aORAR5000ToolStripMenuItem;
        private ToolStripMenuItem iCOMR2500ToolStripMenuItem;
        private ToolStripMenuItem iCOMR8500ToolStripMenuItem;
        private ToolStripMenuItem serialPortToolStripMenuItem;
        private ToolStripMenuItem aORAR8600ToolStripMenuItem;
        private ToolStripMenuItem aORAR5001ToolStripMenuItem;
        private ToolStripMenuItem iCOMR9500ToolStripMenuItem;
        private ToolStripMenuItem iCOMR8600ToolStripMenuItem;
        private ToolStripMenuItem dv1ToolStripMenuItem;
        /// <summary>
        /// Serial connection for the current receiver type. It is replaced each time
        /// MakeNewComConnection runs and set to null by Disconnect or by a port change.
        /// </summary>
        private ComConnectionSerial scanReceiverComConnection;
        private IContainer components;

        /// <summary>
        /// Gets or sets whether the receiver is active.
        /// When the receiver is not active, commands are not sent to the receiver.
        /// However, the receiver will respond to any frequency changes initiated by the
        /// user.
        /// </summary>
        public override bool Active
        {
            get
            {
                return base.Active;
            }
            set
            {
                base.Active = value;
                // Nothing here runs until a frequency list is attached, so activating the control
                // before then only updates the base state.
                if (FrequencyListDisplay != null)
                {
                    if (value)
                    {
                        // Registers this control's current frequency with the frequency list as a
                        // Scan-source item, so the list treats the scan receiver as the active
                        // source.
                        FrequencyItem item = new FrequencyItem();
                        item.Active = value;
                        item.Frequency = Frequency;
                        item.Source = FrequencyItem.FrequencySource.Scan;
                        FrequencyListDisplay.ActivateFrequencyItem(item);

                        // Of the receiver types, only the AR5001 keeps the mode and IF bandwidth
                        // menus visible here; every other type has them hidden when the control
                        // becomes active.
                        if (MissionFileParameters.MissionFileSettings.ScanReceiverType == ReceiverType.AORAR5001)
                        {
                            modeToolStripDropDown.Visible = true;
                            ifBWDropDownMenuItem.Visible = true;
                        }
                        else
                        {
                            modeToolStripDropDown.Visible = false;
                            ifBWDropDownMenuItem.Visible = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the squelch of the user control.
        /// </summary>
        protected override void SetSquelch()
        {
            base.SetSquelch();
            // The squelch is written to user settings and saved only after a receiver exists, so
            // calls made before a connection is built leave the stored value unchanged.
            if (Receiver != null)
            {
                TargetTrack.Properties.Settings.Default.ScanReceiverSquelch = Squelch;
                TargetTrack.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Sets the volume of the user control.
        /// </summary>
        protected override void SetVolume()
        {
            base.SetVolume();
            // The volume is persisted under the same rule as squelch: only once a receiver exists.
            if (Receiver != null)
            {
                TargetTrack.Properties.Settings.Default.ScanReceiverVolume = Volume;
                TargetTrack.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Gets and set the ContinouslyPollForFrequency property.
        /// If set to true, the receiver will continuously poll the receiver for the frequency setting.
        /// This only applies to receivers connected via a serial connection, full duplex connections
        /// report all frequency changes initiated by the Receiver user. However, no frequency changes
        /// are initiated if the receiver isn't scanning.
        /// </summary>
        public bool ContinouslyPollForFrequency
        {
            get
            {
                // With no receiver yet, polling reads as off and the setter below is silently
                // ignored.
                if (Receiver == null)
                    return false;
                return Receiver.ContinuouslyPollForFrequency;
            }
            set
            {
                if (Receiver != null)
                {
                    Receiver.ContinuouslyPollForFrequency = value;
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the ScanReceiverUserControl.
        /// </summary>
        public ScanReceiverUserControl()
            : base()
        {
            this.InitializeComponent();

            // Restores the last tuning step saved by OnFrequencyDisplayIncrementChanged, so the
            // display and the knob start with the same increment.
            frequencyDisplay1.Increment = Properties.Settings.Default.ScanIncrementSetting;
            frequencySettingKnob.Increment = Properties.Settings.Default.ScanIncrementSetting;

            receiverDropDownButton = new ToolStripDropDownButton();
            typeToolStripMenuItem = new ToolStripMenuItem();
            // Handlers are attached as soon as each submenu is created. The Opening handlers
            // refresh the check marks, and the Clicked handlers switch the type or port.
            typeToolStripMenuItem.DropDownItemClicked += new ToolStripItemClickedEventHandler(typeToolStripMenuItem_DropDownItemClicked);
            typeToolStripMenuItem.DropDownOpening += new EventHandler(typeToolStripMenuItem_DropDownOpening);
            aORSr2200ToolStripMenuItem = new ToolStripMenuItem();
            aORAR5000ToolStripMenuItem = new ToolStripMenuItem();
            iCOMR2500ToolStripMenuItem = new ToolStripMenuItem();
            iCOMR8500ToolStripMenuItem = new ToolStripMenuItem();
            aORAR8600ToolStripMenuItem = new ToolStripMenuItem();
            serialPortToolStripMenuItem = new ToolStripMenuItem();
            aORAR5001ToolStripMenuItem = new ToolStripMenuItem();
            iCOMR9500ToolStripMenuItem = new ToolStripMenuItem();
            iCOMR8600ToolStripMenuItem = new ToolStripMenuItem();
            dv1ToolStripMenuItem = new ToolStripMenuItem();

            receiverDropDownButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            receiverDropDownButton.DropDownItems.AddRange(new ToolStripItem[] {
            typeToolStripMenuItem,
            serialPortToolStripMenuItem});
            receiverDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            receiverDropDownButton.Name = "receiverDropDownButton";
            receiverDropDownButton.Size = new System.Drawing.Size(64, 22);
            receiverDropDownButton.Text = "Setup";
            // 
            // typeToolStripMenuItem
            // 
            typeToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            aORSr2200ToolStripMenuItem,
            aORAR5000ToolStripMenuItem,
            aORAR8600ToolStripMenuItem,
            iCOMR2500ToolStripMenuItem,
            iCOMR8500ToolStripMenuItem,
            aORAR5001ToolStripMenuItem,
            iCOMR9500ToolStripMenuItem,
            dv1ToolStripMenuItem,
            iCOMR8600ToolStripMenuItem});
            typeToolStripMenuItem.Name = "typeToolStripMenuItem";
            typeToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            typeToolStripMenuItem.Text = "Type";
            // 
            // aORSr2200ToolStripMenuItem
            // 
            aORSr2200ToolStripMenuItem.Name = "aORSr2200ToolStripMenuItem";
            aORSr2200ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            aORSr2200ToolStripMenuItem.Text = "AOR SR2200";
            // Each Type item carries its ReceiverType in Tag. Both Type handlers cast Tag back to
            // ReceiverType, so every item added under Type needs such a tag, or the cast throws
            // when the menu opens or the item is clicked.
            aORSr2200ToolStripMenuItem.Tag = ReceiverType.AORSR2200;
            // 
            // aORAR5000ToolStripMenuItem
            // 
            aORAR5000ToolStripMenuItem.Name = "aORAR5000ToolStripMenuItem";
            aORAR5000ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            aORAR5000ToolStripMenuItem.Text = "AOR AR5000";
            aORAR5000ToolStripMenuItem.Tag = ReceiverType.AORAR5000;
            // 
            // aORAR8600ToolStripMenuItem
            // 
            aORAR8600ToolStripMenuItem.Name = "aORAR8600ToolStripMenuItem";
            aORAR8600ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            aORAR8600ToolStripMenuItem.Text = "AOR AR8600";
            aORAR8600ToolStripMenuItem.Tag = ReceiverType.AORAR8600;
            // 
            // iCOMR2500ToolStripMenuItem
            // 
            iCOMR2500ToolStripMenuItem.Name = "iCOMR2500ToolStripMenuItem";
            iCOMR2500ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            iCOMR2500ToolStripMenuItem.Text = "ICOM R2500";
            iCOMR2500ToolStripMenuItem.Tag = ReceiverType.ICOMR2500;
            // 
            // iCOMR8500ToolStripMenuItem
            // 
            iCOMR8500ToolStripMenuItem.Name = "iCOMR8500ToolStripMenuItem";
            iCOMR8500ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            iCOMR8500ToolStripMenuItem.Text = "ICOM R8500";
            // This item's tag is ICOM6001, so choosing it makes MakeNewComConnection take the
            // ICOM6001 branch and build a Receiver6001 at 19200 baud with two stop bits.
            iCOMR8500ToolStripMenuItem.Tag = ReceiverType.ICOM6001;
            // 
            // aORAR5001DToolStripMenuItem
            // 
            aORAR5001ToolStripMenuItem.Name = "aORAR5001DToolStripMenuItem";
            aORAR5001ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            aORAR5001ToolStripMenuItem.Text = "AOR AR5001D";
            aORAR5001ToolStripMenuItem.Tag = ReceiverType.AORAR5001;
            // 
            // iCOMR9500ToolStripMenuItem
            // 
            iCOMR9500ToolStripMenuItem.Name = "iCOMR9500ToolStripMenuItem";
            iCOMR9500ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            iCOMR9500ToolStripMenuItem.Text = "ICOM R9500";
            iCOMR9500ToolStripMenuItem.Tag = ReceiverType.ICOMR9500;
            // 
            // dv1ToolStripMenuItem
            // 
            dv1ToolStripMenuItem.Name = "dv1ToolStripMenuItem";
            dv1ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            dv1ToolStripMenuItem.Text = "AOR DV1";
            dv1ToolStripMenuItem.Tag = ReceiverType.AORDV1;
            // 
            // iCOMR8600ToolStripMenuItem
            // 
            iCOMR8600ToolStripMenuItem.Name = "iCOMR8600ToolStripMenuItem";
            iCOMR8600ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            iCOMR8600ToolStripMenuItem.Text = "ICOM R8600";
            iCOMR8600ToolStripMenuItem.Tag = ReceiverType.ICOMR8600;
            // 
            // serialPortToolStripMenuItem
            // 
            serialPortToolStripMenuItem.Name = "serialPortToolStripMenuItem";
            serialPortToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            serialPortToolStripMenuItem.Text = "Serial Port";
            // Index 0 places Setup ahead of the items the base class already put on the menu
            // strip.
            menuStrip.Items.Insert(0, receiverDropDownButton);

            // The port items are created once, from the ports present at construction. The
            // DropDownOpening handler only checks or hides these items and never adds new ones.
            List<string> comPorts = CollectionController.GetAvailableComPorts();
            foreach (string s in comPorts)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(s);
                item.Size = new System.Drawing.Size(152, 22);
                this.serialPortToolStripMenuItem.DropDownItems.Add(item);
            }
            serialPortToolStripMenuItem.DropDownItemClicked += new ToolStripItemClickedEventHandler(serialPortToolStripMenuItem_DropDownItemClicked);
            serialPortToolStripMenuItem.DropDownOpening += new EventHandler(serialPortToolStripMenuItem_DropDownOpening);

            // Tags the frequencies this control reports so the shared list can tell them from
            // other receivers.
            receiverFrequencySource = FrequencyItem.FrequencySource.Scan;
        }

        protected override void OnFrequencyDisplayIncrementChanged()
        {
            base.OnFrequencyDisplayIncrementChanged();
            // The new increment is assigned to the setting here. It reaches disk with the next
            // Save call, for example the one in the Frequency setter.
            Properties.Settings.Default.ScanIncrementSetting = frequencyDisplay1.Increment;
        }

        /// <summary>
        /// Gets or sets the LastFrequency (not pased to receiver.)
        /// </summary>
        public double LastFrequency
        {
            // Stored only by the two change handlers below. It is never sent to the receiver.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Frequency.
        /// </summary>
        public override double Frequency
        {
            get
            {
                if (base.Receiver != null)
                {
                    // While the receiver is scanning or polling, it pushes its frequency into the
                    // display, so the display holds the current value and the base field may be
                    // stale.
                    if (Receiver.Scanning || Receiver.ContinuouslyPollForFrequency)
                    {
                        return frequencyDisplay1.Frequency;
                    }
                    else
                    {
                        return base.Frequency;
                    }
                }
                // Initially don't have a receiver so get from base class.
                else
                {
                    return base.Frequency;
                }
            }
            set
            {
                // The base value is set first, so the control keeps the frequency even when no
                // receiver exists; ConnectionMade later pushes it to the receiver.
                base.Frequency = value;
                
                if (Receiver != null)
                {
                    // Only a real change is sent. Each time one is, mode and IF bandwidth are
                    // re-sent from the mission settings and the frequency is saved as
                    // LastScanFrequency. Setting the same value again causes no serial traffic and
                    // no settings write.
                    if (Receiver.Frequency != value)
                    {
                        Receiver.Frequency = value;
                        Receiver.Mode = MissionFileParameters.MissionFileSettings.ScanReceiverMode;
                        Receiver.IFBandwidth = MissionFileParameters.MissionFileSettings.ScanReceiverIFBW;
                        Properties.Settings.Default.LastScanFrequency = value;
                        Properties.Settings.Default.Save();
                    }
                }
            }
        }
        protected override void FrequencyDisplayChanged()
        {
            // LastFrequency is captured before the base handler runs. It reads Frequency through
            // the getter above, so while the receiver scans or polls it comes from the display.
            this.LastFrequency = this.Frequency;
            base.FrequencyDisplayChanged();
        }

        protected override void FrequencySettingKnobChanged()
        {
            this.LastFrequency = this.Frequency;
            base.FrequencySettingKnobChanged();
        }

        protected override void EnableMenuStrip()
        {
            base.EnableMenuStrip();
            // The menu strip is forced visible whenever the base enables it, because the Setup
            // button lives there.
            menuStrip.Visible = true;
        }

        /// <summary>
        /// Disconnects from the receiver.
        /// </summary>
        public void Disconnect()
        {
            // Does nothing when no connection exists. After disconnecting, the reference is
            // cleared, so the next Connect builds a fresh connection and reloads the memory banks.
            if (scanReceiverComConnection != null)
            {
                scanReceiverComConnection.Disconnect(false);
                scanReceiverComConnection = null;
                // Polling is turned off because there is no longer a link to poll over.
                this.Receiver.ContinuouslyPollForFrequency = false;
            }
        }

        /// <summary>
        /// Connects to the receiver
        /// </summary>
        public void Connect()
        {
            // A missing connection is rebuilt from the current mission settings, and saved memory
            // banks are then matched against the new receiver's layout.
            if (scanReceiverComConnection == null)
            {
                MakeNewComConnection();
                LoadScanBanksFromMissionParameters();
            }
            // Only the Disconnected status starts a connection; an Open or any other status leaves
            // the connection as it is.
            if (scanReceiverComConnection.Status == ConnectionStatus.Disconnected)
            {
                List<string> availablePorts = CollectionController.GetAvailableComPorts();
                // The saved port is used only if the system currently lists it. Example: saved
                // "COM4", available [COM3, COM4] gives COM4; available [COM3] falls to the branch
                // below, which connects to COM3 and saves COM3 as the new choice.
                if ((!string.IsNullOrEmpty(MissionFileParameters.MissionFileSettings.ScanReceiverSerialPort)) &&
                    (availablePorts.Contains(MissionFileParameters.MissionFileSettings.ScanReceiverSerialPort)))
                {
                    scanReceiverComConnection.PortName = MissionFileParameters.MissionFileSettings.ScanReceiverSerialPort;
                    scanReceiverComConnection.Connect();
                }
                else
                {
                    if (availablePorts.Count == 0)
                    {
                        // With no serial ports at all, the whole control is disabled instead of
                        // trying to connect.
                        Enabled = false;
                    }                        
                    else
                    {
                        scanReceiverComConnection.PortName = availablePorts[0];
                        scanReceiverComConnection.Connect();
                        MissionFileParameters.MissionFileSettings.ScanReceiverSerialPort = availablePorts[0];
                    }
                }
            }
        }

        private void serialPortToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            List<string> availablePorts = CollectionController.GetAvailableComPorts();
            // While the port is open, the saved port is added to the list, so the port in use
            // keeps its check mark and stays visible even if the system omits it from the
            // available ports.
            if (scanReceiverComConnection.Status == ConnectionStatus.Open)
            {
                availablePorts.Add(MissionFileParameters.MissionFileSettings.ScanReceiverSerialPort);
            }

            foreach (ToolStripMenuItem item in serialPortToolStripMenuItem.DropDownItems)
            {
                if (availablePorts.Contains(item.Text))
                {
                    // Exactly one visible item, the saved port, gets a check mark. Items whose
                    // ports are not currently available are hidden.
                    if (item.Text == MissionFileParameters.MissionFileSettings.ScanReceiverSerialPort)
                    {
                        item.Checked = true;
                    }
                    else
                    {
                        item.Checked = false;
                    }
                }
                else
                {
                    item.Visible = false;
                }
            }
        }

        private void typeToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            foreach (ToolStripMenuItem item in typeToolStripMenuItem.DropDownItems)
            {
                // The check mark follows the saved receiver type by comparing it with each item's
                // Tag.
                if ((ReceiverType)item.Tag == MissionFileParameters.MissionFileSettings.ScanReceiverType)
                {
                    item.Checked = true;
                }
                else
                {
                    item.Checked = false;
                }
            }
        }

        private void serialPortToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Clicking the port that is already selected does nothing.
            if (e.ClickedItem.Text != MissionFileParameters.MissionFileSettings.ScanReceiverSerialPort)
            {
                MissionFileParameters.MissionFileSettings.ScanReceiverSerialPort = e.ClickedItem.Text;
                
                // Need to make a new connection.
                if (scanReceiverComConnection != null)
                {
                    if (scanReceiverComConnection.Status == ConnectionStatus.Open)
                    {
                        scanReceiverComConnection.Disconnect(false);                        
                    }
                    // The control stays disabled after the switch; the new connection is built but
                    // not opened here.
                    Enabled = false;
                    scanReceiverComConnection = null;
                }
                MakeNewComConnection();                
            }
        }

        private void typeToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ReceiverType receiverType = (ReceiverType)e.ClickedItem.Tag;
            if (receiverType != MissionFileParameters.MissionFileSettings.ScanReceiverType)
            {
                bool wasOpened = false;
                MissionFileParameters.MissionFileSettings.ScanReceiverType = receiverType;
                // Remembers whether a link was open, so the receiver is reconnected automatically
                // only in that case. The 200 ms sleep runs on the UI thread between disconnecting
                // and building the replacement.
                if (scanReceiverComConnection.Status == ConnectionStatus.Open)
                {
                    wasOpened = true;
                    scanReceiverComConnection.Disconnect(true);
                    Enabled = false;
                    Thread.Sleep(200);
                }
                // Clear the bank memory
                MissionFileParameters.MissionFileSettings.ScanReceiverMemoryBanks = null;

                MakeNewComConnection();
                if (wasOpened)
                {
                    // Connect finds the new connection already built, so it only opens the port
                    // and does not reload banks.
                    Connect();
                }
            }
        }

        private void MakeNewComConnection()
        {
            // Volume, mode and IF bandwidth controls are reset to their defaults first, so each
            // case below only turns on what its receiver supports.
            this.volumeSettingKnob.Enabled = true;
            modeToolStripDropDown.Visible = false;
            ifBWDropDownMenuItem.Visible = false;

            // Each case sets the codec family (AOR or ICOM), baud rate and stop bits that the
            // chosen model needs, then builds the matching receiver object on that connection. AOR
            // and R2500/R8500 types use ReceiverScan; the ICOM6001, R9500 and R8600 types use
            // Receiver6001.
            switch (MissionFileParameters.MissionFileSettings.ScanReceiverType)
            {
                #region AOR AR5000
                case ReceiverType.AORAR5000:
                    scanReceiverComConnection = new ComConnectionSerial(SignalTrack.Communications.STEncoder.EncoderType.AOR, SignalTrack.Communications.STDecoder.DecoderType.AOR);
                    scanReceiverComConnection.BaudRate = 4800;
                    Receiver = new ReceiverScan(MissionFileParameters.MissionFileSettings.ScanReceiverType, scanReceiverComConnection);
                    break;
                #endregion
                
                #region AOR 5001D
                case ReceiverType.AORAR5001:
                    scanReceiverComConnection = new ComConnectionSerial(SignalTrack.Communications.STEncoder.EncoderType.AOR, SignalTrack.Communications.STDecoder.DecoderType.AOR);
                    scanReceiverComConnection.BaudRate = 115200;
                    Receiver = new ReceiverScan(MissionFileParameters.MissionFileSettings.ScanReceiverType, scanReceiverComConnection);
                    modeToolStripDropDown.Visible = true;
                    ifBWDropDownMenuItem.Visible = true;
                    break;
                #endregion

                #region AOR 8600
                case ReceiverType.AORAR8600:
                    scanReceiverComConnection = new ComConnectionSerial(SignalTrack.Communications.STEncoder.EncoderType.AOR, SignalTrack.Communications.STDecoder.DecoderType.AOR);
                    scanReceiverComConnection.BaudRate = 4800;
                    Receiver = new ReceiverScan(MissionFileParameters.MissionFileSettings.ScanReceiverType, scanReceiverComConnection);
                    this.volumeSettingKnob.Enabled = false; // Can't set the volume on the 8600. Can read it from Receiver.
                    break;
                #endregion

                #region AOR SR2200
                case ReceiverType.AORSR2200:
                    scanReceiverComConnection = new ComConnectionSerial(SignalTrack.Communications.STEncoder.EncoderType.AOR, SignalTrack.Communications.STDecoder.DecoderType.AOR);
                    scanReceiverComConnection.BaudRate = 38400;
                    Receiver = new ReceiverScan(MissionFileParameters.MissionFileSettings.ScanReceiverType, scanReceiverComConnection);
                    break;
                #endregion

                #region ICOM R2500
                case ReceiverType.ICOMR2500:
                    scanReceiverComConnection = new ComConnectionSerial(SignalTrack.Communications.STEncoder.EncoderType.AOR, SignalTrack.Communications.STDecoder.DecoderType.AOR);
                    scanReceiverComConnection.BaudRate = 38400;
                    Receiver = new ReceiverScan(MissionFileParameters.MissionFileSettings.ScanReceiverType, scanReceiverComConnection);
                    break;
                #endregion

                #region ICOM R8500
                case ReceiverType.ICOMR8500:
                    scanReceiverComConnection = new ComConnectionSerial(SignalTrack.Communications.STEncoder.EncoderType.AOR, SignalTrack.Communications.STDecoder.DecoderType.AOR);
                    // ICOM R8500 baud can't handle getting the bank memory.
                    scanReceiverComConnection.BaudRate = 38400;
                    Receiver = new ReceiverScan(MissionFileParameters.MissionFileSettings.ScanReceiverType, scanReceiverComConnection);
                    break;
                #endregion

                #region ICOM 6001
                case ReceiverType.ICOM6001:
                    scanReceiverComConnection = new ComConnectionSerial(SignalTrack.Communications.STEncoder.EncoderType.ICOM, SignalTrack.Communications.STDecoder.DecoderType.ICOM);
                    scanReceiverComConnection.BaudRate = 19200;
                    scanReceiverComConnection.StopBits = StopBits.Two;
                    // Receiver6001 takes a model-specific first argument: 0x4A here and for the
                    // R9500, 0x96 for the R8600.
                    Receiver = new Receiver6001(0x4A, MissionFileParameters.MissionFileSettings.ScanReceiverType, scanReceiverComConnection);
                    break;
                    #endregion

                #region ICOM R9500
                case ReceiverType.ICOMR9500:
                    scanReceiverComConnection = new ComConnectionSerial(SignalTrack.Communications.STEncoder.EncoderType.ICOM, SignalTrack.Communications.STDecoder.DecoderType.ICOM);
                    scanReceiverComConnection.BaudRate = 19200;
                    scanReceiverComConnection.StopBits = StopBits.Two;
                    Receiver = new Receiver6001(0x4A, MissionFileParameters.MissionFileSettings.ScanReceiverType, scanReceiverComConnection);
                    modeToolStripDropDown.Visible = true;
                    ifBWDropDownMenuItem.Visible = true;
                    break;
                #endregion

                #region ICOM 8600
                case ReceiverType.ICOMR8600:
                    scanReceiverComConnection = new ComConnectionSerial(SignalTrack.Communications.STEncoder.EncoderType.ICOM, SignalTrack.Communications.STDecoder.DecoderType.ICOM);
                    scanReceiverComConnection.PortName = MissionFileParameters.MissionFileSettings.ScanReceiverSerialPort;
                    scanReceiverComConnection.BaudRate = 9600;
                    scanReceiverComConnection.StopBits = StopBits.Two;
                    Receiver = new Receiver6001(0x96, MissionFileParameters.MissionFileSettings.ScanReceiverType, scanReceiverComConnection);
                    modeToolStripDropDown.Visible = true;
                    ifBWDropDownMenuItem.Visible = true;
                    break;
                #endregion
                case ReceiverType.AORDV1:
                    scanReceiverComConnection = new ComConnectionSerial(SignalTrack.Communications.STEncoder.EncoderType.AOR, SignalTrack.Communications.STDecoder.DecoderType.AOR);
                    scanReceiverComConnection.BaudRate = 115200;
                    Receiver = new ReceiverScan(MissionFileParameters.MissionFileSettings.ScanReceiverType, scanReceiverComConnection);
                    break;
            }
            // The port always comes from the mission settings, which InitializeConnection or the
            // port menu set beforehand; the connection is only configured here, not opened.
            scanReceiverComConnection.PortName = MissionFileParameters.MissionFileSettings.ScanReceiverSerialPort;
        }

        protected override void ConnectionMade(EventArgs e)
        {
            // Writing base.Frequency through this class's setter sends the control's stored
            // frequency to the newly connected receiver, because the receiver's own value normally
            // differs from it.
            Frequency = base.Frequency;
            // Mode is sent again in case the setter skipped its send because the receiver already
            // reported the same frequency.
            Receiver.Mode = MissionFileParameters.MissionFileSettings.ScanReceiverMode;
            base.ConnectionMade(e);            
        }

        private void ScanReceiverUserControl_Load(object sender, EventArgs e)
        {
            // The control is enabled only when a connection object could be prepared or already
            // exists.
            Enabled = InitializeConnection();
        }

        private bool InitializeConnection()
        {
            // In the designer no ports are touched and false is returned, so the design surface
            // shows a disabled control.
            if (!DesignMode)
            {
                // An existing receiver whose connection is neither Disconnected nor Closed is left
                // alone and counts as success.
                if (Receiver == null || Receiver.ConnectionStatus == ConnectionStatus.Disconnected || Receiver.ConnectionStatus == ConnectionStatus.Closed)
                {
                    List<string> availablePorts = CollectionController.GetAvailableComPorts();
                    // Port choice: an empty saved port takes the first available one; a saved port
                    // that is no longer listed takes the first available one, or becomes empty
                    // when none exist.
                    if (string.IsNullOrEmpty(MissionFileParameters.MissionFileSettings.ScanReceiverSerialPort))
                    {
                        if (availablePorts.Count > 0)
                        {
                            MissionFileParameters.MissionFileSettings.ScanReceiverSerialPort = availablePorts[0];
                        }
                    }
                    else
                    {
                        bool portNotInList = true;
                        foreach (string s in availablePorts)
                        {
                            if (MissionFileParameters.MissionFileSettings.ScanReceiverSerialPort == s)
                            {
                                portNotInList = false;
                                break;
                            }
                        }
                        // Example: saved "COM5", available [COM3, COM4] makes COM3 the saved port;
                        // available [] makes the saved port empty and the method returns false.
                        if (portNotInList)
                        {
                            if (availablePorts.Count > 0)
                            {
                                MissionFileParameters.MissionFileSettings.ScanReceiverSerialPort = availablePorts[0];
                            }
                            else
                            {
                                MissionFileParameters.MissionFileSettings.ScanReceiverSerialPort = string.Empty;
                            }
                        }
                    }
                    // Only builds the connection and receiver; the port is opened later by
                    // Connect.
                    if (availablePorts.Count > 0)
                    {
                        MakeNewComConnection();
                        LoadScanBanksFromMissionParameters();
                        return true;
                    }
                    return false;
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        private void LoadScanBanksFromMissionParameters()
        {
            // A null or empty bank list leaves the receiver's own banks untouched and the mission
            // settings unchanged.
            if (MissionFileParameters.MissionFileSettings.ScanReceiverMemoryBanks != null
                && MissionFileParameters.MissionFileSettings.ScanReceiverMemoryBanks.Count > 0)
            {
                // Saved banks are used only when their shape matches the receiver: the bank count
                // must equal Receiver.Banks, and the first bank's length must equal
                // Receiver.Channels. Other banks' lengths are not checked. Example: 10 saved banks
                // of 50 channels on a 20-bank receiver fails this test, so the saved list is
                // replaced by the receiver's memory.
                if (MissionFileParameters.MissionFileSettings.ScanReceiverMemoryBanks.Count == Receiver.Banks &&
                    MissionFileParameters.MissionFileSettings.ScanReceiverMemoryBanks[0].Count == Receiver.Channels)
                {
                    Receiver.BankMemory = MissionFileParameters.MissionFileSettings.ScanReceiverMemoryBanks;
                }
                else
                {
                    MissionFileParameters.MissionFileSettings.ScanReceiverMemoryBanks = Receiver.BankMemory;
                }
            }
        }

        protected override void OnScanDialogClosing()
        {
            base.OnScanDialogClosing();
            // Whatever the scan dialog left in the receiver's bank memory is copied back into the
            // mission settings, so the next LoadScanBanksFromMissionParameters can restore it.
            MissionFileParameters.MissionFileSettings.ScanReceiverMemoryBanks = Receiver.BankMemory;
        }

        public override void SetFrequencyDisplay(double value)
        {
            base.SetFrequencyDisplay(value);
            if (FrequencyListDisplay != null)
            {
                // Forwards the value to the shared list only when this control is the active
                // source and the list holds a different value, so an unchanged value does not send
                // a repeat update to the list.
                if (FrequencyListDisplay.Frequency != value && this.Active)
                {                    
                    FrequencyListDisplay.SetFrequencyForSource(value, FrequencyItem.FrequencySource.Scan);
                }
            }
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base class handles its own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ScanReceiverUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "ScanReceiverUserControl";
            this.Load += new System.EventHandler(this.ScanReceiverUserControl_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
