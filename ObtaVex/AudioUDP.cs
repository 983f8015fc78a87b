/*
 * Receives audio by UDP on a background worker and plays it through AudioPlayerBase. The worker
 * thread writes datagrams into a shared circular buffer, reordering packets that carry a sequence
 * trailer. The buffer's ready event, and each finished player buffer, pull about 500 ms of data
 * out, A-law decoding it first when compression is on. StartAudioPlayer opens the player before
 * starting the worker. StopAudioPlayer cancels the worker and closes the player, and the worker's
 * completion clears the buffer and runs any restart queued meanwhile.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

using Alvas.Audio;
using SocketTools;
using TargetTrack;

namespace ObtaVex
{
    class AudioUDP : AudioPlayerBase
    {
        /// <summary>
        /// Replaced by the constructor's sampling rate.
        /// </summary>
        int samplingRateHz = 16000;
        /// <summary>
        /// Bytes per sample as stored in the buffer: 2 for raw PCM, 1 for A-law.
        /// </summary>
        short nBytesPerSample = 2;

        CircularBuffer<byte> buffer;
        Int32 bufferTime;

        BackgroundWorker bw;
        /// <summary>
        /// Set when a start arrives while the previous worker is still running.
        /// </summary>
        bool restartPending;

        int audioPort;
        public int BufferTime
        {
            get { return this.bufferTime; }
            set
            {
                this.bufferTime = value;
                // Minimum fill is bytes per sample × rate × seconds: 2 × 7816 × 3 = 46896 bytes
                // uncompressed, or 23448 compressed.
                this.buffer.MinBufferSize = this.nBytesPerSample * this.samplingRateHz * this.bufferTime;
            }
        }
        public int AudioPort
        {
            get { return this.audioPort; }
            set { this.audioPort = value; }
        }

        string audioIPAddress;
        public string AudioIPAddress
        {
            get { return this.audioIPAddress; }
            set { this.audioIPAddress = value; }
        }

        bool compressed;
        public bool Compressed
        {
            get { return this.compressed; }
            set
            {
                // Buffered bytes in the old encoding are discarded when the mode changes.
                if (this.compressed != value)
                {
                    this.compressed = value;
                    this.buffer.Clear();
                }

                // The minimum fill is recomputed even when the mode is unchanged.
                if (this.compressed)
                    this.nBytesPerSample = 1;
                else
                    this.nBytesPerSample = 2;

                this.buffer.MinBufferSize = this.nBytesPerSample * this.samplingRateHz * this.bufferTime;
            }
        }

        /// <summary>
        /// The player format is always 16-bit at the given rate. Capacity is ten seconds of 2-byte
        /// samples (2 × 10 × 7816 = 156320 bytes), and the minimum fill starts at one second.
        /// </summary>
        public AudioUDP(string ipAddress, int ipPort, int samplingRate)
            : base(16, samplingRate)
        {
            this.samplingRateHz = samplingRate;

            this.audioIPAddress = ipAddress;
            this.audioPort = ipPort;

            // buffer can have up to ten seconds of data
            this.buffer = new CircularBuffer<Byte>(this.nBytesPerSample * 10 * this.samplingRateHz);
            this.buffer.MinBufferSize = this.nBytesPerSample * this.samplingRateHz;

            this.buffer.BufferReadyToRead += new EventHandler(buffer_BufferReadyToRead);
            this.buffer.BufferEmpty += new EventHandler(buffer_BufferEmpty);

            this.bw = new BackgroundWorker();
            this.bw.DoWork +=new DoWorkEventHandler(bw_DoWork);
            this.bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            this.bw.WorkerSupportsCancellation = true;
        }

        void sampleTimer_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each finished player buffer pulls the next chunk, which keeps playback fed once it has
        /// started.
        /// </summary>
        protected override void AudioBufferDone(DoneEventArgs e)
        {
            base.AudioBufferDone(e);

            AddDataFromBuffer();
        }

        /// <summary>
        /// Asks for 500 ms of 16-bit output; at 7816 Hz mono that is 3908 samples, or 7816 bytes.
        /// </summary>
        void AddDataFromBuffer()
        {
            int milliseconds = 500;

            int nBytesRequested = AudioCompressionManager.Milliseconds2Bytes(this.AudioFormat, milliseconds);

            if (!this.compressed)
            {
                byte[] bytes = new byte[nBytesRequested];

                // When a full chunk is not available, whatever remains is played instead.
                if (this.buffer.Read(bytes))
                {
                    AddDataToStream(bytes);
                }
                else
                {
                    // get what is left
                    byte[] bytes2 = this.buffer.Read();

                    // uncompressed data is two bytes per sample
                    if (bytes2.Length % 2 > 0)
                    {
                        // An odd leftover is trimmed to whole samples, so 7 bytes become 6 and the
                        // last byte is dropped.
                        Array.Resize(ref bytes2, (bytes2.Length / 2) * 2);
                    }

                    if (bytes2.Length != 0)
                    {
                        AddDataToStream(bytes2);
                    }
                }
            }
            else
            {
                // compressed data is one byte per sample, so half the request is enough
                byte[] compressedBytes = new byte[nBytesRequested / 2];
                byte[] uncompressedBytes = null;

                if (this.buffer.Read(compressedBytes)) // buffer read may also change state of buffer; ie. reset isReadyToRead flag
                    ALawDecoder.ALawDecode(compressedBytes, out uncompressedBytes);
                else
                {
                    // get what is left
                    byte[] compressedBytes2 = this.buffer.Read();

                    if (compressedBytes2.Length != 0)
                    {
                        ALawDecoder.ALawDecode(compressedBytes2, out uncompressedBytes);
                    }
                }

                // Stays null when the buffer had nothing left, so nothing is queued.
                if (uncompressedBytes != null)
                {
                    AddDataToStream(uncompressedBytes);
                }
            }
        }

        void buffer_BufferEmpty(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The buffer signals that enough data is ready, which starts the flow of chunks into the
        /// player.
        /// </summary>
        void buffer_BufferReadyToRead(object sender, EventArgs e)
        {
            AddDataFromBuffer();
        }

        public override void StartAudioPlayer()
        {
            // The player is opened before any datagram is received.
            base.StartAudioPlayer();

            // A worker still winding down after a stop is restarted once it has finished.
            if (this.bw.IsBusy)
                this.restartPending = true;
            else
                this.bw.RunWorkerAsync();
        }

        public override void StopAudioPlayer()
        {
            // The pending restart is cleared first, so the completing worker does not restart
            // after an explicit stop.
            this.restartPending = false;
            // CancelAsync only requests a stop; the worker exits on its next loop pass.
            this.bw.CancelAsync();

            base.StopAudioPlayer();
        }

        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Leftover audio from the finished session is dropped before any restart.
            this.buffer.Clear();

            if (this.restartPending)
            {
                this.restartPending = false;
                this.bw.RunWorkerAsync();
            }

            if (e.Error != null)
                MessageBox.Show(e.Error.Message, "Audio UDP Error");
        }

        /// <summary>
        /// Holds one packet's audio payload with its sequence index and time tag.
        /// </summary>
        class TimeTaggedAudio
        {
            byte[] audioBytes;
            public DateTime TimeTag { get; set; }
            public int index { get; set; }
            public byte[] AudioBytes { get { return this.audioBytes; } }
            public TimeTaggedAudio(int nAudioBytes)
            {
                this.audioBytes = new byte[nAudioBytes];
            }
        }
        /// <summary>
        /// Binds on all local addresses at the audio port and sends a two-byte zero datagram to the
        /// device at that port. It then polls the socket, sleeping 5 ms whenever nothing is
        /// readable, until cancelled. The socket is disposed once the loop ends.
        /// </summary>
        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            System.ComponentModel.BackgroundWorker worker = (System.ComponentModel.BackgroundWorker)sender;

            SocketWrench udpServerSocket = new SocketWrench();
            udpServerSocket.Initialize("YOUR_SOCKETTOOLS_LICENSE_KEY");
            udpServerSocket.Protocol = SocketWrench.SocketProtocol.IPPROTO_UDP;
            udpServerSocket.Blocking = true;

            udpServerSocket.Bind("0.0.0.0", this.audioPort);

            udpServerSocket.WriteTo(new byte[2], this.audioIPAddress, this.audioPort);

            byte[] receiveBuffer = new byte[4096];

            Dictionary<int, TimeTaggedAudio> queueDict = new Dictionary<int, TimeTaggedAudio>();
            int testIndex = -1;

            while (e.Cancel == false)
            {
                // Setting e.Cancel ends the loop after the current pass, so a read in progress
                // still finishes.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                }

                if (udpServerSocket.IsReadable)
                {
                    string senderAddress = string.Empty;
                    int senderPort = 0;

                    int bytesRecvd = udpServerSocket.ReadFrom(receiveBuffer, ref senderAddress, ref senderPort);

                    if (bytesRecvd > 0)
                    {
                        // A packet ending in 0xFF 0xFF with at least 9 bytes has a 9-byte trailer:
                        // the index, the hour, the minute, a 4-byte float of seconds, then the two
                        // 0xFF bytes. A 509-byte packet therefore carries 500 audio bytes.
                        if (bytesRecvd >= 9 && receiveBuffer[bytesRecvd - 1] == 0xFF && receiveBuffer[bytesRecvd - 2] == 0xFF)
                        {
                            // Time-tagged audio packet
                            TimeTaggedAudio newItem = new TimeTaggedAudio(bytesRecvd - 9);

                            newItem.index = receiveBuffer[bytesRecvd - 9];
                            int hour = (int)receiveBuffer[bytesRecvd - 8];
                            // An hour of 24 or more means no usable time, so the current time is
                            // used.
                            if (hour < 24)
                            {
                                int min = (int)receiveBuffer[bytesRecvd - 7];
                                float sec = BitConverter.ToSingle(receiveBuffer, bytesRecvd - 6);
                                // The fractional seconds become milliseconds: 12.345 gives about
                                // 345.
                                int ms = (int)((sec - (int)sec) * 1000);

                                DateTime now = DateTime.Now;

                                try
                                {
                                    // The time is built as UTC on today's date and converted to
                                    // local time. A minute or second outside its range throws and
                                    // falls back to now.
                                    newItem.TimeTag = new DateTime(now.Year, now.Month, now.Day, hour, min, (int)sec, ms, DateTimeKind.Utc);
                                    newItem.TimeTag = newItem.TimeTag.ToLocalTime();
                                }
                                catch
                                {
                                    newItem.TimeTag = DateTime.Now;
                                }

                                // Local conversion can move the date. For example, 23:30 UTC at
                                // UTC+2 becomes 01:30 tomorrow, and adding today minus that date
                                // (−1 day) puts it at 01:30 today.
                                TimeSpan dateDiffence = now.Date - newItem.TimeTag.Date;

                                newItem.TimeTag = newItem.TimeTag + dateDiffence;
                            }
                            else
                            {
                                newItem.TimeTag = DateTime.Now;
                            }

                            Buffer.BlockCopy(receiveBuffer, 0, newItem.AudioBytes, 0, bytesRecvd - 9);

                            // A repeated index overwrites the packet already waiting.
                            queueDict[newItem.index] = newItem;
                            // The first packet sets the index expected next.
                            if (testIndex == -1)
                                testIndex = newItem.index;

                            // Writes every consecutive packet from the expected index, wrapping
                            // 255 to 0. For example, expecting 4 with 5 and 6 waiting, the arrival
                            // of 4 writes 4, 5 and 6 and then expects 7.
                            while (queueDict.ContainsKey(testIndex))
                            {
                                TimeTaggedAudio item = queueDict[testIndex];
                                queueDict.Remove(testIndex);

                                this.buffer.Write(item.AudioBytes, item.AudioBytes.Length);
                                testIndex = (testIndex != 255) ? testIndex + 1 : 0;
                            }

                            // More than five waiting packets means the expected one is given up
                            // on. The remaining packets are written in ring order starting after
                            // the gap, and the index expected next becomes one past the packet
                            // just received.
                            if (queueDict.Count > 5)
                            {
                                while (queueDict.Count > 0)
                                {
                                    testIndex = (testIndex != 255) ? testIndex + 1 : 0;
                                    if (queueDict.ContainsKey(testIndex))
                                    {
                                        TimeTaggedAudio item = queueDict[testIndex];
                                        queueDict.Remove(testIndex);

                                        this.buffer.Write(item.AudioBytes, item.AudioBytes.Length);
                                    }
                                }

                                testIndex = (newItem.index != 255) ? newItem.index + 1 : 0;
                            }
                        }
                        else
                        {
                            // Packets without the trailer are written whole, in arrival order.
                            this.buffer.Write(receiveBuffer, bytesRecvd);
                        }
                    }
                }
                else
                {
                    Thread.Sleep(5);
                }
            }

            udpServerSocket.Dispose();
        }
    }
}
