/*
 * Starts whatever the given path names through Process.Start without waiting for it.
 */
namespace TargetTrackCDB.Helpers
{
    using System.Diagnostics;

    public class ProcessHelper
    {
        public static void RunFile(string filePath)
        {
            Process.Start(filePath);
        }
    }
}
