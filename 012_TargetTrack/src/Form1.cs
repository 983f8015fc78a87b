using System;
using System.Windows.Forms;

namespace TargetTrack
{
    /// <summary>
    /// The main window: menu strip, status strip, and the parts placed between them.
    /// </summary>
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
