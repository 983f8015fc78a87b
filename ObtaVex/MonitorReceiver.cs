/*
 * Runs a serial-port loop on a background worker that writes queued commands out and splits
 * incoming bytes into messages at a delimiter byte. Each finished message is queued, and the
 * worker reports progress, so comWorker_ProgressChanged dequeues it, hands it to DecodeMessage and
 * raises FrequencyChanged or TransmitChanged when those values differ afterwards. While the loop
 * runs, a timer calls PollRX every 100 ms. Subclasses supply the decoding, the polling, the
 * delimiter and the baud rate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace ObtaVex {
    internal class MonitorReceiver
    {
        private BackgroundWorker comWorker;
        /// <summary>
        /// The worker drains every queued command on each loop pass while holding this lock, so
        /// code that adds commands from other threads must lock it too.
        /// </summary>
        protected Queue<byte[]> cmdQueue;
        private Queue<byte[]> msgQueue;
        /// <summary>
        /// Byte that ends a received message; it is never stored in the message itself.
        /// </summary>
        protected byte delim;
        private Timer pollTimer;
        // Receiver status indications:
        //
        protected double frequency;
        protected bool isTransmitting;

        public double Frequency { get { return frequency; } }
        public bool IsTransmitting { get { return isTransmitting; } }

        // Events:
        //
        public event EventHandler FrequencyChanged;
        public event EventHandler TransmitChanged;

        public MonitorReceiver(string portName)
        {
            cmdQueue = new Queue<byte[]>();
            msgQueue = new Queue<byte[]>();
            comWorker = new BackgroundWorker();
            comWorker.WorkerSupportsCancellation = true;
            comWorker.ProgressChanged +=
                new ProgressChangedEventHandler(comWorker_ProgressChanged);
            comWorker.WorkerReportsProgress = true;
            comWorker.DoWork += new DoWorkEventHandler(comWorker_DoWork);
            comWorker.RunWorkerCompleted +=
                new RunWorkerCompletedEventHandler(comWorker_RunWorkerCompleted);
            // The port name becomes e.Argument in comWorker_DoWork, so the port opens on the
            // worker thread straight away.
            comWorker.RunWorkerAsync(portName);
        }

        public void StopMonitorReceiverControl()
        {
            // Only requests a stop; the loop sees CancellationPending on its next pass, then stops
            // the timer and closes the port.
            comWorker.CancelAsync();
        }

        protected void pollReceiver(Object stateInfo)
        {
            PollRX();
        }

        private void comWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            SerialPort comPort = new SerialPort((string)e.Argument);

            comPort.StopBits = StopBits.Two;
            comPort.Parity = Parity.None;
            comPort.DataBits = 8;
            // Set before Open, so a subclass override applies to the port once it is open.
            SetBaudRate(comPort);

            try
            {
                comPort.Open();
            }
            catch (Exception)
            {
                // If the port fails to open, the worker ends before the timer is created, so
                // PollRX is never called.
                e.Result = "Serial Port Failed to Open";
                return;
            }    

            byte[] buffer;
            buffer = new byte[0];
            // First poll after 100 ms, then every 100 ms on a thread-pool thread.
            pollTimer = new System.Threading.Timer(
                new TimerCallback(pollReceiver), null, 100, 100);
            while (!e.Cancel)
            {
                if (comWorker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }
                lock (cmdQueue)
                {
                    while (cmdQueue.Count > 0)
                    {
                        byte[] message = cmdQueue.Dequeue();

                        comPort.Write(message, 0, message.Length);
                        // DEBUG:
                        //
                        Console.WriteLine("Sent: " + Encoding.ASCII.GetString(message));
                    }
                }

                // One byte is read per pass, so queued commands are still sent between incoming
                // bytes.
                if (comPort.BytesToRead > 0)
                {
                    int data = comPort.ReadByte();

                    if (data == delim)
                    {
                        // Consecutive delimiters produce no empty message; with delim 13, the
                        // bytes 'F','A',13,13 give the single message "FA".
                        if (buffer.Length != 0)
                        {
                            lock (msgQueue)
                            {
                                msgQueue.Enqueue(buffer);
                            }
                             // DEBUG:
                            //
                            string s = Encoding.ASCII.GetString(buffer);
                             Console.WriteLine("Received: " + s);

                            // A new array is made rather than clearing the old one, because the
                            // queued message still refers to the old array.
                            buffer = new byte[0];

                            comWorker.ReportProgress(0);
                        }
                    }
                    else
                    {
                        int currentLength = buffer.Length;
                        // The buffer grows by one byte for each byte received.
                        Array.Resize<byte>(ref buffer, currentLength + 1);
                        buffer[currentLength] = (byte)data;
                    }
                }
            }

            // Clean Up:
            //
            pollTimer.Change(-1, -1);
            // Change(-1, -1) stops further callbacks, and this pause lets a callback already in
            // progress finish before Dispose.
            Thread.Sleep(100);
            pollTimer.Dispose();
            if (comPort.IsOpen)
            {
                comPort.Close();
            }
        }

        private void comWorker_ProgressChanged(object sender, 
            ProgressChangedEventArgs e)
        {
            // Values are saved before decoding, so events fire only when decoding actually changes
            // them.
            double oldFreq = frequency;
            bool oldTransmitStatus = isTransmitting;

            byte[] msg;
            lock (msgQueue)
            {
                // One message is taken per progress report, matching the single report made for
                // each queued message.
                msg = msgQueue.Dequeue();
            }
            DecodeMessage(msg);

            // Fire off events:
            //
            if ((oldFreq != frequency) && (FrequencyChanged != null))
            {
                FrequencyChanged(this, null);
            }
            if ((oldTransmitStatus != isTransmitting) && (TransmitChanged != null))
            {
                TransmitChanged(this, null);
            }
        }

        private void comWorker_RunWorkerCompleted(object sender, 
            RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {}
        }

        protected virtual void DecodeMessage(byte[] msg)
        {}

        protected virtual void PollRX()
        {}

        protected virtual void SetBaudRate(SerialPort comPort)
        {
            // Default speed; subclasses may override this to set another rate.
            comPort.BaudRate = 38400;
        }
    }
}
