/*
 * Builds a row of four IndicatorLED lamps, each followed by its name label. The numbered
 * properties and toggles index the two arrays at 0 to 3.
 */
using System.Windows.Forms;

namespace Galtebex.ZenmeLia
{
	/// <summary>
	/// Row of four lamps, each followed by its name, that show or flip as data arrives.
	/// </summary>
	public class ReceivedDataIndicator : FlowLayoutPanel
	{
		/// <summary>
		/// Entry i of leds and entry i of names belong to the same lamp. Both arrays are filled in
		/// the constructor and never replaced.
		/// </summary>
		private readonly IndicatorLED[] leds = new IndicatorLED[4];
		private readonly Label[] names = new Label[4];

		public ReceivedDataIndicator()
		{
			AutoSize = true;
			// With AutoSize on and wrapping off, the panel grows to fit all eight controls on one
			// line.
			WrapContents = false;
			for(int i = 0; i < leds.Length; i++)
			{
				leds[i] = new IndicatorLED();
				leds[i].Margin = new Padding(2, 2, 0, 0);
				names[i] = new Label();
				names[i].AutoSize = true;
				names[i].Margin = new Padding(0, 1, 4, 0);
				Controls.Add(leds[i]);
				Controls.Add(names[i]);
			}
		}

		public string LED1Name { get { return names[0].Text; } set { names[0].Text = value; } }
		public string LED2Name { get { return names[1].Text; } set { names[1].Text = value; } }
		public string LED3Name { get { return names[2].Text; } set { names[2].Text = value; } }
		public string LED4Name { get { return names[3].Text; } set { names[3].Text = value; } }

		public bool LED1State { get { return leds[0].On; } set { leds[0].On = value; } }
		public bool LED2State { get { return leds[1].On; } set { leds[1].On = value; } }
		public bool LED3State { get { return leds[2].On; } set { leds[2].On = value; } }
		public bool LED4State { get { return leds[3].On; } set { leds[3].On = value; } }

		public void ToggleLED1() { leds[0].On = !leds[0].On; }
		public void ToggleLED2() { leds[1].On = !leds[1].On; }
		public void ToggleLED3() { leds[2].On = !leds[2].On; }
		public void ToggleLED4() { leds[3].On = !leds[3].On; }
	}
}
