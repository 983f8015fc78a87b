/*
 * Shows a tuned frequency in an editable numeric box, with a selectable tuning step and a list of
 * memory channels, all inside a Windows Forms user control. Two context menus hold the state. Each
 * freqIncrementMenu item matches, by index, an entry of allowedIncrements. Each channelMenu item
 * matches an enabled Channel, and its Tag holds that channel's frequency. Choosing a menu item
 * checks it, updates a label and raises IncrementChanged or SelectedChannelChanged. Arrow keys,
 * Return or leaving the box change Frequency and raise FrequencyChanged. Holding an arrow button,
 * by mouse or key, starts a timer that repeats the step. Scanning or searching disables the box
 * and makes its background blink.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Galtebex.NumTextLibrary;

namespace Galtebex.ZenmeLia
{
	public class FrequencyDisplay : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Tuning steps in MHz, from largest to smallest. The constructor adds one menu item per
		/// entry in this order, so incrementIndex indexes both this array and
		/// freqIncrementMenu.Items.
		/// </summary>
		public static double[] allowedIncrements =
			new double[] {
				100.0,		
				10.0,		
				1.0,
				500E-03,	
				100E-03,
				50E-03,
				30E-03,
				25E-03,
				20E-03,
				15E-03,	
				12.5E-03,	
				10E-03,
				5E-03, 
				1E-03,  
				500E-06,
				100E-06, 
				50E-06,
				10E-06,
				5E-06,
				1E-06,};

		#region Region allows collapse of Windows Control Designer generated code
		
		private List<Channel> channelList;
		private System.Windows.Forms.ContextMenuStrip channelMenu;
		private System.Windows.Forms.ContextMenuStrip freqIncrementMenu;
		private System.Windows.Forms.Timer incrementTimer;
		private System.Windows.Forms.Timer channelTimer;
		/// <summary>
		/// Position of the current step in allowedIncrements and in freqIncrementMenu. It starts at
		/// 0, which is 100 MHz.
		/// </summary>
		private int incrementIndex;
		/// <summary>
		/// Shared by incrementTimer and channelTimer. The last MouseDown sets the direction the
		/// running timer repeats.
		/// </summary>
		private bool countingUp;
		/// <summary>
		/// A held button waits the hold interval for its first tick, then ticks at this faster
		/// rate. MouseUp restores the hold interval for the next press. channelTimer starts at the
		/// designer's 500 ms and uses 200 ms after its first release.
		/// </summary>
		private const int incrementTimerFastInterval = 100;
		private const int incrementTimerHoldInterval = 200;

		public event EventHandler SelectedChannelChanged;
		public event EventHandler IncrementChanged;
		public event EventHandler  FrequencyChanged;

		#region Properties

		/// <summary>
		/// Setting the step does not raise IncrementChanged, unlike choosing it from the menu.
		/// </summary>
		public double Increment
		{
			get
			{
				return allowedIncrements[incrementIndex];
			}
			set
			{
				// Matching is an exact double comparison. For example, 12.5E-03 finds index 10 and
				// shows "12.5 kHz". A value not in the table leaves incrementIndex unchanged, and
				// the current item is re-checked.
				int i = 0;
				foreach(double aDouble in allowedIncrements)
				{
					if(aDouble == value)
					{
						incrementIndex = i;
						break;
					}
					i++;
				}
				ToolStripMenuItem selected = 
					(ToolStripMenuItem)freqIncrementMenu.Items[incrementIndex];
				foreach(object itm in freqIncrementMenu.Items)
				{
					((ToolStripMenuItem)itm).Checked = false;
				}
				selected.Checked = true;
				incrementLabel.Text = selected.Text;
			} 
		} // Increment


		private Channel selectedChannel;
		/// <summary>
		/// A null or disabled channel is only stored. An enabled one is selected by clicking its
		/// menu item, matched by name, so channelMenuItem_Click updates the label and the frequency
		/// box and raises SelectedChannelChanged.
		/// </summary>
		public Channel SelectedChannel
		{
			get { return selectedChannel; }
			set 
			{ 
				selectedChannel = value;
				
				if((selectedChannel != null) && (selectedChannel.Enabled))
				{
					int i = 0;
					foreach(ToolStripMenuItem channelItem in channelMenu.Items)
					{	
						if(selectedChannel.Name == channelItem.Text)
						{
							break;
						}
						i++;
					}
					if(i < channelMenu.Items.Count)
					{
						((ToolStripMenuItem)channelMenu.Items[i]).PerformClick();
						return;
					}
					// if we got here, our current channel is not in the standard
					// list, so make a new one
					ToolStripMenuItem newChanItem = MakeNewChannelMenuItem(selectedChannel);
					newChanItem.PerformClick();
				}
			}
		} // SelectedChannel

		/// <summary>
		/// The channel is also added to channelList if absent, because channelMenuItem_Click finds
		/// the clicked channel by searching that list by name.
		/// </summary>
		private ToolStripMenuItem MakeNewChannelMenuItem(Channel aChan)
		{
			if(!channelList.Contains(aChan))
			{
				channelList.Add(aChan);
			}
			ToolStripMenuItem newChanItem = new ToolStripMenuItem();
			{
				newChanItem.Text = aChan.Name;
				newChanItem.Click += new EventHandler(channelMenuItem_Click);
				newChanItem.Tag = aChan.Frequency;
				// Enabled is always true for this item
			}
			channelMenu.Items.Add(newChanItem);
			return newChanItem;
		} // MakeNewChannelMenuItem()

		private bool showMemoryDisplay = true;
		/// <summary>
		/// Swaps the docking of the two panels and resizes the control to fit. With the designer
		/// sizes this gives 40 + 43 = 83 pixels when shown and 40 when hidden.
		/// </summary>
		public bool ShowMemoryDisplay
		{
			get
			{
				return showMemoryDisplay;
			}
			set
			{
				showMemoryDisplay = value;

				if(showMemoryDisplay)
				{
					//Shrink box
					this.frequencyPanel.Dock = DockStyle.Bottom;
					//Restore memory channel
					memoryPanel.Show();
					memoryPanel.Dock = DockStyle.Top;
					//Size the display
					this.Height = frequencyPanel.Height + memoryPanel.Height;
				}
				else
				{
					//Supress memory channel
					memoryPanel.Hide();
					memoryPanel.Dock = DockStyle.None;
					//Shrink box
					frequencyPanel.Dock = DockStyle.Top;
					//Size the display
					this.Height = frequencyPanel.Height;
				}
			}
		}

		private bool scanning = false;
		[Browsable(false)]
		public bool Scanning
		{
			get { return scanning; }
			set 
			{ 
				// Setting false leaves the text as it is. The box is re-enabled and the blinking
				// stops only when Searching is also false.
				scanning = value;

				if(value)
					this.frequencyDisplayText.Text = "Scanning";
				
				SetupTextForSearchOrScan();
			}
		} // Scanning

		private bool searching = false;
		public bool Searching
		{
			get { return searching; }
			set 
			{ 
				searching = value;

				if(value)
					this.frequencyDisplayText.Text = "Searching";
				
				SetupTextForSearchOrScan();
			}
		} // Searching

		/// <summary>
		/// Based on the search or scanning setting, the frequency display is
		/// modified to accomodate.
		/// </summary>
		private void SetupTextForSearchOrScan()
		{
			// While either flag is set, the box stays disabled and scanningTimer alternates its
			// background.
			if(scanning || searching)
			{
				this.frequencyDisplayText.Enabled = false;
				scanningTimer.Start();
			}
			else
			{
				scanningTimer.Stop();
				this.frequencyDisplayText.Enabled = true;
			}
		}

		/// <summary>
		/// Created in the constructor rather than in InitializeComponent, with a 500 ms blink
		/// period.
		/// </summary>
		private System.Windows.Forms.Timer scanningTimer;

		/// <summary>
		/// Rebuilds channelMenu from the new list and keeps the selection by frequency across the
		/// rebuild.
		/// </summary>
		public List<Channel> ChannelList
		{
			set
			{
				channelList = value;

				double selectFreq = 0;

				// Disposing an item removes it from Items, so this loop empties the menu. Before
				// that, it records the frequency of the checked item. With nothing checked,
				// selectFreq stays 0.
				while(channelMenu.Items.Count > 0)
				{
					ToolStripMenuItem killItem =
						(ToolStripMenuItem)channelMenu.Items[0];
					
					if(killItem.Checked)
						selectFreq = (double)killItem.Tag;

					killItem.Dispose();
				}
				
				// Only enabled channels get items, in list order. The Frequency setter relies on
				// this order when it maps a list position to a menu index.
				foreach(Channel aChan in channelList)
				{
					if(aChan.Enabled)
					{
						ToolStripMenuItem newItem = new ToolStripMenuItem(aChan.Name);
						{
							newItem.Tag = aChan.Frequency;
							newItem.Click += new EventHandler(channelMenuItem_Click);
							if(aChan.Frequency == selectFreq)
							{
								newItem.Checked = true;

								// The channel name is appended only when it does not parse to the
								// same number. For example, name "146.52" at 146.52 shows
								// "146.520", while name "Local" shows "146.520 Local". The format
								// always gives at least three decimals and at most six.
								bool freqNameMismatch = true;
								try
								{
									double chanName = Convert.ToDouble(aChan.Name);
									freqNameMismatch = !(chanName == aChan.Frequency );
								}
								catch(Exception) { freqNameMismatch = true; };

								String disp = aChan.Frequency.ToString("###0.000###");
								if(freqNameMismatch)
									disp += " " + aChan.Name;
								channelLabel.Text = disp;
							}

							channelMenu.Items.Add(newItem);
						}
					}
				}
			}
		} // ChannelList

		public FrequencyDisplay()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			this.channelLabel.Text = "";
			this.incrementLabel.Text = "";
			// Labels scale the step to the largest fitting unit. For example, 100.0 becomes "100
			// MHz" and 500E-03 becomes "500 kHz". Items are added in array order.
			foreach(double increment in allowedIncrements)
			{
				string label = String.Empty;
				if(increment >=  1.0)
					label = increment.ToString() + " MHz";
				else if(increment >= .001)
					label = ((increment * 1E3)).ToString() + " kHz";
				else 
					label = ((increment * 1E6)).ToString() + " Hz";

				ToolStripMenuItem newItem = new ToolStripMenuItem(label);
				newItem.Click += new EventHandler(freqIncrementMenuItem_Click);

				freqIncrementMenu.Items.Add(newItem);
			}

			incrementTimer.Tag = incrementTimerFastInterval;
			channelTimer.Tag = incrementTimerFastInterval;

			scanningTimer = new System.Windows.Forms.Timer();
			scanningTimer.Interval = 500;
			scanningTimer.Tick += new System.EventHandler(this.scanningTimer_Tick);
		}

		/// <summary>
		/// The check compares color names. Any background other than Control is set back to
		/// Control, so the first tick after disabling switches it to ControlDark.
		/// </summary>
		private void scanningTimer_Tick(object sender, EventArgs e)
		{
			if(this.frequencyDisplayText.BackColor.Name == 
				System.Drawing.KnownColor.Control.ToString() )
				this.frequencyDisplayText.BackColor
					= 
					this.frequencyDisplayText.BackColor
					= Color.FromName(System.Drawing.KnownColor.ControlDark.ToString());
			else
				this.frequencyDisplayText.BackColor = this.frequencyDisplayText.BackColor
					= Color.FromName(System.Drawing.KnownColor.Control.ToString());
		}

		/// <summary>
		/// The step index comes from the clicked item's position in the menu, which equals its
		/// position in allowedIncrements.
		/// </summary>
		private void freqIncrementMenuItem_Click(object sender, EventArgs e)
		{
			foreach(ToolStripMenuItem item in freqIncrementMenu.Items)
			{
				item.Checked = false;
			}
			ToolStripMenuItem selected = sender as ToolStripMenuItem;
			selected.Checked = true;
			incrementLabel.Text = selected.Text;
			incrementIndex = freqIncrementMenu.Items.IndexOf(selected);
			if(IncrementChanged != null)
			{
				IncrementChanged( this, new EventArgs() );
			}
		}

		/// <summary>
		/// Setting Frequency writes the box and then syncs the channel selection. It raises no
		/// events.
		/// </summary>
		public double Frequency
		{
			get
			{
				return this.frequencyDisplayText.Value;
			}
			set
			{
				this.frequencyDisplayText.Value = value;
				// i counts every channel in the list, while menuIndex counts only enabled
				// channels, which have menu items.
				int i = 0;
				// The menu holds the enabled channels only, in list order.
				int menuIndex = 0;
				if(channelList != null)
				{
					foreach(Channel aChan in channelList)
					{
						// An exact match on an enabled channel checks its menu item and updates
						// the label.
						if(aChan.Enabled && aChan.Frequency == value)
						{
							selectedChannel = aChan;
							UpdateChannelDisplay(
								(ToolStripMenuItem)channelMenu.Items[menuIndex]);
							break;
						}
						if(aChan.Enabled)
							menuIndex++;
						i++;
					}
					// i reaches Count only when the loop finished without a match. In that case
					// the channel selection and all menu checks are cleared.
					if(i == channelList.Count)
					{
						selectedChannel = null;
						channelLabel.Text = string.Empty;
						foreach(ToolStripMenuItem item in channelMenu.Items)
						{
							item.Checked = false;
						}
					}
				}
			}
		}

		/// <summary>
		/// Looks up the first channel with the item's name. It writes the box's value directly
		/// rather than through Frequency, then raises SelectedChannelChanged.
		/// </summary>
		private void channelMenuItem_Click(Object sender, EventArgs e)
		{
			ToolStripMenuItem selected = (ToolStripMenuItem)sender;

			UpdateChannelDisplay(selected);
			foreach(Channel aChan in channelList)
			{
				if(aChan.Name == selected.Text)
				{
					selectedChannel = aChan;
					{
						frequencyDisplayText.Value = aChan.Frequency;
						if(SelectedChannelChanged != null)
							SelectedChannelChanged( this, new EventArgs() );
					}
					break;
				}
			}
		} // channelMenuItem_Click()


		/// <summary>
		/// Only checks the item and rewrites the label; the frequency stays the same. The channel
		/// buttons use this to preview channels while held, and channelButton_MouseUp later commits
		/// the checked item.
		/// </summary>
		private void UpdateChannelDisplay(ToolStripMenuItem mSelected)
		{
			foreach(ToolStripMenuItem item in channelMenu.Items)
			{
				item.Checked = false;
			}
			mSelected.Checked = true;

			bool display = true;
			double disp = (double)mSelected.Tag;
			try
			{
				double name = Convert.ToDouble(mSelected.Text);
				display = !(disp == name);
			}
			catch(Exception) { display = true; }
			String aDisp = disp.ToString("###0.000###");
			if(display)
				aDisp += " " + mSelected.Text;
			channelLabel.Text = aDisp;
		} // UpdateChannelDisplay()


		private void upChannelButton_Click(object sender, EventArgs e)
		{
			// GetCheckedChannelIndex returns Count when nothing is checked, and that case starts
			// from the first item. Up moves to a lower index and wraps from 0 to the last item;
			// with 3 items, 0 goes to 2.
			if(channelMenu.Items.Count > 0)
			{
				int checkedIndex = GetCheckedChannelIndex();
				if(checkedIndex == channelMenu.Items.Count)
				{
					UpdateChannelDisplay((ToolStripMenuItem)channelMenu.Items[0]);
				}
				else if(checkedIndex > 0)
				{
					UpdateChannelDisplay((ToolStripMenuItem)channelMenu.Items[checkedIndex-1]);
				}
				else
				{
					UpdateChannelDisplay((ToolStripMenuItem)channelMenu.Items[channelMenu.Items.Count - 1]);
				}
			}
		}

		private void downChannelButton_Click(object sender, EventArgs e)
		{
			if(channelMenu.Items.Count > 0)
			{
				// Down moves to a higher index and wraps from the last item back to 0.
				int checkedIndex = GetCheckedChannelIndex();
				if(checkedIndex == channelMenu.Items.Count)
				{
					UpdateChannelDisplay((ToolStripMenuItem)channelMenu.Items[0]);
				}
				else if(checkedIndex < (channelMenu.Items.Count - 1))
				{
					UpdateChannelDisplay((ToolStripMenuItem)channelMenu.Items[checkedIndex+1]);
				}
				else
				{
					UpdateChannelDisplay((ToolStripMenuItem)channelMenu.Items[0]);
				}
			}
		}

		/// <summary>
		/// Up picks a larger step, which has a lower index, and wraps from 100 MHz to 1 Hz.
		/// Clicking the menu item raises IncrementChanged on every step.
		/// </summary>
		private void incrementUpButton_Click(object sender, EventArgs e)
		{
			if(incrementIndex > 0)
			{
				freqIncrementMenu.Items[incrementIndex - 1].PerformClick();
			}
			else
			{
				freqIncrementMenu.Items[allowedIncrements.Length - 1].PerformClick();;
			}
		}

		private void incrementDownButton_Click(object sender, EventArgs e)
		{
			// Down picks a smaller step and wraps from the last index back to 100 MHz.
			if(incrementIndex == (allowedIncrements.Length - 1))
			{
				freqIncrementMenu.Items[0].PerformClick();
			}
			else
			{
				freqIncrementMenu.Items[incrementIndex+1].PerformClick();
			}
		}

		private void incrementTimer_Tick(object sender, EventArgs e)
		{
			// The first tick arrives after the hold interval. Later ticks use the fast interval
			// until MouseUp.
			incrementTimer.Interval = incrementTimerFastInterval;
			if(countingUp)
				incrementUpButton.PerformClick();
			else
				incrementDownButton.PerformClick();
		}

		private void incrementButton_MouseDown(object sender, MouseEventArgs e)
		{
			countingUp = (sender == incrementUpButton);
			incrementTimer.Start();
		}

		/// <summary>
		/// Also reached from MouseLeave and key release with null arguments. It acts only while the
		/// timer runs.
		/// </summary>
		private void incrementButton_MouseUp(object sender, MouseEventArgs e)
		{
			if(incrementTimer.Enabled)
			{
				incrementTimer.Interval = incrementTimerHoldInterval;
				incrementTimer.Stop();
			}
		}

		private void channelTimer_Tick(object sender, EventArgs e)
		{
			channelTimer.Interval = incrementTimerFastInterval;
			if(countingUp)
				upChannelButton.PerformClick();
			else
				downChannelButton.PerformClick();
		}

		
		private void channelButton_MouseDown(object sender, MouseEventArgs e)
		{
			countingUp = (sender == upChannelButton);
			channelTimer.Start();
		}

		private void channelButton_MouseUp(object sender, MouseEventArgs e)
		{
			if(channelTimer.Enabled)
			{
				// After stopping, the previewed channel is committed by clicking the checked item,
				// which sets the frequency and raises SelectedChannelChanged. An index equal to
				// Count means nothing is checked, so nothing is committed.
				channelTimer.Interval = incrementTimerHoldInterval;
				channelTimer.Stop();
				int index = GetCheckedChannelIndex();
				if(index < channelMenu.Items.Count)
				{
					((ToolStripMenuItem)channelMenu.Items[index]).PerformClick();
				}
			}
		}

		/// <summary>
		/// Returns Count, or 0 for an empty menu, when no item is checked.
		/// </summary>
		private int GetCheckedChannelIndex()
		{
			int i = 0;
			foreach(object item in channelMenu.Items)
			{
				if(((ToolStripMenuItem)item).Checked)
					break;
				i++;
			}
			return i;
		}

		/// <summary>
		/// Moving the pointer off the button counts as a release, so the repeat timer stops.
		/// </summary>
		private void channelButton_MouseLeave(object sender, EventArgs e)
		{
			channelButton_MouseUp(sender, null);
		}

		private void incrementButton_MouseLeave(object sender, EventArgs e)
		{
			incrementButton_MouseUp(sender, null);
		}

		private void memButton_MouseDown(object sender, MouseEventArgs e)
		{
			// The menu opens at the press point, relative to the button.
			channelMenu.Show(memButton, e.Location);
		}

		private void tuningStepButton_MouseDown(object sender, MouseEventArgs e)
		{
			freqIncrementMenu.Show(tuningStepButton, e.Location);
		}

		private void upChannelButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			// Marks Up as an input key so it reaches KeyDown instead of moving focus.
			if(e.KeyCode == Keys.Up)
				e.IsInputKey = true;
		}

		private void upChannelButton_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Up)
			{
				// A key press steps once at once, then starts the same repeat timer as a mouse
				// press.
				upChannelButton.PerformClick();
				channelButton_MouseDown(upChannelButton, null);
			}
		}

		private void upChannelButton_KeyUp(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Up)
				channelButton_MouseUp(upChannelButton, null);
		}

		private void downChannelButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if(e.KeyCode == Keys.Down)
				e.IsInputKey = true;
		}

		private void downChannelButton_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Down)
			{
				downChannelButton.PerformClick();
				channelButton_MouseDown(downChannelButton, null);
			}
		}

		private void downChannelButton_KeyUp(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Down)
				channelButton_MouseUp(downChannelButton, null);
		}

		private void incrementUpButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if(e.KeyCode == Keys.Up)
				e.IsInputKey = true;
		}

		private void incrementUpButton_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Up)
			{
				incrementUpButton.PerformClick();
				incrementButton_MouseDown(incrementUpButton, null);
			}
		}

		private void incrementUpButton_KeyUp(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Up)
				incrementButton_MouseUp(incrementUpButton, null);
		}

		private void incrementDownButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if(e.KeyCode == Keys.Down)
				e.IsInputKey = true;
		}

		private void incrementDownButton_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Down)
			{
				incrementDownButton.PerformClick();
				incrementButton_MouseDown(incrementDownButton, null);
			}
		}

		private void incrementDownButton_KeyUp(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Down)
				incrementButton_MouseUp(incrementUpButton, null);
		}

		private void frequencyDisplayText_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			// Return must also be an input key to reach KeyDown here.
			if(e.KeyCode == Keys.Down ||
				e.KeyCode == Keys.Up ||
				e.KeyCode == Keys.Return)
				e.IsInputKey = true;
		}

		private void frequencyDisplayText_KeyDown(object sender, KeyEventArgs e)
		{
			// Steps go through the Frequency setter, which also syncs the channel selection. For
			// example, 146.52 with a 12.5 kHz step gives 146.5325. FrequencyChanged waits for
			// KeyUp, so holding the key raises it once.
			if(e.KeyCode == Keys.Up)
			{
				this.Frequency += this.Increment;
			}
			else if(e.KeyCode == Keys.Down)
			{
				this.Frequency -= this.Increment;
			}
			else if(e.KeyCode == Keys.Return)
			{
				// Writing the typed value back through the setter updates the channel match before
				// the event.
				this.Frequency = frequencyDisplayText.Value;
				if(FrequencyChanged != null)
					FrequencyChanged(this, new EventArgs());
			}
		}

		private void frequencyDisplayText_KeyUp(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Down ||
				e.KeyCode == Keys.Up )
			{
				if(FrequencyChanged != null)
					FrequencyChanged(this, new EventArgs());
			}
		}
		
		private void frequencyDisplayText_Leave(object sender, EventArgs e)
		{
			// Losing focus commits the typed value the same way Return does.
			this.Frequency = frequencyDisplayText.Value;
			if(FrequencyChanged != null)
				FrequencyChanged(this, new EventArgs());
		}

		private void frequencyDisplayText_EnabledChanged(object sender, EventArgs e)
		{
			// When the box is disabled, Control is the background that scanningTimer_Tick
			// alternates with ControlDark.
			if(frequencyDisplayText.Enabled)
				frequencyDisplayText.BackColor = Color.FromName(System.Drawing.KnownColor.ControlDarkDark.ToString());
			else
				frequencyDisplayText.BackColor = Color.FromName(System.Drawing.KnownColor.Control.ToString());

		}
	
		#endregion Properties

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container holds the two menus and two timers that InitializeComponent created
			// with it.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrequencyDisplay));
			this.channelMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.freqIncrementMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.incrementTimer = new System.Windows.Forms.Timer(this.components);
			this.channelTimer = new System.Windows.Forms.Timer(this.components);
			this.frequencyPanel = new System.Windows.Forms.Panel();
			this.frequencyDisplayText = new Galtebex.NumTextLibrary.FloatText();
			this.incrementDownButton = new MyXPButton();
			this.incrementUpButton = new MyXPButton();
			this.incrementLabel = new System.Windows.Forms.Label();
			this.tuningStepButton = new MyXPButton();
			this.memoryPanel = new System.Windows.Forms.Panel();
			this.channelLabel = new System.Windows.Forms.Label();
			this.memButton = new MyXPButton();
			this.downChannelButton = new MyXPButton();
			this.upChannelButton = new MyXPButton();
			this.frequencyPanel.SuspendLayout();
			this.memoryPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// channelMenu
			// 
			this.channelMenu.Name = "channelMenu";
			this.channelMenu.Size = new System.Drawing.Size(61, 4);
			// 
			// freqIncrementMenu
			// 
			this.freqIncrementMenu.Name = "freqIncrementMenu";
			this.freqIncrementMenu.Size = new System.Drawing.Size(61, 4);
			// 
			// incrementTimer
			//
			this.incrementTimer.Interval = incrementTimerHoldInterval;
			this.incrementTimer.Tag = "";
			this.incrementTimer.Tick += new System.EventHandler(this.incrementTimer_Tick);
			// 
			// channelTimer
			// 
			this.channelTimer.Interval = 500;
			this.channelTimer.Tick += new System.EventHandler(this.channelTimer_Tick);
			// 
			// frequencyPanel
			// 
			this.frequencyPanel.Controls.Add(this.frequencyDisplayText);
			this.frequencyPanel.Controls.Add(this.incrementDownButton);
			this.frequencyPanel.Controls.Add(this.incrementUpButton);
			this.frequencyPanel.Controls.Add(this.incrementLabel);
			this.frequencyPanel.Controls.Add(this.tuningStepButton);
			this.frequencyPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.frequencyPanel.Location = new System.Drawing.Point(0, 41);
			this.frequencyPanel.Name = "frequencyPanel";
			this.frequencyPanel.Size = new System.Drawing.Size(276, 40);
			this.frequencyPanel.TabIndex = 11;
			// 
			// frequencyDisplayText
			// 
			this.frequencyDisplayText.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.frequencyDisplayText.BackColor = SystemColors.ControlDarkDark;
			this.frequencyDisplayText.BorderStyle = BorderStyle.None;
			this.frequencyDisplayText.Font = new Font("Arial", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.frequencyDisplayText.ForeColor = SystemColors.GradientActiveCaption;
			this.frequencyDisplayText.Format = "###0.0000##";
			this.frequencyDisplayText.Location = new System.Drawing.Point(129, 8);
			this.frequencyDisplayText.MaxValue = 0;
			this.frequencyDisplayText.MinValue = 0;
			this.frequencyDisplayText.Name = "frequencyDisplayText";
			this.frequencyDisplayText.Size = new System.Drawing.Size(143, 28);
			this.frequencyDisplayText.TabIndex = 12;
			this.frequencyDisplayText.Text = "1999.999999";
			this.frequencyDisplayText.TextAlign = HorizontalAlignment.Right;
			this.frequencyDisplayText.Value = ((double)(1999.999999));
			this.frequencyDisplayText.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.frequencyDisplayText_PreviewKeyDown);
			this.frequencyDisplayText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frequencyDisplayText_KeyDown);
			this.frequencyDisplayText.Leave += new System.EventHandler(this.frequencyDisplayText_Leave);
			this.frequencyDisplayText.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frequencyDisplayText_KeyUp);
			this.frequencyDisplayText.EnabledChanged += new System.EventHandler(this.frequencyDisplayText_EnabledChanged);
			// 
			// incrementDownButton
			//
			this.incrementDownButton.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.incrementDownButton.BackColor = System.Drawing.Color.Black;
			this.incrementDownButton.BtnShape = emunType.BtnShape.Rectangle;
			this.incrementDownButton.BtnStyle = emunType.XPStyle.Blue;
			this.incrementDownButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.incrementDownButton.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.incrementDownButton.Image = ((System.Drawing.Image)(resources.GetObject("incrementDownButton.Image")));
			this.incrementDownButton.Location = new System.Drawing.Point(2, 20);
			this.incrementDownButton.Name = "incrementDownButton";
			this.incrementDownButton.Size = new System.Drawing.Size(18, 16);
			this.incrementDownButton.TabIndex = 10;
			this.incrementDownButton.TabStop = false;
			this.incrementDownButton.UseVisualStyleBackColor = false;
			this.incrementDownButton.MouseLeave += new System.EventHandler(this.incrementButton_MouseLeave);
			this.incrementDownButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.incrementDownButton_PreviewKeyDown);
			this.incrementDownButton.Click += new System.EventHandler(this.incrementDownButton_Click);
			this.incrementDownButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.incrementDownButton_KeyUp);
			this.incrementDownButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.incrementButton_MouseDown);
			this.incrementDownButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.incrementButton_MouseUp);
			this.incrementDownButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.incrementDownButton_KeyDown);
			// 
			// incrementUpButton
			// 
			this.incrementUpButton.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.incrementUpButton.BackColor = System.Drawing.Color.Black;
			this.incrementUpButton.BtnShape = emunType.BtnShape.Rectangle;
			this.incrementUpButton.BtnStyle = emunType.XPStyle.Blue;
			this.incrementUpButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.incrementUpButton.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.incrementUpButton.Image = global::ZenmeLia.Properties.Resources.UpFrequency;
			this.incrementUpButton.Location = new System.Drawing.Point(2, 4);
			this.incrementUpButton.Name = "incrementUpButton";
			this.incrementUpButton.Size = new System.Drawing.Size(18, 16);
			this.incrementUpButton.TabIndex = 8;
			this.incrementUpButton.TabStop = false;
			this.incrementUpButton.UseVisualStyleBackColor = false;
			this.incrementUpButton.MouseLeave += new System.EventHandler(this.incrementButton_MouseLeave);
			this.incrementUpButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.incrementUpButton_PreviewKeyDown);
			this.incrementUpButton.Click += new System.EventHandler(this.incrementUpButton_Click);
			this.incrementUpButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.incrementUpButton_KeyUp);
			this.incrementUpButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.incrementButton_MouseDown);
			this.incrementUpButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.incrementButton_MouseUp);
			this.incrementUpButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.incrementUpButton_KeyDown);
			// 
			// incrementLabel
			// 
			this.incrementLabel.AutoSize = true;
			this.incrementLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.incrementLabel.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.incrementLabel.Location = new System.Drawing.Point(47, 12);
			this.incrementLabel.Name = "incrementLabel";
			this.incrementLabel.Size = new System.Drawing.Size(27, 15);
			this.incrementLabel.TabIndex = 9;
			this.incrementLabel.Text = "1.0";
			this.incrementLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tuningStepButton
			// 
			this.tuningStepButton.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.tuningStepButton.BackColor = System.Drawing.Color.Black;
			this.tuningStepButton.BtnShape = emunType.BtnShape.Rectangle;
			this.tuningStepButton.BtnStyle = emunType.XPStyle.Blue;
			this.tuningStepButton.ContextMenuStrip = this.freqIncrementMenu;
			this.tuningStepButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tuningStepButton.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.tuningStepButton.Location = new System.Drawing.Point(22, 10);
			this.tuningStepButton.Name = "tuningStepButton";
			this.tuningStepButton.Size = new System.Drawing.Size(22, 19);
			this.tuningStepButton.TabIndex = 11;
			this.tuningStepButton.TabStop = false;
			this.tuningStepButton.Text = "TS";
			this.tuningStepButton.UseVisualStyleBackColor = false;
			this.tuningStepButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tuningStepButton_MouseDown);
			// 
			// memoryPanel
			// 
			this.memoryPanel.Controls.Add(this.channelLabel);
			this.memoryPanel.Controls.Add(this.memButton);
			this.memoryPanel.Controls.Add(this.downChannelButton);
			this.memoryPanel.Controls.Add(this.upChannelButton);
			this.memoryPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.memoryPanel.Location = new System.Drawing.Point(0, 0);
			this.memoryPanel.Name = "memoryPanel";
			this.memoryPanel.Size = new System.Drawing.Size(276, 43);
			this.memoryPanel.TabIndex = 12;
			// 
			// channelLabel
			// 
			this.channelLabel.AutoSize = true;
			this.channelLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.channelLabel.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.channelLabel.Location = new System.Drawing.Point(63, 14);
			this.channelLabel.Name = "channelLabel";
			this.channelLabel.Size = new System.Drawing.Size(172, 15);
			this.channelLabel.TabIndex = 14;
			this.channelLabel.Text = "1999.999999 Phoenix WX";
			this.channelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// memButton
			// 
			this.memButton.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.memButton.BackColor = System.Drawing.Color.Black;
			this.memButton.BtnShape = emunType.BtnShape.Rectangle;
			this.memButton.BtnStyle = emunType.XPStyle.Blue;
			this.memButton.ContextMenuStrip = this.channelMenu;
			this.memButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.memButton.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.memButton.Location = new System.Drawing.Point(22, 13);
			this.memButton.Name = "memButton";
			this.memButton.Size = new System.Drawing.Size(35, 19);
			this.memButton.TabIndex = 13;
			this.memButton.TabStop = false;
			this.memButton.Text = "MEM";
			this.memButton.UseVisualStyleBackColor = false;
			this.memButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.memButton_MouseDown);
			// 
			// downChannelButton
			// 
			this.downChannelButton.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.downChannelButton.BackColor = System.Drawing.Color.Black;
			this.downChannelButton.BtnShape = emunType.BtnShape.Rectangle;
			this.downChannelButton.BtnStyle = emunType.XPStyle.Blue;
			this.downChannelButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.downChannelButton.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.downChannelButton.Image = ((System.Drawing.Image)(resources.GetObject("downChannelButton.Image")));
			this.downChannelButton.Location = new System.Drawing.Point(1, 23);
			this.downChannelButton.Name = "downChannelButton";
			this.downChannelButton.Size = new System.Drawing.Size(18, 16);
			this.downChannelButton.TabIndex = 12;
			this.downChannelButton.TabStop = false;
			this.downChannelButton.UseVisualStyleBackColor = false;
			this.downChannelButton.MouseLeave += new System.EventHandler(this.channelButton_MouseLeave);
			this.downChannelButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.downChannelButton_PreviewKeyDown);
			this.downChannelButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.downChannelButton_KeyDown);
			this.downChannelButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.downChannelButton_KeyUp);
			this.downChannelButton.Click += new System.EventHandler(this.downChannelButton_Click);
			this.downChannelButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.channelButton_MouseDown);
			this.downChannelButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.channelButton_MouseUp);
			// 
			// upChannelButton
			// 
			this.upChannelButton.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.upChannelButton.BackColor = System.Drawing.Color.Black;
			this.upChannelButton.BtnShape = emunType.BtnShape.Rectangle;
			this.upChannelButton.BtnStyle = emunType.XPStyle.Blue;
			this.upChannelButton.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.upChannelButton.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.upChannelButton.Image = global::ZenmeLia.Properties.Resources.UpFrequency;
			this.upChannelButton.Location = new System.Drawing.Point(1, 7);
			this.upChannelButton.Name = "upChannelButton";
			this.upChannelButton.Size = new System.Drawing.Size(18, 16);
			this.upChannelButton.TabIndex = 11;
			this.upChannelButton.TabStop = false;
			this.upChannelButton.UseVisualStyleBackColor = false;
			this.upChannelButton.MouseLeave += new System.EventHandler(this.channelButton_MouseLeave);
			this.upChannelButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.upChannelButton_PreviewKeyDown);
			this.upChannelButton.KeyDown += new System.Windows.Forms.KeyEventHandler(this.upChannelButton_KeyDown);
			this.upChannelButton.KeyUp += new System.Windows.Forms.KeyEventHandler(this.upChannelButton_KeyUp);
			this.upChannelButton.Click += new System.EventHandler(this.upChannelButton_Click);
			this.upChannelButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.channelButton_MouseDown);
			this.upChannelButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.channelButton_MouseUp);
			// 
			// FrequencyDisplay
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.Controls.Add(this.memoryPanel);
			this.Controls.Add(this.frequencyPanel);
			this.Name = "FrequencyDisplay";
			this.Size = new System.Drawing.Size(276, 81);
			this.frequencyPanel.ResumeLayout(false);
			this.frequencyPanel.PerformLayout();
			this.memoryPanel.ResumeLayout(false);
			this.memoryPanel.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private Panel frequencyPanel;
		private MyXPButton incrementDownButton;
		private MyXPButton incrementUpButton;
		private System.Windows.Forms.Label incrementLabel;
		/// <summary>
		/// This box holds the frequency value; the Frequency getter reads it directly.
		/// </summary>
		private Galtebex.NumTextLibrary.FloatText frequencyDisplayText;
		private MyXPButton tuningStepButton;
		private Panel memoryPanel;
		private System.Windows.Forms.Label channelLabel;
		private MyXPButton memButton;
		private MyXPButton downChannelButton;
		private MyXPButton upChannelButton;
		private System.ComponentModel.IContainer components;
		#endregion Component Designer generated code

		#endregion Region allows collapse of Windows Control Designer generated code
	}
}
