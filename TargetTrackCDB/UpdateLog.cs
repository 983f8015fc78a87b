/*
 * A single process-wide Queue of strings that any code can add to or drain.
 */
using System.Collections.Generic;
using System.Windows.Forms;


namespace TargetTrackCDB
{
    public static class UpdateLog
    {
        public static Queue<string> UpdateQueue = new Queue<string>();
    }
}
