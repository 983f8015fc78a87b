/*
 * A WinForms control for entering one latitude or longitude as degrees-minutes-seconds, degrees
 * with decimal minutes, or decimal degrees. All entry boxes exist at once; the Format setter hides
 * them and shows only the group for the chosen format, and GetAngleFromSettings reads that group
 * back as one signed value, with direction index 1 making it negative. Every box and the direction
 * list raise AngleChanged through one handler. LatitudeDisplay and LongitudeDisplay set the
 * direction letters and limits, and add a typed Value that fills every group so a format switch
 * keeps the angle.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Galtebex.NumTextLibrary;

namespace Galtebex.GeoConversion
{
    public class LatLongDisplay : UserControl
    {
        /// <summary>
        /// Selects the degree limits and direction letters applied by the Type setter.
        /// </summary>
        protected enum AngleType : int { LATITUDE, LONGITUDE }

        private AngleType type;

        /// <summary>
        /// X positions that put the minute and degree marks just right of either the integer boxes
        /// or the wider float boxes.
        /// </summary>
        private const int minLabelIntLocation = 114;
        private const int minLabelFloatLocation = 137;
        private const int degLabelIntLocation = 73;
        private const int degLabelFloatLocation = 114;

        protected Angle.AngleFormat format;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label degLabel;
        private System.Windows.Forms.Label minLabel;
        private System.Windows.Forms.Label secLabel;
        internal System.Windows.Forms.ComboBox dirComboBox;
        internal IntText degIntText;
        internal IntText minIntText;
        internal FloatText secondsText;
        internal FloatText minFloatText;
        internal FloatText degFloatText;

        public event EventHandler<AngleChangedEventArgs> AngleChanged;

        protected AngleType Type
        {
            get
            {
                return this.type;
            }
            // Index 0 is the positive direction and index 1 the negative, which
            // GetAngleFromSettings relies on. Whole degrees stop at 89 or 179 because minutes and
            // seconds carry the rest, while the decimal box takes a signed range.
            set
            {
                this.type = value;
                if (this.type == AngleType.LATITUDE)
                {
                    this.degIntText.MaxValue = 89;
                    this.degFloatText.MaxValue = 90.0;
                    this.degFloatText.MinValue = -90.0;
                    this.dirComboBox.Items[0] = "N";
                    this.dirComboBox.Items[1] = "S";
                }
                else
                {
                    this.degIntText.MaxValue = 179;
                    this.degFloatText.MaxValue = 180.0;
                    this.degFloatText.MinValue = -179.9999999;
                    this.dirComboBox.Items[0] = "E";
                    this.dirComboBox.Items[1] = "W";
                }
            }
        }

        public virtual Angle.AngleFormat Format
        {
            get
            {
                return this.format;
            }
            set
            {
                this.format = value;
                // Everything is hidden first so only the chosen group is visible afterwards; the
                // degree mark is never hidden, only moved. A format outside the three cases leaves
                // every box hidden.
                this.degIntText.Hide();
                this.secondsText.Hide();
                this.minFloatText.Hide();
                this.minIntText.Hide();
                dirComboBox.Hide();
                minLabel.Hide();
                secLabel.Hide();
                this.degFloatText.Hide();

                switch (this.format)
                {
                    case Angle.AngleFormat.DMS:
                        this.degIntText.Show();
                        this.minIntText.Show();
                        this.secondsText.Show();
                        this.dirComboBox.Show();
                        this.minLabel.Show();
                        this.minLabel.Location = new System.Drawing.Point(LatLongDisplay.minLabelIntLocation, this.minLabel.Location.Y);
                        this.degLabel.Location = new System.Drawing.Point(LatLongDisplay.degLabelIntLocation, this.degLabel.Location.Y);
                        this.secLabel.Show();
                        break;
                    case Angle.AngleFormat.DM:
                        this.dirComboBox.Show();
                        this.minFloatText.Show();
                        this.degIntText.Show();
                        this.minLabel.Show();
                        this.minLabel.Location  = new System.Drawing.Point(LatLongDisplay.minLabelFloatLocation, this.minLabel.Location.Y);
                        this.degLabel.Location = new System.Drawing.Point(LatLongDisplay.degLabelIntLocation, this.degLabel.Location.Y);
                        break;
                    // Decimal degrees carry their own sign, so the direction list stays hidden.
                    case Angle.AngleFormat.DEC:
                        this.degFloatText.Show();
                        this.degLabel.Location = new System.Drawing.Point(LatLongDisplay.degLabelFloatLocation, this.degLabel.Location.Y);
                        break;
                }
            }
        }

        /// <summary>
        /// The field is set directly rather than through Format, so all boxes stay visible until a
        /// derived constructor assigns Format.
        /// </summary>
        public LatLongDisplay()
        {
            this.InitializeComponent();
            this.format = Angle.AngleFormat.DMS;
        }

        /// <summary>
        /// Reads only the boxes of the current format: in DMS, 12, 30 and 0 with index 1 selected
        /// give -12.5. In DEC the decimal box's signed value is returned as is and the direction
        /// list is ignored. Any other format gives 0.
        /// </summary>
        protected double GetAngleFromSettings()
        {
            double ang = 0;

            switch(this.format)
            {
                case Angle.AngleFormat.DMS:
                    ang = this.degIntText.Value + this.minIntText.Value / 60.0 + this.secondsText.Value / 3600.0;
                    if(this.dirComboBox.SelectedIndex == 1) 
                        ang = -ang;
                    break;

                case Angle.AngleFormat.DM:
                    ang = this.degIntText.Value + this.minFloatText.Value / 60.0;
                    if(this.dirComboBox.SelectedIndex == 1) 
                        ang = -ang;
                    break;

                case Angle.AngleFormat.DEC:
                    ang = this.degFloatText.Value; 
                    break;


            }
            return ang;
        }

        /// <summary>
        /// The numeric boxes, including hidden ones, and the direction box are wired to this
        /// handler.
        /// </summary>
        private void angle_TextChanged(object sender, EventArgs e)
        {
            // Because hidden boxes are wired too, filling them, as the derived Value setters do,
            // can raise AngleChanged more than once for one assignment, each time with the angle
            // read from the visible group.
            if(AngleChanged != null)
                AngleChanged(this, new AngleChangedEventArgs(GetAngleFromSettings()));
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
			this.dirComboBox = new System.Windows.Forms.ComboBox();
            this.degLabel = new System.Windows.Forms.Label();
			this.degIntText = new Galtebex.NumTextLibrary.IntText();
			this.minIntText = new Galtebex.NumTextLibrary.IntText();
            this.minLabel = new System.Windows.Forms.Label();
			this.secondsText = new Galtebex.NumTextLibrary.FloatText();
            this.secLabel = new System.Windows.Forms.Label();
			this.minFloatText = new Galtebex.NumTextLibrary.FloatText();
			this.degFloatText = new Galtebex.NumTextLibrary.FloatText();
            this.SuspendLayout();
            // 
			// dirComboBox
			// 
			this.dirComboBox.FormattingEnabled = true;
			this.dirComboBox.Items.AddRange(new object[] {"N",
            "S"});
			this.dirComboBox.Location = new System.Drawing.Point(3, 0);
			this.dirComboBox.Name = "dirComboBox";
			this.dirComboBox.Size = new System.Drawing.Size(37, 21);
			this.dirComboBox.TabIndex = 0;
			this.dirComboBox.SelectedIndexChanged += new System.EventHandler(this.angle_TextChanged);
            // 
            // degLabel
            // 
            this.degLabel.AutoSize = true;
            this.degLabel.Location = new System.Drawing.Point(LatLongDisplay.degLabelIntLocation, 1);
            this.degLabel.Name = "degLabel";
            this.degLabel.Size = new System.Drawing.Size(11, 13);
            this.degLabel.TabIndex = 3;
            this.degLabel.Text = "°";
            // 
            // degIntText
            // 
			this.degIntText.IntMode = IntText.INT_SIGN.NONNEGATIVE;
			this.degIntText.Location = new System.Drawing.Point(44, 0);
			this.degIntText.MaxValue = 89;
			this.degIntText.MinValue = 0;
			this.degIntText.Name = "degIntText";
			this.degIntText.Size = new System.Drawing.Size(29, 20);
			this.degIntText.TabIndex = 4;
			this.degIntText.Text = "0";
			this.degIntText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.degIntText.Value = 0;
			this.degIntText.TextChanged += new System.EventHandler(this.angle_TextChanged);
            // 
            // minIntText
            // 
			this.minIntText.IntMode = IntText.INT_SIGN.NONNEGATIVE;
			this.minIntText.Location = new System.Drawing.Point(85, 0);
			this.minIntText.MaxValue = 59;
			this.minIntText.MinValue = 0;
			this.minIntText.Name = "minIntText";
			this.minIntText.Size = new System.Drawing.Size(29, 20);
			this.minIntText.TabIndex = 5;
			this.minIntText.Text = "0";
			this.minIntText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.minIntText.Value = 0;
			this.minIntText.TextChanged += new System.EventHandler(this.angle_TextChanged);
            // 
            // minLabel
            // 
            this.minLabel.AutoSize = true;
            this.minLabel.Location = new System.Drawing.Point(LatLongDisplay.minLabelIntLocation, 1);
            this.minLabel.Name = "minLabel";
            this.minLabel.Size = new System.Drawing.Size(9, 13);
            this.minLabel.TabIndex = 6;
            this.minLabel.Text = "\'";
            // 
            // secondsText
            // 
			this.secondsText.Format = "#0.0#";
			this.secondsText.Location = new System.Drawing.Point(125, 0);
			this.secondsText.MaxValue = 59.999999;
			this.secondsText.MinValue = 0;
			this.secondsText.Name = "secondsText";
			this.secondsText.Size = new System.Drawing.Size(44, 20);
			this.secondsText.TabIndex = 7;
			this.secondsText.Text = "0.0";
			this.secondsText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.secondsText.Value = 0;
			this.secondsText.TextChanged += new System.EventHandler(this.angle_TextChanged);
            // 
            // secLabel
            // 
            this.secLabel.AutoSize = true;
            this.secLabel.Location = new System.Drawing.Point(170, 2);
            this.secLabel.Name = "secLabel";
            this.secLabel.Size = new System.Drawing.Size(12, 13);
            this.secLabel.TabIndex = 8;
            this.secLabel.Text = "\"";
            // 
            // minFloatText
            // 
			this.minFloatText.Format = "#0.0#####";
			this.minFloatText.Location = new System.Drawing.Point(85, 0);
			this.minFloatText.MaxValue = 59.99999;
			this.minFloatText.MinValue = 0;
			this.minFloatText.Name = "minFloatText";
			this.minFloatText.Size = new System.Drawing.Size(51, 20);
			this.minFloatText.TabIndex = 9;
			this.minFloatText.Text = "20.1";
			this.minFloatText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.minFloatText.Value = 20.1;
			this.minFloatText.TextChanged += new System.EventHandler(this.angle_TextChanged);
            // 
            // degFloatText
            // 
			this.degFloatText.Format = "##0.0#####";
			this.degFloatText.Location = new System.Drawing.Point(0, 1);
			this.degFloatText.MaxValue = 89.9999999;
			this.degFloatText.MinValue = -89.999999;
			this.degFloatText.Name = "degFloatText";
			this.degFloatText.Size = new System.Drawing.Size(111, 20);
			this.degFloatText.TabIndex = 10;
			this.degFloatText.Text = "34.0";
			this.degFloatText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.degFloatText.Value = 34;
			this.degFloatText.TextChanged += new System.EventHandler(this.angle_TextChanged);
            // 
            // LatLongDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.degFloatText);
            this.Controls.Add(this.minFloatText);
            this.Controls.Add(this.secLabel);
            this.Controls.Add(this.secondsText);
            this.Controls.Add(this.minLabel);
            this.Controls.Add(this.minIntText);
            this.Controls.Add(this.degIntText);
            this.Controls.Add(this.degLabel);
            this.Controls.Add(this.dirComboBox);
            this.Name = "LatLongDisplay";
            this.Size = new System.Drawing.Size(185, 24);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }

    /// <summary>
    /// Latitude version: direction letters N and S, with S as index 1 for negative values.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    [System.Windows.Forms.Design.ToolStripItemDesignerAvailability((System.Windows.Forms.Design.ToolStripItemDesignerAvailability)((System.Windows.Forms.Design.ToolStripItemDesignerAvailability.ToolStrip |
                System.Windows.Forms.Design.ToolStripItemDesignerAvailability.StatusStrip)))]
    public class LatitudeDisplay : LatLongDisplay
    {
        public Latitude Value
        {
            // Wraps the signed reading in a Latitude, where a negative value becomes its magnitude
            // with direction S.
            get
            {
                return new Latitude(GetAngleFromSettings());
            }
            // Skipped when the reading already equals the new value. Otherwise every group is
            // written, hidden ones included, so a later format switch shows the same angle: S 12.5
            // sets index 1, degrees 12, minutes 30, seconds 0, decimal minutes 30 and decimal
            // degrees -12.5. The parts come from the unsigned magnitude; only the decimal box gets
            // the signed value.
            set
            {
                if (value.Value != GetAngleFromSettings())
                {
                    if (value.direction == Latitude.LatDir.S)
                        this.dirComboBox.SelectedIndex = 1;
                    else
                        this.dirComboBox.SelectedIndex = 0;

                    this.degIntText.Value = value.degrees;
                    this.minIntText.Value = value.minutes;
                    this.secondsText.Value = value.seconds;
                    this.minFloatText.Value = value.minutes + value.seconds / 60.0;
                    this.degFloatText.Value = value.Value;
                }
            }
        }

        public override Angle.AngleFormat Format
        {
            get
            {
                return base.Format;
            }
            // Reads the angle in the old format before switching and writes it back afterwards, so
            // the entered angle carries into the newly shown boxes.
            set
            {
                Latitude temp = this.Value;
                base.Format = value;
                this.Value = temp;
            }
        }

        /// <summary>
        /// Type is set first for limits and letters; assigning Format then hides the groups DMS
        /// does not use.
        /// </summary>
        public LatitudeDisplay()
        {
            Type = AngleType.LATITUDE;
            Format = Angle.AngleFormat.DMS;
        }
    }

    /// <summary>
    /// Longitude version: direction letters E and W, with W as index 1 for negative values.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    [System.Windows.Forms.Design.ToolStripItemDesignerAvailability((System.Windows.Forms.Design.ToolStripItemDesignerAvailability)((System.Windows.Forms.Design.ToolStripItemDesignerAvailability.ToolStrip |
                System.Windows.Forms.Design.ToolStripItemDesignerAvailability.StatusStrip)))]
    public class LongitudeDisplay : LatLongDisplay
    {
        public Longitude Value
        {
            // A negative reading becomes its magnitude with direction W.
            get
            {
                return new Longitude(GetAngleFromSettings());
            }
            // Fills every group the same way as the latitude setter, with W selecting index 1.
            set
            {
                if (value.Value != GetAngleFromSettings())
                {
                    if (value.direction == Longitude.LongDir.W)
                        this.dirComboBox.SelectedIndex = 1;
                    else
                        this.dirComboBox.SelectedIndex = 0;

                    this.degIntText.Value = value.degrees;
                    this.minIntText.Value = value.minutes;
                    this.secondsText.Value = value.seconds;
                    this.minFloatText.Value = value.minutes + value.seconds / 60.0;
                    this.degFloatText.Value = value.Value;
                }
            }
        }

        public LongitudeDisplay()
        {
            Type = AngleType.LONGITUDE;
            Format = Angle.AngleFormat.DMS;
        }

        public override Angle.AngleFormat Format
        {
            get
            {
                return base.Format;
            }
            // Keeps the entered angle across the switch, as in LatitudeDisplay.
            set
            {
                Longitude temp = this.Value;
                base.Format = value;
                this.Value = temp;
            }
        }
    }

    /// <summary>
    /// Carries the signed decimal-degree value from GetAngleFromSettings to AngleChanged listeners.
    /// </summary>
    public class AngleChangedEventArgs : EventArgs
    {
        private double angle;

        public double Angle
        {
            get
            {
                return angle;
            }
        }

        public AngleChangedEventArgs(double angle)
        {
            this.angle = angle;
        }
    }
}
