/*
 * Reads and writes a set of custom text frames, each tagged with four letters beginning with X, in
 * the ID3 tag at the start of an MP3 file. Two static dictionaries hold all state. GetTagsFromMP3
 * fills the read dictionary that the property getters return from. The setters fill the write
 * dictionary, which WriteMP3FileWithHeader serializes into a fixed 16384-byte tag area after a
 * 10-byte ID3 header. Because everything is static, the read dictionary must be filled by
 * ClearValues or GetTagsFromMP3 before any getter runs, and InitializeWrite or
 * CopyReadTagsToWriteTags must run before setters or a write. After a write, the written values
 * are copied back into the read dictionary.
 */
using System;
using System.IO;
using Galtebex.GeoConversion;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

namespace Galtebex.GaltebexData
{
    public static class MP3HeaderReaderWriter
    {
        /// <summary>
        /// Stored in the XVER frame on each write; GetTagsFromMP3 treats a read XVER of "1" as
        /// needing its header size repaired, so files written with this value are left alone.
        /// </summary>
        private const string solvanexVersion = "2";
        /// <summary>
        /// The only frame tags kept: read frames with other X tags are decoded and then dropped,
        /// and both dictionaries are seeded with exactly these keys, each mapped to an empty
        /// string.
        /// </summary>
        private static string[] idTags = { "XGIS", "XDTG", "XSER", "XLOC", "XCLS", "XTGO", "XPRI", "XFRQ", "XLAN", "XSPK", "XKWD", "XSUB", "XDTM", "XPBK", "XDTD", "XNAM", "XSRC", "XTID", "XVER" };
        private static Dictionary<string, string> idTagValuesRead;
        private static Dictionary<string, string> idTagValuesWrite;
        /// <summary>
        /// Size of the tag area after the 10-byte ID3 header on every write, so a rewritten file's
        /// frames start at byte 10 and its audio at byte 16394.
        /// </summary>
        private const int headerLength = 16384;
        /// <summary>
        /// Returns the live dictionary, not a copy, so changes made through it are written by
        /// WriteMP3FileWithHeader.
        /// </summary>
        public static Dictionary<string, string> IdTagValuesWrite
        {
            get { return idTagValuesWrite; }
        }
        #region MP3 Tags Reading
        /// <summary>
        /// Resets every read value to empty, so getters return empty strings, 0, DateTime.MinValue
        /// or the fallback location until a file is read.
        /// </summary>
        public static void ClearValues()
        {
            idTagValuesRead = new Dictionary<string, string>();
            foreach (string s in idTags)
            {
                idTagValuesRead.Add(s, string.Empty);
            }
        }
        /// <summary>
        /// Seeds the write dictionary with every tag and copies the last read values when a read
        /// has happened, so a later write keeps fields that were not set.
        /// </summary>
        public static void InitializeWrite()
        {
            idTagValuesWrite = new Dictionary<string, string>();
            foreach (string s in idTags)
            {
                idTagValuesWrite.Add(s, string.Empty);

                if (idTagValuesRead != null)
                {
                    idTagValuesWrite[s] = idTagValuesRead[s];
                }
            }
        }
        /// <summary>
        /// Returns true when the file begins with "ID3", and false otherwise or on any exception;
        /// the read dictionary is cleared first so values from an earlier file don't carry over.
        /// </summary>
        public static bool GetTagsFromMP3(string mp3FileName)
        {
            ClearValues();

            BinaryReader br = null;
            try
            {
                br = new BinaryReader(File.Open(mp3FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
                string ID3 = Encoding.ASCII.GetString(br.ReadBytes(3));

                if (ID3 == "ID3")
                {
                    br.ReadBytes(3); //Version and revision
                    // Tag size excluding the 10-byte header, so the frame loop stops headerSize +
                    // 10 bytes into the file.
                    int headerSize = GetHeaderLength(br.ReadBytes(4)); //Header size

                    while (br.BaseStream.Position < headerSize + 10)
                    {
                        string frameTag = Encoding.ASCII.GetString(br.ReadBytes(4));

                        byte[] sizeBytes = br.ReadBytes(4);
                        // Frame size is stored big-endian; reversing gives the order BitConverter
                        // expects on a little-endian machine, e.g. bytes 00 00 00 50 become 80.
                        Array.Reverse(sizeBytes);

                        int frameSize = BitConverter.ToInt32(sizeBytes, 0);

                        br.ReadBytes(2); //Frame info;

                        if (frameTag[0] == 'X') //If it is a galtebex frame tag (they begin with X)
                        {
                            // Content is UTF-16LE text as written by WriteFrame, so an 80-byte
                            // frame holds 40 characters.
                            string content = Encoding.Unicode.GetString(br.ReadBytes(frameSize));

                            if (idTagValuesRead.ContainsKey(frameTag))
                                idTagValuesRead[frameTag] = content;
                        }
                        else
                        {
                            if (frameTag[0] == 0) //If it has reached the end of the data, no more relevant information
                            {
                                break;
                            }
                            else
                            {
                                // Frames from other tools are skipped by their declared size so
                                // the next frame header is read in step.
                                br.ReadBytes(frameSize);
                            }
                        }

                    }

                }

                // Closed before FixV1Header, which opens the same file again.
                br.Close();

                // A version-1 tag is repaired on disk right after reading; the values just read
                // stay in the read dictionary.
                if (idTagValuesRead.ContainsKey("XVER") && idTagValuesRead["XVER"] == "1")
                {
                    FixV1Header(mp3FileName);
                }

                return (ID3 == "ID3");
            }
            catch
            {
                if (br != null) br.Close();
                return false;
            }

        }
        /// <summary>
        /// Rewrites only the first 10 bytes: when the stored size is exactly 16384 it becomes
        /// 16374, so the declared tag area ends at byte 16384 of the file instead of 16394. Any
        /// other size leaves the file untouched.
        /// </summary>
        private static void FixV1Header(string mp3FileName)
        {
            byte[] header = new byte[10];
            using (BinaryReader br = new BinaryReader(File.OpenRead(mp3FileName)))
            {
                br.Read(header, 0, 10);
            }

            byte[] sizeBytes = new byte[4];
            Array.Copy(header, 6, sizeBytes, 0, 4);
            int v1Size = GetHeaderLength(sizeBytes);

            if (v1Size == headerLength)
            {
                v1Size -= 10;
                // OpenWrite does not truncate, so the frames and audio after the 10-byte header
                // stay as they were.
                using (BinaryWriter writer = new BinaryWriter(File.OpenWrite(mp3FileName)))
                {
                    writer.BaseStream.Position = 0;
                    WriteHeader(writer, v1Size);
                    writer.BaseStream.Position = writer.BaseStream.Length;
                    writer.Flush();
                }
            }

        }

        /// <summary>
        /// Decodes four size bytes big-endian at 7 bits per byte, shifting them by 21, 14, 7 and 0,
        /// e.g. 00 00 80 00 gives 128 &lt;&lt; 7 = 16384. Bytes are not masked, so a byte's high
        /// bit adds into the next group up.
        /// </summary>
        private static int GetHeaderLength(byte[] sizeBytes)
        {
            uint headerSize = 0;
            for (int i = 0; i < 4; i++)
            {
                headerSize |= (uint)(sizeBytes[i] << (7 * (3 - i)));
            }
            return (int)headerSize;
        }

        public static string Gist
        {
            get
            {
                return idTagValuesRead["XGIS"];
            }
            set
            {
                idTagValuesWrite["XGIS"] = value;
            }
        }
        /// <summary>
        /// Parses the yyyyMMdd-HHmmss text written by the setter: character 8 is the separator and
        /// is skipped, and the parts are rebuilt as month/day/year text parsed with en-US rules.
        /// Empty gives DateTime.MinValue; a non-empty value shorter than 15 characters makes
        /// Substring throw, which is not caught here.
        /// </summary>
        public static DateTime DTG
        {
            get
            {
                string dtg = idTagValuesRead["XDTG"];
                if (!string.IsNullOrEmpty(dtg))
                {
                    string year = dtg.Substring(0, 4);
                    string month = dtg.Substring(4, 2);
                    string day = dtg.Substring(6, 2);
                    string hour = dtg.Substring(9, 2);
                    string minute = dtg.Substring(11, 2);
                    string second = dtg.Substring(13, 2);

                    return Convert.ToDateTime(month + "/" + day + "/" + year + " " + hour + ":" + minute + ":" + second, new CultureInfo("en-US", false));
                }
                else
                {
                    return DateTime.MinValue;
                }
            }
            set
            {
                string dateString = value.ToString("yyyyMMdd-HHmmss");
                idTagValuesWrite["XDTG"] = dateString;
            }
        }
        public static string Version
        {
            get
            {
                return idTagValuesRead["XVER"];
            }
        }
        /// <summary>
        /// Same format and parsing as DTG, applied to the XDTD frame.
        /// </summary>
        public static DateTime DTGDown
        {
            get
            {
                string dtg = idTagValuesRead["XDTD"];
                if (!string.IsNullOrEmpty(dtg))
                {
                    string year = dtg.Substring(0, 4);
                    string month = dtg.Substring(4, 2);
                    string day = dtg.Substring(6, 2);
                    string hour = dtg.Substring(9, 2);
                    string minute = dtg.Substring(11, 2);
                    string second = dtg.Substring(13, 2);

                    return Convert.ToDateTime(month + "/" + day + "/" + year + " " + hour + ":" + minute + ":" + second, new CultureInfo("en-US", false));
                }
                else
                {
                    return DateTime.MinValue;
                }
            }
            set
            {
                string dateString = value.ToString("yyyyMMdd-HHmmss");
                idTagValuesWrite["XDTD"] = dateString;
            }
        }
        /// <summary>
        /// Empty or non-integer XSER text gives 0 rather than an exception; the setter stores the
        /// decimal text.
        /// </summary>
        public static int SerialNumber
        {
            get
            {
                try
                {
                    if (String.IsNullOrEmpty(idTagValuesRead["XSER"]))
                    {
                        return 0;
                    }
                    else
                    {
                        return Convert.ToInt32(idTagValuesRead["XSER"]);
                    }
                }
                catch (Exception)
                {
                    return 0;
                }
            }
            set
            {
                idTagValuesWrite["XSER"] = value.ToString();
            }
        }
        /// <summary>
        /// Stored as "latitude,longitude" in invariant culture, so the decimal separator is '.' and
        /// the comma only splits the two numbers. Missing or unparsable parts fall back to (95,
        /// 185) instead of throwing.
        /// </summary>
        public static GeographicalLocation Location
        {
            get
            {
                string[] values = idTagValuesRead["XLOC"].Split(',');



                try
                {
                    return new GeographicalLocation(Convert.ToDouble(values[0], CultureInfo.InvariantCulture), Convert.ToDouble(values[1], CultureInfo.InvariantCulture));
                }
                catch
                {
                    return new GeographicalLocation(95, 185); //Worse Position
                }

            }
            set
            {
                string val = value.latitude.Value.ToString(CultureInfo.InvariantCulture) + "," + value.longitude.Value.ToString(CultureInfo.InvariantCulture);
                idTagValuesWrite["XLOC"] = val;
            }
        }
        public static string Classification
        {
            get
            {
                return idTagValuesRead["XCLS"];
            }
            set
            {
                idTagValuesWrite["XCLS"] = value;
            }
        }
        public static string NetworkName
        {
            get
            {
                return idTagValuesRead["XNAM"];
            }
            set
            {
                idTagValuesWrite["XNAM"] = value;
            }
        }
        public static string SignalSource
        {
            get
            {
                return idTagValuesRead["XSRC"];
            }
            set
            {
                idTagValuesWrite["XSRC"] = value;
            }
        }
        public static string TranscripID
        {
            get
            {
                return idTagValuesRead["XTID"];
            }
            set
            {
                idTagValuesWrite["XTID"] = value;
            }
        }
        public static string TargetOffice
        {
            get
            {
                return idTagValuesRead["XTGO"];
            }
            set
            {
                idTagValuesWrite["XTGO"] = value;
            }

        }
        public static string Priority
        {
            get
            {
                return idTagValuesRead["XPRI"];
            }
            set
            {
                idTagValuesWrite["XPRI"] = value;
            }
        }
        /// <summary>
        /// Parsed with invariant culture to match the setter; empty or unparsable text gives 0.
        /// </summary>
        public static double Frequency
        {
            get
            {
                try
                {
                    if (!String.IsNullOrEmpty(idTagValuesRead["XFRQ"]))
                    {
                        return Convert.ToDouble(idTagValuesRead["XFRQ"], CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        return 0;
                    }

                }
                catch (Exception)
                {
                    return 0;
                }
            }
            set { idTagValuesWrite["XFRQ"] = value.ToString(CultureInfo.InvariantCulture); }
        }
        public static string Language
        {
            get { return idTagValuesRead["XLAN"]; }
            set { idTagValuesWrite["XLAN"] = value; }
        }
        public static string Speakers
        {
            get { return idTagValuesRead["XSPK"]; }
            set { idTagValuesWrite["XSPK"] = value; }
        }
        public static string KeyWords
        {
            get { return idTagValuesRead["XKWD"]; }
            set { idTagValuesWrite["XKWD"] = value; }
        }
        public static string Subject
        {
            get
            {
                return idTagValuesRead["XSUB"];
            }
            set
            {
                idTagValuesWrite["XSUB"] = value;
            }

        }
        public static string DTMF
        {
            get { return idTagValuesRead["XDTM"]; }
            // Values set here are cut to 40 characters, so their frame is at most 80 bytes.
            set
            {
                if (value.Length > 40)
                {
                    idTagValuesWrite["XDTM"] = value.Remove(40);
                }
                else
                {

                    idTagValuesWrite["XDTM"] = value;
                }
            }
        }
        public static string PlaybackFileName
        {
            get { return idTagValuesRead["XPBK"]; }
            set { idTagValuesWrite["XPBK"] = value; }
        }
        #endregion
        #region Writing functinos
        /// <summary>
        /// Writes one frame: a 4-byte ASCII tag, a 4-byte big-endian size, two zero flag bytes,
        /// then the value as UTF-16LE. The size is twice the character count, e.g. "abc" gives 6.
        /// Empty values write nothing, and any exception is swallowed so the caller goes on to the
        /// next frame.
        /// </summary>
        static void WriteFrame(BinaryWriter bw, string frameTag)
        {
            try
            {
                int len = 2 * idTagValuesWrite[frameTag].Length;
                if (len > 0)
                {
                    bw.Write(Encoding.ASCII.GetBytes(frameTag));

                    byte[] lenBytes = BitConverter.GetBytes(len);
                    Array.Reverse(lenBytes);
                    bw.Write(lenBytes);

                    bw.Write(new byte[2]);

                    bw.Write(Encoding.Unicode.GetBytes(idTagValuesWrite[frameTag]));
                }

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Writes the 10-byte ID3v2.3 header with no flags, followed by the packed size.
        /// </summary>
        private static void WriteHeader(BinaryWriter bw, int length)
        {
            bw.Write(Encoding.ASCII.GetBytes("ID3")); //ID3 label
            bw.Write((byte)3);
            bw.Write((byte)0); //Version and revision

            bw.Write((byte)0); //Flags (none)

            // Packs the size with 9-bit shifts so that GetHeaderLength reads it back. For 16384,
            // bytes 00 00 40 00 pack to 00 00 80 00. For 16374 (00 00 3F F6), the low byte's top
            // bit moves up, giving 00 00 7F 76, which decodes to 127 × 128 + 118 = 16374.
            int size = 0;
            byte[] lenBytes = BitConverter.GetBytes(length);
            Array.Reverse(lenBytes);
            for (int i = 0; i < 4; i++)
            {
                int newByte = ((127 & lenBytes[i]) | (lenBytes[i] << 1 & 256)); //The highest (leftest) bit it left to 0
                size |= newByte;
                if (i != 3)
                    size <<= 9;//Shift to the left except the last one
            }

            byte[] sizeBytes = BitConverter.GetBytes(size);
            Array.Reverse(sizeBytes);
            bw.Write(sizeBytes); //Header size
        }

        /// <summary>
        /// The read dictionary must already be filled, or the loop throws; InitializeWrite already
        /// copies the read values, so the loop repeats that copy.
        /// </summary>
        public static void CopyReadTagsToWriteTags()
        {
            InitializeWrite();
            foreach (string key in idTagValuesRead.Keys)
            {
                idTagValuesWrite[key] = idTagValuesRead[key];
            }
        }
        /// <summary>
        /// Called after a successful write so getters return what is now in the file; both
        /// dictionaries must exist.
        /// </summary>
        private static void CopyWriteTagsToReadTags()
        {
            foreach (string key in idTagValuesWrite.Keys)
            {
                idTagValuesRead[key] = idTagValuesWrite[key];
            }
        }
        /// <summary>
        /// Builds the whole 16394-byte tag block in memory, then either overwrites the start of the
        /// file in place or rebuilds the file. Unused space in the buffer stays zero, which
        /// GetTagsFromMP3 reads as the end of the frames.
        /// </summary>
        public static void WriteMP3FileWithHeader(string mp3FileName)
        {
            // Stamping version "2" keeps FixV1Header from changing files written here.
            idTagValuesWrite["XVER"] = solvanexVersion;
            byte[] mp3Header = new byte[headerLength + 10];
            BinaryWriter wHeader = new BinaryWriter(new MemoryStream(mp3Header));
            WriteHeader(wHeader, headerLength);

            foreach (string key in idTagValuesWrite.Keys)
            {
                WriteFrame(wHeader, key);
            }

            // Opened with read-write access and no sharing, so this throws if another handle has
            // the file open; exceptions from here on reach the caller.
            BinaryReader br = new BinaryReader(File.Open(mp3FileName, FileMode.Open));

            if (Encoding.ASCII.GetString(br.ReadBytes(3)) == "ID3")
            {
                br.ReadBytes(3);
                int oldLength = GetHeaderLength(br.ReadBytes(4));

                // An existing tag smaller than 16384 bytes can't be overwritten without shifting
                // the audio, so the audio is copied from just past it into a new file.
                if (oldLength < headerLength)
                {
                    br.BaseStream.Position = oldLength + 10;
                }
                else
                {
                    // A tag area of at least 16384 bytes has room for the new block, so the first
                    // 16394 bytes are overwritten in place and the audio is not copied.
                    br.Close();
                    BinaryWriter wMp3 = new BinaryWriter(File.OpenWrite(mp3FileName));
                    wMp3.Write(mp3Header, 0, mp3Header.Length);
                    wMp3.Close();
                    CopyWriteTagsToReadTags();
                    return;
                }
            }
            else
            {
                // With no ID3 tag, all of the original bytes become the audio after the new block.
                br.BaseStream.Position = 0;
            }

            // The audio is copied in 131072-byte chunks to a temporary file, which then replaces
            // the original; the do-while writes the first chunk even when it is empty, which adds
            // nothing.
            string tmpFile = Path.GetTempFileName();
            BinaryWriter wNewMP3 = new BinaryWriter(new FileStream(tmpFile, FileMode.Create, FileAccess.Write));
            wNewMP3.Write(mp3Header, 0, mp3Header.Length);

            byte[] bytes = br.ReadBytes(32768 * 4);

            do
            {
                wNewMP3.Write(bytes);
                bytes = br.ReadBytes(32768 * 4);

            } while (bytes.Length != 0);


            br.Close();
            wNewMP3.Close();
            // Both streams are closed first, because File.Move needs the temporary file released
            // and no file at the destination.
            File.Delete(mp3FileName);
            File.Move(tmpFile, mp3FileName);

            CopyWriteTagsToReadTags();

        }
        #endregion Writing functinos


    }
}
