/*
 * A WinForms control that paints a filled circle whose colour is taken from ColorList at index
 * Level, with any Text centred above it. Level and Flash may be called from any thread, because
 * each hands its work to the UI thread through Invoke before changing state. Flash briefly shows
 * another list colour, and a timer tick then restores the colour of the current level. The
 * constructor seeds the list with black, so index 0 exists unless ColorList is replaced.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Galtebex.ZenmeLia
{
    public class MLActivityIndicator : Control
    {
        List<Color> colorList = new List<Color>();
        Color currentColor;
		private int level = 0;
        int indicatorSize = 12;
		
        public List<Color> ColorList { get { return colorList; } set { colorList = value; } }
		
		private delegate void GenericDelegate<T>(T arg);
		private delegate void FlashDelegate(int cLevel, int durationMs);
		
		public int Level 
		{
			get 
			{
				return level;     
			}
			set 
			{
				
				if (this.InvokeRequired)
				{
					// Runs SetLevel on the UI thread, because the field updates and Invalidate
					// must happen there.
					GenericDelegate<int> cd = new GenericDelegate<int>(SetLevel);
					this.Invoke(cd, new object[] { value });
				}
				else
				{
					SetLevel(value);
				} 
			}
		}

		private void SetLevel(int value)
		{
            // Values at or above Count clamp to the last index: with 3 colours, setting 5 stores
            // 2. An empty list gives -1, and negative values are stored as given.
            if (value < colorList.Count)
            {
                level = value;
            }
            else
            {
                level = colorList.Count - 1;
            }
            // A negative level leaves currentColor unchanged, and OnPaint then skips drawing
            // entirely.
            if (level >= 0)
            {
                currentColor = colorList[level];
            }
            Invalidate();
		}

        public int IndicatorSize
        {
            get
            {
                return indicatorSize;
            }
            set
            {
                indicatorSize = value;
                Invalidate();
            }

        }
		
		//Constructor
		public MLActivityIndicator()
		: base()
		{
            InitializeComponent();
            Width = 60;
            Height = 35;
            Font = new Font(Font.FontFamily, 8, FontStyle.Bold);
            // Gives level 0, the initial value, a valid colour.
            colorList.Add(Color.Black);
           
		}

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            int cx, cy;

            if (level >= 0)
            {
                Rectangle r = new Rectangle(0, 0, Width, Height);
                if (!string.IsNullOrEmpty(Text))
                {
                    
                    SizeF size = pe.Graphics.MeasureString(Text, Font);
                    int drawx = Width / 2 - (int)(size.Width / 2);
                    Brush textBrush = new SolidBrush(Color.Black);
                    pe.Graphics.DrawString(Text, Font, textBrush, new PointF(drawx, 2));

                    // Moves the circle area below the text. With Height 35 and a text height of
                    // 13, r spans y 13 to 35.
                    r = new Rectangle( 0, (int)size.Height, Width, Height - (int)size.Height);

                }
                cx = r.Width / 2;
                // Continuing that example gives cy = 13 + 11 = 24, and with Width 60 and size 12
                // the circle's box starts at (24, 18).
                cy = r.Top + r.Height / 2;
                pe.Graphics.DrawEllipse(new Pen(currentColor), cx - indicatorSize / 2, cy - indicatorSize / 2, indicatorSize, indicatorSize);
                pe.Graphics.FillEllipse(new SolidBrush(currentColor), cx - indicatorSize / 2, cy - indicatorSize / 2, indicatorSize, indicatorSize);
            }
        }

        public void Flash(int cLevel, int durationMS)
        {
            if (InvokeRequired)
            {
                FlashDelegate td = new FlashDelegate(FlashIndicator);
                Invoke(td, new object[] { cLevel, durationMS });
            }
            else
            {
                FlashIndicator(cLevel, durationMS);
            }
        }
        private void FlashIndicator(int cLevel, int durationMS)
        {
            // A cLevel at or above Count is ignored, and no flash starts.
            if (cLevel < colorList.Count)
            {
                flashTimer.Interval = durationMS;
                currentColor = colorList[cLevel];
                Invalidate();
                flashTimer.Start();
            }
        }

        private void flashTimer_Tick(object sender, EventArgs e)
        {
            // Stopping on the first tick makes the timer fire once per Flash.
            flashTimer.Stop();
            // Guarded because level may be -1, or the list may have been replaced by a shorter
            // one.
            if (level >= 0 && level < colorList.Count)
            {
                currentColor = colorList[level];
            }
            Invalidate();
        }
		
        protected override void Dispose(bool disposing)  
        {
            // The timer was created inside components, so disposing the container also disposes
            // it.
            if (disposing && (components != null))  
            {
                components.Dispose();
            }
            base.Dispose(disposing);

        }
        #region Component Designer generated code

        private IContainer components;
        private Timer flashTimer;
        private void InitializeComponent()
        {
            
            this.components = new System.ComponentModel.Container();
            this.flashTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            //
            //flashTimer
            //
            this.flashTimer.Tick += new System.EventHandler(this.flashTimer_Tick);
            this.ResumeLayout(false);
        }
        #endregion
    }

}
