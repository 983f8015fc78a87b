/*
 * Appends a timestamped text record of an exception to a log file under the user's Personal
 * folder. The record holds the exception's stack trace and one level of inner exception.
 */
using System;
using System.IO;

namespace SignalTrack.Logging
{
    /// <summary>
    /// Appends handled exceptions to ErrorLog.txt in the folder where Program writes its crash
    /// reports (Documents\Fieldsense Instruments\TargetTrack\Error Logs).
    /// </summary>
    public static class ExceptionLogger
    {
        private static readonly object logLock = new object();

        private static string LogFileName
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Fieldsense Instruments", "TargetTrack", "Error Logs", "ErrorLog.txt");
            }
        }

        public static void LogException(Exception exc)
        {
            // The timestamp comes from the program's GPS-corrected clock. Each record ends with a
            // blank line from the extra NewLine added at the append.
            string text = TimeSynchronizer.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + exc.GetType().FullName + ": " + exc.Message + Environment.NewLine
                          + exc.StackTrace + Environment.NewLine;
            if (exc.InnerException != null)
            {
                text += "Inner Exception: " + exc.InnerException.Message + Environment.NewLine + exc.InnerException.StackTrace + Environment.NewLine;
            }
            // The lock keeps concurrent callers in this process from interleaving records;
            // CreateDirectory does nothing when the folder already exists.
            lock (logLock)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(LogFileName));
                File.AppendAllText(LogFileName, text + Environment.NewLine);
            }
        }
    }
}
