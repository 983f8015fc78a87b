/*
 * Builds framed binary commands for a remote device, queues them for sending, and routes replies
 * by command ID to per-command decoder methods. Each SendCommand overload wraps a 16-bit command
 * ID and an optional payload in STX, a little-endian count, a CRC and ETX. It pushes the frame
 * onto a queue supplied through CommandQueue and raises BytesWereSent with the same frame.
 * Incoming messages enter through DecodeMessage, which indexes a delegate table whose position
 * equals the command ID; most decoders are empty virtual hooks for derived controls.
 * GetDFParameters starts a two-second timer that keeps queuing command 19 until DFSettingsDecoder
 * receives a settings reply and stops it, and frequency and temperature read from replies are kept
 * in fields.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Net;
using System.Text;
using System.Windows.Forms;

using Galtebex.CRC;

namespace ObtaVex
{
    public partial class DFParentControl : UserControl
    {
        /// <summary>
        /// Signature for BytesWereSent; handlers receive the complete frame just queued, including
        /// STX, CRC and ETX.
        /// </summary>
        public delegate void BytesSentEventHandler(object sender, BytesSentEventArgs e);

        /// <summary>
        /// Handler for one received command; rcvdBytes is the data passed to DecodeMessage for that
        /// ID.
        /// </summary>
        private delegate void CommandDecoder(byte[] rcvdBytes);

        /// <summary>
        /// Raised synchronously by every SendCommand overload after the frame is queued, and only
        /// outside design mode.
        /// </summary>
        public event BytesSentEventHandler BytesWereSent;

        /// <summary>
        /// Last known receiver frequency in MHz, set by FrequencyDecoder and by the key 20 line in
        /// DFSettingsDecoder.
        /// </summary>
        protected double frequency;

        /// <summary>
        /// Main command decode table
        /// </summary>
        private CommandDecoder[] decoders;

        /// <summary>
        /// Read in this class only by ExternalIPAddress, which tolerates null; assigned through the
        /// write-only Socket property.
        /// </summary>
        protected SocketTools.SocketWrench socket;

        public SocketTools.SocketWrench Socket
        {
            set { socket = value; }
        }

        /// <summary>
        /// Start and end markers placed at the first and last byte of every frame built by
        /// SendCommand.
        /// </summary>
        private const byte ETX = 0X03;
        private const byte STX = 0X02;

        /// <summary>
        /// Outgoing frames wait here until something outside this class sends them; it must be
        /// assigned through CommandQueue before any command is sent outside design mode, or Enqueue
        /// throws NullReferenceException. SuspendGetDFParameters empties it.
        /// </summary>
        protected Queue<byte[]> commandQueue;

        public Queue<byte[]> CommandQueue
        {
            set { commandQueue = value; }
        }

        /// <summary>
        /// Set by DFSettingsDecoder from the key 14 line of a settings reply; stays false until
        /// such a reply arrives.
        /// </summary>
        public bool DDF8000Detected = false;

        public bool BlockBearingDecode { get; set; }

        /// <summary>
        /// The decoder table is built after InitializeComponent, so the timer exists before any
        /// decoder can stop it. Method groups of virtual methods bind with virtual dispatch, so the
        /// table calls a derived control's override.
        /// </summary>
        public DFParentControl()
        {
            InitializeComponent();

            // Position in this array is the command ID that DecodeMessage receives; inserting or
            // removing an entry shifts every later ID. IDs 19 and 35 both go to DFSettingsDecoder,
            // and null slots have no decoder.
            decoders = new CommandDecoder[] {BearingDecoder                ,  //  0 0x0000
                                             SweepRateDecoder              ,  //  1 0x0001
                                             AveragesDecoder               ,  //  2 0x0002
                                             AtteuatorDecode               ,  //  3 0x0003
                                             AudioVolumeDecoder            ,  //  4 0x0004
                                             ToneVolumeDecoder             ,  //  5 0x0005
                                             ReceiverTypeDecoder           ,  //  6 0x0006
                                             SampleTimeDecoder             ,  //  7 0x0007
                                             DFModeDecoder                 ,  //  8 0x0008
                                             ThresholdDecoder              ,  //  9 0x0009
                                             AntennaDecoder                ,  // 10 0x000A
                                             EchoModeDecoder               ,  // 11 0x000B
                                             DirectionCosinesDecoder       ,  // 12 0x000C
                                             CalibrateDecoder              ,  // 13 0x000D
                                             IdentifyHardwareDecoder       ,  // 14 0x000E
                                             IdentifySoftwareDecoder       ,  // 15 0x000F
                                             SerialPortListDecoder         ,  // 16 0x0010
                                             ConfigureSerialPortDecoder    ,  // 17 0x0011
                                             AssignSerialPortDecoder       ,  // 18 0x0012
                                             DFSettingsDecoder             ,  // 19 0x0013
                                             FrequencyDecoder              ,  // 20 0x0014
                                             SquelchDecoder                ,  // 21 0x0015
                                             ReceiverVolumeDecoder         ,  // 22 0x0016
                                             ReceiverPassThroughDecoder    ,  // 23 0x0017
                                             SweepDecoder                  ,  // 24 0x0018
                                             SMeterDecoder                 ,  // 25 0x0019
                                             FilterStateDecoder            ,  // 26 0x001A
                                             AutoOutputDecoder             ,  // 27 0x001B
                                             HoldTimeDecoder               ,  // 28 0x001C
                                             DHCPStateDecoder              ,  // 29 0x001D
                                             IPAddressDecoder              ,  // 30 0x001E
                                             IPGatewayAddressDecoder       ,  // 31 0x001F
                                             IPSubnetMaskDecoder           ,  // 32 0x0020
                                             IPPortDecoder                 ,  // 33 0x0021
                                             AntennaGainDecoder            ,  // 34 0x0022
                                             DFSettingsDecoder             ,  // 35 0x0023 Because this is what it's shown as on DDF7000s as well
                                             null                          ,  // 36 0x0024
                                             DFSyncOff                     ,  // 37 0x0025
                                             SerialPortPassThrough         ,  // 38 0x0026
                                             SerialNumberDecoder           ,  // 39 0x0027
                                             AudioIPPortDecoder            ,  // 40 0x0028
                                             AudioSqueclhLevelDecoder      ,  // 41 0x0029
                                             AudioCompressionDecoder       ,  // 42 0x002A
                                             RadioModemPassThrough         ,  // 43 0x002B
                                             StandardDeviationDecoder      ,  // 44 0x002C
                                             UnitIDDecoder                 ,  // 45 0x002D
                                             LatitudeDecoder               ,  // 46 0x002E
                                             LongitudeDecoder              ,  // 47 0x002F
                                             SelfTestRspDecoder            ,  // 48 0x0030
                                             PollForSelfTestDecoder        ,  // 49 0x0031
                                             SaveAntennaReadingsDecoder    ,  // 50 0x0032
                                             ResetHeadingDecoder           ,  // 51 0x0033
                                             YawRateKalmanFilterParms      ,  // 52 0x0034
                                             ReceiverModeDecoder           ,  // 53 0x0035
                                             EchoNMEADecoder               ,  // 54 0x0036
                                             SetTimeDecoder                ,  // 55 0x0037
                                             GetListOfFlashFilesDecoder    ,  // 56 0x0038
                                             UploadFileStart               ,  // 57 0x0039
                                             UploadFileData                ,  // 58 0x003A
                                             UploadFileStop                ,  // 59 0x003B
                                             DecodeAsterixEnableMessage    ,  // 60 0x003C
                                             null                          ,  // 61 0x003D
                                             null                          ,  // 62 0x003E
                                             null                          ,  // 63 0x003F
                                             null                          ,  // 64 0x0040
                                             ProcessorTest                 ,  // 65 0x0041
                                             null                          ,  // 66 0x0042
                                             GetTemperature                ,  // 67 0x0043
                                             };

            // Widening to 255 slots keeps the 68 entries above and fills indexes 68 to 254 with
            // null, making room for ID 240; IDs 255 and above fall outside the array.
            Array.Resize(ref decoders, 255);
            decoders[240] = BinDecoder;                                      // 240 0x00F0

            // Temp reads -100 until a reply to command 67 arrives through GetTemperature.
            Temp = -100.0;
        }

        public double Temp { get; set; }

        public double Frequency { get { return frequency; } set { frequency = value; } }

        /// <summary>
        /// Returns socket.ExternalAddress, or an empty string when no socket has been assigned.
        /// </summary>
        protected string ExternalIPAddress
        {
            get
            {
                if (socket != null)
                {
                    return socket.ExternalAddress;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Frame is length + 8 bytes: STX, a 16-bit little-endian count of ID plus payload bytes,
        /// the 16-bit little-endian command ID, the payload, the low 16 bits of the CRC low byte
        /// first, then ETX. Example: a 4-byte payload gives a 12-byte frame with count 6 and the
        /// CRC over bytes 1 to 8. commandData must not be null.
        /// </summary>
        public void SendCommand(int commandID, byte[] commandData)
        {
            if (!DesignMode)
            {   // Message is comprised as follows:
                // First byte is 0x02
                // Second and third bytes is length of bytes in message (not counting first byte)
                // bytes after that is the command ID, followed by the data
                // Last byte is 0x03 (ETX)

                int length = commandData.Length;
                byte[] data = new byte[length + 8];
                data[0] = STX;
                // The count is ID plus payload only, not the whole frame; a payload over 65533
                // bytes no longer fits the two count bytes and is truncated.
                data[1] = (byte)(length + 2);
                data[2] = (byte)((length + 2) >> 8);
                data[3] = (byte)(commandID);
                data[4] = (byte)(commandID >> 8);
                Array.Copy(commandData, 0, data, 5, commandData.Length);

                // Starting at offset 1 with length data.Length - 4 covers the count, ID and
                // payload while leaving out STX, the two CRC bytes and ETX.
                uint crc = CRCCalculator.CalcCRC(data, 1, (uint)(data.Length - 4));
                data[data.Length - 3] = (byte)(crc);
                data[data.Length - 2] = (byte)(crc >> 8);
                data[data.Length - 1] = ETX;

                commandQueue.Enqueue(data);  // Add to queue and send evnentually

                if (BytesWereSent != null)
                {
                    BytesWereSent(this, new BytesSentEventArgs(data));
                }
            }
        }

        /// <summary>
        /// Single-byte payload form of the same frame: 9 bytes, count fixed at 3 (two ID bytes plus
        /// one data byte), CRC over bytes 1 to 5.
        /// </summary>
        protected void SendCommand(int commandID, byte commandData)
        {
            if (!DesignMode)
            {   // Message is comprised as follows:
                // First byte is 0x02
                // Second and third bytes is length of bytes in message (not counting first byte)
                // bytes after that is the command ID, followed by the data
                // Last byte is 0x03 (ETX)

                byte[] data = new byte[1 + 6 + 2];
                data[0] = STX;
                data[1] = 3;
                data[2] = 0;
                data[3] = (byte)(commandID);
                data[4] = (byte)(commandID >> 8);
                data[5] = commandData;

                uint crc = CRCCalculator.CalcCRC(data, 1, (uint)(data.Length - 4));
                data[data.Length - 3] = (byte)(crc);
                data[data.Length - 2] = (byte)(crc >> 8);
                data[data.Length - 1] = ETX;

                commandQueue.Enqueue(data);  // Add to queue and send evnentually
                if (BytesWereSent != null)
                {
                    BytesWereSent(this, new BytesSentEventArgs(data));
                }
            }
        }

        /// <summary>
        /// Payload-free form: 8 bytes with count 2 for the ID alone and CRC over bytes 1 to 4.
        /// dfSettingsTimer_Tick uses it to request settings with ID 19.
        /// </summary>
        public void SendCommand(int commandID)
        {
            if (!DesignMode)
            {   // Message is comprised as follows:
                // First byte is 0x02
                // Second and third bytes is length of bytes in message (not counting first byte)
                // bytes after that is the command ID, followed by the data
                // Last byte is 0x03 (ETX)

                byte[] data = new byte[1 + 5 + 2];
                data[0] = STX;
                data[1] = 2;
                data[2] = 0;
                data[3] = (byte)(commandID);
                data[4] = (byte)(commandID >> 8);

                uint crc = CRCCalculator.CalcCRC(data, 1, (uint)(data.Length - 4));
                data[data.Length - 3] = (byte)(crc);
                data[data.Length - 2] = (byte)(crc >> 8);
                data[data.Length - 1] = ETX;

                commandQueue.Enqueue(data);  // Add to queue and send evnentually
                if (BytesWereSent != null)
                {
                    BytesWereSent(this, new BytesSentEventArgs(data));
                }
            }
        }

        public void SetSweepRate(int swpRate)
        {
            // Only the low byte of swpRate is sent; 300 would go out as 44.
            SendCommand(1, (byte)swpRate);
        }

        public void SetAverages(int avgs)
        {
            SendCommand(2, (byte)avgs);
        }

        public void SetAttenuator(bool state)
        {
            // Sends 1 for true and 0 for false as the single payload byte of command 3.
            if (state == true)
                SendCommand(3, (byte)1);
            else
                SendCommand(3, (byte)0);
        }

        /// <summary>
        /// Downloads a plain public IP-check page, removes its fixed HTML wrapper and label text,
        /// and returns the trimmed remainder; any markup that differs from the replaced strings
        /// stays in the result. Network failures surface as WebClient exceptions to the caller.
        /// Static and independent of the socket.
        /// </summary>
        public static string GetExternalIp()
        {
            WebClient wc = new WebClient();
            wc.Headers.Add("user-agent", "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR1.0.3705;)");

            string externalIP = "http://checkip.dyndns.org/";
            System.IO.Stream stream = wc.OpenRead(externalIP);
            System.IO.StreamReader srchp = new System.IO.StreamReader(stream);
            externalIP = srchp.ReadToEnd();
            stream.Close();
            srchp.Close();

            externalIP = externalIP.Replace("<html><head><title>Current IP Check</title></head><body>", "").Replace("</body></html>\r\n", "");
            externalIP = externalIP.Replace("Current IP Address:", string.Empty).Trim();
            return externalIP;
        }

        /// <summary>
        /// Queues two commands in order: the compression setting (0x2A), then the audio enable
        /// (0x28). The audio command is queued even when SetAudioCompression returns false because
        /// the user declined. Payload is 7 bytes: port low and high byte, four IPv4 octets, then
        /// the enable flag; with a null or empty address the octets stay 0. Example: port 5000
        /// gives 0x88, 0x13.
        /// </summary>
        protected void SetAudioEnable(int ipPort, string incomingIpAddress, bool compress)
        {
            SetAudioCompression(compress);

            byte[] data = new byte[7];

            data[0] = (byte)(ipPort & 0xff);
            data[1] = (byte)((ipPort >> 8) & 0xff);

            if (!string.IsNullOrEmpty(incomingIpAddress))
            {
                // Expects dotted four-part decimal text; fewer than four parts or a part outside 0
                // to 255 throws from the indexer or byte.Parse.
                string[] ipSections = incomingIpAddress.Split(new char[] { '.' });
                data[2] = byte.Parse(ipSections[0]);
                data[3] = byte.Parse(ipSections[1]);
                data[4] = byte.Parse(ipSections[2]);
                data[5] = byte.Parse(ipSections[3]);
            }

            data[6] = 1; // Enable audio at the same time
            SendCommand(0x28, data);
        }

        public void SetAudioSquelchLevel(int level)
        {
            byte[] data = new byte[2];
            // Level goes out as 16-bit little-endian; bits above 16 are dropped.
            data[0] = (byte)(level & 0xff);
            data[1] = (byte)((level >> 8) & 0xff);
            SendCommand(0x29, data);
        }

        /// <summary>
        /// Returns true when a 0x2A command was queued. Firmware 2.15 or later, or disabling
        /// compression on any firmware, queues it directly; enabling it on older firmware first
        /// shows a Yes/No box, and No returns false with nothing queued.
        /// </summary>
        public bool SetAudioCompression(bool compress)
        {
            if ((DFForm.FirmwareMajorVersion == 2 && DFForm.FirmwareMinorVersion >= 15) || DFForm.FirmwareMajorVersion > 2)
            {
                SendCommand(0x2a, compress ? (byte)1 : (byte)0);
                return true;
            }
            else if (compress)
            {
                DialogResult result = MessageBox.Show("Compressed audio may not work well with DDF7001 version " + DFForm.FirmwareMajorVersion.ToString() + "." +
                    DFForm.FirmwareMinorVersion.ToString() + ".\r\nPlease upgrade to the latest version of the firmware see http://www.vendor.example/upgrades/firmware%20upgrades.html " +
                    "\r\nWould you like to enable compression anyway?", "Old Firmware Version", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    SendCommand(0x2a, compress ? (byte)1 : (byte)0);
                    return true;
                }
            }
            else
            {
                SendCommand(0x2a, compress ? (byte)1 : (byte)0);
                return true;
            }
            return false;
        }

        public void SetDFVolume(int volume)
        {
            // Command 4 carries the volume as one byte; values outside 0 to 255 wrap.
            SendCommand(4, (byte)(volume));
        }

        /// <summary>
        /// Angle is sent in tenths of a degree as a signed 16-bit little-endian value, truncated
        /// toward zero: 123.45 becomes 1234, bytes 0xD2, 0x04; -5.0 becomes -50, bytes 0xCE, 0xFF.
        /// </summary>
        protected void CalibrateToAngle(double angle)
        {
            short tempAngle = (short)(angle * 10.0);

            byte[] data = new byte[2];

            data[0] = (byte)(tempAngle & 0xff);
            data[1] = (byte)((tempAngle >> 8) & 0xff);
            SendCommand((int)eCOMMAND.CALIBRATE, data);
        }

        /// <summary>
        /// Frequency is in MHz, clamped to 50 to 1000, then sent with command 0x14 as a 32-bit
        /// little-endian value in Hz: 145.5 becomes 145,500,000. The range check that follows uses
        /// the clamped value.
        /// </summary>
        protected void SetRXFrequency(double freq)
        {
            if (freq > 1000.0)
                freq = 1000.0;
            else if (freq < 50.0)
                freq = 50.0;

            uint freqInHz = (uint)(freq * 1000000.0);

            byte[] data = new byte[4];

            data[0] = (byte)(freqInHz & 0xff);
            data[1] = (byte)((freqInHz >> 8) & 0xff);
            data[2] = (byte)((freqInHz >> 16) & 0xff);
            data[3] = (byte)((freqInHz >> 24) & 0xff);
            SendCommand(0x14, data);

            // Enable or disable the FM filter
            if ((freq < 108.0) && (freq >= 87.8))
            {
                // Receiver type comes from the shared static settings object, not from this
                // control; types other than 5 and 8 get nothing.
                switch (DFSettings.dfSettings.ReceiverType)
                {
                    case 5:
                        string mode = "MD1\r\nMD\r\n";
                        SendCommand(23, Encoding.ASCII.GetBytes(mode));
                        break;
                    case 8:
                        byte[] data2 = new byte[] { 0xfe, 0xfe, 0x96, 0xe0, 0x06, 0x06, 0xfd };
                        SendCommand(23, data2);
                        break;
                }
            }
        }

        public void SetAntenna(int antNum)
        {
            // Antenna numbers outside 0 to 3 are ignored without a command or an error.
            if ((antNum >= 0) && (antNum < 4))
                SendCommand(10, (byte)(antNum));
        }

        public void SetRXVolume(int volume)
        {
            SendCommand(22, (byte)(volume & 0xff));
        }

        public void SetRXSquelch(int squelch)
        {
            SendCommand(21, (byte)(squelch & 0xff));
        }

        public void SetUnitID(int id)
        {
            SendCommand(45, (byte)(id & 0xff));
        }

        public void SetStandardDeviation(double stdDev)
        {
            // Sent in tenths and cut to one byte: 2.5 becomes 25, while 30.0 becomes 300, which
            // wraps to 44.
            int stdDevInt = (int)(stdDev * 10);
            SendCommand(44, (byte)(stdDevInt & 0xff));
        }

        public void SetLatitude(float lat)
        {
            // Four bytes of the single-precision value in the host's byte order; SetLongitude does
            // the same with command 47.
            byte[] data = BitConverter.GetBytes(lat);
            SendCommand(46, data);
        }

        public void SetLongitude(float longi)
        {
            byte[] data = BitConverter.GetBytes(longi);
            SendCommand(47, data);
        }

        /// <summary>
        /// Command 0x30 with payload 1; CancelSelfTest sends the same command with 0. Virtual so a
        /// derived control can extend it.
        /// </summary>
        protected virtual void StartSelfTest()
        {
            SendCommand(0x30, (byte)1);
        }

        protected void CancelSelfTest()
        {
            SendCommand(0x30, (byte)0);
        }

        protected void EnableDDF8000Logging(bool enable, int source)
        {
            // Two-byte payload for command 69: the enable flag (1 or 0), then the source as one
            // byte.
            byte[] enableString = new byte[2];
            enableString[1] = (byte)source;
            if (enable)
                enableString[0] = 0x01;
            else
                enableString[0] = 0x00;

            SendCommand(69, enableString);
        }

        //////////////////// DECODERS ///////////////

        public void DecodeMessage(int id, byte[] data)
        {
            // id indexes the decoder table directly. Any exception, whether thrown inside a
            // decoder, from a null slot, or from an id of 255 or more that lies past the table, is
            // swallowed, so such a message is dropped without notice and later messages still
            // decode.
            try
            {
                if (id >= 65535)
                    return;
                decoders[id](data);
            }
            catch (Exception)
            {
            }
        }

        // Any methods are to be protected virtual so that child forms may modify behaviour
        protected virtual void BearingDecoder(byte[] rcvdBytes)
        {
        }

        /// <summary>
        /// This and the other empty decoders do nothing here; a reply for their ID is accepted and
        /// ignored unless a derived control overrides the method.
        /// </summary>
        protected virtual void SweepRateDecoder(byte[] rcvdBytes)
        {
        }

        protected virtual void AveragesDecoder(byte[] rcvdBytes)
        {
        }

        protected virtual void AtteuatorDecode(byte[] rcvdBytes)
        {
        }

        protected virtual void AudioVolumeDecoder(byte[] rcvdBytes)
        {
        }

        protected virtual void ToneVolumeDecoder(byte[] rcvdBytes)
        {
        }

        protected virtual void ReceiverTypeDecoder(byte[] rcvdBytes)
        {
        }

        protected virtual void SampleTimeDecoder(byte[] rcvdBytes)
        {
        }

        protected virtual void DFModeDecoder(byte[] rcvdBytes)
        {
        }

        protected virtual void ThresholdDecoder(byte[] rcvdBytes)
        {
        }

        protected virtual void AntennaDecoder(byte[] rcvdBytes)
        {
        }

        protected virtual void EchoModeDecoder(byte[] rcvdBytes)
        {
        }

        protected virtual void DirectionCosinesDecoder(byte[] rcvdBytes)
        {
        }

        protected virtual void CalibrateDecoder(byte[] rcvdBytes)
        {
        }

        protected virtual void IdentifyHardwareDecoder(byte[] rcvdBytes)
        {
        }

        protected virtual void IdentifySoftwareDecoder(byte[] rcvdBytes)
        {
        }

        protected virtual void SerialNumberDecoder(byte[] rcvdBytes)
        {
        }

        protected virtual void AudioIPPortDecoder(byte[] rcvdBytes)
        {
        }

        protected virtual void AudioSqueclhLevelDecoder(byte[] rcvdBytes)
        {
        }

        protected virtual void AudioCompressionDecoder(byte[] rcvdBytes)
        {
        }

        protected virtual void SerialPortListDecoder(byte[] rcvdBytes)
        {
        }

        protected virtual void ConfigureSerialPortDecoder(byte[] rcvdBytes)
        {
        }

        protected virtual void AssignSerialPortDecoder(byte[] rcvdBytes)
        {
        }

        /// <summary>
        /// A settings reply is ASCII text of lines separated by carriage returns, each a key, a
        /// comma and a value. Stopping the timer first ends the polling started by GetDFParameters
        /// on the first reply. Key 14 with value 05.00 sets DDF8000Detected and any other value
        /// clears it; other keys besides 20 are skipped. A key 14 or 20 without a comma throws at
        /// temp[1], and DecodeMessage's catch then drops the remaining lines.
        /// </summary>
        protected virtual void DFSettingsDecoder(byte[] rcvdBytes)
        {
            dfSettingsTimer.Stop();
            string[] dfParameters = Encoding.ASCII.GetString(rcvdBytes).Split(new char[] { '\r' });
            foreach (string s in dfParameters)
            {
                string[] temp = s.Split(new char[] { ',' });

                switch (temp[0])
                {
                    case "14":
                        if (temp[1].Trim() == "05.00")
                            DDF8000Detected = true;
                        else
                            DDF8000Detected = false;
                        break;
                    case "20":
                        frequency = Math.Round((Convert.ToDouble(temp[1]) * 1E-6), 6);
                        break;
                }
            }
        }

        protected virtual void DFSyncOff(byte[] rcvdBytes)
        {
        }

        protected virtual void SerialPortPassThrough(byte[] rcvdBytes)
        {
        }

        protected virtual void RadioModemPassThrough(byte[] rcvdBytes)
        {
        }

        /// <summary>
        /// Starts polling: each tick queues command 19 until DFSettingsDecoder stops the timer. The
        /// first request is queued after the first interval, not at once.
        /// </summary>
        public void GetDFParameters()
        {
            dfSettingsTimer.Start();
        }

        /// <summary>
        /// Stops polling and discards every queued frame, including commands unrelated to the
        /// settings request.
        /// </summary>
        public void SuspendGetDFParameters()
        {
            dfSettingsTimer.Stop();
            commandQueue.Clear();
        }

        /// <summary>
        /// Bound to table slot 240.
        /// </summary>
        protected virtual void BinDecoder(byte[] rcvdBytes)
        {
        }

        protected virtual void CheckMenuItemNumber(int intCmd, ToolStripMenuItem menu)
        {
        }

        /// <summary>
        /// Reads the first four bytes as an unsigned Hz value in host byte order and stores MHz
        /// rounded to six places, so 433920000 becomes 433.92; a payload shorter than four bytes
        /// throws and DecodeMessage swallows it.
        /// </summary>
        protected virtual void FrequencyDecoder(byte[] rcvdBytes)
        {
            uint temp = BitConverter.ToUInt32(rcvdBytes, 0);
            frequency = Math.Round((temp * 1E-6), 6);
        }

        protected virtual void SquelchDecoder(byte[] rcvdBytes)
        {
        }

        protected virtual void ReceiverVolumeDecoder(byte[] rcvdBytes)
        {
        }

        protected virtual void ReceiverPassThroughDecoder(byte[] rcvdBytes)
        {
        }

        protected virtual void SweepDecoder(byte[] rcvdBytes)
        {
        }

        protected virtual void SMeterDecoder(byte[] rcvdBytes)
        {
        }

        protected virtual void FilterStateDecoder(byte[] rcvdBytes)
        {
        }

        protected virtual void AutoOutputDecoder(byte[] rcvdBytes)
        {
        }

        protected virtual void HoldTimeDecoder(byte[] rcvdBytes)
        {
        }

        protected virtual void DHCPStateDecoder(byte[] rcvdBytes)
        {
        }

        protected virtual void IPAddressDecoder(byte[] rcvdBytes)
        {
        }

        protected virtual void IPGatewayAddressDecoder(byte[] rcvdBytes)
        {
        }

        protected virtual void IPSubnetMaskDecoder(byte[] rcvdBytes)
        {
        }

        protected virtual void IPPortDecoder(byte[] recvdBytes)
        {
        }

        protected virtual void AntennaGainDecoder(byte[] recvdBytes)
        {
        }

        protected virtual void SingleDirectionOnly(byte[] recvdBytes)
        {
        }

        protected virtual void StandardDeviationDecoder(byte[] recvdBytes)
        {
        }

        protected virtual void UnitIDDecoder(byte[] recvdBytes)
        {
        }

        protected virtual void LatitudeDecoder(byte[] recvdBytes)
        {
        }

        protected virtual void LongitudeDecoder(byte[] recvdBytes)
        {
        }

        protected virtual void SelfTestRspDecoder(byte[] recvdBytes)
        {
        }

        protected virtual void PollForSelfTestDecoder(byte[] recvdBytes)
        {
        }

        protected virtual void SaveAntennaReadingsDecoder(byte[] recvdBytes)
        {
        }

        protected virtual void ResetHeadingDecoder(byte[] recvdBytes)
        {
        }

        protected virtual void YawRateKalmanFilterParms(byte[] recvdBytes)
        {
        }

        protected virtual void ReceiverModeDecoder(byte[] recvdBytes)
        {
        }

        protected virtual void EchoNMEADecoder(byte[] recvdBytes)
        {
        }

        protected virtual void SetTimeDecoder(byte[] recvdBytes)
        {
        }

        protected virtual void GetListOfFlashFilesDecoder(byte[] recvdBytes)
        {
        }

        protected virtual void UploadFileStart(byte[] recvdBytes)
        {
        }

        protected virtual void UploadFileData(byte[] recvdBytes)
        {
        }

        protected virtual void UploadFileStop(byte[] recvdBytes)
        {
        }

        protected virtual void ProcessorTest(byte[] recvdBytes)
        {
        }

        protected virtual void DecodeAsterixEnableMessage(byte[] rcvdBytes)
        {
        }

        /// <summary>
        /// Not virtual, unlike the other decoders, so a derived control cannot replace it; the
        /// first four bytes are read as a single-precision value into Temp.
        /// </summary>
        protected void GetTemperature(byte[] recvdBytes)
        {
            Temp = BitConverter.ToSingle(recvdBytes, 0);
        }

        /// <summary>
        /// Queues a settings request (ID 19) on every tick while the timer runs;
        /// InitializeComponent sets the interval to 2000 ms.
        /// </summary>
        private void dfSettingsTimer_Tick(object sender, EventArgs e)
        {
            SendCommand(19);
        }

        protected virtual void LoggingEnableDecoder(byte[] recvdBytes)
        {
        }
    }
}
