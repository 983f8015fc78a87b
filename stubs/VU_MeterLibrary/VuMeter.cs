// Plain stand-in for VU_MeterLibrary.VuMeter, a third-party VU meter control that no registry serves,
// with only the members TargetTrack's parts set. It draws Level as a bar (vertical when VerticalBar is
// set) in Led1ColorOn on Led1ColorOff, on a dBfs scale (60 dB) or a linear one; the other looks are kept
// and not drawn. Level may be set from any thread and is clamped to 0..LevelMax.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VU_MeterLibrary
{
    public enum MeterScale { Analog, Log10, dBfs }

    public class VuMeter : Control
    {
        private int level;

        public bool AnalogMeter { get; set; }
        public Color DialBackground { get; set; }
        public Color DialTextNegative { get; set; }
        public Color DialTextPositive { get; set; }
        public Color DialTextZero { get; set; }
        public Color Led1ColorOff { get; set; } = Color.DarkGreen;
        public Color Led1ColorOn { get; set; } = Color.LimeGreen;
        public Color Led2ColorOff { get; set; }
        public Color Led2ColorOn { get; set; }
        public Color Led3ColorOff { get; set; }
        public Color Led3ColorOn { get; set; }
        public int Led1Count { get; set; }
        public int Led2Count { get; set; }
        public int Led3Count { get; set; }
        public Size LedSize { get; set; }
        public int LedSpace { get; set; }
        public int LevelMax { get; set; } = 65535;
        public MeterScale MeterScale { get; set; }
        public Color NeedleColor { get; set; }
        public bool PeakHold { get; set; }
        public int Peakms { get; set; }
        public Color PeakNeedleColor { get; set; }
        public bool ShowDialOnly { get; set; }
        public bool ShowLedPeak { get; set; }
        public bool ShowTextInDial { get; set; }
        public string[] TextInDial { get; set; }
        public bool UseLedLight { get; set; }
        public bool VerticalBar { get; set; }
        public string VuText { get; set; }

        public int Level
        {
            get { return level; }
            set
            {
                level = Math.Max(0, Math.Min(LevelMax, value));
                if (IsHandleCreated)
                    BeginInvoke((Action)Invalidate);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            double fraction = LevelMax <= 0 || level <= 0 ? 0 : (double)level / LevelMax;
            if (MeterScale == MeterScale.dBfs && fraction > 0)
                fraction = Math.Max(0, 1 + 20 * Math.Log10(fraction) / 60);
            e.Graphics.Clear(Led1ColorOff);
            using (Brush brush = new SolidBrush(Led1ColorOn))
            {
                if (VerticalBar)
                    e.Graphics.FillRectangle(brush, 0, (float)(Height * (1 - fraction)), Width, (float)(Height * fraction));
                else
                    e.Graphics.FillRectangle(brush, 0, 0, (float)(Width * fraction), Height);
            }
        }
    }
}
