/*
 * Checks the intercept database through its public entry points: saving, search, archive export
 * and import, delete, the transcript editor and rebuild. The constructor makes sure the template
 * .sdf sits beside the test host and the database file exists, then purges the database, so each
 * test starts from empty. Record writes a small MP3, tags it through MP3HeaderReaderWriter's
 * static values and saves it. RecordThree links the second recording to the first one's
 * transcript. Records turns every intercept into sorted text, so a test can compare the state
 * before and after an operation as a single string.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Galtebex.GaltebexData;
using Galtebex.GeoConversion;
using TargetTrackCDB;
using TargetTrackCDB.Data;
using TargetTrackCDB.Forms;
using TargetTrackCDB.Helpers;
using Xunit;

namespace TargetTrack.Tests
{
    /// <summary>
    /// The intercept database (Hub, DbAccess) on the SQL Server Compact stand-in. Its files lie where
    /// the program keeps them (CommonApplicationData); a new database is copied from the template
    /// beside the running exe, here the test host, so the template is put there. Each test starts
    /// from an empty database.
    /// </summary>
    [Collection("MP3HeaderReaderWriter")]
    public class DatabaseTests
    {
        const string Site = "DatabaseTests";
        /// <summary>
        /// The fixed base time; RecordThree spaces its recordings one minute apart from it.
        /// </summary>
        static readonly DateTime Up = new DateTime(2024, 1, 2, 3, 4, 5);

        public DatabaseTests()
        {
            // Application.ExecutablePath is the test host here, so the template is copied into its
            // App_Data only when it is not there yet.
            string template = Path.GetDirectoryName(Application.ExecutablePath) + "/App_Data/TargetTrackDb.sdf";
            if (!File.Exists(template))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(template));
                File.Copy(AppDomain.CurrentDomain.BaseDirectory + "/App_Data/TargetTrackDb.sdf", template);
            }
            // Takes the text after the first '=' in the connection string as the database file
            // path.
            string database = Hub.ConnectionString.Split('=')[1];
            if (!File.Exists(database)) Hub.MakeNewDatabaseFile(database);
            Hub.PurgeDatabase();
        }

        /// <summary>
        /// An intercept as the DF receiver leaves it, saved with SaveNewDFRecord: 200 MP3 frames
        /// (5.2 s) tagged with time, frequency, site location, a speaker and, if given, its
        /// transcript; and a .dpf beside it.
        /// </summary>
        static string Record(string name, DateTime up, double frequency, string transcriptId)
        {
            // Each recording goes in a Site subfolder under the Intercepts storage location.
            string file = AppStorageHelper.GetStorageLocationPath(StorageLocation.Intercepts) + "/" + Site + "/" + name + ".mp3";
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // 200 frames of 417 bytes gives 83,400 bytes; each frame starts with the same 4 header
            // bytes and the rest stays zero.
            byte[] audio = new byte[200 * 417];
            for (int i = 0; i < audio.Length; i += 417)
                new byte[] { 0xFF, 0xFB, 0x90, 0x64 }.CopyTo(audio, i);
            File.WriteAllBytes(file, audio);
            File.WriteAllBytes(Path.ChangeExtension(file, ".dpf"), new byte[] { 1 });
            // Clears the static tag values left over from an earlier read or write before the new
            // ones are set.
            MP3HeaderReaderWriter.ClearValues();
            MP3HeaderReaderWriter.InitializeWrite();
            MP3HeaderReaderWriter.DTG = up;
            MP3HeaderReaderWriter.Frequency = frequency;
            MP3HeaderReaderWriter.Location = new GeographicalLocation(48.1173, -11.5167);
            // A speaker is written as name, latitude and longitude separated by commas and ended
            // by "\r"; the editor test reads the same shape back.
            MP3HeaderReaderWriter.Speakers = "Bob,48.2,-11.6\r";
            // An empty id gives the recording a new transcript; an existing id, as RecordThree
            // passes, joins that transcript.
            MP3HeaderReaderWriter.TranscripID = transcriptId;
            MP3HeaderReaderWriter.WriteMP3FileWithHeader(file);
            Assert.True(Hub.SaveNewDFRecord(file));
            return file;
        }

        /// <summary>Three intercepts, the first two in one transcript.</summary>
        static string[] RecordThree()
        {
            string first = Record("a", Up, 145.525, "");
            string transcriptId = DbAccess.FindInterceptByAudioFileName(first, Site).TranscriptId.ToString();
            // a and b share the first transcript and c gets its own, which is why the other tests
            // expect two transcripts.
            return new[] { first, Record("b", Up.AddMinutes(1), 145.525, transcriptId), Record("c", Up.AddMinutes(2), 146.0, "") };
        }

        static string Records(bool withInterceptIds)
        {
            // Sorting by up time makes the text independent of store order. The archive test
            // compares with InterceptID included, so import must keep the ids; the rebuild test
            // leaves them out.
            return string.Join("\n", DbAccess.intercepts.ToList().OrderBy(i => i.DTGUpTime).Select(i => (withInterceptIds ? i.InterceptID + " " : "")
                + string.Join(" ", i.TranscriptId, i.DTGUpTime, i.DTGDownTime, i.Frequency, i.SiteName, i.SiteLocation, i.InterceptAudioFile, i.InterceptDataFile,
                    string.Join(",", i.Transcripts.Speakers.Select(s => s.SpeakerName + " " + s.Latitude + " " + s.Longitude)))));
        }

        [Fact]
        public void DFRecordIsFoundBySearchOnFrequencyTimeAndSpeakerAndByFile()
        {
            // An intercept that the database refuses is not left queued to fail the saves after it.
            Assert.False(DbAccess.AddIntercept(new Intercept()));
            string file = Record("a", Up, 145.525, "");

            // The lowercase "bob" finds the speaker "Bob", and the 5 s window is wide enough to
            // hold the whole intercept.
            Intercept intercept = Assert.Single(DbAccess.Search(new SearchBucket
                { Frequency = "145.525", DtgRangeStart = Up, DtgRangeEnd = Up.AddSeconds(5), Speakers = new[] { "bob" } }));
            Assert.Equal(file, intercept.InterceptAudioFile);
            Assert.Equal(Path.ChangeExtension(file, ".dpf"), intercept.InterceptDataFile);
            // The down time comes from the audio's length.
            Assert.Equal(Up.AddSeconds(5), intercept.DTGDownTime);
            // The lookup returns the same object as the search, the entity already held by
            // DbAccess.
            Assert.Same(intercept, DbAccess.FindInterceptByAudioFileName(file, Site));
            // "145.5" finds nothing, so the frequency must match the whole value, not a prefix of
            // it.
            Assert.Empty(DbAccess.Search(new SearchBucket { Frequency = "145.5" }));
            // Up lies inside this range but the down time of Up + 5 s does not, so the search
            // needs the whole intercept inside the range.
            Assert.Empty(DbAccess.Search(new SearchBucket { DtgRangeStart = Up, DtgRangeEnd = Up.AddSeconds(4) }));
            // The file's tags now name its transcript and source.
            Assert.True(MP3HeaderReaderWriter.GetTagsFromMP3(file));
            Assert.Equal(intercept.TranscriptId.ToString(), MP3HeaderReaderWriter.TranscripID);
            Assert.Equal("DF Receiver", MP3HeaderReaderWriter.SignalSource);
        }

        [Fact]
        public void ArchiveExportedThenImportedIntoAnEmptyDatabaseGivesBackTheIntercepts()
        {
            RecordThree();
            string records = Records(true);
            string archive = Path.Combine(Path.GetTempPath(), "DatabaseTests.zip");

            // Every intercept is exported to a zip in the temp folder; the database is then
            // emptied and filled from that zip.
            Hub.ExportForArchive(DbAccess.intercepts, archive);
            Hub.PurgeDatabase();
            Assert.Equal(0, DbAccess.TotalNumberOfIntercepts);
            Hub.ImportForArchive(archive);
            File.Delete(archive);

            Assert.Equal(records, Records(true));
            Assert.Equal(2, DbAccess.ToralNumberOfTranscripts);
            // Import must put back each intercept's audio and .dpf files as well as its rows.
            Assert.All(DbAccess.intercepts.ToList(), i => Assert.True(File.Exists(i.InterceptAudioFile) && File.Exists(i.InterceptDataFile)));
        }

        [Fact]
        public void TranscriptGoesWithItsLastInterceptAndFilesWithEachIntercept()
        {
            string[] files = RecordThree();
            Guid transcriptId = DbAccess.FindInterceptByAudioFileName(files[0], Site).TranscriptId;

            // Deleting a removes its files, but the transcript stays because b still belongs to
            // it.
            Hub.DeleteRecord(Site, files[0]);
            Assert.False(File.Exists(files[0]) || File.Exists(Path.ChangeExtension(files[0], ".dpf")));
            Assert.NotNull(DbAccess.FindTranscriptByID(transcriptId));
            Hub.DeleteRecord(Site, files[1]);
            Assert.False(File.Exists(files[1]) || File.Exists(Path.ChangeExtension(files[1], ".dpf")));
            // Deleting b, the transcript's last intercept, removes the transcript too, leaving
            // only c's.
            Assert.Null(DbAccess.FindTranscriptByID(transcriptId));
            Assert.Equal(1, DbAccess.ToralNumberOfTranscripts);
            Assert.Equal(files[2], Assert.Single(DbAccess.intercepts.ToList()).InterceptAudioFile);
        }

        [Fact]
        public void TranscriptEditor_SavesTypedSpeakerPositionToTheDatabaseAndTags()
        {
            string file = Record("a", Up, 145.525, "");
            Transcripts transcript = DbAccess.FindInterceptByAudioFileName(file, Site).Transcripts;
            using (MP3HeaderEditor editor = new MP3HeaderEditor(transcript))
            {
                DataGridViewRow row = ((DataGridView)editor.Controls.Find("speakersDataGridView", true)[0]).Rows[0];
                // Under Mono the grid keeps typed numbers as text.
                row.Cells[1].Value = "45.1";
                row.Cells[2].Value = "-74.9";
                // The private save handler is called by reflection with a null sender, as a button
                // click would call it.
                typeof(MP3HeaderEditor).GetMethod("saveButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { null, EventArgs.Empty });
            }
            // The typed text ends up as the numbers 45.1 and -74.9 on the one speaker.
            Assert.Equal(new double?[] { 45.1, -74.9 }, new[] { transcript.Speakers.Single().Latitude, transcript.Speakers.Single().Longitude });
            Assert.True(MP3HeaderReaderWriter.GetTagsFromMP3(file));
            // The file's speaker tag is rewritten in the same comma-separated form that Record
            // writes.
            Assert.Equal("Bob,45.1,-74.9\r", MP3HeaderReaderWriter.Speakers);
        }

        [Fact]
        public void RebuildFromTheFilesGivesBackTheRecords()
        {
            RecordThree();
            // Reading the records loads them into DbAccess's one context, as a running program has.
            string records = Records(false);
            try
            {
                // Rebuild reads the three recordings back from their files; the text must match
                // the text read before the rebuild.
                Assert.True(Hub.RebuldDatabase());
                Assert.Equal(3, Hub.RecordsRecovered);
                Assert.Equal(records, Records(false));
                Assert.Equal(2, DbAccess.ToralNumberOfTranscripts);
                Assert.Equal(3, DbAccess.Search(new SearchBucket { Speakers = new[] { "Bob" } }).Count);
            }
            finally
            {
                // Rebuild leaves Backup* folders in the base path; the finally block removes them
                // even when a check fails.
                foreach (string backup in Directory.GetDirectories(AppStorageHelper.BasePath, "Backup*"))
                    Directory.Delete(backup, true);
            }
        }
    }
}
