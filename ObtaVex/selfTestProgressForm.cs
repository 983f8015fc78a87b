/*
 * Shows a topmost, fixed dialog with a marquee bar and a read-only countdown starting at 10. The
 * timer ticks every 1000 ms and lowers the count by one. Cancel closes the dialog with
 * DialogResult.Cancel.
 */
using System.Windows.Forms;
using Galtebex.NumTextLibrary;

namespace ObtaVex
{
    public class selfTestProgressForm : Form
    {
        private System.ComponentModel.IContainer components;
        private Button cancelBtn;
        private ProgressBar progressBar1;
        private Timer countDownTimer;
        private IntText countDownText;

        public selfTestProgressForm()
        {
            InitializeComponent();

            countDownTimer.Start();
        }

        private void cancelBtn_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void countDownTimer_Tick(object sender, System.EventArgs e)
        {
            // The count stops at 0, its MinValue, but the timer keeps ticking and the form stays
            // open.
            if (countDownText.Value > 0)
                countDownText.Value--;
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
            components = new System.ComponentModel.Container();
            cancelBtn = new Button();
            progressBar1 = new ProgressBar();
            countDownTimer = new Timer(components);
            countDownText = new IntText();
            SuspendLayout();
            // 
            // cancelBtn
            // 
            cancelBtn.DialogResult = DialogResult.Cancel;
            cancelBtn.Location = new System.Drawing.Point(84, 60);
            cancelBtn.Name = "cancelBtn";
            cancelBtn.Size = new System.Drawing.Size(75, 23);
            cancelBtn.TabIndex = 0;
            cancelBtn.Text = "Cancel";
            cancelBtn.UseVisualStyleBackColor = true;
            cancelBtn.Click += new System.EventHandler(cancelBtn_Click);
            // 
            // progressBar1
            // 
            progressBar1.Location = new System.Drawing.Point(12, 30);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new System.Drawing.Size(232, 17);
            progressBar1.Style = ProgressBarStyle.Marquee;
            progressBar1.TabIndex = 1;
            // 
            // countDownTimer
            // 
            countDownTimer.Interval = 1000;
            countDownTimer.Tick += new System.EventHandler(countDownTimer_Tick);
            // 
            // countDownText
            // 
            countDownText.IntMode = IntText.INT_SIGN.UNSIGNED;
            countDownText.Location = new System.Drawing.Point(104, 4);
            countDownText.MaxValue = 10;
            countDownText.MinValue = 0;
            countDownText.Name = "countDownText";
            countDownText.ReadOnly = true;
            countDownText.Size = new System.Drawing.Size(34, 20);
            countDownText.TabIndex = 2;
            countDownText.Text = "10";
            countDownText.TextAlign = HorizontalAlignment.Right;
            countDownText.Value = 10;
            // 
            // selfTestProgressForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelBtn;
            ClientSize = new System.Drawing.Size(259, 101);
            ControlBox = false;
            Controls.Add(countDownText);
            Controls.Add(progressBar1);
            Controls.Add(cancelBtn);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "selfTestProgressForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Self Test In Progress";
            TopMost = true;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
