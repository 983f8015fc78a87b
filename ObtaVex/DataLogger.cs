/*
 * Buffers text lines in memory and writes them to a file only when logging stops. StartLogging
 * creates the queue and makes sure a file name exists, asking the host through NeedsName when none
 * is set. LogData then queues lines, putting Header first when the file does not exist yet.
 * StopLogging hands a filled queue to a thread-pool work item that appends it to the file, or, if
 * nothing was queued, deletes the log folder when it holds no files.
 */
using System.Collections.Generic;
using System.Threading;
using System;
using System.Windows.Forms;
using System.IO;

namespace ObtaVex
{
    public class DataLogger
    {
        private string logDirectory;
        private string logFileName;
        private Queue<string> logQueue;

        public event EventHandler<StringEventArg> NeedsName;

        public string LogDirectory
        {
            get { return logDirectory; }
            set
            {
                logDirectory = value;
                // The folder is created as soon as the directory is assigned, not when logging
                // starts.
                if (!Directory.Exists(logDirectory))
                    Directory.CreateDirectory(logDirectory);
            }
        }

        public string LogFileName
        {
            get { return logFileName; }
            set
            {
                // With no directory set, the handler may replace the offered name; its answer is
                // kept, and its folder becomes the directory, only if that folder already exists,
                // otherwise nothing changes.
                if (string.IsNullOrEmpty(logDirectory))
                {
                    if (NeedsName != null)
                    {
                        StringEventArg NeedsNameEvent = new StringEventArg() { EventString = value };
                        NeedsName(this, NeedsNameEvent);
                        if (Directory.Exists(Path.GetDirectoryName(NeedsNameEvent.EventString)))
                        {
                            logFileName = NeedsNameEvent.EventString;
                            logDirectory = Path.GetDirectoryName(NeedsNameEvent.EventString);
                            return;
                        }
                    }
                }
                else
                {
                    // Here the value is taken relative to the directory, so "logs" and "a.csv"
                    // give "logs\a.csv"; subfolders named in the value are created and any error
                    // doing so is ignored.
                    logFileName = Path.Combine(logDirectory, value);
                    try
                    {
                        if (!Directory.Exists(Path.GetDirectoryName(logFileName)))
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(logFileName));
                        }
                    }
                    catch (Exception)
                    { }
                }
            }
        }
        public string Header
        {
            get;
            set;
        }
        public DataLogger()
        {

        }

        public virtual bool StartLogging()
        {
            if (logQueue == null)
                logQueue = new Queue<string>();

            if (CheckName())
                return true;

            return false;
        }

        public virtual void StopLogging()
        {
            EmptyQueue();
        }

        private bool CheckName()
        {
            if (string.IsNullOrEmpty(logFileName) && NeedsName != null)
            {
                // The handler gets the current directory as a suggestion and must write back a
                // full path, whose folder then becomes the directory.
                StringEventArg NeedsNameEvent = new StringEventArg() { EventString = logDirectory };
                NeedsName(this, NeedsNameEvent);
                // An empty answer from the host cancels the start; with no handler attached the
                // start goes ahead only if a name is already set.
                if (string.IsNullOrEmpty(NeedsNameEvent.EventString))
                    return false;
                logDirectory = Path.GetDirectoryName(NeedsNameEvent.EventString);
                logFileName = NeedsNameEvent.EventString;
                return true;
            }

            return !string.IsNullOrEmpty(logFileName);
        }

        public void LogData(string stringToLog)
        {
            // Needs StartLogging first, since the queue is created there. The header is queued
            // only for a new file and an empty queue, so each batch for a new file opens with it
            // once.
            if (!File.Exists(logFileName) && !string.IsNullOrEmpty(Header) && logQueue.Count == 0)
                logQueue.Enqueue(Header);
            logQueue.Enqueue(stringToLog);
        }

        private void EmptyQueue()
        {
            if (logQueue != null)
            {
                if (logQueue.Count > 0) // If there were any data left in the queue at this point, then write the queue to a file.
                {
                    // Swapping in a fresh queue leaves the old one to the work item alone, so
                    // later LogData calls never touch a queue being written.
                    ThreadPool.QueueUserWorkItem(EmptyQueueCallback, new CallbackData() { WriteQueue = logQueue, FileName = logFileName });
                    logQueue = new Queue<string>(); // Assign a new queue for the main thread.
                }
                else // If the queue was empty, then remove the directory and be done with it.
                {
                    if (!string.IsNullOrEmpty(logFileName) && Directory.GetFiles(Path.GetDirectoryName(logFileName)).Length == 0)
                        Directory.Delete(Path.GetDirectoryName(logFileName));
                }
            }
        }

        private void EmptyQueueCallback(Object stateInfo)
        {
            CallbackData callbackData = (CallbackData)stateInfo;
            try
            {
                // The append flag is true when the file exists, so later batches add to it; any
                // exception ends the work item without reporting.
                using (StreamWriter sw = new StreamWriter(callbackData.FileName, File.Exists(callbackData.FileName)))
                {
                    while (callbackData.WriteQueue.Count > 0)
                        sw.WriteLine(callbackData.WriteQueue.Dequeue());
                }
            }
            catch (Exception)
            { }
        }
    }

    /// <summary>
    /// Carries a path both ways: the handler reads the suggestion and writes its answer into
    /// EventString.
    /// </summary>
    public class StringEventArg : EventArgs
    {
        public string EventString;
    }

    /// <summary>
    /// Captures the queue and file name at stop time, so the worker is unaffected by later changes
    /// to the logger.
    /// </summary>
    class CallbackData
    {
        public Queue<string> WriteQueue { get; set; }
        public string FileName { get; set; }
    }
}
