/*
 * Holds a status byte, five integer settings and a Type string, each read and written through a
 * plain property that accepts any value without range checks.
 */
using System;

namespace ObtaVex
{
    public class SerialPortData : ICloneable
    {
        private Byte status;
        public Byte Status
        {
            get { return status; }
            set { status = value; }
        }

        private int baudRate;
        public int BaudRate
        {
            get { return baudRate; }
            set { baudRate = value; }
        }

        private int dataBits;
        public int DataBits
        {
            get { return dataBits; }
            set { dataBits = value; }
        }

        private int stopBits;
        public int StopBits
        {
            get { return stopBits; }
            set { stopBits = value; }
        }

        private int flowControl;
        public int FlowControl
        {
            get { return flowControl; }
            set { flowControl = value; }
        }

        private int parity;
        public int Parity
        {
            get { return parity; }
            set { parity = value; }
        }

        private string type;
        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        #region ICloneable Members

        /// <summary>
        /// MemberwiseClone makes a shallow copy, but every field is a value type or an immutable
        /// string, so the copy shares no mutable state; callers must cast the returned object.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion
    }
}
