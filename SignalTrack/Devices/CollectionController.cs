using System;
using System.Collections.Generic;
using System.IO.Ports;
using SignalTrack.Communications;

namespace SignalTrack.Devices
{
    /// <summary>
    /// The serial ports the station's devices can be collected from.
    /// </summary>
    public static class CollectionController
    {
        /// <summary>
        /// The serial ports present and free: those a trial open succeeds on. A port a receiver link
        /// of this program holds is not tried, and not listed.
        /// </summary>
        public static List<string> GetAvailableComPorts()
        {
            List<string> ports = new List<string>();
            foreach (string portName in SerialPort.GetPortNames())
            {
                if (ComConnectionSerial.IsPortOpen(portName)) continue;
                try
                {
                    using (SerialPort port = new SerialPort(portName))
                    {
                        port.Open();
                    }
                    ports.Add(portName);
                }
                catch (Exception)
                {
                }
            }
            return ports;
        }
    }
}
