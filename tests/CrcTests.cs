/*
 * Checks CRCCalculator.CalcCRC, whose end index is inclusive, against the standard CRC-16/ARC
 * check value and against one settings poll frame.
 */
using System.Text;
using Galtebex.CRC;
using Xunit;

namespace TargetTrack.Tests
{
    public class CrcTests
    {
        [Fact]
        public void CalcCRC_GivesCrc16ArcOverInclusiveRange()
        {
            CRCCalculator.InitialzeCRC();
            byte[] check = Encoding.ASCII.GetBytes("123456789");
            Assert.Equal(0xBB3Du, CRCCalculator.CalcCRC(check, 0, 8));

            // The settings poll frame as DFParentControl builds it: CRC over bytes [1..4].
            byte[] poll = { 0x02, 0x02, 0x00, 0x13, 0x00, 0, 0, 0x03 };
            // Bytes 1 to 4 are 02 00 13 00, and their CRC has low byte 0x0C and high byte 0x88.
            uint crc = CRCCalculator.CalcCRC(poll, 1, 4);
            Assert.Equal(0x0C, (byte)(crc & 0xFF));
            Assert.Equal(0x88, (byte)(crc >> 8));
        }
    }
}
