namespace ObtaVex
{
    partial class DFParentControl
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
            this.components = new System.ComponentModel.Container();
            this.dfSettingsTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // dfSettingsTimer
            // 
            this.dfSettingsTimer.Interval = 2000;
            this.dfSettingsTimer.Tick += new System.EventHandler(this.dfSettingsTimer_Tick);
            // 
            // DFParentControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DFParentControl";
            this.Size = new System.Drawing.Size(506, 187);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Timer dfSettingsTimer;
    }
}
