/*
 * Writes tags through MP3HeaderReaderWriter's static values and reads them back from a temp file.
 * Every test gets a fresh instance and therefore a fresh file of two audio frames, which Dispose
 * deletes. The static values are cleared before and after each write, so the values asserted after
 * GetTagsFromMP3 come from the file.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Galtebex.GaltebexData;
using Galtebex.GeoConversion;
using Xunit;

namespace TargetTrack.Tests
{
    [Collection("MP3HeaderReaderWriter")]
    public class Mp3HeaderTests : IDisposable
    {
        readonly string path = Path.GetTempFileName();
        /// <summary>
        /// Two 417-byte frames; apart from each frame's four header bytes, all bytes are zero.
        /// </summary>
        readonly byte[] audio = new byte[2 * 417];

        public Mp3HeaderTests()
        {
            // Two silent MPEG-1 Layer III frames (128 kbit/s, 44.1 kHz) without a tag.
            for (int i = 0; i < audio.Length; i += 417)
                new byte[] { 0xFF, 0xFB, 0x90, 0x64 }.CopyTo(audio, i);
            File.WriteAllBytes(path, audio);
        }

        public void Dispose()
        {
            File.Delete(path);
        }

        /// <summary>
        /// The order matters: clear, initialize, set values, write, then clear again so no written
        /// value is left behind for the reader.
        /// </summary>
        static void WriteTags(string path)
        {
            MP3HeaderReaderWriter.ClearValues();
            MP3HeaderReaderWriter.InitializeWrite();
            MP3HeaderReaderWriter.Gist = "Convoy net, two stations";
            MP3HeaderReaderWriter.DTG = new DateTime(2024, 1, 2, 3, 4, 5);
            MP3HeaderReaderWriter.Location = new GeographicalLocation(48.1173, -11.5167);
            MP3HeaderReaderWriter.Frequency = 145.525;
            MP3HeaderReaderWriter.WriteMP3FileWithHeader(path);
            MP3HeaderReaderWriter.ClearValues();
        }

        [Fact]
        public void HeaderWrittenIsReadBackAndAudioKept()
        {
            WriteTags(path);

            Assert.True(MP3HeaderReaderWriter.GetTagsFromMP3(path));
            Assert.Equal("Convoy net, two stations", MP3HeaderReaderWriter.Gist);
            Assert.Equal(new DateTime(2024, 1, 2, 3, 4, 5), MP3HeaderReaderWriter.DTG);
            Assert.Equal(48.1173, MP3HeaderReaderWriter.Location.latitude.Value);
            Assert.Equal(-11.5167, MP3HeaderReaderWriter.Location.longitude.Value);
            Assert.Equal(145.525, MP3HeaderReaderWriter.Frequency);
            Assert.Equal("2", MP3HeaderReaderWriter.Version);
            // The file must end with the original audio bytes unchanged, after the first 16394
            // bytes.
            Assert.Equal(audio, File.ReadAllBytes(path).Skip(16394).ToArray());
        }

        [Fact]
        public void NumbersWrittenUnderCommaCultureReadBackElsewhere()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // de-DE formats 145.525 as "145,525". Reading under en-US only succeeds if numbers
                // are stored independent of culture.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                WriteTags(path);
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                Assert.True(MP3HeaderReaderWriter.GetTagsFromMP3(path));
                Assert.Equal(48.1173, MP3HeaderReaderWriter.Location.latitude.Value);
                Assert.Equal(-11.5167, MP3HeaderReaderWriter.Location.longitude.Value);
                Assert.Equal(145.525, MP3HeaderReaderWriter.Frequency);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void TagsOfAFileOpenElsewhereAreRead()
        {
            WriteTags(path);
            // The file is held open with FileShare.Read, so the reader must open it for reading
            // only and allow other readers.
            using (File.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                Assert.True(MP3HeaderReaderWriter.GetTagsFromMP3(path));
                Assert.Equal(145.525, MP3HeaderReaderWriter.Frequency);
            }
        }
    }
}
