namespace ObtaVex
{
    partial class DFRadiModemControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DFRadiModemControl));
            this.label1 = new System.Windows.Forms.Label();
            this.dfIDText = new Galtebex.NumTextLibrary.IntText();
            this.label2 = new System.Windows.Forms.Label();
            this.stdDevText = new Galtebex.NumTextLibrary.FloatText();
            this.latitudeDisplay = new Galtebex.GeoConversion.LatitudeDisplay();
            this.longitudeDisplay = new Galtebex.GeoConversion.LongitudeDisplay();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.decimalRadioButton = new System.Windows.Forms.RadioButton();
            this.DMRadioButton = new System.Windows.Forms.RadioButton();
            this.DMSRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.setPositionButton = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Direction Finder ID";
            // 
            // dfIDText
            // 
            this.dfIDText.IntMode = Galtebex.NumTextLibrary.IntText.INT_SIGN.Unsigned;
            this.dfIDText.Location = new System.Drawing.Point(109, 21);
            this.dfIDText.MaxValue = 255;
            this.dfIDText.MinValue = 0;
            this.dfIDText.Name = "dfIDText";
            this.dfIDText.Size = new System.Drawing.Size(57, 20);
            this.dfIDText.TabIndex = 1;
            this.dfIDText.Text = "0";
            this.dfIDText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dfIDText.Value = 0;
            this.dfIDText.Validated += new System.EventHandler(this.dfIDText_Validated);
            this.dfIDText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dfIDText_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Standard Deviation";
            this.label2.Visible = false;
            // 
            // stdDevText
            // 
            this.stdDevText.Format = "#0.0";
            this.stdDevText.Location = new System.Drawing.Point(109, 47);
            this.stdDevText.MaxValue = 25.6;
            this.stdDevText.MinValue = 0.1;
            this.stdDevText.Name = "stdDevText";
            this.stdDevText.Size = new System.Drawing.Size(57, 20);
            this.stdDevText.TabIndex = 3;
            this.stdDevText.Text = "2.0";
            this.stdDevText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.stdDevText.Value = 2D;
            this.stdDevText.Visible = false;
            this.stdDevText.Validated += new System.EventHandler(this.stdDevText_Validated);
            this.stdDevText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.stdDevText_KeyDown);
            // 
            // latitudeDisplay
            // 
            this.latitudeDisplay.Format = Galtebex.GeoConversion.Angle.AngleFormat.DMS;
            this.latitudeDisplay.Location = new System.Drawing.Point(105, 20);
            this.latitudeDisplay.Name = "latitudeDisplay";
            this.latitudeDisplay.Size = new System.Drawing.Size(185, 24);
            this.latitudeDisplay.TabIndex = 4;
            // 
            // longitudeDisplay
            // 
            this.longitudeDisplay.Format = Galtebex.GeoConversion.Angle.AngleFormat.DMS;
            this.longitudeDisplay.Location = new System.Drawing.Point(105, 50);
            this.longitudeDisplay.Name = "longitudeDisplay";
            this.longitudeDisplay.Size = new System.Drawing.Size(185, 24);
            this.longitudeDisplay.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Latitude";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 53);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Longitude";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.decimalRadioButton);
            this.panel1.Controls.Add(this.DMRadioButton);
            this.panel1.Controls.Add(this.DMSRadioButton);
            this.panel1.Location = new System.Drawing.Point(296, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(130, 69);
            this.panel1.TabIndex = 8;
            // 
            // decimalRadioButton
            // 
            this.decimalRadioButton.AutoSize = true;
            this.decimalRadioButton.Location = new System.Drawing.Point(6, 43);
            this.decimalRadioButton.Name = "decimalRadioButton";
            this.decimalRadioButton.Size = new System.Drawing.Size(63, 17);
            this.decimalRadioButton.TabIndex = 2;
            this.decimalRadioButton.Text = "Decimal";
            this.decimalRadioButton.UseVisualStyleBackColor = true;
            this.decimalRadioButton.CheckedChanged += new System.EventHandler(this.formatRadioButton_CheckedChanged);
            // 
            // DMRadioButton
            // 
            this.DMRadioButton.AutoSize = true;
            this.DMRadioButton.Location = new System.Drawing.Point(6, 23);
            this.DMRadioButton.Name = "DMRadioButton";
            this.DMRadioButton.Size = new System.Drawing.Size(86, 17);
            this.DMRadioButton.TabIndex = 1;
            this.DMRadioButton.Text = "Degree - Min";
            this.DMRadioButton.UseVisualStyleBackColor = true;
            this.DMRadioButton.CheckedChanged += new System.EventHandler(this.formatRadioButton_CheckedChanged);
            // 
            // DMSRadioButton
            // 
            this.DMSRadioButton.AutoSize = true;
            this.DMSRadioButton.Checked = true;
            this.DMSRadioButton.Location = new System.Drawing.Point(6, 3);
            this.DMSRadioButton.Name = "DMSRadioButton";
            this.DMSRadioButton.Size = new System.Drawing.Size(102, 17);
            this.DMSRadioButton.TabIndex = 0;
            this.DMSRadioButton.TabStop = true;
            this.DMSRadioButton.Text = "Degree Min Sec";
            this.DMSRadioButton.UseVisualStyleBackColor = true;
            this.DMSRadioButton.CheckedChanged += new System.EventHandler(this.formatRadioButton_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.setPositionButton);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.latitudeDisplay);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.longitudeDisplay);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(11, 73);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(442, 122);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Position";
            // 
            // setPositionButton
            // 
            this.setPositionButton.Location = new System.Drawing.Point(150, 93);
            this.setPositionButton.Name = "setPositionButton";
            this.setPositionButton.Size = new System.Drawing.Size(75, 23);
            this.setPositionButton.TabIndex = 9;
            this.setPositionButton.Text = "Set";
            this.setPositionButton.UseVisualStyleBackColor = true;
            this.setPositionButton.Click += new System.EventHandler(this.setPositionButton_Click);
            // 
            // DFRadiModemControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.stdDevText);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dfIDText);
            this.Controls.Add(this.label1);
            this.Name = "DFRadiModemControl";
            this.Size = new System.Drawing.Size(506, 227);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private Galtebex.NumTextLibrary.IntText dfIDText;
        private System.Windows.Forms.Label label2;
        private Galtebex.NumTextLibrary.FloatText stdDevText;
        private Galtebex.GeoConversion.LatitudeDisplay latitudeDisplay;
        private Galtebex.GeoConversion.LongitudeDisplay longitudeDisplay;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton decimalRadioButton;
        private System.Windows.Forms.RadioButton DMRadioButton;
        private System.Windows.Forms.RadioButton DMSRadioButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button setPositionButton;
    }
}
