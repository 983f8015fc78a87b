/*
 * A combo box entry whose displayed text is Frequency; Freq parses that text when read and formats
 * new values into it when set.
 */
namespace ObtaVex
{
    public class NoGenComboBoxItem
    {
        public double Freq
        {
            get { return double.Parse(Frequency); }
            // For example, 7.5 is stored as "007.5" and 145.125 as "145.125".
            set { Frequency = value.ToString("000.0##"); }
        }
        public string Frequency { get; set; }
        public int index { get; set; }

        public override string ToString()
        {
            return Frequency;
        }
    }
}
