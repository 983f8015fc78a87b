using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using SignalTrack.Logging;

namespace SignalTrack.Communications
{
    /// <summary>
    /// The serial link to a receiver: the port settings of its model, the encoder that frames what is
    /// sent and the decoder that cuts what arrives into messages (raised by Decoder on the link's
    /// thread). Status is Disconnected until Connect opens the port, Open while it is open, and
    /// Disconnected again after Disconnect or when the port fails; StatusChanged tells of each change.
    /// </summary>
    public class ComConnectionSerial
    {
        private static readonly List<string> openPorts = new List<string>();

        private SerialPort port;
        private Thread readThread;

        public event EventHandler StatusChanged;

        public ComConnectionSerial(STEncoder.EncoderType encoderType, STDecoder.DecoderType decoderType)
        {
            Encoder = new STEncoder(encoderType);
            Decoder = new STDecoder(decoderType);
            BaudRate = 9600;
            StopBits = StopBits.One;
            Status = ConnectionStatus.Disconnected;
        }

        public STEncoder Encoder { get; private set; }
        public STDecoder Decoder { get; private set; }
        public int BaudRate { get; set; }
        public StopBits StopBits { get; set; }
        public string PortName { get; set; }
        public ConnectionStatus Status { get; private set; }

        /// <summary>
        /// True when a link of this program holds the port open.
        /// </summary>
        public static bool IsPortOpen(string portName)
        {
            lock (openPorts) return openPorts.Contains(portName);
        }

        public void Connect()
        {
            SerialPort newPort = new SerialPort(PortName, BaudRate, Parity.None, 8, StopBits) { ReadTimeout = 200 };
            newPort.Open();
            lock (openPorts) openPorts.Add(PortName);
            port = newPort;
            readThread = new Thread(ReadPort) { IsBackground = true, Name = "Receiver link " + PortName };
            readThread.Start(newPort);
            SetStatus(ConnectionStatus.Open);
        }

        /// <summary>
        /// Closes the port; with discardBuffers, what is waiting to be sent or read is dropped first.
        /// </summary>
        public void Disconnect(bool discardBuffers)
        {
            SerialPort oldPort = port;
            if (oldPort == null) return;
            port = null;
            readThread.Join(1000);
            if (discardBuffers)
            {
                oldPort.DiscardOutBuffer();
                oldPort.DiscardInBuffer();
            }
            Close(oldPort);
        }

        public void Send(byte[] data)
        {
            SerialPort writePort = port;
            if (writePort == null) return;
            lock (writePort)
            {
                writePort.Write(data, 0, data.Length);
            }
        }

        private void ReadPort(object state)
        {
            SerialPort readPort = (SerialPort)state;
            byte[] buffer = new byte[256];
            while (port == readPort)
            {
                try
                {
                    Decoder.Feed(buffer, readPort.Read(buffer, 0, buffer.Length));
                }
                catch (TimeoutException)
                {
                }
                catch (Exception exc)
                {
                    if (port != readPort) return;
                    ExceptionLogger.LogException(exc);
                    port = null;
                    Close(readPort);
                    return;
                }
            }
        }

        private void Close(SerialPort oldPort)
        {
            oldPort.Close();
            lock (openPorts) openPorts.Remove(oldPort.PortName);
            SetStatus(ConnectionStatus.Disconnected);
        }

        private void SetStatus(ConnectionStatus status)
        {
            Status = status;
            if (StatusChanged != null) StatusChanged(this, EventArgs.Empty);
        }
    }
}
