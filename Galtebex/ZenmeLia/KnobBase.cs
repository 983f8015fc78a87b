/*
 * Draws a round knob and turns mouse, wheel, keyboard and touch input into integer steps of Value.
 * OnPaint draws a focus ring, a gradient-filled disk and a line or dot indicator at valueAngle.
 * Holding a mouse button or arrow key steps once, then valueClickTimer waits 200 ms before
 * valueChangeTimer repeats steps in the direction kept in countUp. F14 to F23 start a jog at a
 * chosen repeat interval, and on a touchscreen dragging around the centre steps one unit per
 * degree. ValueChanged fires on every change, and ValueDoneChanging fires when a gesture ends.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace Galtebex.ZenmeLia
{
    public class KnobBase : System.Windows.Forms.Control
    {
        /// <summary>
        /// Inner-disk radius in pixels, set in OnPaint and read by the indicator helpers. It
        /// therefore reflects the size at the last paint.
        /// </summary>
        protected int radius;

        /// <summary>
        /// Backing integer for Value. This class sets no limits on it.
        /// </summary>
        private int value;
        //              0
        //      -90(270)  90
        //        180 / -180
        protected double valueAngle;
        /// <summary>
        /// Direction for valueChangeTimer_Tick. Every entry point sets it before starting a timer:
        /// true steps +1, false steps -1.
        /// </summary>
        private bool countUp;
        private string toolTipText;


        public event System.EventHandler ValueChanged;
        public event System.EventHandler ValueDoneChanging;

        /// <summary>
        /// LINEAR_DENSE has the same underlying value as Line, so it draws a line.
        /// </summary>
        public enum IndicatorType : int { Line = 0, Dot = 1, LINEAR_DENSE = Line };

        // Pointer to DLL function to detect touchscreen

        [DllImport("user32.dll")]
        private static extern int GetSystemMetrics(int nIndex);
        /// <summary>
        /// GetSystemMetrics index for digitizer capabilities. A nonzero result is taken as touch
        /// input being present.
        /// </summary>
        private const int SM_DIGITIZER = 94;
        private const int SM_TABLETPC = 86;

        /// <summary>
        /// Converts the radians returned by Math.Atan2 into degrees, which both startAngle and the
        /// drag step use.
        /// </summary>
        private const double RadToDeg = 180.0 / Math.PI;
 
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #region Constructor

        public KnobBase()
        {
            InitializeComponent();
            DoubleBuffered = true;

            // Check for touchscreen presence (user32 exists on Windows only)
            if (Environment.OSVersion.Platform != PlatformID.Unix && GetSystemMetrics(SM_TABLETPC) > 0)
          {
            int DigitizerCapabilities = GetSystemMetrics(SM_DIGITIZER);
            touchScreenPresent = (DigitizerCapabilities != 0x0);
          }
          else
          {
              touchScreenPresent = false;
          }
            
            FocusColor = Color.Aquamarine;
            LostFocusColor = Color.LightGray;
            KnobColor = Color.Black;
            KnobGradientColor = Color.SlateGray;
            OutlineColor = Color.Black;
            IndicatorColor = Color.Black;


            IndicatorWidth = 1.0F;
        }

        #endregion	//Constructor

        #region Event Handlers

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // Makes the control square. OnPaint sizes everything from Width alone.
            Height = Width;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            pe.Graphics.SmoothingMode = SmoothingMode.HighQuality;

            Blend blend = new Blend(9);
            // With these factors, KnobColor sits at both ends of the 45 degree gradient and
            // KnobGradientColor fully at its midpoint, giving a shaded band across the disk.
            blend.Factors = new Single[9] { 0.0F, 0.2F, 0.5F, 0.7F, 1.0F, 0.7F, 0.5F, 0.2F, 0.0F };
            blend.Positions = new Single[9] { 0.0F, 0.2F, 0.3F, 0.4F, 0.5F, 0.6F, 0.7F, 0.8F, 1.0F };

            // The first Inflate leaves a 2 px margin for the focus ring. The second leaves a 3 px
            // band of selectColor around the knob. For Width 50: 46 px ring, 40 px disk, radius
            // round(39/2) = 20.
            Rectangle rect = new Rectangle(0, 0, Width, Width);
            rect.Inflate(-2, -2); // example uses this to get the outer edge ball to overhang the inner ball
            pe.Graphics.FillEllipse(new SolidBrush(selectColor), rect);
            pe.Graphics.DrawEllipse(new Pen(OutlineColor), rect);
            rect.Inflate(-3, -3);

            radius = (int)Math.Round((double)(rect.Width - 1) / 2, 0, System.MidpointRounding.AwayFromZero);

            LinearGradientBrush backBrush =
                new LinearGradientBrush(rect, KnobColor, KnobGradientColor, (float)45, true);
            backBrush.Blend = blend;

            pe.Graphics.FillEllipse(backBrush, rect);
            backBrush.Dispose();	// per instructions for LinearGradientBrush

            Point center, edge;

            // Any other enum value draws no indicator.
            switch (indicator)
            {
                case IndicatorType.Line:
                    CalculateLineEndPoints(out center, out edge);
                    pe.Graphics.DrawLine(new Pen(IndicatorColor, IndicatorWidth), center, edge);
                    break;
                case IndicatorType.Dot:
                    Rectangle indRect = CalculateIndicatorRectangle();
                    pe.Graphics.FillEllipse(new SolidBrush(IndicatorColor), indRect);
                    break;
                default:
                    break;
            }

            base.OnPaint(pe);
        }


        /// <summary>
        /// Fires every valueChangeTimer Interval while a hold or jog is active. The interval starts
        /// at 15 ms and is changed by the F keys.
        /// </summary>
        private void valueChangeTimer_Tick(object sender, System.EventArgs e)
        {
            if (countUp)
            {
                Value = Value + 1;
            }
            else
            {
                Value = Value - 1;
            }
        }

        /// <summary>
        /// selectColor drives the ring colour, so a repaint is needed to show the change.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            selectColor = FocusColor;
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            selectColor = LostFocusColor;
            // Losing focus stops repeat stepping but not shuttleJogTimer, and it does not raise
            // ValueDoneChanging.
            valueChangeTimer.Stop();
            valueClickTimer.Stop();
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // When a touchscreen is present, buttons never step the value. A press only records
            // the starting angle for drag rotation in OnMouseMove.
            if (touchScreenPresent)
            { 
                startAngle = CalcKnobAngle(e);
                knobIsRotating = true;
            }
            else
            {
              if (e.Button == System.Windows.Forms.MouseButtons.Right)
              {
                StartIncreasing();
              }
              else if (e.Button == System.Windows.Forms.MouseButtons.Left)
              {
                StartDecreasing();
              }
            }
            // Taking focus here lets key input and the focus colour follow a click.
            Select();

        }
        /// <summary>
        /// Returns the pointer angle around the centre in degrees, from -180 to 180. Screen y grows
        /// downward, so the angle grows clockwise on screen.
        /// </summary>
        private double CalcKnobAngle(MouseEventArgs e)
        {
                PointF middle = new PointF((float)Width/2, (float)Width/2);
                float x = e.X - middle.X;
                float y = e.Y - middle.Y;
                return Math.Atan2(y,x)*RadToDeg;
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // If touchscreen present, mouse buttons are ineffective.  However,
            // MouseDown and MouseUp events simulate the left mouse button.
            // However, dragging with the finger does not simulate this.
            // We have to calculate the new position here

            // We are at new point e.X, e.Y

            if (knobIsRotating)
            {
                double thisAngle = CalcKnobAngle(e);
                // Wraps the change into -180..180 so crossing the ±180 seam does not jump. From
                // 170 to -175, eta = -345 becomes +15, so Value rises by 15.
                double eta = thisAngle - startAngle;
                if (eta > 180)
                {
                    eta = eta - 360;
                }
                else if (eta < -180)
                {
                    eta = 360 + eta;
                }
                Value = Value + (int)(Math.Round(eta, MidpointRounding.AwayFromZero));
                // Re-basing on the current angle makes each move add only its own increment.
                startAngle = thisAngle;
            }
        }

        /// <summary>
        /// Steps once at once, then valueClickTimer delays repeat stepping.
        /// </summary>
        private void StartDecreasing()
        {
            countUp = false;
            Value = Value - 1;
            valueClickTimer.Start();
        }

        private void StartIncreasing()
        {
            countUp = true;
            Value = Value + 1;
            valueClickTimer.Start();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            StopIncreaseDecrease();
        }

        /// <summary>
        /// Ends every press gesture, touch or mouse, and tells listeners the value has settled.
        /// </summary>
        private void StopIncreaseDecrease()
        {
            knobIsRotating = false;
            valueChangeTimer.Stop();
            valueClickTimer.Stop();
            if (ValueDoneChanging != null)
            {
                ValueDoneChanging(this, new System.EventArgs());
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            // One step per wheel event regardless of size: a Delta of 240 still gives one step,
            // and anything under 120 in magnitude is ignored. Each step counts as a finished
            // change at once.
            if (e.Delta >= 120)
            {
                countUp = true;
                Value = Value + 1;
                if (ValueDoneChanging != null)
                {
                    ValueDoneChanging(this, new System.EventArgs());
                }
            }
            else if (e.Delta <= -120)
            {
                countUp = false;
                Value = Value - 1;
                if (ValueDoneChanging != null)
                {
                    ValueDoneChanging(this, new System.EventArgs());
                }
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
          base.OnKeyDown(e);

          // Up and Down behave like held mouse buttons. F14 to F17 jog upward and F20 to F23 jog
          // downward, with repeat intervals 500, 200, 100 and 20 ms. F13 ends a jog and restores
          // the 15 ms interval. F18 and F19 do nothing.
          switch (e.KeyCode)
          {
            case Keys.Up:
              countUp = true;
              Value = Value + 1;
              valueClickTimer.Start();
              break;
            case Keys.Down:
              countUp = false;
              Value = Value - 1;
              valueClickTimer.Start();
              break;
            case Keys.F13:
              valueChangeTimer.Stop();
              valueClickTimer.Stop();
              shuttleJogTimer.Stop();
              if (ValueDoneChanging != null)
              {
                ValueDoneChanging(this, new System.EventArgs());
              }
              // A jog interval stays on valueChangeTimer until F13 resets it, so it also sets the
              // repeat rate of later mouse or arrow holds.
              valueChangeTimer.Interval = 15;
              break;
            case Keys.F14:
              valueChangeTimer.Interval = 500;
              StartJogUp();
              break;
            case Keys.F15:
              valueChangeTimer.Interval = 200;
              StartJogUp();
              break;
            case Keys.F16:
              valueChangeTimer.Interval = 100;
              StartJogUp();
              break;
            case Keys.F17:
              valueChangeTimer.Interval = 20;
              StartJogUp();
              break;
            case Keys.F20:
              valueChangeTimer.Interval = 500;
              StartJogDown();
              break;
            case Keys.F21:
              valueChangeTimer.Interval = 200;
              StartJogDown();
              break;
            case Keys.F22:
              valueChangeTimer.Interval = 100;
              StartJogDown();
              break;
            case Keys.F23:
              valueChangeTimer.Interval = 20;
              StartJogDown();
              break;
            case Keys.F18:
            case Keys.F19:
              break;
            default:
              break;
          }
    
        }

        private void StartJogDown()
        {
          countUp = false;
          Value = Value - 1;
          StartJog();
        }

        private void StartJogUp()
        {
          countUp = true;
          Value = Value + 1;
          StartJog();
        }

        /// <summary>
        /// shuttleJogTimer has no Interval set, so it runs at the WinForms default. It keeps
        /// running until F13, even after OnKeyUp.
        /// </summary>
        private void StartJog()
        {
          valueChangeTimer.Start();
          shuttleJogTimer.Start();         
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);

            // Any key release stops the stepping timers, including a jog's valueChangeTimer.
            // shuttleJogTimer keeps running.
            valueChangeTimer.Stop();
            valueClickTimer.Stop();
            if (ValueDoneChanging != null)
            {
                ValueDoneChanging(this, new System.EventArgs());
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Without this, Up and Down would act as navigation keys and never reach OnKeyDown.
            if (keyData == Keys.Down || keyData == Keys.Up)
            {
                return true;
            }
            return base.IsInputKey(keyData);
        }

        private void CalculateLineEndPoints(out Point center, out Point edge)
        {
            // Angles follow the maths convention: cos goes right and sin goes up because y is
            // subtracted. So 0 points right and 90 points up.
            center = new Point(Width / 2, Width / 2);
            edge = new Point();

            edge.X = (int)(center.X + radius * Math.Cos(valueAngle * Math.PI / 180));
            edge.Y = (int)(center.Y - radius * Math.Sin(valueAngle * Math.PI / 180));
        }

        private Rectangle CalculateIndicatorRectangle()
        {
            Point center = new Point(Width / 2, Width / 2);

            Point edge = new Point();
            // Places the dot 6 px inside the rim. For centre (25,25), radius 20 and angle 0, edge
            // is (39,25) and the dot is the 6x6 square at (36,22).
            edge.X = (int)(center.X + (radius - 6) * Math.Cos(valueAngle * Math.PI / 180));
            edge.Y = (int)(center.Y - (radius - 6) * Math.Sin(valueAngle * Math.PI / 180));

            // convert "center" endpoint of the line to a top-left corner point for the ellipse

            int x = edge.X - 3;
            int y = edge.Y - 3;

            return new Rectangle(x, y, 6, 6);
        }

        /// <summary>
        /// Separates a single click from a hold: a press shorter than the 200 ms interval steps
        /// only once.
        /// </summary>
        private void valueClickTimer_Tick(object sender, System.EventArgs e)
        {
            // after valueClickTimer interval, stop it and start valueChangeTimer
            valueClickTimer.Stop();
            valueChangeTimer.Start();
        }

        //This method was placed here so derived classes could override the default behavoir
        protected void OnValueChanged()
        {
            if (ValueChanged != null)
                ValueChanged(this, new System.EventArgs());
        }

        /// <summary>
        /// Raises ValueChanged every tick so jog listeners keep getting events even when Value
        /// stays the same.
        /// </summary>
        private void shuttleJogTimer_Tick(object sender, EventArgs e)
        {
          // This forces an event - even if value is already at min or max
          OnValueChanged();
        }

        #endregion	//Event Handlers

        #region Properties

        /// <summary>
        /// Last pointer angle in degrees during a touch drag.
        /// </summary>
        private IndicatorType indicator;
        private double startAngle;
        /// <summary>
        /// True from a touchscreen press until the button or finger is released. OnMouseMove only
        /// rotates while it is set.
        /// </summary>
        private bool knobIsRotating;
        private bool touchScreenPresent;

        private Color focusColor;
        private Color lostFocusColor;
        private Color knobColor;
        private Color knobGradientColor;
        private Color outlineColor;
        private Color indicatorColor;
        private float indicatorWidth;

        public IndicatorType Indicator
        {
            get
            {
                return indicator;
            }
            set
            {
                indicator = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Starts as LightGray before any focus change; the focus handlers switch it to FocusColor
        /// or LostFocusColor.
        /// </summary>
        private Color selectColor = Color.LightGray;

        // This color is used on the control perimeter when it has
        // the focus.
        public Color FocusColor
        {
            get
            {
                return focusColor;
            }
            set
            {
                focusColor = value;
                Invalidate();
            }
        }

        // This color is used on the control perimeter when it has
        // lost the focus.
        public Color LostFocusColor
        {
            get
            {
                return lostFocusColor;
            }
            set
            {
                lostFocusColor = value;
                Invalidate();
            }
        }

        // This color is used to fill the knob.
        public Color KnobColor
        {
            get
            {
                return knobColor;
            }
            set
            {
                knobColor = value;
                Invalidate();
            }
        }

        // This color is used in conjunction with KnobColor to
        // give the single- colored knob a shaded appearance.
        public Color KnobGradientColor
        {
            get
            {
                return knobGradientColor;
            }
            set
            {
                knobGradientColor = value;
                Invalidate();
            }
        }

        // This color is used to draw the perimeters of the knob.
        public Color OutlineColor
        {
            get
            {
                return outlineColor;
            }
            set
            {
                outlineColor = value;
                Invalidate();
            }
        }

        // The color of the knob indicator
        public Color IndicatorColor
        {
            get
            {
                return indicatorColor;
            }
            set
            {
                indicatorColor = value;
                Invalidate();
            }
        }

        // The thickness of the knob indicator
        public float IndicatorWidth
        {
            get
            {
                return indicatorWidth;
            }
            set
            {
                indicatorWidth = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Virtual so derived knobs can change stepping. Setting an equal value does nothing, so
        /// ValueChanged fires only on a real change.
        /// </summary>
        public virtual int Value
        {
            get
            {
                return value;
            }
            set
            {
                if (this.value != value)
                {
                    this.value = value;
                    Invalidate();
                    OnValueChanged();
                }
            }
        }

        public string ToolTipText
        {
            get
            {
                return toolTipText;
            }
            set
            {
                toolTipText = value;
            }
        }

        #endregion	//Properties

        #region Component Designer generated code
        private System.Windows.Forms.Timer valueChangeTimer;
        private System.Windows.Forms.Timer valueClickTimer;
        /// <summary>
        /// Drives shuttleJogTimer_Tick while an F-key jog is active.
        /// </summary>
        private System.Windows.Forms.Timer shuttleJogTimer;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All three timers are owned by components, so Dispose releases them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.valueChangeTimer = new System.Windows.Forms.Timer(this.components);
            this.valueClickTimer = new System.Windows.Forms.Timer(this.components);
            this.shuttleJogTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // valueChangeTimer
            // 
            this.valueChangeTimer.Interval = 15;
            this.valueChangeTimer.Tick += new System.EventHandler(this.valueChangeTimer_Tick);
            // 
            // valueClickTimer
            // 
            this.valueClickTimer.Interval = 200;
            this.valueClickTimer.Tick += new System.EventHandler(this.valueClickTimer_Tick);
            // 
            // shuttleJogTimer
            // 
            this.shuttleJogTimer.Tick += new System.EventHandler(this.shuttleJogTimer_Tick);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
