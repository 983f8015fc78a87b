/*
 * Each shorter Show overload fills in what it lacks (an empty title, an OK button, no icon) and
 * calls the four-argument Show, which builds a throwaway owner form and shows the standard box
 * over it.
 */
using System.Windows.Forms;

namespace SignalTrack
{
    /// <summary>
    /// A message box that stays above every other window, also when the calling form is not
    /// active: it is owned by a hidden top-most form.
    /// </summary>
    public static class TopMostMessageBox
    {
        public static DialogResult Show(string message)
        {
            return Show(message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string message, string title)
        {
            return Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string message, string title, MessageBoxButtons buttons)
        {
            return Show(message, title, buttons, MessageBoxIcon.None);
        }

        public static DialogResult Show(string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // The using disposes the owner form once the box returns, so no hidden window outlives
            // the dialog.
            using (Form owner = new Form())
            {
                owner.TopMost = true;
                owner.ShowInTaskbar = false;
                owner.FormBorderStyle = FormBorderStyle.None;
                owner.StartPosition = FormStartPosition.Manual;
                // The owner is shown, but off screen at one pixel square, so only the message box
                // is visible.
                owner.Location = new System.Drawing.Point(-32000, -32000);
                owner.Size = new System.Drawing.Size(1, 1);
                owner.Show();
                owner.Focus();
                // Returns the button the user chose.
                return MessageBox.Show(owner, message, title, buttons, icon);
            }
        }
    }
}
