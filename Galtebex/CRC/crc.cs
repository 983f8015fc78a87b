using System;
using System.Linq;

namespace Galtebex.CRC
{
    public static class CRCCalculator
    {
        static CrcCalc crcCalc;

        // Sequence point methods

        //  InitialzeCRC
        /// <summary>
        /// Inialize the CRC header
        /// </summary>
        public static void InitialzeCRC()
        {
            // This custom setup uses polynomial 32773, start value 0, output XOR 0, reflected bit
            // order and a 16-bit width; every static CalcCRC overload shares this one calculator.
            crcCalc = new CrcCalc(32773, 0, 0, 1, 16);
        }


        //  CalcCRC
        /// <summary>
        /// Caculate the CRC over the range startIndex to endIndex
        /// </summary>
        /// <param name="data">buffer of data over which to compute the CRC</param>
        /// <param name="startIndex">first index in data to compute over</param>
        /// <param name="endIndex">last index in data to compute over</param>
        /// <returns></returns>
        public static UInt32 CalcCRC(byte[] data, uint startIndex, uint endIndex)
        {
            // Check for initialization
            if (crcCalc == null)
                InitialzeCRC();

            // Each call gets a new Crc seeded from the calculator's start value, so calls do not
            // affect one another.
            Crc crcofpack = new Crc(crcCalc);
            // Both ends are inclusive, so startIndex = 2 and endIndex = 5 covers four bytes; an
            // endIndex past the buffer throws IndexOutOfRangeException, and endIndex =
            // UInt32.MaxValue would never end the loop.
            for (UInt32 lia = startIndex; lia <= endIndex; lia++)
                crcofpack.Add(data[lia]);

            return (UInt32)crcofpack.crcGet();
        }


        //  CalcCRC
        /// <summary>
        /// Caculate the CRC over data
        /// </summary>
        /// <param name="data">buffer of data over which to compute the CRC</param>
        /// <returns></returns>
        public static UInt32 CalcCRC(byte[] data)
        {
            // Check for initialization
            if (crcCalc == null)
                InitialzeCRC();

            Crc crcofpack = new Crc(crcCalc);
            foreach (byte lib in data) crcofpack.Add(lib);
            return (UInt32)crcofpack.crcGet();
        }

        //  CalcCRC
        /// <summary>
        /// Caculate the CRC over data
        /// </summary>
        /// <param name="data">buffer of data over which to compute the CRC</param>
        ///  <param name="bLeading">leading single byte to check in CRC calculation</param>
        /// <returns></returns>
        public static UInt32 CalcCRC(byte bLeading, byte[] data)
        {
            // Check for initialization
            if (crcCalc == null)
                InitialzeCRC();

            Crc crcofpack = new Crc(crcCalc);
            // The leading byte is fed in first, so the result matches CalcCRC on a buffer with
            // bLeading in front of data.
            crcofpack.Add(bLeading);
            foreach (byte lib in data) crcofpack.Add(lib);
            return (UInt32)crcofpack.crcGet();
        }
    }


    //*********************************************************************
    //
    //  Crc
    //
    //  Purpose:
    //	  Compute crc.
    //
    //*********************************************************************

    public class Crc
    {


        // Instance varriables

        //  crc
        /// <summary>
        /// The crc in combersom form.
        /// </summary>
        private ulong crc;

        //  crccalc
        /// <summary>
        /// Info on passed in the crc calculating style.
        /// </summary>
        private CrcCalc crccalc;

        // Sequence point methods

        //  crcGet
        /// <summary>
        /// No secret, returns the crc.
        /// </summary>
        /// <returns></returns>
        public ulong crcGet()
        {
            return crc;
        }


        //  Add
        /// <summary>
        /// Adds a new byte to the crcbyse.
        /// </summary>
        /// <param name="sCrc">the byte to add.</param>
        public void Add(byte sCrc)
        {
            // The calculator returns the updated value, and the new byte is applied on top of the
            // value stored so far.
            crc = (crccalc.Add(crc, sCrc));
        }


