namespace Galtebex.ZenmeLia
{
	/// <summary>
	/// A memory channel of FrequencyDisplay's MEM menu: its name, its frequency in MHz, and
	/// whether it is offered in the menu.
	/// </summary>
	public class Channel
	{
		public string Name { get; set; }

		public double Frequency { get; set; }

		public bool Enabled { get; set; }
	}
}
