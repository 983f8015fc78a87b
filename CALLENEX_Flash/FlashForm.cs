/*
 * Finds a device on the local network by listening for its UDP broadcasts, then sends it a
 * firmware file the user picks. The constructor binds a non-blocking UDP socket on port 9007.
 * UDPSocket_OnRead passes each packet to CheckToSeeIfMainProgramIsRunning, which handles 20-byte
 * packets and signed 27-byte packets (the latter may open a TCP link and send a command frame);
 * otherwise, if a known marker string is present, it echoes the packet back and opens the file
 * dialog. openFileDialog1_FileOk splits the file into chunks in hexStrings, detaches the UDP read
 * handler and starts flashBW, which sends one chunk at a time and waits for a two-byte ACK or NAK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SocketTools;
using System.IO;
using System.Net;
using System.Threading;
using Galtebex.CRC;
using System.Collections;

namespace CALLENEX_Flash
{
    public partial class FlashForm : Form
    {
        /// <summary>
        /// Runs flashBW_DoWork off the UI thread; its progress and completion events come back to
        /// the form.
        /// </summary>
        private BackgroundWorker flashBW;
        /// <summary>
        /// Receives the device broadcasts and, once flashing starts, carries every chunk and every
        /// ACK or NAK.
        /// </summary>
        private SocketTools.SocketWrench UDPSocket;
        /// <summary>
        /// Created only when a signed 27-byte packet arrives; SendCommand writes to it, so it must
        /// exist before that call.
        /// </summary>
        private SocketTools.SocketWrench TCPSocket;
        private const int flashReadPort = 9007;
        /// <summary>
        /// Destination port for replies and chunks; UDPSocket_OnRead raises it to 9008 when a
        /// version-2 packet reports firmware major 3.
        /// </summary>
        private int flashWritePort = 9007;
        /// <summary>
        /// Marker strings searched for in broadcast text; the second one also means four version
        /// bytes follow it.
        /// </summary>
        const string guidID = "9ABB2358-82AF-420b-8886-5B463D612D99";
        const string guidIDv2 = "635859DB-67BD-474D-989F-60E3BD6ACC7A";
        /// <summary>
        /// Set from the 27-byte packet payload or from the sender of a marker packet; the worker
        /// ignores replies from any other address.
        /// </summary>
        string dfIPAddress;
        /// <summary>
        /// Filled on the UI thread before flashBW starts and drained only by the worker after that,
        /// so the two threads never use it at the same time.
        /// </summary>
        Queue<string> hexStrings;
        /// <summary>
        /// ASCII control codes: ACK and NAK are the device's replies, and STX and ETX frame the TCP
        /// command built by SendCommand.
        /// </summary>
        private const byte ack = 6;
        private const byte nak = 21;
        private const byte ETX = 3;
        private const byte STX = 2;

        public FlashForm()
        {
            InitializeComponent();

            hexStrings = new Queue<string>();

            flashBW = new BackgroundWorker();
            flashBW.DoWork += new DoWorkEventHandler(flashBW_DoWork);
            flashBW.WorkerReportsProgress = true;
            flashBW.ProgressChanged += new ProgressChangedEventHandler(flashBW_ProgressChanged);
            flashBW.RunWorkerCompleted += new RunWorkerCompletedEventHandler(flashBW_RunWorkerCompleted);

            // If Initialize fails, the constructor returns before Bind, leaving UDPSocket null;
            // FlashForm_FormClosing checks for that.
            UDPSocket = new SocketTools.SocketWrench();
            //Initialize the library if not already done so...
            if (!UDPSocket.Initialize("YOUR_SOCKETTOOLS_RUNTIME_KEY"))
            {
                //Release the socket object
                UDPSocket.Dispose();
                UDPSocket = null;

                MessageBox.Show("Unable to initialize socket", "Connection Error", MessageBoxButtons.OK, 
                    MessageBoxIcon.Hand);
                Close();
                return;
            }
            // Non-blocking so reads raise OnRead on the UI thread; flashBW_DoWork switches the
            // socket to blocking on its own thread.
            UDPSocket.Blocking = false;
            UDPSocket.Protocol = SocketTools.SocketWrench.SocketProtocol.slpUDP;

            //Bind our socket to the port
            UDPSocket.Bind("0.0.0.0", flashReadPort);
            UDPSocket.OnRead += new EventHandler(UDPSocket_OnRead);

            //Allow broadcasts
            UDPSocket.Broadcast = true;

            toolStripVersionLabel.Text = String.Format("Version {0}", 
                System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
        }

      /// <summary>
      /// Checks to see if 'Galtebex DDF6280' is the first 15 characters is the buffer.
      /// If so, then the main program is running and is waiting for a command from the flashProgrammer.
      /// </summary>
      /// <param name="readBuffer">The received packet</param>
      /// <returns>True if the bootloader is ready or the main program was found; otherwise false</returns>
      private bool CheckToSeeIfMainProgramIsRunning(byte[] readBuffer)
      {
         StringBuilder sb = new StringBuilder();
         string message = String.Empty;
         int port = 0;
         if (readBuffer.Length == 20)
         {  //Bootloader or flash program ready.
            return true;
         }
         else if (readBuffer.Length == 27)
         {
            for (int i = 0; i < 15; i++)
            {
               sb.Append((char)readBuffer[i]);
            }
            if (sb.ToString() == "Galtebex DDF6280".Substring(0, 15))
            {
               dfIPAddress = readBuffer[18].ToString() + "." + readBuffer[17].ToString() + "." + readBuffer[16].ToString() + "." + readBuffer[15].ToString();
               // Low byte first: 0x47 then 0x23 gives 0x2347, which is 9031.
               port = readBuffer[19] | (readBuffer[20] << 8);
               message = "MAC Address: "
                  + readBuffer[21].ToString("X2") + "-"
                  + readBuffer[22].ToString("X2") + "-"
                  + readBuffer[23].ToString("X2") + "-"
                  + readBuffer[24].ToString("X2") + "-"
                  + readBuffer[25].ToString("X2") + "-"
                  + readBuffer[26].ToString("X2");
               // The first signed packet opens the TCP link, and CRCCalculator is set up here
               // before SendCommand needs it. Later packets reuse the link and send the command
               // directly.
               if (TCPSocket == null)
               {
                  TCPSocket = new SocketTools.SocketWrench();
                  //Initialize the library if not already done so...
                  if (!TCPSocket.Initialize("YOUR_SOCKETTOOLS_RUNTIME_KEY"))
                  {
                     //Release the socket object
                     TCPSocket.Dispose();
                     TCPSocket = null;

                     MessageBox.Show("Unable to initialize tcp socket", "Connection Error", MessageBoxButtons.OK,
                         MessageBoxIcon.Hand);
                     Close();
                     return true;
                  }
                  CRCCalculator.InitialzeCRC();
                  TCPSocket.Protocol = SocketTools.SocketWrench.SocketProtocol.slpTCP;
                  TCPSocket.Blocking = false;
                  TCPSocket.OnConnect += new EventHandler(TCPSocket_OnConnect);
                  connectTimer.Start();
                  TCPSocket.Connect(dfIPAddress, port);
               }
               else
               {
                  SendCommand(0xFF);
               }
               return true;
            }
         }
         // A packet that matched neither form drops any open TCP link, and UDPSocket_OnRead then
         // goes on to look for the marker strings.
         if (TCPSocket != null)
            TCPSocket.Disconnect();
         return false;
      }

        private void connectTimer_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs once the TCP link is up; the 500 ms pauses around the command block this handler's
        /// thread.
        /// </summary>
        private void TCPSocket_OnConnect(object sender, EventArgs e)
        {
            connectTimer.Stop();

            Thread.Sleep(500);
            
            SendCommand(0xFF);

            Thread.Sleep(500);
        }

      /// <summary>
      /// Builds an 8-byte frame: STX, bytes 0x02 and 0x00, the command low then high byte, the CRC
      /// low then high byte, and ETX. The CRC covers bytes 1 to 4, since the offset is 1 and the
      /// length is 8 minus 4. Only the low 16 bits of commandID are sent.
      /// </summary>
      public void SendCommand(int commandID)
      {
         byte[] responseBuffer = new byte[8];
         responseBuffer[0] = STX;
         responseBuffer[1] = 0x02;
         responseBuffer[2] = 0x00;
         responseBuffer[3] = (byte)commandID;
         responseBuffer[4] = (byte)(commandID >> 8);
         uint crc = CRCCalculator.CalcCRC(responseBuffer, 1, (uint)(responseBuffer.Length - 4));
         responseBuffer[responseBuffer.Length - 3] = (byte)(crc & 0xFF);
         responseBuffer[responseBuffer.Length - 2] = (byte)(crc >> 8 & 0xFF);
         responseBuffer[responseBuffer.Length - 1] = ETX;

         TCPSocket.Write(responseBuffer);
      }

        private void UDPSocket_OnRead(object sender, EventArgs e)
        {
            connectTimer.Stop();

            //Create a buffer to read the packet into...
            byte[] readBuffer = new byte[512];

            //Create variables to receive information about the packet...
            string remoteIP = String.Empty;
            int remotePort = 0;

            //Read data from the remote client...
            int bytesRead = UDPSocket.ReadFrom(readBuffer, ref remoteIP, ref remotePort);

            if (bytesRead < 0)
                return;

            // Trims the buffer to the datagram size, because the packet checks that follow depend
            // on Length.
            Array.Resize(ref readBuffer, bytesRead);

            if (CheckToSeeIfMainProgramIsRunning(readBuffer))
            {
                return;
            }


            String message = Encoding.ASCII.GetString(readBuffer);

            // Either marker makes the sender the target device. Only the second marker, with at
            // least four bytes after its 36 characters, carries FPGA and firmware versions, each
            // stored minor byte then major byte.
            if (message.Contains(guidID) || message.Contains(guidIDv2))
            {
                //Save the IP address so we can send a response to the DDF6280
                int idx = message.IndexOf(guidIDv2);
                dfIPAddress = remoteIP;

                //This is to check for flash firmware version 2
                if (idx >= 0 && idx + 36 + 4 <= readBuffer.Length)
                {
                    idx = idx + 36; //Skip the guidID 
                    connectionStatusLabel.Text = "FPGA " + readBuffer[idx + 1].ToString() + "." + readBuffer[idx + 0].ToString();
                    connectionStatusLabel.Text += " Firmware " + readBuffer[idx + 3].ToString() + "." + readBuffer[idx + 2].ToString();

                    if (readBuffer[idx + 3] == 3)
                    {
                        flashWritePort = 9008;
                    }
                }
                else
                {
                    connectionStatusLabel.Text = "DF Found";
                }


                ipAddressStatusLabel.Text = remoteIP;

                // The packet is echoed back unchanged to flashWritePort, so the port change above
                // applies to this reply.
                Thread.Sleep(150);
                //Respond with (willing to accept file transfer)
                UDPSocket.WriteTo(readBuffer, remoteIP, flashWritePort);

                openFileDialog1.FileName = "";
                // While the worker is busy, no dialog opens. Cancelling the dialog closes the
                // form.
                if (!flashBW.IsBusy && (openFileDialog1.ShowDialog() == DialogResult.Cancel))
                {
                    {
                        MessageBox.Show("No file selected.  Program will exit.\rCycle power to the unit.", "Closing");
                        Close();
                    }
                }
            }
        }

        private void openFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            string ext;

            // Read the contents of the file into a stream
            try
            {
                // If the file cannot be opened or parsing throws, the catch shows the message and
                // enables Close again, and the worker is not started.
                using (StreamReader sr = new StreamReader(openFileDialog1.FileName))
                {
                    closeButton.Enabled = false;
                    ext = Path.GetExtension(openFileDialog1.FileName);
                    // The extensions are compared case-sensitively. Any other extension leaves the
                    // queue empty, so the worker sends only CALLENEX_FLASH_DONE.
                    if (ext == ".hex")
                    {
                        ProcessHexFile(sr);
                    }

                    /********  S Record   ***************/
                    if (ext == ".srec")
                    {
                        ProcessSRecord(sr);
                    }

                }

                //Steal the OnRead event
                UDPSocket.OnRead -= UDPSocket_OnRead;

                //Fire up our background thread to flash the DDF6280
                flashProgressBar.Maximum = hexStrings.Count;
                flashBW.RunWorkerAsync();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "File Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                closeButton.Enabled = true;
            }
        }

        /// <summary>
        /// The first line must contain "S0", or nothing is queued. Line breaks are dropped, so each
        /// chunk is up to 15 records joined end to end, and a fixed closing record is added to the
        /// last chunk. Example: 40 lines give chunks of 15, 15 and 10 plus the closing record.
        /// </summary>
        private void ProcessSRecord(StreamReader sr)
        {
            int hexLineCount = 0;
            StringBuilder hexLines = new StringBuilder();
            string str = null;
            str = sr.ReadLine();
            if (str.Contains("S0"))
            {
                while (str != null)
                {
                    if (hexLineCount == 15)
                    {
                        hexStrings.Enqueue(hexLines.ToString());
                        hexLines = new StringBuilder();
                        hexLineCount = 0;
                    }
                    hexLines.Append(str);
                    hexLineCount++;
                    str = sr.ReadLine();
                }
                str = "S7058000007B";
                hexLines.Append(str);
                hexStrings.Enqueue(hexLines.ToString());
            }
        }

        /// <summary>
        /// Characters 7 and 8 of an Intel HEX line are the record type. A type 04 line, or a 26th
        /// line, starts a new chunk. hexLines is created only on that branch, so the first line
        /// must be a type 04 record. Example: a type 04 line followed by 59 data lines gives chunks
        /// of 25, 25 and 10.
        /// </summary>
        private void ProcessHexFile(StreamReader sr)
        {
            int hexLineCount = 0;
            StringBuilder hexLines = null;
            String str = null;
            str = sr.ReadLine();
            if (str.Contains(":02"))
            {
                while (str != null)
                {
                    string t = str.Remove(0, 7);
                    t = t.Remove(2);
                    // On the first line hexLines is still null, so nothing is queued and the count
                    // is not reset.
                    if (hexLineCount == 25 || t == "04")
                    {
                        if (hexLines != null)
                        {
                            hexStrings.Enqueue(hexLines.ToString());
                            hexLineCount = 0;
                        }
                        hexLines = new StringBuilder();
                    }

                    hexLines.Append(str);
                    hexLineCount++;
                    str = sr.ReadLine();
                }
                if (hexLines.Length > 0)
                {
                    hexStrings.Enqueue(hexLines.ToString());
                }
            }
        }

        private void flashBW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            MessageBox.Show((String)e.Result, "Done");
            Close();
        }

        private void flashBW_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The worker reports how many chunks remain; with Maximum 100 and 40 remaining, the
            // bar shows 60.
            flashProgressBar.Value = flashProgressBar.Maximum - e.ProgressPercentage;
        }

        /// <summary>
        /// One chunk is in flight at a time. retry counts sends of the current chunk, and NAKs and
        /// 2-second timeouts share it, so each chunk is sent at most three times. After the queue
        /// empties, a done string is sent and success is returned without waiting for a reply.
        /// </summary>
        private void flashBW_DoWork(object sender, DoWorkEventArgs e)
      {
         int retry = 0;
         DateTime timer = DateTime.Now;
         string thisHexLine = null;
         Boolean readyForWrite = true;
         int packetCount = 0;

         // Ties the socket to this thread before blocking reads are used here.
         UDPSocket.AttachThread();
         UDPSocket.Blocking = true;
         byte[] readBuffer = new byte[64];
         // Send the file and directory path to the DDF6280...
         while (true)
         {
            if (readyForWrite == true)
            {
                retry = 0;
                if (hexStrings.Count > 0)
                {
                    thisHexLine = hexStrings.Dequeue();
                    UDPSocket.WriteTo(thisHexLine, dfIPAddress, flashWritePort);
                    retry++;
                    readyForWrite = false;
                    timer = DateTime.Now;
                }
                else
                {
                    UDPSocket.WriteTo("CALLENEX_FLASH_DONE", dfIPAddress, flashWritePort);
                    e.Result = "Successful Flash Download.\rCycle power to the unit.";
                    return;
                }
            }

            if (UDPSocket.IsReadable)
            {
                readBuffer = new byte[64];
                string ipAddr = string.Empty;
                int remPort = 0;
                int readLen = UDPSocket.ReadFrom(readBuffer, ref ipAddr, ref remPort);
                if (readLen == -1)
                {
                    e.Result = UDPSocket.LastErrorString;
                    return;
                }
                Console.WriteLine(Encoding.ASCII.GetString(readBuffer, 0, readLen));
                // Replies from another address, or of any length other than 2, are skipped without
                // changing the retry state.
                if (ipAddr != dfIPAddress)
                {
                    continue;
                }
                if (readLen != 2)
                {
                    continue;
                }
                if (readBuffer[0] == ack)  //Acknowledge
                {
                    // Progress is reported once every 10 ACKs, so the bar moves in steps of 10
                    // chunks.
                    if (++packetCount == 10)
                    {
                        packetCount = 0;
                        flashBW.ReportProgress(hexStrings.Count);
                    }
                    readyForWrite = true;
                    continue;
                }
                else if (readBuffer[0] == nak)  //No-Acknowledge
                {
                    if (retry < 3)
                    {
                        UDPSocket.WriteTo(thisHexLine, dfIPAddress, flashWritePort);
                        timer = DateTime.Now;
                        retry++;
                    }
                    else
                    {
                        e.Result = "DF is not communicating";
                        return;
                    }
                }

                continue;
            }
            else
            {
                Thread.Sleep(0);

                // Check for the timeout interval
                if (DateTime.Now - timer > TimeSpan.FromMilliseconds(2000))
                {
                    if (retry >= 3)
                    {
                        break;
                    }

                    UDPSocket.WriteTo(thisHexLine, dfIPAddress, flashWritePort);
                    timer = DateTime.Now;
                    retry++;
                }
            }
         }
         e.Result = "DF is not communicating";
      }
        private void FlashForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (UDPSocket != null)
                UDPSocket.Dispose();
        }

      private void closeButton_Click(object sender, EventArgs e)
      {
         Close();
      }
   }

   /// <summary>
   /// Holds an IP address and MAC address as strings.
   /// </summary>
   public class DFIParameters
   {
      public string IPAddress { get; set; }
      public string macAddress { get; set; }
   }

}