        //  NewCrc
        /// <summary>
        /// Sets the crc to its starting value.
        /// </summary>
        public void NewCrc()
        {
            crc = crccalc.Init();
        }


        //  Crc
        /// <summary>
        /// construct for this class.
        /// </summary>
        /// <param name="crccalcNew">Object with details on how to calculate.</param>
        public Crc(CrcCalc crccalcNew)
        {
            crccalc = crccalcNew;
            // The value starts at the calculator's start value, so a new Crc is ready for Add
            // straight away.
            NewCrc();
        }
    }


    //*********************************************************************
    //
    //  CrcCalc
    //
    //  Purpose:
    //	  Crc calculator.
    //
    //*********************************************************************

    public class CrcCalc
    {


        // Class definitions
        public enum Crst : int
        {
            Crc16,
            Crc32,
            JamCrc,
            XModemCrc,
            ZModemCrc16,
            ZModemCrc32
        };


        // Instance varriables

        //  acrpt
        /// <summary>
        /// array showing what the properties of each byte are.
        /// </summary>
        private UInt64[] acrpt;

        //  crp
        /// <summary>
        /// pass in to copy of.
        /// </summary>
        private UInt64 crp;

        //  crgi
        /// <summary>
        /// pass in to copy of.
        /// </summary>
        private UInt64 crgi;

        //  crxo
        /// <summary>
        /// pass in to copy of.
        /// </summary>
        private UInt64 crxo;

        //  fcrr
        /// <summary>
        /// pass in to copy of.
        /// </summary>
        private byte fcrr;

        //  crwd
        /// <summary>
        /// pass in to copy of.
        /// </summary>
        private byte crwd;


        /// <summary>
        /// Mirrors the low w bits, so bit 0 moves to bit w - 1; bits above w are dropped. For
        /// example, Reflect(1, 8) = 0x80.
        /// </summary>
        private static UInt64 Reflect(UInt64 toref, byte w)
        {
            UInt64 rti = 0;

            for (int lia = 1; lia < w + 1; lia++)
            {
                if ((toref & 1) != 0)
                {
                    rti |= ((UInt64)1) << w - lia;
                }
                toref = toref >> 1;
            }
            return rti;
        }

        // Sequence point methods

        //  Add
        /// <summary>
        /// Is passed a starting crc and byte and return the resulting crc.
        /// </summary>
        /// <param name="crc">starting crc</param>
        /// <param name="sCrc">byte to add to the crc</param>
        /// <returns>the number you get when about to many bytes.</returns>
        public UInt64 Add(UInt64 crc, byte sCrc)
        {

            crc = crc ^ crxo;
            // The register is XOR'd with crxo here and again on return, so the stored value stays
            // in output form between bytes while the table step works on the raw register; with
            // crxo = 0 both XORs do nothing.
            if (fcrr != 0)
                crc = (crc >> 8) ^ acrpt[(crc & 0xff) ^ sCrc];
            else
                crc = (crc << 8) ^ acrpt[((crc >> crwd - 8) & 0xff) ^ sCrc];

            // The mask keeps only the low crwd bits, e.g. crwd = 16 gives 0xFFFF and crwd = 32
            // gives 0xFFFFFFFF; crwd must be between 8 and 32, or the shift count leaves that
            // range and the mask is not a crwd-bit mask.
            return (crc ^ crxo) & (UInt64)(UInt32.MaxValue >> (32 - crwd));
        }


        //  Init
        /// <summary>
        /// Returns the crc start as some numnber.
        /// </summary>
        /// <returns>the starting crc</returns>
        public UInt64 Init()
        {

            // The start value gets the same crxo XOR that Add returns, so the value before any
            // byte is already in output form; in reflected mode it is bit-mirrored first.
            if (fcrr == 0)
                return (crgi ^ crxo);
            else
                return Reflect(crgi, crwd) ^ crxo;

        }


