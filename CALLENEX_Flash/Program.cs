using System;
using System.Windows.Forms;

namespace CALLENEX_Flash
{
    /// <summary>
    /// Entry point. The process lasts only as long as its single FlashForm.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FlashForm());
        }
    }
}
