/*
 * Provides the front panel for one radio receiver: a frequency display and knob, volume and
 * squelch knobs, and a toolbar for mode, IF bandwidth and bank scan or search. Assigning Receiver
 * hooks its connection and frequency events. A connect pushes volume and squelch and resumes an
 * interrupted scan or search, and a disconnect stops them and disables the control. While a run is
 * active, a timer asks the receiver for its frequency, and each reply comes back through
 * receiver_FrequencyChanged to the display. Operator changes go from the display or knob through
 * the Frequency setter to the frequency events. A shared FrequencyListDisplay sends retune and
 * bank requests, which are answered by the control they are addressed to or by the Active one.
 */
using System;
using System.Windows.Forms;
using Galtebex.ZenmeLia;
using System.Collections.Generic;
using System.Drawing;
using Galtebex.NumTextLibrary;
using SignalTrack.Devices;
using SignalTrack.Communications;


namespace TargetTrack
{
	/// <summary>
	/// Summary description for ReceiverUserControl.
	/// </summary>
	/// 
	public class ReceiverUserControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The knob's ValueChanged only mirrors its value into volumeText while it turns.
		/// ValueDoneChanging commits it through the Volume setter.
		/// </summary>
		protected Galtebex.ZenmeLia.KnobSetting volumeSettingKnob;
		protected Galtebex.NumTextLibrary.IntText volumeText;

		/// <summary>
		/// These flags record which operation to resume once the receiver reconnects.
		/// </summary>
		private bool wasScanningBeforeConnectionLoss;
		private bool wasSearchingBeforeConnectionLoss;
		/// <summary>
		/// Set through Active. Decides whether this control answers FrequencyListDisplay bank
		/// requests and takes list items that have no destination.
		/// </summary>
		private bool active;

		/// <summary>
		/// Compared with an item's Destination in frequencyListDisplay_FrequencyChanged. It is not
		/// assigned in this class, so it keeps its default unless a derived control sets it.
		/// </summary>
		protected FrequencyItem.FrequencySource receiverFrequencySource;
		/// <summary>
		/// Cached hold times. StartScan and StartSearch push them to the receiver before each run.
		/// </summary>
		private double scanHoldTime;
		private double searchHoldTime;
		private SignalTrack.Devices.Receiver receiver;
		/// <summary>
		/// The control's own frequency. The Frequency setter compares against the receiver's
		/// reported frequency instead when a receiver exists.
		/// </summary>
		private double frequency;
		/// <summary>
		/// Both start at 0. The setters ignore values of 0 or less, so a connect before any set
		/// pushes 0 to the receiver.
		/// </summary>
		private int volume;
		private int squelch;


		private FrequencyListDisplay frequencyListDisplay;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStripContainer toolStripContainer1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private Galtebex.NumTextLibrary.IntText squelchText;
		private System.Windows.Forms.ToolStripComboBox scanBankComboBox;
		private System.Windows.Forms.ToolStripButton startButton;
		protected System.Windows.Forms.ToolStrip menuStrip;
		protected Galtebex.ZenmeLia.KnobContinuousDouble frequencySettingKnob;
		protected Galtebex.ZenmeLia.KnobSetting squelchSettingKnob;
		protected Galtebex.ZenmeLia.FrequencyDisplay frequencyDisplay1;
		private System.Windows.Forms.ToolStripButton scanSearchToolstripButton;
		private System.Windows.Forms.ToolStripComboBox searchBankComboBox;
		private System.Windows.Forms.ToolStripButton editToolStripButton;
		/// <summary>
		/// Its interval is 444 ms. It runs only between a Start call and the matching Stop call.
		/// </summary>
		private System.Windows.Forms.Timer sampleFrequencyTimer;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem addToPassFrequencyListToolStripMenuItem;
		/// <summary>
		/// Shown by StartSearch and hidden by StopSearch, so it exists only for the length of a
		/// search.
		/// </summary>
		private Button passButton;
		private ToolStripMenuItem amMenuItem;
		private ToolStripMenuItem fmMenuItem;
		private ToolStripMenuItem LSBMenuItem;
		private ToolStripMenuItem USBMenuItem;
		private ToolStripMenuItem CWMenuItem;
		protected System.Windows.Forms.ToolStripDropDownButton modeToolStripDropDown;
		private ToolStripMenuItem toolStripMenuItem2;
		private ToolStripMenuItem toolStripMenuItem3;
		private ToolStripMenuItem kHzToolStripMenuItem;
		private ToolStripMenuItem kHzToolStripMenuItem1;
		private ToolStripMenuItem kHzToolStripMenuItem2;
		private ToolStripMenuItem kHzToolStripMenuItem3;
		private ToolStripMenuItem kHzToolStripMenuItem4;
		private ToolStripMenuItem kHzToolStripMenuItem5;
		private ToolStripMenuItem kHzToolStripMenuItem6;
		private ToolStripMenuItem kHzToolStripMenuItem7;
		protected ToolStripDropDownButton ifBWDropDownMenuItem;
		private ToolStripMenuItem wFMToolStripMenuItem;

		/// <summary>
		/// Raised by the Frequency setter after the cached value is updated. FrequencyAboutToChange
		/// fires just before that and still carries the old cached value.
		/// </summary>
		public event System.EventHandler <FrequencyChangeArgs> FrequencyChanged;
		public event System.EventHandler <FrequencyChangeArgs> FrequencyAboutToChange;
		/// <summary>
		/// Raised when the receiver reports a frequency. It carries the receiver's value and the
		/// Scanning flag.
		/// </summary>
		public event System.EventHandler <FrequencyChangeArgs> FrequencyDoneChanging;
		/// <summary>
		/// Raised by DoPassButtonClick with Searching set to true.
		/// </summary>
		public event System.EventHandler <FrequencyChangeArgs> PassFrequencyEntered;
		/// <summary>
		/// Both are raised with null event args and only when the value actually changes.
		/// </summary>
		public event System.EventHandler VolumeChanged;
		public event System.EventHandler SquelchChanged;
		/// <summary>
		/// ConnectionReady follows the volume and squelch push. ConnectionClosed follows stopping
		/// any run and disabling the control.
		/// </summary>
		public event System.EventHandler ConnectionReady;
		public event System.EventHandler ConnectionClosed;

		public virtual bool Active
		{
			get
			{
				return active;	
			}
			set
			{
				active = value;
			} 
		}

		public double ScanHoldTime
		{
			get
			{
				return scanHoldTime;
			}
			set
			{
				scanHoldTime = value;
				// The value is always kept. It reaches the receiver now only if connected, and
				// StartScan pushes it again.
				if(receiver != null && receiver.ConnectionStatus == ConnectionStatus.connected)
				{
					receiver.ScanHoldTime = value;
				}
			}
		}

		public double SearchHoldTime
		{
			get
			{
				return searchHoldTime;
			}
			set
			{
				searchHoldTime = value;
				// The value is always kept. It reaches the receiver now only if connected, and
				// StartSearch pushes it again.
				if(receiver != null && receiver.ConnectionStatus == ConnectionStatus.connected)
				{
					receiver.SearchHoldTime = value;
				}
			}
		}

		/// <summary>
		/// Hidden from the designer property grid. A non-null value hooks events and rebuilds the
		/// bank combos. Null only clears the field, and many handlers below use the receiver
		/// without checking for null.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public virtual Receiver Receiver
		{
			get 
			{ 
				return receiver;
			}
			set
			{
				receiver = value;

				// Assigning does not detach handlers from a previously assigned receiver; that is
				// left to RemoveReceiverEventHandlers.
				if(receiver != null)
				{
					AttachReceiverEventHandlers();
					EnableMenuStrip();
				}
			}
		}

