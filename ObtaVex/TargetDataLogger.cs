/*
 * Buffers formatted target readings in memory and writes them through DataLogger only when logging
 * stops. Each LogTargetData call adds one comma-separated line of name, time, bearing, S-meter,
 * average and spread, matching the header set in StartLogging. Stopping writes an optional header
 * line, then every buffered line, then clears the buffer. ChangeTargetName rewrites buffered lines
 * before they are written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ObtaVex
{
    public class TargetDataLogger : DataLogger
    {
        private List<string> savedTargetData;

        public void LogTargetData(TargetData td)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(td.TargetName + ",");
            sb.Append(DateTime.Now.ToString("HH:mm:ss.f") + ",");
            sb.Append(td.Bearing.ToString("##0.0") + ",");
            sb.Append(td.SMeter.ToString() + ",");
            sb.Append(td.AverageBearing.ToString("##0.0") + ",");
            sb.Append(td.StdDevBearing.ToString("##0.0"));

            if (savedTargetData == null)
            {
                savedTargetData = new List<string>();
            }
            
            savedTargetData.Add(sb.ToString());
        }

        public override bool StartLogging()
        {
            Header = "Name,Time,Bearing,SMeter,Average,StdDev" + "\r";
            return base.StartLogging();
        }

        public void StopLogging(string headerText)
        {
            // The extra header line goes out ahead of the buffered lines, and only if something
            // was buffered and the text is not empty.
            if ((savedTargetData != null) && (!String.IsNullOrEmpty(headerText)))
            {
                LogData(headerText);
            }
            StopLogging();
        }

        public override void StopLogging()
        {
            // If nothing was ever buffered, neither the lines nor base.StopLogging are reached.
            if (savedTargetData != null)
            {
                foreach (string s in savedTargetData)
                {
                    LogData(s);
                }
                savedTargetData.Clear();
                base.StopLogging();
            }
        }

        public void ChangeTargetName(string oldName, string newName)
        {
            if (savedTargetData != null)
            {
                for (int i = 0; i < savedTargetData.Count; i++)
                {
                    string td = savedTargetData[i];
                    // The target name is the first field of the line.
                    string tn = td.Split(',')[0];
                    if (tn == oldName)
                    {
                        // Replace swaps every occurrence of oldName in the line, not only in the
                        // name field.
                        savedTargetData[i] = td.Replace(oldName, newName);
                    }
                }
            }
        }
    }
}
