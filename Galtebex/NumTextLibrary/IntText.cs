using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Galtebex.NumTextLibrary
{
	/// <summary>
	/// Text box for a whole number. A key is refused when the text it would make is not a
	/// number, or the start of one, of the IntMode's kind. Value follows the text; text that is
	/// no number (yet), such as "" or "-", keeps the last Value. Return or leaving the box
	/// commits the entry: Value is pulled into MinValue..MaxValue and the text rewritten. Equal
	/// limits mean no limit, and values set from code are kept as given.
	/// </summary>
	public class IntText : TextBox
	{
		/// <summary>
		/// UNSIGNED, its other spelling Unsigned, and NONNEGATIVE all mean 0 and up; SIGNED also
		/// takes a leading minus.
		/// </summary>
		public enum INT_SIGN { UNSIGNED = 0, Unsigned = UNSIGNED, NONNEGATIVE = UNSIGNED, SIGNED = 1 }

		private int value;

		public INT_SIGN IntMode { get; set; }

		public int MinValue { get; set; }

		public int MaxValue { get; set; }

		public int Value
		{
			get
			{
				return value;
			}
			set
			{
				Text = value.ToString(CultureInfo.CurrentCulture);
				this.value = value;
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			int typed;
			if(int.TryParse(Text, NumberStyles.AllowLeadingSign, CultureInfo.CurrentCulture, out typed))
				value = typed;
			base.OnTextChanged(e);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			string after = Text.Remove(SelectionStart, SelectionLength).Insert(SelectionStart, e.KeyChar.ToString());
			string pattern = (IntMode == INT_SIGN.SIGNED) ? "^-?[0-9]*$" : "^[0-9]*$";
			e.Handled = !char.IsControl(e.KeyChar) && !Regex.IsMatch(after, pattern);
			base.OnKeyPress(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
				Commit();
			base.OnKeyDown(e);
		}

		protected override void OnLeave(EventArgs e)
		{
			Commit();
			base.OnLeave(e);
		}

		private void Commit()
		{
			Value = (MinValue == MaxValue) ? value : Math.Max(MinValue, Math.Min(MaxValue, value));
		}
	}
}