		/// <summary>
		/// Each call adds another subscription, so calling it twice for the same receiver delivers
		/// each event twice.
		/// </summary>
		private void AttachReceiverEventHandlers()
		{
			if(receiver != null)
			{
				receiver.ConnectionStatusChanged += new EventHandler(receiver_ConnectionStatusChanged);
				receiver.FrequencyChanged += new EventHandler(receiver_FrequencyChanged);
			}
		}
		/// <summary>
		/// Protected so a derived control can unhook the current receiver before it assigns a
		/// different one.
		/// </summary>
		protected void RemoveReceiverEventHandlers()
		{
			if(receiver != null)
			{
				// Removal works with a new delegate because delegates compare equal by target and
				// method.
				receiver.ConnectionStatusChanged -= new EventHandler(receiver_ConnectionStatusChanged);
				receiver.FrequencyChanged -= new EventHandler(receiver_FrequencyChanged);
			}
		}

		/// <summary>
		/// The cached frequency field is not updated here. Only the display and knob follow the
		/// receiver, and only under the conditions below.
		/// </summary>
		private void receiver_FrequencyChanged(object sender, EventArgs e)
		{
			if(FrequencyDoneChanging != null)
			{
				FrequencyDoneChanging(this, new FrequencyChangeArgs{FrequencyItem = new FrequencyItem{Frequency = this.receiver.Frequency}, 
					Scanning = Scanning});
			}
			// Received frequencies move the display only while scanning, searching or continuously
			// polling. Otherwise the operator's setting is left alone.
			if(this.receiver.Scanning || this.receiver.Searching || this.receiver.ContinuouslyPollForFrequency)
			{
				SetFrequencyDisplay(this.receiver.Frequency);
			}
		}

		/// <summary>
		/// Rebuilds both bank lists from the receiver's counts. For example, Banks = 3 gives "Bank
		/// 0", "Bank 1" and "Bank 2", which StartScan later parses back to 0 to 2.
		/// </summary>
		protected virtual void EnableMenuStrip()
		{
			scanBankComboBox.Items.Clear();
			searchBankComboBox.Items.Clear();

			// The toolbar appears only when the receiver has both scan and search banks. Selecting
			// index 0 also sets the receiver's scan bank through SelectedIndexChanged.
			if(receiver.Banks > 0 && receiver.SearchBanks > 0)
			{
				for(int i = 0;i < receiver.Banks;i++)
				{
					scanBankComboBox.Items.Add("Bank " + i.ToString());
				}
				scanBankComboBox.SelectedIndex = 0;

				for(int i = 0;i < receiver.SearchBanks;i++)
				{
					searchBankComboBox.Items.Add("Bank " + i.ToString());
				}

				searchBankComboBox.SelectedIndex = 0;
				menuStrip.Visible = true;
				// Only the combo that matches the Scan/Search toggle is shown. The toggle's
				// CheckedChanged handler keeps this true afterwards.
				if(scanSearchToolstripButton.Checked)
				{
					searchBankComboBox.Visible = true;
				}
				else
				{
					scanBankComboBox.Visible = true;
				}
				editToolStripButton.Visible = true;
				startButton.Visible = true;
				scanSearchToolstripButton.Visible = true;
			}
			else
			{
				menuStrip.Visible = false;
				scanBankComboBox.Visible = false;
				editToolStripButton.Visible = false;
				startButton.Visible = false;
				scanSearchToolstripButton.Visible = false;
			}

		}

		/// <summary>
		/// False when no receiver is assigned, and likewise for Searching.
		/// </summary>
		public bool Scanning
		{
			get
			{
				return receiver != null && receiver.Scanning;
			}
		}

		public bool Searching
		{
			get
			{
				return receiver != null && receiver.Searching;
			}
		}


		/// <summary>
		/// The status comes from the sender, which shadows the field. Any status other than
		/// connected or disconnected does nothing.
		/// </summary>
		private void receiver_ConnectionStatusChanged(object sender, EventArgs e)
		{
			Receiver receiver = (Receiver)sender;
			if(receiver.ConnectionStatus == ConnectionStatus.connected)
			{
				ConnectionMade(e);
			}
			if(receiver.ConnectionStatus == ConnectionStatus.disconnected)
			{
				ConnectionDown(e);
			}
		}

		protected virtual void ConnectionMade(EventArgs e)
		{
			// Enabling also runs OnEnabledChanged, which restores the child controls' enabled
			// state from frequencyAdjustmentEnabled.
			this.Enabled = true;
			// Volume and squelch are pushed before listeners hear of the connection. Banks and
			// pass frequencies are read before any interrupted scan or search is restarted.
			this.SetVolume();
			this.SetSquelch();
			if(ConnectionReady != null)
			{
				ConnectionReady(this, e);
			}

			GetSearchBanks();
			if(wasScanningBeforeConnectionLoss)
			{
				StartScan();
			}

			if(wasSearchingBeforeConnectionLoss)
			{
				StartSearch();
			}
		}

		protected virtual void ConnectionDown(EventArgs e)
		{
			// Both flags are cleared first, so only an operation running at this disconnect is
			// resumed by ConnectionMade.
			wasScanningBeforeConnectionLoss = false;
			wasSearchingBeforeConnectionLoss = false;

			// StopScan returns the display and receiver to the frequency saved at StartScan before
			// the control is disabled.
			if(Scanning)
			{
				StopScan();	
				wasScanningBeforeConnectionLoss = true;
			}
			if(Searching)
			{
				StopSearch();
				wasSearchingBeforeConnectionLoss = true;
			}
			this.Enabled = false;
			if(ConnectionClosed != null)
			{
				ConnectionClosed(this, e);
			}
		}

		/// <summary>
		/// Requests each search memory in index order, from 0 to SearchBanks - 1, and then the pass
		/// frequency list.
		/// </summary>
		protected virtual void GetSearchBanks()
		{
			if(receiver != null)
			{
				for(int n = 0;n < receiver.SearchBanks;n++)
				{
					receiver.GetSearchMemory(n);
				}
			}
			receiver.GetPassFrequencies();
		}

		/// <summary>
		/// Pushes the cached value. It is called by the Volume setter and again on every connect,
		/// and SetSquelch works the same way.
		/// </summary>
		protected virtual void SetVolume()
		{
			if(receiver != null)
			{
				receiver.Volume = Volume;
			}
		}

		protected virtual void SetSquelch()
		{
			if(receiver != null)
			{
				receiver.Squelch = Squelch;
			}
		}

		public virtual double Frequency
		{
			get
			{
				return frequency;
			}
			set
			{
				double oldFrequency = frequency;

				// Compares with the receiver's actual frequency when there is one, so the events
				// fire whenever the hardware differs from the requested value.
				// FrequencyAboutToChange still carries the previous cached value.
				if(receiver != null)
				{
					oldFrequency = receiver.Frequency;
				}
				// The comparison is exact. For example, cached 146.52, receiver at 146.5, new
				// value 146.52: 146.5 differs, so both events fire, each carrying 146.52.
				if(oldFrequency != value)
				{
					if(FrequencyAboutToChange != null)
					{
						FrequencyAboutToChange(this, new FrequencyChangeArgs {FrequencyItem = new FrequencyItem {Frequency = frequency},
							Scanning = this.Scanning});
					}

					frequency = value;

					if(FrequencyChanged != null)
					{
						FrequencyChanged(this, new FrequencyChangeArgs
							{FrequencyItem = new FrequencyItem{Frequency = frequency}, Scanning = Scanning});
					}	
				}
				// The display is updated even when the value is unchanged.
				SetFrequencyDisplay(value);
			}
		}

		/// <summary>
		/// Updates the display and the knob only. The cached frequency and the frequency events are
		/// left untouched.
		/// </summary>
		public virtual void SetFrequencyDisplay(double value)
		{
			try
			{
				if(frequencyDisplay1.Frequency != value)
				{
					frequencyDisplay1.Frequency = value;
					// Polled values during a scan or search are not logged. Only operator-driven
					// display changes are written to the console.
					if(!Scanning && !Searching)
						Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.ff ") + "Frequency Display = " + value.ToString());
					frequencyDisplay1.Invalidate();
				}
			}
			catch(Exception)
			{
				// If reading, logging or repainting throws, the value is still assigned once more
				// without a repaint.
				frequencyDisplay1.Frequency = value;
			}

			if(frequencySettingKnob.Value != value)
			{
				frequencySettingKnob.DoubleValue = value;
			}

		}

