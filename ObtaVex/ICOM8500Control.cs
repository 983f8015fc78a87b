/*
 * Polls a receiver over a serial port through the MonitorReceiver base. PollRX queues a fixed
 * request on the shared command queue, and DecodeMessage turns a 10-byte reply into a frequency in
 * MHz.
 */
using System;

namespace ObtaVex
{
    class ICOM8500Control : MonitorReceiver
    {
        public ICOM8500Control(string portName) : base(portName) {
            delim = 253;
        }

        protected override void PollRX() {
            byte[] freqReq = new byte[6];

            freqReq[0] = 0xFE; freqReq[1] = 0xFE; freqReq[2] = 0x4A; freqReq[3] = 0xE0; freqReq[4] = 0x03; freqReq[5] = 0xFD;

            lock (cmdQueue) {
                cmdQueue.Enqueue(freqReq);
            }//End lock
        }

        protected override void DecodeMessage(byte[] msg) {
            base.DecodeMessage(msg);
            if (msg.Length == 10)
            {
                double frequencyHz = 0;
                double digitWeight = 1;
                // Bytes 5 to 9 each hold two BCD digits, least significant pair first, so each
                // weight is 100 times the last; 0x00,0x50,0x14 gives 145000 Hz.
                for (int i = 5; i < msg.Length; i++)
                {
                    frequencyHz = frequencyHz + (bcd2Int(msg[i]) * digitWeight);
                    digitWeight *= 100;
                }
                frequency = frequencyHz * 1E-6;
                // Rounding to six decimals keeps 1 Hz resolution and drops floating-point noise
                // from the scaling.
                frequency = Math.Round(frequency, 6);
            }
            
        }

        protected override void SetBaudRate(System.IO.Ports.SerialPort comPort) {
            comPort.BaudRate = 19200;
            comPort.StopBits = System.IO.Ports.StopBits.One;
        }

        /// <summary>
        /// The high nibble gives the tens and the low nibble the units, so 0x47 gives 47.
        /// </summary>
        public static uint bcd2Int(byte ch)
        {
            uint units = (uint)(ch & 0x0F);
            uint tens = (uint)((ch >> 4) * 10);
            return units + tens;
        }
    }
}
