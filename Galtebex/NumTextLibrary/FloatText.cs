using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Galtebex.NumTextLibrary
{
	/// <summary>
	/// Text box for a decimal number written with Format (a .NET numeric format). A key is
	/// refused when the text it would make is not a number, or the start of one: an optional
	/// leading minus, digits and one decimal separator. Value follows the text; text that is no
	/// number (yet), such as "", "-" or "Scanning", keeps the last Value. Return or leaving the
	/// box commits the entry: Value is pulled into MinValue..MaxValue and the text rewritten with
	/// Format. Equal limits mean no limit, and values set from code are kept as given.
	/// </summary>
	public class FloatText : TextBox
	{
		private double value;

		public string Format { get; set; }

		public double MinValue { get; set; }

		public double MaxValue { get; set; }

		public double Value
		{
			get
			{
				return value;
			}
			set
			{
				Text = value.ToString(Format, CultureInfo.CurrentCulture);
				this.value = value;
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			double typed;
			if(double.TryParse(Text, NumberStyles.Float, CultureInfo.CurrentCulture, out typed))
				value = typed;
			base.OnTextChanged(e);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			string after = Text.Remove(SelectionStart, SelectionLength).Insert(SelectionStart, e.KeyChar.ToString());
			string separator = Regex.Escape(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
			e.Handled = !char.IsControl(e.KeyChar) && !Regex.IsMatch(after, "^-?[0-9]*(" + separator + "[0-9]*)?$");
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
