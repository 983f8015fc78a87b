/*
 * Hosts a TargetLogger docked at the top with a multiline comment box below it; pressing Enter in
 * the box or clicking the Enter button copies the box's text into the logger's HeaderText. The
 * frequency constructor sets the logger's frequency and clears the comment box each time the
 * logger raises ResetComplete. Closing the form resets the logger first.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ObtaVex
{
    public class TargetForm : Form
    {
        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStrip toolStrip1;
        private TargetLogger targetLogger1;
        private TextBox textBox1;
        private Button enterButton;
        private Label label1;

        /// <summary>
        /// Holds no state of its own; it reads and writes the logger's setting directly.
        /// </summary>
        public bool ClearTargetsOnFrequencyChange
        {
            get { return targetLogger1.ClearTargetsOnFrequencyChange; }
            set { targetLogger1.ClearTargetsOnFrequencyChange = value; }
        }

        public TargetForm()
        {
            InitializeComponent();
        }

        public TargetForm(double frequency)
        {
            InitializeComponent();

            targetLogger1.Frequency = frequency;
            // Only this constructor subscribes, so the comment box is not cleared on reset when
            // the form is built with the parameterless constructor.
            targetLogger1.ResetComplete += new EventHandler(targetLogger1_ResetComplete);
        }

        private void targetLogger1_ResetComplete(object sender, EventArgs e)
        {
            textBox1.Text = string.Empty;
        }

        public DFParentControl MainControl
        {
            get { return targetLogger1; }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Reset(true) runs before base.OnClosing raises Closing, so the logger is reset even
            // if a Closing handler then cancels the close.
            targetLogger1.Reset(true);
            base.OnClosing(e);
        }

        private void enterButton_Click(object sender, EventArgs e)
        {
            targetLogger1.HeaderText = textBox1.Text;
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                targetLogger1.HeaderText = textBox1.Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            menuStrip1 = new MenuStrip();
            toolStrip1 = new ToolStrip();
            targetLogger1 = new TargetLogger();
            textBox1 = new TextBox();
            enterButton = new Button();
            label1 = new Label();
            SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.Location = new System.Drawing.Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new System.Drawing.Size(473, 24);
            menuStrip1.TabIndex = 0;
            menuStrip1.Text = "menuStrip1";
            // 
            // toolStrip1
            // 
            toolStrip1.Location = new System.Drawing.Point(0, 24);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(473, 25);
            toolStrip1.TabIndex = 1;
            toolStrip1.Text = "toolStrip1";
            // 
            // targetLogger1
            // 
            targetLogger1.BlockBearingDecode = false;
            targetLogger1.ClearTargetsOnFrequencyChange = false;
            targetLogger1.Dock = DockStyle.Top;
            targetLogger1.Frequency = 0d;
            targetLogger1.Location = new System.Drawing.Point(0, 49);
            targetLogger1.Name = "targetLogger1";
            targetLogger1.Size = new System.Drawing.Size(473, 316);
            targetLogger1.TabIndex = 2;
            // 
            // textBox1
            // 
            textBox1.Dock = DockStyle.Bottom;
            textBox1.Location = new System.Drawing.Point(0, 398);
            textBox1.Multiline = true;
            textBox1.Name = "textBox1";
            textBox1.Size = new System.Drawing.Size(473, 73);
            textBox1.TabIndex = 3;
            textBox1.KeyDown += new KeyEventHandler(textBox1_KeyDown);
            // 
            // enterButton
            // 
            enterButton.Location = new System.Drawing.Point(371, 371);
            enterButton.Name = "enterButton";
            enterButton.Size = new System.Drawing.Size(75, 23);
            enterButton.TabIndex = 4;
            enterButton.Text = "Enter";
            enterButton.UseVisualStyleBackColor = true;
            enterButton.Click += new EventHandler(enterButton_Click);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(8, 379);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(56, 13);
            label1.TabIndex = 5;
            label1.Text = "Comments";
            // 
            // TargetForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(473, 471);
            Controls.Add(label1);
            Controls.Add(enterButton);
            Controls.Add(textBox1);
            Controls.Add(targetLogger1);
            Controls.Add(toolStrip1);
            Controls.Add(menuStrip1);
            MainMenuStrip = menuStrip1;
            Name = "TargetForm";
            Text = "TargetForm";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
