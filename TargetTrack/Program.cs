/*
 * Entry point that runs the main window, Form1, on an STA thread. When launched with "/restart"
 * followed by a process ID, it first waits for that process to end. It also installs a
 * process-wide handler for unhandled exceptions that prints the message and stack trace, shows an
 * error box, and writes the same text to a time-stamped file under the user's Documents folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace TargetTrack
{
    static class Program
    {

        [STAThread]
        static void Main(string[] args)
        {

            // args[1] must be the process ID. If it is missing, is not a number, or matches no
            // running process, the exception is swallowed and startup goes on.
            if (args.Length > 0 && args[0]== "/restart")
            {
                try
                {
                    Process process = Process.GetProcessById(int.Parse(args[1]));
                    process.WaitForExit();
                    // Under Mono, WaitForExit returns at once for a process that is not its child.
                    while (!process.HasExited) System.Threading.Thread.Sleep(100);
                }
                catch (Exception)
                {
                    // already closed
                }

            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            AppDomain.CurrentDomain.UnhandledException += (sender, e) =>
            {
                Exception ex = (Exception)e.ExceptionObject;
                if (ex != null)
                {
                    StringBuilder errorMessage = new StringBuilder();
                    errorMessage.AppendLine("An unhandled exception occurred in the application.");
                    errorMessage.AppendLine("Exception Message: " + ex.Message);
                    errorMessage.AppendLine("Exception StackTrace: " + ex.StackTrace);
                    // Only the first level of InnerException is reported; any deeper nesting is
                    // left out.
                    if (ex.InnerException != null)
                    {
                        errorMessage.AppendLine("Inner Exception: " + ex.InnerException.Message);
                        errorMessage.AppendLine("Inner Exception StackTrace: " + ex.InnerException.StackTrace);
                    }
                    Console.WriteLine(errorMessage.ToString());
                    // MessageBox.Show is modal, so the log file below is written only after the
                    // user closes the box.
                    MessageBox.Show("A fatal error occurred.\rPlease send error file in Documents\\Fieldsense Instruments\\TargetTrack\\Error Logs to support@fieldsense.example\rPlease restart the application.","Exception",MessageBoxButtons.OK,MessageBoxIcon.Error);

                    string logPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Fieldsense Instruments", "TargetTrack", "Error Logs");
                    Directory.CreateDirectory(logPath);
                    // CreateDirectory above does nothing if the folder already exists. The file is
                    // named by local time to the second, with hyphens in place of colons, so two
                    // crashes in the same second write to the same file.
                    File.WriteAllText(Path.Combine(logPath, $"{DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss")}.txt"), errorMessage.ToString());

                }
            };
            Application.Run(new Form1());
        }
    }
}
