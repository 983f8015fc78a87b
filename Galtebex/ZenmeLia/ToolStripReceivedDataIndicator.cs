/*
 * Hosts a new ReceivedDataIndicator in a tool strip and exposes its four LEDs, each with a name,
 * an on/off state and a toggle, by forwarding every member directly to the hosted control.
 */
using System.Windows.Forms;

namespace Galtebex.ZenmeLia
{
	public class ToolStripReceivedDataIndicator : ToolStripControlHost
	{
		public ToolStripReceivedDataIndicator() : base(new ReceivedDataIndicator())
		{
		}

		public ReceivedDataIndicator ReceivedDataIndicator
		{
			get
			{
				// Control is the indicator passed to the base constructor, so this cast returns
				// that same instance, and every member below uses it.
				return Control as ReceivedDataIndicator;
			}
		}

		/// <summary>
		/// The wrapper keeps no copies of names or states, so each read returns the hosted
		/// control's current value and each write goes straight to it.
		/// </summary>
		public string LED1Name
		{
			get
			{
				return ReceivedDataIndicator.LED1Name;
			}
			set
			{
                ReceivedDataIndicator.LED1Name = value;
			}
		}

		public string LED2Name
		{
			get
			{
				return ReceivedDataIndicator.LED2Name;
			}
			set
			{
                ReceivedDataIndicator.LED2Name = value;
			}
		}

		public string LED3Name
		{
			get
			{
				return ReceivedDataIndicator.LED3Name;
			}
			set
			{
                ReceivedDataIndicator.LED3Name = value;
			}
		}

		public string LED4Name
		{
			get
			{
				return ReceivedDataIndicator.LED4Name;
			}
			set
			{
                ReceivedDataIndicator.LED4Name = value;
			}
		}

		public bool LED1State
		{
			get
			{
				return ReceivedDataIndicator.LED1State;
			}
			set
			{
                ReceivedDataIndicator.LED1State = value;
			}
		}

		public bool LED2State
		{
			get
			{
				return ReceivedDataIndicator.LED2State;
			}
			set
			{
				ReceivedDataIndicator.LED2State = value;
			}
		}

		public bool LED3State
		{
			get
			{
				return ReceivedDataIndicator.LED3State;
			}
			set
			{
				ReceivedDataIndicator.LED3State = value;
			}
		}

		public bool LED4State
		{
			get
			{
				return ReceivedDataIndicator.LED4State;
			}
			set
			{
				ReceivedDataIndicator.LED4State = value;
			}
		}

		/// <summary>
		/// How a toggle changes the matching state property is decided by the hosted control.
		/// </summary>
		public void ToggleLED1()
		{
			ReceivedDataIndicator.ToggleLED1();
		}

		public void ToggleLED2()
		{
			ReceivedDataIndicator.ToggleLED2();
		}

		public void ToggleLED3()
		{
			ReceivedDataIndicator.ToggleLED3();
		}

		public void ToggleLED4()
		{
			ReceivedDataIndicator.ToggleLED4();
		}
	}
}