        //  CrcCalc
        /// <summary>
        /// Constructore for the class CrcCalc.
        /// </summary>
        /// <param name="crst">the standard type to fill dates from.</param>
        public CrcCalc(Crst crst)
        {
            this.acrpt = new UInt64[256];
            // An enum value that no case matches leaves the width 0 and the table all zeros.
            switch (crst)
            {
                case Crst.Crc16:
                    InitCalc(4129, 0xffff, 0, 0, 16);
                    break;
                case Crst.Crc32:
                    InitCalc(0x04c11db7, 0xffffffff, 0xffffffff, 1, 32);
                    break;
                case Crst.JamCrc:
                    InitCalc(0x04c11db7, 0xffffffff, 0x0, 1, 32);
                    break;
                case Crst.XModemCrc:
                    InitCalc(0x1021, 0x0, 0x0, 0, 16);
                    break;
                case Crst.ZModemCrc16:
                    InitCalc(0x1021, 0x0, 0, 0, 16);
                    break;
                case Crst.ZModemCrc32:
                    InitCalc(0x04c11db7, 0xffffffff, 0xffffffff, 1, 32);
                    break;
            }
        }


        //  CrcCalc
        /// <summary>
        /// Constructore for the class CrcCalc.
        /// </summary>
        /// <param name="crpNew">pass in to copy of.</param>
        /// <param name="crgiNew">pass in to copy of.</param>
        /// <param name="crxoNew">pass in to copy of.</param>
        /// <param name="fcrrNew">pass in to copy of.</param>
        /// <param name="crwdNew">pass in to copy of.</param>
        public CrcCalc(UInt64 crpNew, UInt64 crgiNew, UInt64 crxoNew,
            byte fcrrNew, byte crwdNew)
        {
            this.acrpt = new UInt64[256];
            InitCalc(crpNew, crgiNew, crxoNew, fcrrNew, crwdNew);
        }


        // Local procedures

        //  InitCalc
        /// <summary>
        /// Just a meant to be called via the constructor.
        /// </summary>
        /// <param name="crpNew">pass in to copy of.</param>
        /// <param name="crgiNew">pass in to copy of.</param>
        /// <param name="crxoNew">pass in to copy of.</param>
        /// <param name="fcrrNew">pass in to copy of.</param>
        /// <param name="crwdNew">pass in to copy of.</param>
        private void InitCalc(UInt64 crpNew, UInt64 crgiNew, UInt64 crxoNew,
            byte fcrrNew, byte crwdNew)
        {
            this.crp = crpNew;
            this.crgi = crgiNew;
            this.crxo = crxoNew;
            this.fcrr = fcrrNew;
            this.crwd = crwdNew;

            // Builds the 256-entry lookup table so Add handles a whole byte in one step instead of
            // eight bit steps.
            for (UInt64 lia = 0; lia <= 255; lia++)
            {
                // The byte is placed in the top 8 bits of a crwd-wide register (shifted left by
                // crwd - 8), so crwd must be at least 8; in reflected mode the byte is mirrored
                // first and the whole entry is mirrored back afterwards.
                acrpt[lia] = (fcrr != 0 ? Reflect(lia, 8) : lia) << crwd - 8;

                for (UInt64 lib = 0; lib < 8; lib++)
                {
                    // Eight shift-and-XOR steps per entry: when the register's top bit (bit crwd -
                    // 1) is set, the polynomial is XOR'd in after the shift.
                    acrpt[lia] = (acrpt[lia] << 1) ^ ((acrpt[lia] & (((UInt64)1) << crwd - 1)) != 0 ? crp : 0);
                }
                if (fcrr != 0)
                {
                    acrpt[lia] = Reflect(acrpt[lia], crwd);
                }
            }
        }
    }
}
