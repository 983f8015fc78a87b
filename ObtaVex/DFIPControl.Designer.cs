namespace ObtaVex
{
    partial class DFIPControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ipAddressText = new Galtebex.NumTextLibrary.IPText();
            this.dhcpEnabledCheckBox = new System.Windows.Forms.CheckBox();
            this.ipGatewayText = new Galtebex.NumTextLibrary.IPText();
            this.ipSubnetMaskText = new Galtebex.NumTextLibrary.IPText();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.ipPortText = new Galtebex.NumTextLibrary.IntText();
            this.setIPParametersButton = new System.Windows.Forms.Button();
            this.Csec = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.Cmin = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.Chour = new System.Windows.Forms.Label();
            this.setTimeButton = new System.Windows.Forms.Button();
            this.getTimeButton = new System.Windows.Forms.Button();
            this.dfSec = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.dfMin = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.dfHour = new System.Windows.Forms.Label();
            this.dfDay = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.dfMonth = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.dfYear = new System.Windows.Forms.Label();
            this.timeGroupBox = new System.Windows.Forms.GroupBox();
            this.macGroupBox = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.mac0TextBox = new System.Windows.Forms.TextBox();
            this.setMacAddressBtn = new System.Windows.Forms.Button();
            this.mac1TextBox = new System.Windows.Forms.TextBox();
            this.mac5TextBox = new System.Windows.Forms.TextBox();
            this.mac2TextBox = new System.Windows.Forms.TextBox();
            this.mac4TextBox = new System.Windows.Forms.TextBox();
            this.mac3TextBox = new System.Windows.Forms.TextBox();
            this.timeGroupBox.SuspendLayout();
            this.macGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ipAddressText
            // 
            this.ipAddressText.Location = new System.Drawing.Point(121, 23);
            this.ipAddressText.Name = "ipAddressText";
            this.ipAddressText.Size = new System.Drawing.Size(100, 20);
            this.ipAddressText.TabIndex = 0;
            this.ipAddressText.Text = "10.0.0.100";
            this.ipAddressText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ipAddressText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ipAddressText_KeyDown);
            this.ipAddressText.Validated += new System.EventHandler(this.ipAddressText_Validated);
            // 
            // dhcpEnabledCheckBox
            // 
            this.dhcpEnabledCheckBox.AutoSize = true;
            this.dhcpEnabledCheckBox.Location = new System.Drawing.Point(31, 110);
            this.dhcpEnabledCheckBox.Name = "dhcpEnabledCheckBox";
            this.dhcpEnabledCheckBox.Size = new System.Drawing.Size(98, 17);
            this.dhcpEnabledCheckBox.TabIndex = 1;
            this.dhcpEnabledCheckBox.Text = "DHCP Enabled";
            this.dhcpEnabledCheckBox.UseVisualStyleBackColor = true;
            this.dhcpEnabledCheckBox.CheckedChanged += new System.EventHandler(this.dhcpEnabledCheckBox_CheckedChanged);
            this.dhcpEnabledCheckBox.Click += new System.EventHandler(this.dhcpEnabledCheckBox_Click);
            // 
            // ipGatewayText
            // 
            this.ipGatewayText.Location = new System.Drawing.Point(121, 49);
            this.ipGatewayText.Name = "ipGatewayText";
            this.ipGatewayText.Size = new System.Drawing.Size(100, 20);
            this.ipGatewayText.TabIndex = 2;
            this.ipGatewayText.Text = "10.0.0.1";
            this.ipGatewayText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ipGatewayText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ipGatewayText_KeyDown);
            this.ipGatewayText.Validated += new System.EventHandler(this.ipGatewayText_Validated);
            // 
            // ipSubnetMaskText
            // 
            this.ipSubnetMaskText.Location = new System.Drawing.Point(121, 75);
            this.ipSubnetMaskText.Name = "ipSubnetMaskText";
            this.ipSubnetMaskText.Size = new System.Drawing.Size(100, 20);
            this.ipSubnetMaskText.TabIndex = 3;
            this.ipSubnetMaskText.Text = "255.0.0.0";
            this.ipSubnetMaskText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ipSubnetMaskText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ipSubnetMaskText_KeyDown);
            this.ipSubnetMaskText.Validated += new System.EventHandler(this.ipSubnetMaskText_Validated);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "IP Address";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Gateway Address";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(28, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Subnet Mask";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(241, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(39, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "IP Port";
            // 
            // ipPortText
            // 
            this.ipPortText.IntMode = Galtebex.NumTextLibrary.IntText.INT_SIGN.UNSIGNED;
            this.ipPortText.Location = new System.Drawing.Point(299, 23);
            this.ipPortText.MaxValue = 32767;
            this.ipPortText.MinValue = 1;
            this.ipPortText.Name = "ipPortText";
            this.ipPortText.Size = new System.Drawing.Size(50, 20);
            this.ipPortText.TabIndex = 8;
            this.ipPortText.Text = "2101";
            this.ipPortText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ipPortText.Value = 2101;
            this.ipPortText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ipPortText_KeyDown);
            this.ipPortText.Validated += new System.EventHandler(this.ipPortText_Validated);
            // 
            // setIPParametersButton
            // 
            this.setIPParametersButton.Enabled = false;
            this.setIPParametersButton.Location = new System.Drawing.Point(138, 139);
            this.setIPParametersButton.Name = "setIPParametersButton";
            this.setIPParametersButton.Size = new System.Drawing.Size(68, 23);
            this.setIPParametersButton.TabIndex = 9;
            this.setIPParametersButton.Text = "Set";
            this.setIPParametersButton.UseVisualStyleBackColor = true;
            this.setIPParametersButton.Click += new System.EventHandler(this.setIPParametersButton_Click);
            // 
            // Csec
            // 
            this.Csec.Location = new System.Drawing.Point(219, 22);
            this.Csec.Name = "Csec";
            this.Csec.Size = new System.Drawing.Size(23, 13);
            this.Csec.TabIndex = 14;
            this.Csec.Text = "ss";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(212, 21);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(10, 13);
            this.label8.TabIndex = 13;
            this.label8.Text = ":";
            // 
            // Cmin
            // 
            this.Cmin.AutoSize = true;
            this.Cmin.Location = new System.Drawing.Point(190, 21);
            this.Cmin.Name = "Cmin";
            this.Cmin.Size = new System.Drawing.Size(23, 13);
            this.Cmin.TabIndex = 12;
            this.Cmin.Text = "mm";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(183, 21);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(10, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = ":";
            // 
            // Chour
            // 
            this.Chour.AutoSize = true;
            this.Chour.Location = new System.Drawing.Point(164, 21);
            this.Chour.Name = "Chour";
            this.Chour.Size = new System.Drawing.Size(19, 13);
            this.Chour.TabIndex = 10;
            this.Chour.Text = "hh";
            // 
            // setTimeButton
            // 
            this.setTimeButton.Location = new System.Drawing.Point(9, 18);
            this.setTimeButton.Name = "setTimeButton";
            this.setTimeButton.Size = new System.Drawing.Size(62, 20);
            this.setTimeButton.TabIndex = 15;
            this.setTimeButton.Text = "Set Time";
            this.setTimeButton.UseVisualStyleBackColor = true;
            this.setTimeButton.Click += new System.EventHandler(this.setTimeButton_click);
            // 
            // getTimeButton
            // 
            this.getTimeButton.Location = new System.Drawing.Point(9, 44);
            this.getTimeButton.Name = "getTimeButton";
            this.getTimeButton.Size = new System.Drawing.Size(62, 20);
            this.getTimeButton.TabIndex = 16;
            this.getTimeButton.Text = "Get Time";
            this.getTimeButton.UseVisualStyleBackColor = true;
            this.getTimeButton.Click += new System.EventHandler(this.getTimeButton_click);
            // 
            // dfSec
            // 
            this.dfSec.Location = new System.Drawing.Point(223, 47);
            this.dfSec.Name = "dfSec";
            this.dfSec.Size = new System.Drawing.Size(23, 13);
            this.dfSec.TabIndex = 21;
            this.dfSec.Text = "ss";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(216, 46);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(10, 13);
            this.label6.TabIndex = 20;
            this.label6.Text = ":";
            // 
            // dfMin
            // 
            this.dfMin.AutoSize = true;
            this.dfMin.Location = new System.Drawing.Point(194, 46);
            this.dfMin.Name = "dfMin";
            this.dfMin.Size = new System.Drawing.Size(23, 13);
            this.dfMin.TabIndex = 19;
            this.dfMin.Text = "mm";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(187, 46);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(10, 13);
            this.label10.TabIndex = 18;
            this.label10.Text = ":";
            // 
            // dfHour
            // 
            this.dfHour.AutoSize = true;
            this.dfHour.Location = new System.Drawing.Point(168, 46);
            this.dfHour.Name = "dfHour";
            this.dfHour.Size = new System.Drawing.Size(19, 13);
            this.dfHour.TabIndex = 17;
            this.dfHour.Text = "hh";
            // 
            // dfDay
            // 
            this.dfDay.Location = new System.Drawing.Point(141, 47);
            this.dfDay.Name = "dfDay";
            this.dfDay.Size = new System.Drawing.Size(23, 13);
            this.dfDay.TabIndex = 27;
            this.dfDay.Text = "dd";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(132, 46);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(10, 13);
            this.label11.TabIndex = 26;
            this.label11.Text = "-";
            this.label11.Visible = false;
            // 
            // dfMonth
            // 
            this.dfMonth.AutoSize = true;
            this.dfMonth.Location = new System.Drawing.Point(113, 46);
            this.dfMonth.Name = "dfMonth";
            this.dfMonth.Size = new System.Drawing.Size(21, 13);
            this.dfMonth.TabIndex = 25;
            this.dfMonth.Text = "mo";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(104, 46);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(10, 13);
            this.label13.TabIndex = 24;
            this.label13.Text = "-";
            // 
            // dfYear
            // 
            this.dfYear.AutoSize = true;
            this.dfYear.Location = new System.Drawing.Point(76, 46);
            this.dfYear.Name = "dfYear";
            this.dfYear.Size = new System.Drawing.Size(27, 13);
            this.dfYear.TabIndex = 23;
            this.dfYear.Text = "yyyy";
            // 
            // timeGroupBox
            // 
            this.timeGroupBox.Controls.Add(this.macGroupBox);
            this.timeGroupBox.Controls.Add(this.setTimeButton);
            this.timeGroupBox.Controls.Add(this.Chour);
            this.timeGroupBox.Controls.Add(this.dfDay);
            this.timeGroupBox.Controls.Add(this.label7);
            this.timeGroupBox.Controls.Add(this.label11);
            this.timeGroupBox.Controls.Add(this.Cmin);
            this.timeGroupBox.Controls.Add(this.dfMonth);
            this.timeGroupBox.Controls.Add(this.label8);
            this.timeGroupBox.Controls.Add(this.label13);
            this.timeGroupBox.Controls.Add(this.Csec);
            this.timeGroupBox.Controls.Add(this.dfYear);
            this.timeGroupBox.Controls.Add(this.getTimeButton);
            this.timeGroupBox.Controls.Add(this.dfSec);
            this.timeGroupBox.Controls.Add(this.dfHour);
            this.timeGroupBox.Controls.Add(this.label6);
            this.timeGroupBox.Controls.Add(this.label10);
            this.timeGroupBox.Controls.Add(this.dfMin);
            this.timeGroupBox.Location = new System.Drawing.Point(244, 49);
            this.timeGroupBox.Name = "timeGroupBox";
            this.timeGroupBox.Size = new System.Drawing.Size(241, 127);
            this.timeGroupBox.TabIndex = 29;
            this.timeGroupBox.TabStop = false;
            this.timeGroupBox.Visible = false;
            // 
            // macGroupBox
            // 
            this.macGroupBox.Controls.Add(this.label5);
            this.macGroupBox.Controls.Add(this.mac0TextBox);
            this.macGroupBox.Controls.Add(this.setMacAddressBtn);
            this.macGroupBox.Controls.Add(this.mac1TextBox);
            this.macGroupBox.Controls.Add(this.mac5TextBox);
            this.macGroupBox.Controls.Add(this.mac2TextBox);
            this.macGroupBox.Controls.Add(this.mac4TextBox);
            this.macGroupBox.Controls.Add(this.mac3TextBox);
            this.macGroupBox.Location = new System.Drawing.Point(2, 69);
            this.macGroupBox.Name = "macGroupBox";
            this.macGroupBox.Size = new System.Drawing.Size(230, 58);
            this.macGroupBox.TabIndex = 30;
            this.macGroupBox.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(101, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(69, 13);
            this.label5.TabIndex = 35;
            this.label5.Text = "Mac Address";
            // 
            // mac0TextBox
            // 
            this.mac0TextBox.Location = new System.Drawing.Point(205, 32);
            this.mac0TextBox.Name = "mac0TextBox";
            this.mac0TextBox.Size = new System.Drawing.Size(21, 20);
            this.mac0TextBox.TabIndex = 34;
            // 
            // setMacAddressBtn
            // 
            this.setMacAddressBtn.Location = new System.Drawing.Point(11, 32);
            this.setMacAddressBtn.Name = "setMacAddressBtn";
            this.setMacAddressBtn.Size = new System.Drawing.Size(62, 23);
            this.setMacAddressBtn.TabIndex = 28;
            this.setMacAddressBtn.Text = "Set";
            this.setMacAddressBtn.UseVisualStyleBackColor = true;
            this.setMacAddressBtn.Click += new System.EventHandler(this.setMacAddressBtn_Click);
            // 
            // mac1TextBox
            // 
            this.mac1TextBox.Location = new System.Drawing.Point(179, 32);
            this.mac1TextBox.Name = "mac1TextBox";
            this.mac1TextBox.Size = new System.Drawing.Size(21, 20);
            this.mac1TextBox.TabIndex = 33;
            // 
            // mac5TextBox
            // 
            this.mac5TextBox.Location = new System.Drawing.Point(82, 32);
            this.mac5TextBox.Name = "mac5TextBox";
            this.mac5TextBox.Size = new System.Drawing.Size(23, 20);
            this.mac5TextBox.TabIndex = 29;
            // 
            // mac2TextBox
            // 
            this.mac2TextBox.Location = new System.Drawing.Point(155, 32);
            this.mac2TextBox.Name = "mac2TextBox";
            this.mac2TextBox.Size = new System.Drawing.Size(21, 20);
            this.mac2TextBox.TabIndex = 32;
            // 
            // mac4TextBox
            // 
            this.mac4TextBox.Location = new System.Drawing.Point(107, 32);
            this.mac4TextBox.Name = "mac4TextBox";
            this.mac4TextBox.Size = new System.Drawing.Size(22, 20);
            this.mac4TextBox.TabIndex = 30;
            // 
            // mac3TextBox
            // 
            this.mac3TextBox.Location = new System.Drawing.Point(132, 32);
            this.mac3TextBox.Name = "mac3TextBox";
            this.mac3TextBox.Size = new System.Drawing.Size(20, 20);
            this.mac3TextBox.TabIndex = 31;
            // 
            // DFIPControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.timeGroupBox);
            this.Controls.Add(this.setIPParametersButton);
            this.Controls.Add(this.ipPortText);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ipSubnetMaskText);
            this.Controls.Add(this.ipGatewayText);
            this.Controls.Add(this.dhcpEnabledCheckBox);
            this.Controls.Add(this.ipAddressText);
            this.Name = "DFIPControl";
            this.Size = new System.Drawing.Size(506, 181);
            this.timeGroupBox.ResumeLayout(false);
            this.timeGroupBox.PerformLayout();
            this.macGroupBox.ResumeLayout(false);
            this.macGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Galtebex.NumTextLibrary.IPText ipAddressText;
        private System.Windows.Forms.CheckBox dhcpEnabledCheckBox;
        private Galtebex.NumTextLibrary.IPText ipGatewayText;
        private Galtebex.NumTextLibrary.IPText ipSubnetMaskText;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private Galtebex.NumTextLibrary.IntText ipPortText;
        private System.Windows.Forms.Button setIPParametersButton;
        private System.Windows.Forms.Label Csec;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label Cmin;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label Chour;
        private System.Windows.Forms.Button setTimeButton;
        private System.Windows.Forms.Button getTimeButton;
        private System.Windows.Forms.Label dfSec;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label dfMin;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label dfHour;
        private System.Windows.Forms.Label dfDay;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label dfMonth;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label dfYear;
        private System.Windows.Forms.GroupBox timeGroupBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox mac0TextBox;
        private System.Windows.Forms.TextBox mac1TextBox;
        private System.Windows.Forms.TextBox mac2TextBox;
        private System.Windows.Forms.TextBox mac3TextBox;
        private System.Windows.Forms.TextBox mac4TextBox;
        private System.Windows.Forms.TextBox mac5TextBox;
        private System.Windows.Forms.Button setMacAddressBtn;
        private System.Windows.Forms.GroupBox macGroupBox;
    }
}
