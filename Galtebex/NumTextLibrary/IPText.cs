using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Galtebex.NumTextLibrary
{
	/// <summary>
	/// Text box for an IPv4 address in dotted-quad text. A key is refused when the text it would
	/// make is not an address, or the start of one: at most four groups of up to three digits,
	/// each no more than 255.
	/// </summary>
	public class IPText : TextBox
	{
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			string after = Text.Remove(SelectionStart, SelectionLength).Insert(SelectionStart, e.KeyChar.ToString());
			e.Handled = !char.IsControl(e.KeyChar) &&
				!(Regex.IsMatch(after, @"^[0-9]{0,3}(\.[0-9]{0,3}){0,3}$") &&
				  after.Split('.').All(part => part.Length == 0 || int.Parse(part) <= 255));
			base.OnKeyPress(e);
		}
	}
}
