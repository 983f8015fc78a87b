/*
 * Event data carrying a byte array; the constructor stores the given reference without copying it.
 */
using System;

namespace ObtaVex
{
    public class BytesSentEventArgs : EventArgs
    {
        private byte[] sentBytes;
        public byte[] SentBytes { get { return sentBytes; } }

        public BytesSentEventArgs(byte[] sentBytes)
        {
            this.sentBytes = sentBytes;
        }
    }
}
