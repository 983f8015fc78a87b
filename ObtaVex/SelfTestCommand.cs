/*
 * Describes one self-test step: its kind, the text to send, the expected reply, a retry count and
 * a time step. Clone makes a copy whose properties can be set without touching the original.
 */
using System;

namespace ObtaVex
{
    public class SelfTestCommand : ICloneable
    {
        public enum CommandType
        {
            Frequency = 0,
            Power = 1,
            On = 2,
            Off = 3
        }
        public CommandType Type { get; set; }
        public string CommandString { get; set; }
        public string ResponseString { get; set; }
        public int Retries { get; set; }
        public int TimeStep { get; set; }
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
