/*
 * Holds a tuned frequency plus volume and squelch knobs, and reports changes through three events.
 * A frequency arrives by three paths: the FrequencySetting property, the tuning knob, or a text
 * box laid over the seven-segment display when it is clicked. Every path ends by updating
 * frequencySetting and the display text. Choosing a tuning-step menu item sets the knob increment
 * and the display format from the item's Tag, then snaps the frequency to that step.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;

namespace ZenmeLia
{
    public partial class FrequencyControl : UserControl
    {
        public event EventHandler FrequencyChanged;
        public event EventHandler VolumeChanged;
        public event EventHandler SquelchChanged;

        /// <summary>
        /// Display format, replaced by the second half of the chosen step's Tag, e.g. "##0.000###"
        /// for 1 kHz.
        /// </summary>
        string frequencyFormatString = @"###0.0#####";

        public double FrequencySetting
        {
            get { return frequencySetting; }
            // Raises FrequencyChanged on every set, even an unchanged value, after the knob and
            // display have been brought in line.
            set
            {
                frequencySetting = value;
                frequencyTuningKnob.DoubleValue = value;
                FrequencyDisplaySetting = value;
                if (FrequencyChanged != null) FrequencyChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Passes through to the squelch knob, which the designer gives a range of 0 to 255; this
        /// setter itself raises no SquelchChanged.
        /// </summary>
        public int SquelchSetting
        {
            get { return squelchControl.Value; }
            set
            {
                squelchControl.Value = value;
            }
        }

        private double frequencySetting= 0;

        public int VolumeSetting
        {
            get { return volumeControl.Value; }
            set
            {
                volumeControl.Value = value;
            }
        }

        /// <summary>
        /// The getter reads the knob increment, which is in MHz because the 1 MHz item carries 1.0.
        /// </summary>
        public double TuningStep
        { 
            get { return frequencyTuningKnob.Increment;}
            set
            {
                // Keeps the last item whose step is at least value; the menu runs from 1 MHz down
                // to 1 Hz, so this is the smallest listed step not below the request, e.g. 0.02
                // picks 25 kHz. A value above 1.0 matches nothing and falls back to the first
                // item.
                ToolStripMenuItem goodItem = null;
                foreach (ToolStripMenuItem item in tuningStepMenuStrip.Items)
                {
                    item.Checked = false;
                    if (double.Parse(((string)item.Tag).Split(',')[0], CultureInfo.InvariantCulture) - value >= 0)
                    {
                        goodItem = item;
                    }
                }
                if (goodItem == null)
                {
                    ((ToolStripMenuItem)tuningStepMenuStrip.Items[0]).PerformClick();
                }
                else
                {
                    // The click reaches tuningStepMenuStrip_ItemClicked, which does the actual
                    // work.
                    goodItem.PerformClick();
                }
            }
        }

        public FrequencyControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only; formats with the current culture, so 145.525 under "##0.000###" shows
        /// "145.525".
        /// </summary>
        double FrequencyDisplaySetting
        {
            set
            {
                frequencyDisplay.Value = value.ToString(frequencyFormatString);
            }
        }

        private void tuningStepDisplay_Click(object sender, EventArgs e)
        {
            tuningStepMenuStrip.Show(tuningStepDisplay, new Point(0, tuningStepDisplay.Height));
        }

        private void tuningStepMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            foreach (ToolStripMenuItem item in tuningStepMenuStrip.Items)
            {
                item.Checked = false;
            }
            ((ToolStripMenuItem)e.ClickedItem).Checked = true;
            tuningStepDisplay.Text = e.ClickedItem.Text;
            tuningStepPanel.Invalidate();
            // Tag holds "step,format"; the step is parsed with invariant culture so the dot is
            // read the same in any locale.
            string[] tags = ((string)e.ClickedItem.Tag).Split(',');
            frequencyTuningKnob.Increment = double.Parse(tags[0], CultureInfo.InvariantCulture);
            frequencyFormatString = tags[1];
            // Rounds the frequency down to a whole number of steps, e.g. 145.53 with a 0.025 step
            // gives 145.525; decimal keeps exact multiples such as 446.0 at 0.005 unchanged. Going
            // through the property also moves the knob and raises FrequencyChanged.
            decimal frequency = (decimal)frequencySetting;
            FrequencySetting = (double)(frequency - frequency % (decimal)frequencyTuningKnob.Increment);
        }

        private void freqDisplayPanel_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 7-pixel down-pointing triangle right of the step label as a drop-down cue.
            // Its points come from the label bounds, so the Invalidate after a step change redraws
            // it beside the new text.
            Point startPoint = new Point(tuningStepDisplay.Left + tuningStepDisplay.Width, tuningStepDisplay.Top + tuningStepDisplay.Height / 5);
            int triWidth = 7;
            Point endPoint1 = new Point(startPoint.X + triWidth, startPoint.Y);
            e.Graphics.DrawLine(Pens.LawnGreen, startPoint, endPoint1);
            Point endPoint2 = new Point(startPoint.X + triWidth / 2 + 1, tuningStepDisplay.Bottom - 4);
            e.Graphics.DrawLine(Pens.LawnGreen, startPoint, endPoint2);
            e.Graphics.DrawLine(Pens.LawnGreen, endPoint1, endPoint2);
        }

        /// <summary>
        /// Tracks the knob while it turns without raising FrequencyChanged; that is left for
        /// ValueDoneChanging.
        /// </summary>
        private void frequencyTuningKnob_ValueChanged(object sender, EventArgs e)
        {
            FrequencyDisplaySetting = frequencyTuningKnob.DoubleValue;
            frequencySetting = frequencyTuningKnob.DoubleValue;
        }

        private void frequencyDisplay_Click(object sender, EventArgs e)
        {
            int entryHeight = 10; //default height
            Font freqFont = new Font("Arial", 12);             //default freq display font
            frequencyEntry.Font = freqFont;
            frequencyEntry.Location = frequencyDisplay.Location;
            // Tries bold Courier from size 12 upward until "9" measures over 10 pixels taller than
            // the box. If no size below 50 qualifies, Arial 12 and height 10 remain.
            for (float i = 12.0f; i < 50; i++)
            {
                Font testFont = new Font("Courier", i, FontStyle.Bold);
                Size testSize = TextRenderer.MeasureText(frequencyEntry.CreateGraphics(), @"9", testFont);
                if (testSize.Height > frequencyEntry.Size.Height + 10)
                {
                    entryHeight = testSize.Height;
                    freqFont = testFont;
                    break;
                }
            }
            frequencyEntry.Size = new Size(frequencyDisplay.Width, entryHeight);
            frequencyEntry.Font = freqFont;
            frequencyEntry.Value = frequencySetting;
            frequencyEntry.Show();
            frequencyEntry.Focus();
        }

        private void frequencyEntry_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Committing through FrequencySetting also moves the knob and raises
                // FrequencyChanged.
                FrequencySetting = frequencyEntry.Value;
                frequencyEntry.Hide();
            }
        }

        private void frequencyEntry_Leave(object sender, EventArgs e)
        {
            // Losing focus commits too, so clicking elsewhere keeps the typed value.
            FrequencySetting = frequencyEntry.Value;
            frequencyEntry.Hide();
        }

        private void frequencyTuningKnob_ValueDoneChanging(object sender, EventArgs e)
        {
            FrequencyDisplaySetting = frequencyTuningKnob.DoubleValue;
            frequencySetting = frequencyTuningKnob.DoubleValue;
            // Raised once when turning ends, after the same updates ValueChanged made.
            if (FrequencyChanged != null) FrequencyChanged(this, new EventArgs());
        }

        private void volumeControl_ValueDoneChanging(object sender, EventArgs e)
        {
            // Volume and squelch report only at the end of a knob change, not while it turns.
            if (VolumeChanged != null) VolumeChanged(this, new EventArgs());
        }

        private void squelchControl_ValueDoneChanging(object sender, EventArgs e)
        {
            if (SquelchChanged != null) SquelchChanged(this, new EventArgs());
        }
    }
}