		public virtual int Volume
		{
			get
			{
				return volume;	
			}
			set
			{
				// Zero and negative values are ignored entirely, including the knob and text. The
				// knobs' range is 1 to 255.
				if(value > 0)
				{
					if(volume != value)
					{
						volume = value;
						// The receiver gets the new volume before VolumeChanged listeners are
						// told.
						SetVolume();
						if(VolumeChanged != null)
						{
							VolumeChanged(this, null);
						}
					}
					// The knob and text are synced even when the value is unchanged, so
					// programmatic sets always reach the UI.
					if(volumeText.Value != value)
					{
						volumeText.Value = value;
					}
					if(volumeSettingKnob.Value != value)
					{
						volumeSettingKnob.Value = value;
					}
				}
			}
		}

		public virtual int Squelch
		{
			get
			{
				return squelch;	
			}
			set
			{
				// Same rules as Volume: 0 and below change nothing. A list item with squelch 0
				// therefore leaves the squelch, knob and text as they were.
				if(value > 0)
				{
					if(squelch != value)
					{
						squelch = value;
						SetSquelch();
						if(SquelchChanged != null)
						{
							SquelchChanged(this, null);
						}
					}
					if(squelchText.Value != value)
					{
						squelchText.Value = value;
					}
					if(squelchSettingKnob.Value != value)
					{
						squelchSettingKnob.Value = value;
					}
					// Squelch is also handed to the frequency list, which uses it when recording
					// found signals.
					if(this.FrequencyListDisplay != null)
						this.FrequencyListDisplay.Squelch = value;
				}
			}
		}
		/// <summary>
		/// Starts true. When false, ChangeFrequency ignores list items and the tuning controls stay
		/// disabled.
		/// </summary>
		private bool frequencyAdjustmentEnabled = true;

		public ReceiverUserControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Each Mode item's Tag holds its ReceiveMode, and
			// modeToolStripDropDown_DropDownItemClicked casts it back. An item without a Tag would
			// fail that cast.
			amMenuItem.Tag = Receiver.ReceiveMode.AM;
			fmMenuItem.Tag = Receiver.ReceiveMode.FM;
			LSBMenuItem.Tag = Receiver.ReceiveMode.LSB;
			USBMenuItem.Tag = Receiver.ReceiveMode.USB;
			CWMenuItem.Tag = Receiver.ReceiveMode.CW;
			wFMToolStripMenuItem.Tag = Receiver.ReceiveMode.WFM;
			// Subscribed after the designer's handler, so it runs last when the Mode list opens
			// and its check mark stands. A mode outside its switch shows FM checked.
			modeToolStripDropDown.DropDownOpening += new EventHandler(ModeToolStripDropDown_DropDownOpening);
		}

		/// <summary>
		/// Reads the mode through the Receiver property, so a receiver must be assigned before the
		/// Mode list opens.
		/// </summary>
		private void ModeToolStripDropDown_DropDownOpening(object sender, EventArgs e)
		{
			foreach(ToolStripMenuItem item in modeToolStripDropDown.DropDownItems)
			{
				item.Checked = false;
			}
			switch(Receiver.Mode)
			{
				case Receiver.ReceiveMode.WFM:
					wFMToolStripMenuItem.Checked = true;
					break;
				case Receiver.ReceiveMode.AM:
					amMenuItem.Checked = true;
					break;
				case Receiver.ReceiveMode.CW:
					CWMenuItem.Checked = true;
					break;
				case Receiver.ReceiveMode.FM:
					fmMenuItem.Checked = true;
					break;
				case Receiver.ReceiveMode.LSB:
					LSBMenuItem.Checked = true;
					break;
				case Receiver.ReceiveMode.USB:
					USBMenuItem.Checked = true;
					break;
				default:
					fmMenuItem.Checked = true;
					break;
			}

		}

		/// <summary>
		/// Passes the current Squelch through to the list, so a found signal records the squelch in
		/// force at the moment it was found.
		/// </summary>
		public void SignalFoundOnFrequency(double frequency, FrequencyItem.FrequencySource src)
		{
			// Found signals are recorded with the current squelch.
			frequencyListDisplay.SignalFoundOnFrequency(frequency, src, this.Squelch, true);
		}

		/// <summary>
		/// The commit happens only when the turn ends. Dragging from 10 to 40 updates volumeText at
		/// each step, but the setter runs once, with 40.
		/// </summary>
		private void volumeSettingKnob_ValueDoneChanging(object sender, EventArgs e)
		{
			Volume = volumeSettingKnob.Value;
		}

		private void squelchSettingKnob_ValueDoneChanging(object sender, EventArgs e)
		{
			Squelch = squelchSettingKnob.Value;
		}

		/// <summary>
		/// Live mirror only. The squelch is not committed until
		/// squelchSettingKnob_ValueDoneChanging.
		/// </summary>
		private void squelchSettingKnob_ValueChanged(object sender, EventArgs e)
		{
			squelchText.Value = squelchSettingKnob.Value;
		}

		private void volumeSettingKnob_ValueChanged(object sender, EventArgs e)
		{
			volumeText.Value = volumeSettingKnob.Value;
		}

		/// <summary>
		/// Moves the display with the knob as it turns. The cached frequency is set later by
		/// FrequencySettingKnobChanged.
		/// </summary>
		private void frequencySettingKnob_ValueChanged(object sender, EventArgs e)
		{
			// While scanning, the display shows polled receiver frequencies and the knob is
			// ignored.
			if(!Scanning)
				frequencyDisplay1.Frequency = frequencySettingKnob.DoubleValue;
		}

		private void frequencyDisplay1_IncrementChanged(object sender, EventArgs e)
		{
			OnFrequencyDisplayIncrementChanged();
		}

		/// <summary>
		/// Keeps the knob's step equal to the display's increment, so one knob detent changes the
		/// digit selected on the display. Derived controls can override this.
		/// </summary>
		protected virtual void OnFrequencyDisplayIncrementChanged()
		{
			frequencySettingKnob.Increment = frequencyDisplay1.Increment;
		}

		private void frequencyDisplay1_FrequencyChanged(object sender, EventArgs e)
		{
			// During a run, display changes come from polling rather than from the operator, so
			// they are not committed to Frequency.
			if(Searching == false && Scanning == false)
			{
				FrequencyDisplayChanged();	
			}
		}

		protected virtual void FrequencyDisplayChanged()
		{
			Frequency = frequencyDisplay1.Frequency;
			// The start button reading "Stop" means a scan or search is running. Clicking it stops
			// both, so manual retuning ends the run.
			if(this.startButton.Text == "Stop") startButton.PerformClick();
		}

		/// <summary>
		/// While the control is disabled, only the flag is stored, and OnEnabledChanged applies it
		/// when the control is enabled again.
		/// </summary>
		public bool FrequencyAdjustmentEnabled
		{
			set
			{
				frequencyAdjustmentEnabled = value;
				if(Enabled)
				{
					this.frequencyDisplay1.Enabled = value;
					this.frequencySettingKnob.Enabled = value;
					this.editToolStripButton.Enabled = value;
					this.startButton.Enabled = value;
					this.scanBankComboBox.Enabled = value;
				}
			}
			get
			{
				return frequencyAdjustmentEnabled;
			}		
		}

		/// <summary>
		/// Runs on both enabling and disabling. When disabled, WinForms treats the children as
		/// disabled anyway, whatever their own flag says. Any exception from the scan bank combo is
		/// swallowed.
		/// </summary>
		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			// Re-applies the adjustment flag, since FrequencyAdjustmentEnabled changes child
			// controls only while this control is enabled.
			this.frequencyDisplay1.Enabled = frequencyAdjustmentEnabled;
			this.frequencySettingKnob.Enabled = frequencyAdjustmentEnabled;
			this.editToolStripButton.Enabled = frequencyAdjustmentEnabled;
			this.startButton.Enabled = frequencyAdjustmentEnabled;
			try
			{
				this.scanBankComboBox.Enabled = frequencyAdjustmentEnabled;
			}
			catch{}
		}

		private void frequencySettingKnob_ValueDoneChanging(object sender, EventArgs e)
		{
			FrequencySettingKnobChanged();
		}

		/// <summary>
		/// For example, a knob value of 146.52000000000001 becomes 146.52. After that, a running
		/// scan or search is stopped, just as after a display change.
		/// </summary>
		protected virtual void FrequencySettingKnobChanged()
		{
			// Rounding to 6 decimals removes floating-point drift built up by knob increments.
			Frequency = Math.Round(frequencySettingKnob.DoubleValue, 6);
			if(this.startButton.Text == "Stop") startButton.PerformClick();
		}

		private void editScanBankButton_Click(object sender, EventArgs e)
		{
			// A checked toggle means Search mode, so the edit button opens the search bank dialog.
			// Otherwise it opens the scan bank dialog.
			if(scanSearchToolstripButton.Checked)
			{
				SearchBankDialogForm searchDlg = new SearchBankDialogForm(this.Receiver);
				searchDlg.FormClosed += new FormClosedEventHandler(searchDlg_FormClosed);
				// The dialog is modal. On close, the displayed frequency is applied again to the
				// receiver through Frequency.
				searchDlg.ShowDialog();
				searchDlg.Dispose();
			}
			else
			{
				ScanDialog scanDlg = new ScanDialog(receiver);
				scanDlg.FormClosed += new FormClosedEventHandler(scanDlg_FormClosed);
				scanDlg.ShowDialog();
				scanDlg.Dispose();
			}
		}

		private void searchDlg_FormClosed(object sender, FormClosedEventArgs e)
		{
			OnSearchDialogClosing();
		}

		private void scanDlg_FormClosed(object sender, FormClosedEventArgs e)
		{
			OnScanDialogClosing();
		}


		/// <summary>
		/// Virtual hooks for derived controls. Any exception from reapplying the frequency is
		/// swallowed so that closing the dialog cannot fail.
		/// </summary>
		protected virtual void OnSearchDialogClosing()
		{
			try
			{
				Frequency = frequencyDisplay1.Frequency;
			}
			catch(Exception)
			{}
		}

		protected virtual void OnScanDialogClosing()
		{
			try
			{
				Frequency = frequencyDisplay1.Frequency;
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// The button's text is the run state: "Start" means idle and "Stop" means running.
		/// Stopping calls both Stop methods, and each does nothing unless its own run is active.
		/// </summary>
		private void startButton_Click(object sender, EventArgs e)
		{
			if(startButton.Text == "Start")
			{
				if(scanSearchToolstripButton.Checked)
				{
					StartSearch();
				}
				else
				{
					StartScan();
				}
			}
			else
			{
				StopScan();
				StopSearch();
			}
		}

		private void StartScan()
		{
			// Saves the tuned frequency before scanning so StopScan can return to it.
			Properties.Settings.Default.LastFrequency = frequencyDisplay1.Frequency;
			Properties.Settings.Default.Save();

			// Disabling the knob keeps the operator from retuning mid-scan, and the display's
			// Scanning flag switches it to showing polled values.
			frequencyDisplay1.Scanning = true;
			this.frequencySettingKnob.Enabled = false;

			string bank = (string)scanBankComboBox.SelectedItem;
			Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " Scan started on " + bank);
			// Relies on the "Bank n" text built in EnableMenuStrip, so "Bank 3" gives 3. A bank
			// must be selected before starting.
			bank = bank.Replace("Bank", "").Trim();
			int nBank = int.Parse(bank);
			// The hold time is pushed before StartScan so the receiver uses the current value for
			// this run.
			receiver.ScanHoldTime = scanHoldTime;
			receiver.StartScan(nBank);
			// Polls the receiver every 444 ms. Replies come back through
			// receiver_FrequencyChanged.
			sampleFrequencyTimer.Start();
			// The "Stop" text is what FrequencyDisplayChanged, FrequencySettingKnobChanged and
			// ChangeFrequency test to end a run.
			startButton.Text = "Stop";
			this.editToolStripButton.Enabled = false;
			scanSearchToolstripButton.Enabled = false;
			scanBankComboBox.Enabled = false;
		}

		/// <summary>
		/// Public so that callers outside the control can end a scan. It does nothing unless the
		/// receiver reports that it is scanning.
		/// </summary>
		public void StopScan()
		{
			if(receiver != null && receiver.Scanning)
			{
				startButton.Text = "Start";
				frequencyDisplay1.Scanning = false;
				// After a scan, the display and receiver go back to the frequency saved at
				// StartScan, not to the last channel scanned.
				this.frequency = Properties.Settings.Default.LastFrequency;
				frequencyDisplay1.Frequency = frequency;
				receiver.StopScan(frequency);
				sampleFrequencyTimer.Stop();
				editToolStripButton.Enabled = true;
				scanSearchToolstripButton.Enabled = true;
				scanBankComboBox.Enabled = true;
				this.frequencySettingKnob.Enabled = true;
				Console.WriteLine(DateTime.Now.ToString("HH:mm:ss ") + "Scan stopped");
			}
		}

		/// <summary>
		/// Unlike StartScan, this saves no frequency, because StopSearch keeps the last displayed
		/// one. A search bank must be selected, or the parse fails.
		/// </summary>
		protected virtual void StartSearch()
		{
			frequencyDisplay1.Searching = true;
			this.frequencySettingKnob.Enabled = false;
			string bank = (string)searchBankComboBox.SelectedItem;
			Console.WriteLine(DateTime.Now.ToString("HH:mm:ss ") + "Search started on " + bank);
			bank = bank.Replace("Bank", "").Trim();
			int nBank = int.Parse(bank);
			receiver.SearchHoldTime = searchHoldTime;
			editToolStripButton.Enabled = false;
			receiver.StartSearch(nBank);
			sampleFrequencyTimer.Start();
			startButton.Text = "Stop";
			// The Pass button appears only for a search, letting the operator skip the frequency
			// currently shown.
			passButton.Visible = true;
			searchBankComboBox.Enabled = false;
			scanSearchToolstripButton.Enabled = false;
		}

		public virtual void StopSearch()
		{
			if(receiver != null && receiver.Searching)
			{
				startButton.Text = "Start";
				frequencyDisplay1.Searching = false;
				// After a search, the receiver stays on the frequency the display last showed,
				// which is set again after StopSearch.
				this.frequency = frequencyDisplay1.Frequency;
				receiver.StopSearch();
				editToolStripButton.Enabled = true;
				searchBankComboBox.Enabled = true;
				receiver.Frequency = this.frequency;
				sampleFrequencyTimer.Stop();
				this.scanSearchToolstripButton.Enabled = true;
				this.frequencySettingKnob.Enabled = true;
				Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + "Search stopped");
			}
			// The Pass button is hidden even if no search was running.
			passButton.Visible = false;
		}

		/// <summary>
		/// Each tick asks for the frequency. The reply arrives later through
		/// receiver_FrequencyChanged.
		/// </summary>
		private void sampleFrequencyTimer_Tick(object sender, EventArgs e)
		{
			receiver.RequestFrequency();
		}

		/// <summary>
		/// Hidden from the designer property grid. Each assignment adds the three handlers, and
		/// none are removed from a list assigned earlier.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public FrequencyListDisplay FrequencyListDisplay
		{
			get
			{
				return frequencyListDisplay;
			}
			set
			{
				frequencyListDisplay = value;
				if(frequencyListDisplay != null)
				{
					frequencyListDisplay.FrequencyChanged += this.frequencyListDisplay_FrequencyChanged;
					frequencyListDisplay.GetScanBankRequest += this.frequencyListDisplay_GetScanBankRequest;
					frequencyListDisplay.AddToScanBankRequest += this.frequencyListDisplay_AddToScanBankRequest;
				}
			}
		}

		private void frequencyListDisplay_AddToScanBankRequest(object sender, FrequencyChangeArgs e)
		{
			// Only the active control answers list requests. The receiver supplies the free
			// channel number, and a frequency already in the bank is not added again.
			if(active)
			{
				// The receiver writes the free channel number through the ref argument. The
				// initial -1 is only a placeholder.
				int nChannel = -1;
				if(receiver.GetNextAvailbleChannelInBank(e.bank, ref nChannel))
				{
					if (receiver.FrequencyInBank(e.bank, e.FrequencyItem.Frequency) == false)
					{

						receiver.SetMemory(e.bank, nChannel, e.FrequencyItem.Frequency, "");
					}
					else
					{
						MessageBox.Show("Frequency is already in bank " + e.bank);
					}
				}
				else
				{
					MessageBox.Show("Bank is full.");
				}
			}
		}

		/// <summary>
		/// When this control is not active, the args are left as the sender set them, so another
		/// control can fill them.
		/// </summary>
		private void frequencyListDisplay_GetScanBankRequest(object sender, ScanBankRequestArgs e)
		{
			if(active)
			{
				e.nBanks = receiver.Banks;
			}
		}

		private void frequencyListDisplay_FrequencyChanged(object sender, FrequencyChangeArgs e)
		{
			// Items addressed to this control's source retune it. When Active, the item's Source
			// is set to its Destination to mark it applied. Unaddressed items (NONE) are taken
			// only by the active control, which claims them by setting Destination.
			if(e.FrequencyItem.Destination == receiverFrequencySource)
			{
				ChangeFrequency(e);
				if(Active)
				{
					e.FrequencyItem.Source = e.FrequencyItem.Destination;
				}
			}
			// For example, an unaddressed item reaching the Active control retunes it and then
			// takes this control's source as its Destination. Other controls skip the item because
			// they are not Active.
			if(Active && e.FrequencyItem.Destination == FrequencyItem.FrequencySource.NONE)
			{
				ChangeFrequency(e);
				e.FrequencyItem.Destination = receiverFrequencySource;
			}
		}

		/// <summary>
		/// The whole request is dropped while frequencyAdjustmentEnabled is false, including the
		/// squelch.
		/// </summary>
		private void ChangeFrequency(FrequencyChangeArgs e)
		{
			if(frequencyAdjustmentEnabled)
			{
				// A running scan or search is stopped before retuning so it does not move the
				// receiver off the new frequency. A squelch of zero or less is ignored by the
				// Squelch setter.
				if(this.startButton.Text == "Stop") startButton.PerformClick();
				Frequency = e.FrequencyItem.Frequency; 
				Squelch = e.FrequencyItem.Squelch;
			}
		}

		/// <summary>
		/// Checked means Search mode. The button's text and the visible bank combo follow the
		/// checked state.
		/// </summary>
		private void scanSearchToolstripButton_CheckedChanged(object sender, EventArgs e)
		{
			if(scanSearchToolstripButton.Checked)
			{
				scanSearchToolstripButton.Text = "Search";
				searchBankComboBox.Visible = true;
				scanBankComboBox.Visible = false;
			}
			else
			{
				scanSearchToolstripButton.Text = "Scan";
				searchBankComboBox.Visible = false;
				scanBankComboBox.Visible = true;
			}
		}

		private void passButton_Click(object sender, EventArgs e)
		{
			DoPassButtonClick();
		}

		/// <summary>
		/// Acts only during a search. The receiver gets the displayed frequency, and then listeners
		/// are told.
		/// </summary>
		protected virtual void DoPassButtonClick()
		{
			if(receiver.Searching)
			{
				receiver.AddPassFrequency(frequencyDisplay1.Frequency);
				if(this.PassFrequencyEntered != null)
				{
					FrequencyItem freq = new FrequencyItem{Frequency = frequencyDisplay1.Frequency};
					PassFrequencyEntered(this, new FrequencyChangeArgs {FrequencyItem = freq, Searching = true});
				}
				Cleanup();
			}
		}

		/// <summary>
		/// As written here, this passes the same displayed frequency to the receiver again.
		/// Overriding it in a derived control replaces that step.
		/// </summary>
		protected virtual void Cleanup()
		{
			AddPassFrequency();
		}

		/// <summary>
		/// Uses the displayed frequency rather than the cached field. It does nothing when no
		/// receiver is assigned.
		/// </summary>
		public void AddPassFrequency()
		{
			if(receiver != null)
			{
				receiver.AddPassFrequency(frequencyDisplay1.Frequency);
			}
		}

		/// <summary>
		/// Returns true if focus is already on one of the three knobs. Otherwise it moves focus to
		/// the frequency knob and returns false.
		/// </summary>
		public bool FocusFrequencyControl()
		{
			if(frequencySettingKnob.ContainsFocus || 
				squelchSettingKnob.ContainsFocus || volumeSettingKnob.ContainsFocus)
			{
				return true;
			}
			frequencySettingKnob.Focus();
			return false;
		}

		private void modeToolStripDropDown_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			ToolStripMenuItem item = (ToolStripMenuItem)e.ClickedItem;
			// Clicking the item that is already checked does nothing.
			if(item.Checked == false)
			{
				foreach(ToolStripMenuItem mode in modeToolStripDropDown.DropDownItems)
				{
					mode.Checked = false;
				}
				item.Checked = true;
				if(receiver != null)
				{
					// The mode comes from the Tag set in the constructor. Without a receiver, only
					// the mission settings are updated.
					receiver.Mode = (Receiver.ReceiveMode)(item.Tag);
				}
				// The mission settings are updated even when no receiver is assigned.
				MissionFileParameters.MissionFileSettings.ScanReceiverMode = (Receiver.ReceiveMode)(item.Tag);
			}
		}

		private void ifBWDropDownMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			ToolStripMenuItem item = (ToolStripMenuItem)e.ClickedItem;
			if(item.Checked == false)
			{
				foreach(ToolStripMenuItem bw in ifBWDropDownMenuItem.DropDownItems)
				{
					bw.Checked = false;
				}
				item.Checked = true;
				// "15 kHz" is cut at "kHz" to "15 ", and int.Parse accepts the trailing space,
				// giving 15000. A plain item such as "500" is taken as it stands, giving 500.
				string bw_s = item.Text;
				// The initial 6000 is always replaced, since both branches assign a parsed value.
				int bw_i = 6000;
				if(bw_s.Contains("kHz"))
				{
					int index = bw_s.IndexOf("kHz");
					bw_s = bw_s.Remove(index);
					bw_i = int.Parse(bw_s) * 1000;
				}
				else
				{
					bw_i = int.Parse(bw_s);
				}
				// Uses the receiver without a null check, so a receiver must be assigned before an
				// IF item is chosen.
				receiver.IFBandwidth = bw_i;
				// The bandwidth is also stored in the mission settings.
				MissionFileParameters.MissionFileSettings.ScanReceiverIFBW = bw_i;
			}
		}

		/// <summary>
		/// The designer attaches this to both the Mode and IF drop-downs, so opening either one
		/// refreshes both sets of check marks.
		/// </summary>
		private void modeToolStripDropDown_DropDownOpening(object sender, EventArgs e)
		{
			// Clears every Mode check and hides every IF item, so only the entries chosen below
			// are shown.
			foreach(ToolStripMenuItem mode in modeToolStripDropDown.DropDownItems)
			{
				mode.Checked = false;
			}

			foreach(ToolStripMenuItem bw in ifBWDropDownMenuItem.DropDownItems)
			{
				bw.Checked = false;
				bw.Visible = false;
			}

			// Shows only the IF items allowed for the mode, chosen by position in the IF
			// drop-down, so reordering those items changes what each mode offers. AM shows 1 to 30
			// kHz, FM shows 3 to 200 kHz, LSB and USB show 3 to 15 kHz, and CW shows 200 and 500.
			// WFM and any other mode leave every IF item hidden.
			switch(this.receiver.Mode)
			{
				case Receiver.ReceiveMode.AM:
					amMenuItem.Checked = true;
					for(int n = 2;n <= 6;n++)
					{
						ifBWDropDownMenuItem.DropDownItems[n].Visible = true;
					}
					break;
				case Receiver.ReceiveMode.FM:
					fmMenuItem.Checked = true;
					for(int n = 3;n <= 8;n++)
					{
						ifBWDropDownMenuItem.DropDownItems[n].Visible = true;
					}
					break;
				case Receiver.ReceiveMode.LSB:
					LSBMenuItem.Checked = true;
					for(int n = 3;n <= 5;n++)
					{
						ifBWDropDownMenuItem.DropDownItems[n].Visible = true;
					}
					break;
				case Receiver.ReceiveMode.USB:
					USBMenuItem.Checked = true;
					for(int n = 3;n <= 5;n++)
					{
						ifBWDropDownMenuItem.DropDownItems[n].Visible = true;
					}
					break;
				case Receiver.ReceiveMode.CW:
					CWMenuItem.Checked = true;
					for(int n = 0;n <= 1;n++)
					{
						ifBWDropDownMenuItem.DropDownItems[n].Visible = true;
					}
					break;
			}

			// -1 means no IF item gets checked.
			int bwIndex = -1;

			// Picks the IF item nearest the receiver's bandwidth. Each threshold lies between two
			// neighbouring items (200, 500, 1k, 3k, 6k, 15k, 30k, 100k, 200k, 300k at indexes 0 to
			// 9). For example, 12000 gives index 5 ("15 kHz") and 4000 gives index 3 ("3 kHz").
			// Zero or below leaves no item checked.
			if(this.receiver.IFBandwidth >= 250000)
				bwIndex = 9;
			else if(this.receiver.IFBandwidth >= 150000)
				bwIndex = 8;
			else if(this.receiver.IFBandwidth >= 65000)
				bwIndex = 7;
			else if(this.receiver.IFBandwidth >= 22500)
				bwIndex = 6;
			else if(this.receiver.IFBandwidth >= 10500)
				bwIndex = 5;
			else if(this.receiver.IFBandwidth >= 4500)
				bwIndex = 4;
			else if(this.receiver.IFBandwidth >= 2000)
				bwIndex = 3;
			else if(this.receiver.IFBandwidth >= 750)
				bwIndex = 2;
			else if(this.receiver.IFBandwidth >= 350)
				bwIndex = 1;
			else if(this.receiver.IFBandwidth > 0)
				bwIndex = 0;

			if(bwIndex >= 0)
			{
				((ToolStripMenuItem)(ifBWDropDownMenuItem.DropDownItems[bwIndex])).Checked = true;
			}
			// FM is offered only when the frequency is 25 or more.
			fmMenuItem.Visible = this.Frequency >= 25d;

		}

		/// <summary>
		/// Empty. Toggling comes from CheckOnClick, and the toggle's CheckedChanged handler does
		/// the work.
		/// </summary>
		private void scanSearchToolstripButton_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Also runs when EnableMenuStrip selects index 0. The index equals the n in "Bank n", so
		/// it is passed to the receiver unchanged.
		/// </summary>
		private void scanBankComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			receiver.SetScanBank(scanBankComboBox.SelectedIndex);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container holds the polling timer and the context menu, so both are
			// disposed here.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceiverUserControl));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.passButton = new System.Windows.Forms.Button();
            this.squelchText = new Galtebex.NumTextLibrary.IntText();
            this.volumeText = new Galtebex.NumTextLibrary.IntText();
            this.frequencyDisplay1 = new Galtebex.ZenmeLia.FrequencyDisplay();
            this.label3 = new System.Windows.Forms.Label();
            this.volumeSettingKnob = new Galtebex.ZenmeLia.KnobSetting();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.squelchSettingKnob = new Galtebex.ZenmeLia.KnobSetting();
            this.frequencySettingKnob = new Galtebex.ZenmeLia.KnobContinuousDouble();
            this.menuStrip = new System.Windows.Forms.ToolStrip();
            this.modeToolStripDropDown = new System.Windows.Forms.ToolStripDropDownButton();
            this.amMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fmMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LSBMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.USBMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CWMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wFMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ifBWDropDownMenuItem = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.kHzToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kHzToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.kHzToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.kHzToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.kHzToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.kHzToolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.kHzToolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.kHzToolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.scanSearchToolstripButton = new System.Windows.Forms.ToolStripButton();
            this.searchBankComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.scanBankComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.editToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.startButton = new System.Windows.Forms.ToolStripButton();
            this.sampleFrequencyTimer = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addToPassFrequencyListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.passButton);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.squelchText);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.volumeText);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.frequencyDisplay1);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.label3);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.volumeSettingKnob);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.label2);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.label1);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.squelchSettingKnob);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.frequencySettingKnob);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(282, 197);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(282, 222);
            this.toolStripContainer1.TabIndex = 0;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.menuStrip);
            // 
            // passButton
            // 
            this.passButton.Location = new System.Drawing.Point(213, 76);
            this.passButton.Name = "passButton";
            this.passButton.Size = new System.Drawing.Size(44, 20);
            this.passButton.TabIndex = 10;
            this.passButton.Text = "Pass";
            this.passButton.UseVisualStyleBackColor = true;
            this.passButton.Visible = false;
            this.passButton.Click += new System.EventHandler(this.passButton_Click);
            // 
            // squelchText
            // 
            this.squelchText.IntMode = Galtebex.NumTextLibrary.IntText.INT_SIGN.UNSIGNED;
            this.squelchText.Location = new System.Drawing.Point(71, 61);
            this.squelchText.MaxValue = 0;
            this.squelchText.MinValue = 0;
            this.squelchText.Name = "squelchText";
            this.squelchText.ReadOnly = true;
            this.squelchText.Size = new System.Drawing.Size(35, 20);
            this.squelchText.TabIndex = 9;
            this.squelchText.TabStop = false;
            this.squelchText.Text = "0";
            this.squelchText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.squelchText.Value = 0;
            // 
            // volumeText
            // 
            this.volumeText.IntMode = Galtebex.NumTextLibrary.IntText.INT_SIGN.UNSIGNED;
            this.volumeText.Location = new System.Drawing.Point(15, 61);
            this.volumeText.MaxValue = 0;
            this.volumeText.MinValue = 0;
            this.volumeText.Name = "volumeText";
            this.volumeText.ReadOnly = true;
            this.volumeText.Size = new System.Drawing.Size(35, 20);
            this.volumeText.TabIndex = 8;
            this.volumeText.TabStop = false;
            this.volumeText.Text = "0";
            this.volumeText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.volumeText.Value = 0;
            // 
            // frequencyDisplay1
            // 
            this.frequencyDisplay1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.frequencyDisplay1.Dock = System.Windows.Forms.DockStyle.Top;
            this.frequencyDisplay1.Frequency = 162.55D;
            this.frequencyDisplay1.Increment = 100D;
            this.frequencyDisplay1.Location = new System.Drawing.Point(0, 0);
            this.frequencyDisplay1.Name = "frequencyDisplay1";
            this.frequencyDisplay1.Scanning = false;
            this.frequencyDisplay1.Searching = false;
            this.frequencyDisplay1.SelectedChannel = null;
            this.frequencyDisplay1.ShowMemoryDisplay = false;
            this.frequencyDisplay1.Size = new System.Drawing.Size(282, 40);
            this.frequencyDisplay1.TabIndex = 0;
            this.frequencyDisplay1.IncrementChanged += new System.EventHandler(this.frequencyDisplay1_IncrementChanged);
            this.frequencyDisplay1.FrequencyChanged += new System.EventHandler(this.frequencyDisplay1_FrequencyChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(139, 127);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Frequency";
            // 
            // volumeSettingKnob
            // 
            this.volumeSettingKnob.DisplayFont = new System.Drawing.Font("Arial", 12F);
            this.volumeSettingKnob.DisplayFontColor = System.Drawing.Color.Black;
            this.volumeSettingKnob.FocusColor = System.Drawing.Color.Aquamarine;
            this.volumeSettingKnob.Indicator = Galtebex.ZenmeLia.KnobBase.IndicatorType.LINEAR_DENSE;
            this.volumeSettingKnob.IndicatorColor = System.Drawing.Color.Black;
            this.volumeSettingKnob.IndicatorWidth = 1F;
            this.volumeSettingKnob.Intercept = 0F;
            this.volumeSettingKnob.KnobColor = System.Drawing.Color.Black;
            this.volumeSettingKnob.KnobGradientColor = System.Drawing.Color.SlateGray;
            this.volumeSettingKnob.Location = new System.Drawing.Point(15, 84);
            this.volumeSettingKnob.LostFocusColor = System.Drawing.Color.LightGray;
            this.volumeSettingKnob.MaxValue = 255;
            this.volumeSettingKnob.MaxValueAngle = 300;
            this.volumeSettingKnob.MinValue = 1;
            this.volumeSettingKnob.MinValueAngle = 240;
            this.volumeSettingKnob.Name = "volumeSettingKnob";
            this.volumeSettingKnob.OutlineColor = System.Drawing.Color.Black;
            this.volumeSettingKnob.ScaleFactor = 1F;
            this.volumeSettingKnob.ShowDisplay = false;
            this.volumeSettingKnob.Size = new System.Drawing.Size(38, 38);
            this.volumeSettingKnob.TabIndex = 1;
            this.volumeSettingKnob.Text = "knobSetting1";
            this.volumeSettingKnob.ToolTipText = null;
            this.volumeSettingKnob.Value = 1;
            this.volumeSettingKnob.ValueChanged += new System.EventHandler(this.volumeSettingKnob_ValueChanged);
            this.volumeSettingKnob.ValueDoneChanging += new System.EventHandler(this.volumeSettingKnob_ValueDoneChanging);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(68, 125);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Squelch";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 125);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Volume";
            // 
            // squelchSettingKnob
            // 
            this.squelchSettingKnob.DisplayFont = new System.Drawing.Font("Arial", 12F);
            this.squelchSettingKnob.DisplayFontColor = System.Drawing.Color.Black;
            this.squelchSettingKnob.FocusColor = System.Drawing.Color.Aquamarine;
            this.squelchSettingKnob.Indicator = Galtebex.ZenmeLia.KnobBase.IndicatorType.LINEAR_DENSE;
            this.squelchSettingKnob.IndicatorColor = System.Drawing.Color.Black;
            this.squelchSettingKnob.IndicatorWidth = 1F;
            this.squelchSettingKnob.Intercept = 0F;
            this.squelchSettingKnob.KnobColor = System.Drawing.Color.Black;
            this.squelchSettingKnob.KnobGradientColor = System.Drawing.Color.SlateGray;
            this.squelchSettingKnob.Location = new System.Drawing.Point(71, 84);
            this.squelchSettingKnob.LostFocusColor = System.Drawing.Color.LightGray;
            this.squelchSettingKnob.MaxValue = 255;
            this.squelchSettingKnob.MaxValueAngle = 300;
            this.squelchSettingKnob.MinValue = 1;
            this.squelchSettingKnob.MinValueAngle = 240;
            this.squelchSettingKnob.Name = "squelchSettingKnob";
            this.squelchSettingKnob.OutlineColor = System.Drawing.Color.Black;
            this.squelchSettingKnob.ScaleFactor = 1F;
            this.squelchSettingKnob.ShowDisplay = false;
            this.squelchSettingKnob.Size = new System.Drawing.Size(38, 38);
            this.squelchSettingKnob.TabIndex = 2;
            this.squelchSettingKnob.Text = "knobSetting2";
            this.squelchSettingKnob.ToolTipText = null;
            this.squelchSettingKnob.Value = 1;
            this.squelchSettingKnob.ValueChanged += new System.EventHandler(this.squelchSettingKnob_ValueChanged);
            this.squelchSettingKnob.ValueDoneChanging += new System.EventHandler(this.squelchSettingKnob_ValueDoneChanging);
            // 
            // frequencySettingKnob
            // 
            this.frequencySettingKnob.DoubleValue = 162.55D;
            this.frequencySettingKnob.FocusColor = System.Drawing.Color.Aquamarine;
            this.frequencySettingKnob.Increment = 1D;
            this.frequencySettingKnob.Indicator = Galtebex.ZenmeLia.KnobBase.IndicatorType.LINEAR_DENSE;
            this.frequencySettingKnob.IndicatorColor = System.Drawing.Color.Black;
            this.frequencySettingKnob.IndicatorWidth = 1F;
            this.frequencySettingKnob.KnobColor = System.Drawing.Color.Black;
            this.frequencySettingKnob.KnobGradientColor = System.Drawing.Color.SlateGray;
            this.frequencySettingKnob.Location = new System.Drawing.Point(130, 46);
            this.frequencySettingKnob.LostFocusColor = System.Drawing.Color.LightGray;
            this.frequencySettingKnob.MaxValue = 2000D;
            this.frequencySettingKnob.MinValue = 1D;
            this.frequencySettingKnob.Name = "frequencySettingKnob";
            this.frequencySettingKnob.OutlineColor = System.Drawing.Color.Black;
            this.frequencySettingKnob.Size = new System.Drawing.Size(75, 75);
            this.frequencySettingKnob.TabIndex = 3;
            this.frequencySettingKnob.Text = "knobContinuousDouble1";
            this.frequencySettingKnob.ToolTipText = "Set Frequency";
            this.frequencySettingKnob.Value = 0;
            this.frequencySettingKnob.ValueChanged += new System.EventHandler(this.frequencySettingKnob_ValueChanged);
            this.frequencySettingKnob.ValueDoneChanging += new System.EventHandler(this.frequencySettingKnob_ValueDoneChanging);
            // 
            // menuStrip
            // 
            this.menuStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.modeToolStripDropDown,
            this.ifBWDropDownMenuItem,
            this.scanSearchToolstripButton,
            this.searchBankComboBox,
            this.scanBankComboBox,
            this.editToolStripButton,
            this.startButton});
            this.menuStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.menuStrip.Location = new System.Drawing.Point(3, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(279, 25);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Visible = false;
            // 
            // modeToolStripDropDown
            // 
            this.modeToolStripDropDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.modeToolStripDropDown.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.amMenuItem,
            this.fmMenuItem,
            this.LSBMenuItem,
            this.USBMenuItem,
            this.CWMenuItem,
            this.wFMToolStripMenuItem});
            this.modeToolStripDropDown.Image = ((System.Drawing.Image)(resources.GetObject("modeToolStripDropDown.Image")));
            this.modeToolStripDropDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.modeToolStripDropDown.Name = "modeToolStripDropDown";
            this.modeToolStripDropDown.Size = new System.Drawing.Size(51, 22);
            this.modeToolStripDropDown.Text = "Mode";
            this.modeToolStripDropDown.DropDownOpening += new System.EventHandler(this.modeToolStripDropDown_DropDownOpening);
            this.modeToolStripDropDown.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.modeToolStripDropDown_DropDownItemClicked);
            // 
            // amMenuItem
            // 
            this.amMenuItem.Name = "amMenuItem";
            this.amMenuItem.Size = new System.Drawing.Size(102, 22);
            this.amMenuItem.Text = "AM";
            // 
            // fmMenuItem
            // 
            this.fmMenuItem.Name = "fmMenuItem";
            this.fmMenuItem.Size = new System.Drawing.Size(102, 22);
            this.fmMenuItem.Text = "FM";
            // 
            // LSBMenuItem
            // 
            this.LSBMenuItem.Name = "LSBMenuItem";
            this.LSBMenuItem.Size = new System.Drawing.Size(102, 22);
            this.LSBMenuItem.Text = "LSB";
            // 
            // USBMenuItem
            // 
            this.USBMenuItem.Name = "USBMenuItem";
            this.USBMenuItem.Size = new System.Drawing.Size(102, 22);
            this.USBMenuItem.Text = "USB";
            // 
            // CWMenuItem
            // 
            this.CWMenuItem.Name = "CWMenuItem";
            this.CWMenuItem.Size = new System.Drawing.Size(102, 22);
            this.CWMenuItem.Text = "CW";
            // 
            // wFMToolStripMenuItem
            // 
            this.wFMToolStripMenuItem.Name = "wFMToolStripMenuItem";
            this.wFMToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.wFMToolStripMenuItem.Text = "WFM";
            // 
            // ifBWDropDownMenuItem
            // 
            this.ifBWDropDownMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ifBWDropDownMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.kHzToolStripMenuItem,
            this.kHzToolStripMenuItem1,
            this.kHzToolStripMenuItem2,
            this.kHzToolStripMenuItem3,
            this.kHzToolStripMenuItem4,
            this.kHzToolStripMenuItem5,
            this.kHzToolStripMenuItem6,
            this.kHzToolStripMenuItem7});
            this.ifBWDropDownMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ifBWDropDownMenuItem.Image")));
            this.ifBWDropDownMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ifBWDropDownMenuItem.Name = "ifBWDropDownMenuItem";
            this.ifBWDropDownMenuItem.Size = new System.Drawing.Size(29, 22);
            this.ifBWDropDownMenuItem.Text = "IF";
            this.ifBWDropDownMenuItem.DropDownOpening += new System.EventHandler(this.modeToolStripDropDown_DropDownOpening);
            this.ifBWDropDownMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ifBWDropDownMenuItem_DropDownItemClicked);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(115, 22);
            this.toolStripMenuItem2.Text = "200";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(115, 22);
            this.toolStripMenuItem3.Text = "500";
            // 
            // kHzToolStripMenuItem
            // 
            this.kHzToolStripMenuItem.Name = "kHzToolStripMenuItem";
            this.kHzToolStripMenuItem.Size = new System.Drawing.Size(115, 22);
            this.kHzToolStripMenuItem.Text = "1 kHz";
            // 
            // kHzToolStripMenuItem1
            // 
            this.kHzToolStripMenuItem1.Name = "kHzToolStripMenuItem1";
            this.kHzToolStripMenuItem1.Size = new System.Drawing.Size(115, 22);
            this.kHzToolStripMenuItem1.Text = "3 kHz";
            // 
            // kHzToolStripMenuItem2
            // 
            this.kHzToolStripMenuItem2.Name = "kHzToolStripMenuItem2";
            this.kHzToolStripMenuItem2.Size = new System.Drawing.Size(115, 22);
            this.kHzToolStripMenuItem2.Text = "6 kHz";
            // 
            // kHzToolStripMenuItem3
            // 
            this.kHzToolStripMenuItem3.Name = "kHzToolStripMenuItem3";
            this.kHzToolStripMenuItem3.Size = new System.Drawing.Size(115, 22);
            this.kHzToolStripMenuItem3.Text = "15 kHz";
            // 
            // kHzToolStripMenuItem4
            // 
            this.kHzToolStripMenuItem4.Name = "kHzToolStripMenuItem4";
            this.kHzToolStripMenuItem4.Size = new System.Drawing.Size(115, 22);
            this.kHzToolStripMenuItem4.Text = "30 kHz";
            // 
            // kHzToolStripMenuItem5
            // 
            this.kHzToolStripMenuItem5.Name = "kHzToolStripMenuItem5";
            this.kHzToolStripMenuItem5.Size = new System.Drawing.Size(115, 22);
            this.kHzToolStripMenuItem5.Text = "100 kHz";
            // 
            // kHzToolStripMenuItem6
            // 
            this.kHzToolStripMenuItem6.Name = "kHzToolStripMenuItem6";
            this.kHzToolStripMenuItem6.Size = new System.Drawing.Size(115, 22);
            this.kHzToolStripMenuItem6.Text = "200 kHz";
            // 
            // kHzToolStripMenuItem7
            // 
            this.kHzToolStripMenuItem7.Name = "kHzToolStripMenuItem7";
            this.kHzToolStripMenuItem7.Size = new System.Drawing.Size(115, 22);
            this.kHzToolStripMenuItem7.Text = "300 kHz";
            // 
            // scanSearchToolstripButton
            // 
            this.scanSearchToolstripButton.CheckOnClick = true;
            this.scanSearchToolstripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.scanSearchToolstripButton.Image = ((System.Drawing.Image)(resources.GetObject("scanSearchToolstripButton.Image")));
            this.scanSearchToolstripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.scanSearchToolstripButton.Name = "scanSearchToolstripButton";
            this.scanSearchToolstripButton.Size = new System.Drawing.Size(36, 22);
            this.scanSearchToolstripButton.Text = "Scan";
            this.scanSearchToolstripButton.CheckedChanged += new System.EventHandler(this.scanSearchToolstripButton_CheckedChanged);
            this.scanSearchToolstripButton.Click += new System.EventHandler(this.scanSearchToolstripButton_Click);
            // 
            // searchBankComboBox
            // 
            this.searchBankComboBox.AutoSize = false;
            this.searchBankComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.searchBankComboBox.MaxDropDownItems = 20;
            this.searchBankComboBox.Name = "searchBankComboBox";
            this.searchBankComboBox.Size = new System.Drawing.Size(65, 23);
            this.searchBankComboBox.Visible = false;
            // 
            // scanBankComboBox
            // 
            this.scanBankComboBox.AutoSize = false;
            this.scanBankComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.scanBankComboBox.MaxDropDownItems = 20;
            this.scanBankComboBox.Name = "scanBankComboBox";
            this.scanBankComboBox.Size = new System.Drawing.Size(65, 23);
            this.scanBankComboBox.SelectedIndexChanged += new System.EventHandler(this.scanBankComboBox_SelectedIndexChanged);
            // 
            // editToolStripButton
            // 
            this.editToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.editToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("editToolStripButton.Image")));
            this.editToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editToolStripButton.Name = "editToolStripButton";
            this.editToolStripButton.Size = new System.Drawing.Size(31, 19);
            this.editToolStripButton.Text = "Edit";
            this.editToolStripButton.Click += new System.EventHandler(this.editScanBankButton_Click);
            // 
            // startButton
            // 
            this.startButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.startButton.Image = ((System.Drawing.Image)(resources.GetObject("startButton.Image")));
            this.startButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(35, 19);
            this.startButton.Text = "Start";
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // sampleFrequencyTimer
            // 
            this.sampleFrequencyTimer.Interval = 444;
            this.sampleFrequencyTimer.Tick += new System.EventHandler(this.sampleFrequencyTimer_Tick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToPassFrequencyListToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(216, 26);
            // 
            // addToPassFrequencyListToolStripMenuItem
            // 
            this.addToPassFrequencyListToolStripMenuItem.Name = "addToPassFrequencyListToolStripMenuItem";
            this.addToPassFrequencyListToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.addToPassFrequencyListToolStripMenuItem.Text = "Add to Pass Frequency List";
            // 
            // ReceiverUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripContainer1);
            this.Name = "ReceiverUserControl";
            this.Size = new System.Drawing.Size(282, 222);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.ContentPanel.PerformLayout();
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

	}
}
