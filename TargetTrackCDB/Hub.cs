/*
 * Keeps the application's recording store and its database in step: the database file, the
 * per-network folders of MP3 recordings with optional .dpf sidecar files, and the tags written
 * into each MP3 header. Rebuilding walks every recording folder, reads each header into the static
 * MP3HeaderReaderWriter state, normalizes and rewrites it, and then creates Intercept and
 * Transcripts records from that same state. Export and import move intercepts between systems as
 * zip files that hold an XML manifest of transcripts, speakers and intercepts next to the audio
 * and sidecar files. Merging imports several such zips under one new site name and folds matching
 * bearing data from the other systems into the first system's sidecars. Almost every step shares
 * the one static header state, so each caller must read tags, call InitializeWrite, set fields and
 * write in that order, without another file's read in between.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using TargetTrackCDB.Data;
using System.Windows.Forms;
using System.IO;
using Alvas.Audio;
using TargetTrackCDB.Forms;
using Galtebex.GaltebexData;
using SignalTrack.Data;
using SignalTrack.Collectors;
using TargetTrackCDB.Helpers;
using System.Reflection;
using System.Xml.Linq;
using SignalTrack.Logging;
using Galtebex.GeoConversion;

namespace TargetTrackCDB
{
    public static class Hub
    {
        /// <summary>
        /// The single open header editor, or null when none is shown; mp3Editor_FormClosed resets
        /// it to null, so ShowMP3HeaderEditor creates a new editor on the next request.
        /// </summary>
        public static MP3HeaderEditor mp3Editor;

        /// <summary>
        /// Handler shape for events that carry a file or folder name; PlaybackSelected sends the
        /// intercept as sender, and TrainingPackageReady sends null with the package folder name.
        /// </summary>
        public delegate void FileNameEventHandler(object sender, string fileName);
        public static event FileNameEventHandler PlaybackSelected;
        public static event FileNameEventHandler TrainingPackageReady;

        /// <summary>
        /// Raised from AddNewTranscriptToDatabase with the transcript as sender and null event
        /// arguments, so handlers must not rely on the arguments.
        /// </summary>
        public static event EventHandler<EventArgs> AddRecordSuccess;
        public static event EventHandler<EventArgs> AddRecordFailed;

        /// <summary>
        /// Raised with a null sender and null arguments, and only after a zip file has been
        /// written.
        /// </summary>
        public static event EventHandler<EventArgs> DataExportSuccess;
        public static event EventHandler<EventArgs> DataExportFailed;

        /// <summary>
        /// Raised with a null sender and null arguments once ImportForArchive has saved the
        /// database.
        /// </summary>
        public static event EventHandler<EventArgs> DataImportSuccess;
        public static event EventHandler<EventArgs> DataImportFailed;

        /// <summary>
        /// Cached on first read, so changes to the setting made later in the process are not seen.
        /// </summary>
        private static string connectionString = string.Empty;
        public static string ConnectionString
        {
            get
            {
                // The empty string marks "not yet built", so the configured string is expanded
                // only once per process.
                if (String.IsNullOrEmpty( connectionString))
                {
                    string cfgConnectionString = TargetTrackCDB.Properties.Settings.Default.TargetTrackDBConnectionString;
                    // The data folder is the machine-wide common application data folder plus two
                    // fixed subfolders, so all users of the machine share one database file.
                    string applicationDataFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Contoso Labs\\" + "Data";
                    // Only the |DataDirectory| token is replaced; for example "Data
                    // Source=|DataDirectory|\x.sdf" becomes "Data Source=" followed by that folder
                    // and "\x.sdf". DatabaseFileName later takes the text after the first '='.
                    connectionString = cfgConnectionString.Replace("|DataDirectory|", applicationDataFolderPath);
                }
                return connectionString;
            }
        }

        /// <summary>
        /// Totals from the last CountFilesToBeRecovered call, shown by callers as the expected
        /// amount of rebuild work.
        /// </summary>
        private static int nDFFiles = 0;
        private static int nScanFiles= 0;
        /// <summary>
        /// Running totals for the current RebuldDatabase call, reset at its start and read through
        /// the public properties while it runs.
        /// </summary>
        private static int recordsRecovered = 0;
        private static int recordsRejected = 0;

        public static int RecordsRecovered { get { return recordsRecovered; } }
        public static int RecordsRejected { get { return recordsRejected; } }
        public static int NDFFiles { get { return nDFFiles; } }
        public static int NScanFiles { get { return nScanFiles; } }

        /// <summary>
        /// Caches only a positive result; while it is false, each read of SQLInstalled repeats the
        /// whole probe.
        /// </summary>
        private static bool sqlInstalled = false;
        public static bool SQLInstalled
        {
            get
            {
                if (!sqlInstalled)
                {
                    try
                    {
                        // The first probe loads the compact SQL Server assembly by its full strong
                        // name; if that fails, false is returned at once and the provider table is
                        // not checked.
                        Assembly sqlCeAssembly = Assembly.Load("System.Data.SqlServerCe, Version=3.5.1.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91");
                        sqlInstalled = true;
                    }
                    catch (Exception exc)
                    {
                        sqlInstalled = false;
                        return sqlInstalled;
                    }
                    try
                    {
                        string providerName = string.Empty;
                        // Looks in the registered ADO.NET provider table for the row whose name,
                        // description and invariant name all match the compact provider, and takes
                        // that row's invariant name.
                        foreach (System.Data.DataRow a in System.Data.Common.DbProviderFactories.GetFactoryClasses().Rows)
                        {
                            if (a[0].ToString() == "Microsoft SQL Server Compact Data Provider" &&
                                 a[1].ToString() == ".NET Framework Data Provider for Microsoft SQL Server Compact" &&
                                 a[2].ToString() == "System.Data.SqlServerCe.3.5")
                            {
                                providerName = a[2].ToString();
                                break;
                            }
                        }
                        // When no row matched, providerName is still empty and GetFactory fails,
                        // which lands in the catch below and leaves the flag false.
                        System.Data.Common.DbProviderFactory factory = System.Data.Common.DbProviderFactories.GetFactory(providerName);

                        sqlInstalled = true;
                    }
                    catch (Exception exc)
                    {
                        sqlInstalled = false;
                    }
                }
                return sqlInstalled;
            }
        }

        /// <summary>
        /// Counts recordings only in the direct subfolders of intercepts and scanReceiver, one
        /// subfolder per network; MP3 files in the root folders or deeper levels are not counted.
        /// For example, intercepts\A with 3 files and intercepts\B with 2 gives NDFFiles 5.
        /// </summary>
        public static void CountFilesToBeRecovered()
        {
            // Both totals are reset first so a repeated call does not add to the previous count.
            nDFFiles = 0;
            nScanFiles = 0;
            string baseDirectory = Helpers.AppStorageHelper.BasePath;
            string intercepts = System.IO.Path.Combine(baseDirectory, "intercepts");
            if (System.IO.Directory.Exists(intercepts))
            {
                string[] directories = System.IO.Directory.GetDirectories(intercepts);
                foreach (string t in directories)
                {
                    nDFFiles += System.IO.Directory.GetFiles(t, "*.mp3").Length;
                }
            }
            string scanReceiver = System.IO.Path.Combine(baseDirectory, "scanReceiver");
            if (System.IO.Directory.Exists(scanReceiver))
            {
                string[] directories = System.IO.Directory.GetDirectories(scanReceiver);
                foreach (string t in directories)
                {
                    nScanFiles += System.IO.Directory.GetFiles(t, "*.mp3").Length;
                }
            }
        }

        /// <summary>
        /// Clears all stored recordings and records, then recreates the two empty root folders so
        /// later saves find them in place.
        /// </summary>
        public static void PurgeDatabase()
        {
            string baseDirectory = Helpers.AppStorageHelper.BasePath;
            string intercepts = System.IO.Path.Combine(baseDirectory, "intercepts");
            if (System.IO.Directory.Exists(intercepts))
            {
                string[] directories = System.IO.Directory.GetDirectories(intercepts);
                // The folders are deleted only when at least one network subfolder exists; a root
                // that holds only loose files is left as it is.
                if (directories.Length > 0)
                {
                    foreach (string d in directories)
                    {
                        // Each network folder is deleted on its own, and errors are ignored, so a
                        // locked folder does not stop the others from being deleted.
                        try
                        {
                            System.IO.Directory.Delete(d, true);
                        }
                        catch
                        {
                        }
                    }
                    try
                    {
                        System.IO.Directory.Delete(intercepts, true);
                    }
                    catch
                    {
                    }
                }
            }
            string scanReceiver = System.IO.Path.Combine(baseDirectory, "scanReceiver");
            if (System.IO.Directory.Exists(scanReceiver))
            {
                string[] directories = System.IO.Directory.GetDirectories(scanReceiver);
                if (directories.Length > 0)
                {
                    foreach (string d in directories)
                    {
                        try
                        {
                            System.IO.Directory.Delete(d, true);
                        }
                        catch
                        {
                        }
                    }
                    try
                    {
                        System.IO.Directory.Delete(scanReceiver, true);
                    }
                    catch
                    {
                    }
                }
            }
            // Database rows are removed only after the file clean-up, and the clean-up errors
            // above never stop this step.
            DbAccess.DeleteAllRecords();
            FileSystemHelper.EnsurePath(intercepts);
            FileSystemHelper.EnsurePath( scanReceiver);
        }

        public static event EventHandler RecordsRecoveredProgress;

        /// <summary>
        /// Replaces the database with a fresh copy and re-creates records from the recordings on
        /// disk. The old database files and every rejected recording are moved into one Backup
        /// folder named from the current time. Returns false only when moving the old database away
        /// throws; other failures are counted in RecordsRejected or leave the run with nothing
        /// recovered.
        /// </summary>
        public static bool RebuldDatabase()
        {
            string baseDirectory = Helpers.AppStorageHelper.BasePath;
            // One backup folder is used per rebuild, so the old database and all rejected files of
            // this run end up side by side.
            string db_backupDirectory = System.IO.Path.Combine(baseDirectory, "Backup" + DateTimeHelper.GetDtgFromDateTime(DateTime.Now));

            recordsRecovered = 0;
            recordsRejected = 0;
            UpdateLog.UpdateQueue.Enqueue("Starting Rebuild");
            if (System.IO.Directory.Exists(baseDirectory))
            {
                string mdfFileName = Path.ChangeExtension(DatabaseFileName, ".mdf");
                // Only a database that is already there (.sdf or .mdf) is backed up; a first run
                // with no database goes straight to creating one.
                if (System.IO.File.Exists(DatabaseFileName) || System.IO.File.Exists(mdfFileName))
                {
                    try
                    {
                        UpdateLog.UpdateQueue.Enqueue("Starting Backup");
                        // The old file must be moved away before MakeNewDatabaseFile, because the
                        // copy of the template there does not overwrite an existing file.
                        BackupOldDatabase(db_backupDirectory);
                        UpdateLog.UpdateQueue.Enqueue("Backup Complete");
                    }
                    catch
                    {
                        UpdateLog.UpdateQueue.Enqueue("Backup Failed");
                        return false;
                    }
                }
                if (MakeNewDatabaseFile(DatabaseFileName))
                {
                    UpdateLog.UpdateQueue.Enqueue("New Data base " + DatabaseFileName);
                    string intercepts = System.IO.Path.Combine(baseDirectory, "intercepts");
                    // The folders are created if missing, so GetDirectories below returns an empty
                    // list instead of throwing.
                    Helpers.FileSystemHelper.EnsurePath(intercepts);
                    string[] dfIntercepts = System.IO.Directory.GetDirectories(intercepts);
                    string scanIntercepts = System.IO.Path.Combine(baseDirectory, "scanReceiver");
                    Helpers.FileSystemHelper.EnsurePath(scanIntercepts);
                    string[] scanIntercepetsDir = System.IO.Directory.GetDirectories(scanIntercepts);
                    foreach (string d in dfIntercepts)
                    {
                        string[] allFiles = System.IO.Directory.GetFiles(d, "*.mp3");
                        foreach (string f in allFiles)
                        {
                            string associatedDataFile = System.IO.Path.ChangeExtension(f, ".dpf");
                            // A DF recording is only useful with its sidecar of the same name and
                            // the .dpf extension; an MP3 without one is moved to the backup and
                            // counted as neither recovered nor rejected.
                            if (File.Exists(associatedDataFile))
                            {
                                UpdateLog.UpdateQueue.Enqueue(f + "," + "Attempt");
                                if (SaveNewDFRecord(f))
                                {
                                    recordsRecovered++;
                                    // Progress is reported every tenth recovered DF record, for
                                    // example at 10, 20 and 30; the scan loop below never raises
                                    // the event.
                                    if ((recordsRecovered % 10) == 0)
                                    {
                                        if (RecordsRecoveredProgress != null) RecordsRecoveredProgress(null, new EventArgs());
                                    }
                                    UpdateLog.UpdateQueue.Enqueue(f + "," + "Recovered");

                                }
                                else
                                {
                                    // A rejected recording and its sidecar are moved together so
                                    // the backup keeps them as a usable pair under
                                    // intercepts\<network>.
                                    BackupFile("intercepts", db_backupDirectory, f);
                                    BackupFile("intercepts", db_backupDirectory, associatedDataFile);
                                    recordsRejected++;
                                    UpdateLog.UpdateQueue.Enqueue(f + "," + "Rejected");
                                }
                            }
                            else
                            {
                                UpdateLog.UpdateQueue.Enqueue(f + "No correspnding data file");
                                BackupFile("intercepts", db_backupDirectory, f);
                            }
                            // Yields the thread for a moment after each file while other threads
                            // read the progress and the log queue.
                            System.Threading.Thread.Sleep(1);
                        }
                    }
                    foreach (string d in scanIntercepetsDir)
                    {
                        string[] allFiles = System.IO.Directory.GetFiles(d, "*.mp3");
                        foreach (string f in allFiles)
                        {
                            // Scan recordings have no sidecar, so every MP3 in a scanReceiver
                            // network folder is tried.
                            if (SaveNewScanRecord(f))
                            {
                                recordsRecovered++;
                                UpdateLog.UpdateQueue.Enqueue(f + "," + "Recovered");
                            }
                            else
                            {
                                recordsRejected++;
                                BackupFile("scanReceiver", db_backupDirectory, f);
                                UpdateLog.UpdateQueue.Enqueue(f + "," + "Rejected");
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Moves, not copies, a file into backupDirectory\type\&lt;folder&gt;, where the folder is
        /// the name of the file's own folder. For example, ...\intercepts\North\a.mp3 with type
        /// "intercepts" goes to backupDirectory\intercepts\North\a.mp3. Text after the last dot of
        /// the folder name is dropped, because the name is taken with GetFileNameWithoutExtension.
        /// </summary>
        private static void BackupFile(string type, string backupDirectory, string fileName)
        {
            string folderName = System.IO.Path.GetDirectoryName(fileName);
            string interceptFolder = backupDirectory + "\\" + type + "\\" + System.IO.Path.GetFileNameWithoutExtension(folderName);
            Helpers.FileSystemHelper.EnsurePath(interceptFolder);
            string failedName = System.IO.Path.Combine(interceptFolder, System.IO.Path.GetFileName(fileName));
            System.IO.File.Move(fileName, failedName);
        }

        /// <summary>
        /// The path is whatever follows the first '=' in the connection string, for example
        /// "C:\Data\db.sdf" from "Data Source=C:\Data\db.sdf"; any text after a second '=' is
        /// dropped.
        /// </summary>
        private static string DatabaseFileName
        {
            get
            {
                return ConnectionString.Split('=')[1];
            }
        }

        /// <summary>
        /// Returns the same value as the DatabaseFileName property.
        /// </summary>
        private static string GetDatabaseFileName()
        {
            return ConnectionString.Split('=')[1];
        }

        /// <summary>
        /// Moves the .sdf file and, if there is one, the .mdf file with its log file into
        /// backupDirectory, keeping their file names. Each file is checked on its own, so a missing
        /// one is skipped. A File.Move failure propagates to RebuldDatabase, which then stops with
        /// false.
        /// </summary>
        private static void BackupOldDatabase(string backupDirectory)
        {
            string baseDirectory = Helpers.AppStorageHelper.BasePath;
            Helpers.FileSystemHelper.EnsurePath(backupDirectory);
            string backupFileName;
            if (File.Exists(DatabaseFileName))
            {
                backupFileName = Path.Combine(backupDirectory, Path.GetFileName(DatabaseFileName));
                File.Move(DatabaseFileName, backupFileName);
            }
            string mdfFileName = Path.ChangeExtension(DatabaseFileName, ".mdf");
            if (File.Exists(mdfFileName))
            {
                backupFileName = Path.Combine(backupDirectory, Path.GetFileName(mdfFileName));
                File.Move(mdfFileName, backupFileName);
                // The log file is expected next to the .mdf as <name>_log.LDF; for
                // C:\D\TargetTrackDb.sdf that is C:\D\TargetTrackDb_log.LDF.
                string dbLogFileName = Path.GetFileNameWithoutExtension(DatabaseFileName) + "_log";
                string dbLogFullFileName = Path.Combine(Path.GetDirectoryName(mdfFileName), dbLogFileName + ".LDF");
                if (File.Exists(dbLogFullFileName))
                {
                    string backupLogFileName = Path.Combine(backupDirectory, Path.GetFileName(dbLogFullFileName));
                    File.Move(dbLogFullFileName, backupLogFileName);
                }
            }
        }

        /// <summary>
        /// Creates a new empty database by copying the template shipped in App_Data beside the
        /// executable to the given path. Returns false and shows a message when the template is
        /// missing. A newly created folder is opened to all users so other accounts on the machine
        /// can use the shared database.
        /// </summary>
        public static bool MakeNewDatabaseFile(string databaseFileName)
        {
            string dirName = Path.GetDirectoryName(databaseFileName);
            if(!Directory.Exists(dirName))
            {
                DirectoryInfo dInfo = Directory.CreateDirectory(dirName);
                FileSystemHelper.SetDirectoryAccessForAllUsers(dInfo);                
            }

            string name = Path.GetDirectoryName(Application.ExecutablePath) + "\\App_Data\\TargetTrackDb.sdf";
            if (File.Exists(name))
            {
                // File.Copy without overwrite throws if the target already exists, so callers must
                // move or delete any old file first, as RebuldDatabase does.
                File.Copy(name, databaseFileName);
                FileSystemHelper.SetFileAccessForAllUsers(databaseFileName);
                // Dropping the data context makes the next database access open the new file
                // instead of keeping the old one.
                DbAccess.DropContext();
                return true;
            }
            else
            {
                MessageBox.Show("Database file is missing and may have been deleted.\rRestore file from a backup", "Database Error");
                return false;
            }
        }

        /// <summary>
        /// Judges whichever header was loaded last by GetTagsFromMP3, so it is only meaningful
        /// right after a successful read. An unset start time (DateTime.MinValue) or a frequency of
        /// exactly 0 marks the file as unusable.
        /// </summary>
        public static bool CheckIntegrityOfAudioFile()
        {
            if (MP3HeaderReaderWriter.DTG == DateTime.MinValue) return false;
            if (MP3HeaderReaderWriter.Frequency == 0.0) return false;
            return true;
        }

        /// <summary>
        /// Turns one DF recording into database records. The header is read, checked and completed
        /// with a stop time. Source, sidecar path and network are then stamped into it and it is
        /// written back before the intercept is built from the same static state. The transcript
        /// step then links or creates the transcript. Returns false when the tags cannot be read,
        /// the check fails or any later step fails.
        /// </summary>
        public static bool SaveNewDFRecord(string sourceIntercepAudioFile)
        {
            if (MP3HeaderReaderWriter.GetTagsFromMP3(sourceIntercepAudioFile))
            {
                // The version is captured before the header is rewritten; an empty version tells
                // AddSpeakersToDatabase to use the older speaker list format.
                string version = MP3HeaderReaderWriter.Version;
                if (CheckIntegrityOfAudioFile())
                {
                    CheckDTGDownTime(sourceIntercepAudioFile);

                    // InitializeWrite must come before the field assignments, so the writes below
                    // go into the header state loaded from this file.
                    MP3HeaderReaderWriter.InitializeWrite();
                    // The network name is the name of the recording's folder, for example "North"
                    // for ...\intercepts\North\a.mp3.
                    string dir = Path.GetFileNameWithoutExtension(Path.GetDirectoryName(sourceIntercepAudioFile));
                    MP3HeaderReaderWriter.SignalSource = "DF Receiver";
                    MP3HeaderReaderWriter.PlaybackFileName = Path.ChangeExtension(sourceIntercepAudioFile, ".dpf");
                    MP3HeaderReaderWriter.NetworkName = dir;
                    UpdateLog.UpdateQueue.Enqueue(sourceIntercepAudioFile + ",Attempt to write");
                    WriteMP3FileWithHeader(sourceIntercepAudioFile);
                    UpdateLog.UpdateQueue.Enqueue(sourceIntercepAudioFile + ",Written");
                    Intercept intercept;
                    if (MakeNewIntercept(sourceIntercepAudioFile, out intercept))
                    {
                        if (!String.IsNullOrEmpty(MP3HeaderReaderWriter.PlaybackFileName))
                        {
                            return RebuildTranscript(sourceIntercepAudioFile, version, intercept);
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Links the intercept to a transcript in one of three ways. With no transcript id in the
        /// header, a new transcript is created and its id is written back to the file. With an id
        /// that is not in the database, a transcript is created under that same id. With an id that
        /// is found, the intercept is attached to it and the header's speaker tag is rebuilt from
        /// the database. A malformed id string makes the Guid constructor throw, and this method
        /// does not catch it.
        /// </summary>
        private static bool RebuildTranscript(string sourceIntercepAudioFile, string version, Intercept intercept)
        {
            if (string.IsNullOrEmpty(MP3HeaderReaderWriter.TranscripID))
            {
                Transcripts transcript;
                if (AddNewTranscriptToDatabase(intercept, out transcript))
                {
                    // The new id is stored in the header before the write below, so the next
                    // rebuild finds this transcript instead of creating another.
                    MP3HeaderReaderWriter.TranscripID = transcript.TranscriptId.ToString();
                    AddSpeakersToDatabase(transcript, version);
                    WriteMP3FileWithHeader(sourceIntercepAudioFile);
                    return true;
                }
            }
            else
            {
                Transcripts transcript = DbAccess.FindTranscriptByID(new Guid(MP3HeaderReaderWriter.TranscripID));
                if (transcript == null)
                {
                    if (AddNewTranscriptToDatabase(intercept, out transcript, new Guid(MP3HeaderReaderWriter.TranscripID)))
                    {
                        AddSpeakersToDatabase(transcript, version);
                        WriteMP3FileWithHeader(sourceIntercepAudioFile);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                // An existing transcript keeps its database speakers; they are copied into the
                // header instead of the header's speakers being added again.
                transcript.Intercepts.Add(intercept);
                DbAccess.Save();
                AddSpeakersToMP3File(transcript);
                WriteMP3FileWithHeader(sourceIntercepAudioFile);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Adds the header's speakers to the transcript and saves, doing nothing when the tag is
        /// empty. Without a version the tag is a plain name list separated by commas, spaces or
        /// tabs. With a version it holds one "name,lat,lon" line per speaker, ended by carriage
        /// returns.
        /// </summary>
        private static void AddSpeakersToDatabase(Transcripts transcript, string version)
        {
            if (!string.IsNullOrEmpty(MP3HeaderReaderWriter.Speakers))
            {
                if (string.IsNullOrEmpty(version))
                {
                    // In the older format only names exist, so speakers get no position; empty
                    // pieces from repeated separators are skipped.
                    string[] speakers = MP3HeaderReaderWriter.Speakers.Split(new char[] { ',', ' ', '\t' });
                    foreach (string s in speakers)
                    {
                        if (!String.IsNullOrEmpty(s))
                            transcript.Speakers.Add(new Speakers() { SpeakerName = s, SpeakerID = Guid.NewGuid() });
                    }
                    // The names are rewritten into the header in the newer line format; the
                    // caller's next WriteMP3FileWithHeader puts them on disk.
                    AddSpeakersToMP3File(transcript);
                }
                else
                {
                    string[] speakers = MP3HeaderReaderWriter.Speakers.Split(new char[] { '\r' });
                    foreach (string s in speakers)
                    {
                        // Only lines with exactly three fields are taken, so the empty piece after
                        // the final carriage return is skipped. For example
                        // "Alpha,12.5,-3.25\rBravo,,\r" gives Alpha with a position and Bravo with
                        // null latitude and longitude.
                        string[] slat = s.Split(new char[] { ',' });
                        if (slat.Length == 3)
                        {
                            double? l, lon;
                            l = null;
                            lon = null;
                            // double.Parse uses the current culture, so the numbers must use that
                            // culture's decimal separator; a value that cannot be parsed throws.
                            if (!String.IsNullOrEmpty(slat[1])) l = double.Parse(slat[1]);
                            if (!String.IsNullOrEmpty(slat[2])) lon = double.Parse(slat[2]);
                            transcript.Speakers.Add(new Speakers() { SpeakerID = Guid.NewGuid(), SpeakerName = slat[0], Latitude = l, Longitude = lon });
                        }
                    }
                }
                DbAccess.Save();
            }
        }

        /// <summary>
        /// Builds the header's speaker tag from the transcript in the same "name,lat,lon" line
        /// format that AddSpeakersToDatabase reads. Speakers without a name are left out, and a
        /// speaker without a longitude is written as "name,,". Only the static header state
        /// changes; nothing is written to the file here.
        /// </summary>
        public static void AddSpeakersToMP3File(Transcripts transcript)
        {
            StringBuilder tag = new StringBuilder();
            foreach (Speakers s in transcript.Speakers)
            {
                if (!string.IsNullOrEmpty(s.SpeakerName))
                {
                    if (s.Longitude.HasValue)
                    {
                        // Both formats give at least one and up to six decimals, for example 12.5
                        // as "12.5" and 3 as "3.0", so the tag can be read back as it was written.
                        tag.Append(s.SpeakerName + "," + s.Latitude.Value.ToString("#0.0#####") + "," + s.Longitude.Value.ToString("##0.0#####") + "\r");
                    }
                    else
                    {
                        tag.Append(s.SpeakerName + ",,\r");
                    }
                }
            }
            MP3HeaderReaderWriter.Speakers = tag.ToString();
        }

        /// <summary>
        /// Fills in a missing stop time as the start time plus the audio's length, and writes it to
        /// the file at once. For example, a start of 10:00:00 and 90,500 ms gives 10:01:30.5. A
        /// header that already has a stop time is left untouched.
        /// </summary>
        private static void CheckDTGDownTime(string sourceIntercepAudioFile)
        {
            if (MP3HeaderReaderWriter.DTGDown == DateTime.MinValue)
            {
                Mp3Reader mp3Reader = new Mp3Reader(File.OpenRead(sourceIntercepAudioFile));
                int ms = mp3Reader.GetDurationInMS();
                // The reader is closed before the header is rewritten, so the write does not
                // collide with the open read stream.
                mp3Reader.Close();

                MP3HeaderReaderWriter.InitializeWrite();
                MP3HeaderReaderWriter.DTGDown = MP3HeaderReaderWriter.DTG + TimeSpan.FromMilliseconds(ms);
                WriteMP3FileWithHeader(sourceIntercepAudioFile);
            }
        }

        /// <summary>
        /// Scan recordings follow the same path as SaveNewDFRecord without a sidecar. The playback
        /// file name is cleared, and the transcript step runs whenever the intercept could be
        /// built.
        /// </summary>
        public static bool SaveNewScanRecord(string sourceIntercepAudioFile)
        {
            if (MP3HeaderReaderWriter.GetTagsFromMP3(sourceIntercepAudioFile))
            {
                string version = MP3HeaderReaderWriter.Version;
                if (CheckIntegrityOfAudioFile())
                {
                    CheckDTGDownTime(sourceIntercepAudioFile);

                    MP3HeaderReaderWriter.InitializeWrite();
                    string dir = System.IO.Path.GetFileNameWithoutExtension(Path.GetDirectoryName(sourceIntercepAudioFile));
                    MP3HeaderReaderWriter.PlaybackFileName = "";
                    MP3HeaderReaderWriter.SignalSource = "Scan Receiver";
                    MP3HeaderReaderWriter.NetworkName = dir;
                    WriteMP3FileWithHeader(sourceIntercepAudioFile);
                    Intercept intercept;
                    if (MakeNewIntercept(sourceIntercepAudioFile, out intercept))
                    {
                        return RebuildTranscript(sourceIntercepAudioFile, version, intercept);
                    }

                }
            }
            return false;
        }

        /// <summary>
        /// Passing Guid.Empty keeps whatever id MakeNewTranscript gives the new transcript.
        /// </summary>
        private static bool AddNewTranscriptToDatabase(Intercept intercept, out Transcripts transcript)
        {
            return AddNewTranscriptToDatabase(intercept, out transcript, Guid.Empty);
        }

        /// <summary>
        /// Builds a transcript from the header state and adds it to the database, optionally under
        /// a given id. Any failure raises AddRecordFailed and returns false, and success raises
        /// AddRecordSuccess; both send the transcript, which may still be null, as sender.
        /// </summary>
        private static bool AddNewTranscriptToDatabase(Intercept intercept, out Transcripts transcript, Guid transcriptID)
        {
            transcript = null;
            try
            {
                transcript = MakeNewTranscript(intercept);
                // The id is set before AddTranscript, so a transcript re-created from a header
                // keeps the id that the MP3 already refers to.
                if (transcriptID != Guid.Empty) transcript.TranscriptId = transcriptID;
            }
            catch (Exception)
            {
                if (AddRecordFailed != null)
                    AddRecordFailed(transcript, null);
                return false;
            }
            try
            {
                bool r = DbAccess.AddTranscript(transcript);
                if (!r)
                {
                    if (AddRecordFailed != null)
                        AddRecordFailed(transcript, null);
                    return false;
                }
                if (AddRecordSuccess != null)
                    AddRecordSuccess(transcript, null);
                return true;
            }
            catch (Exception)
            {
                if (AddRecordFailed != null)
                    AddRecordFailed(transcript, null);
                return false;
            }
        }

        /// <summary>
        /// Returns the intercept for a recording, creating it if the database does not have one. A
        /// new intercept gets a new empty transcript, and the header's descriptive fields are
        /// cleared and its transcript id set, so the file and the database agree. An existing
        /// intercept only has its timing and frequency refreshed from the header.
        /// </summary>
        public static Intercept MakeNewIntercept(string sourceInterceptAudioFile)
        {
            MP3HeaderReaderWriter.GetTagsFromMP3(sourceInterceptAudioFile);
            // The recording's folder name is the network used for the lookup, for example "North"
            // for ...\North\a.mp3.
            string networkName = Path.GetFileName(Path.GetDirectoryName(sourceInterceptAudioFile));

            Intercept intercept = DbAccess.FindInterceptByAudioFileName(sourceInterceptAudioFile, networkName);
            if (intercept == null)
            {
                MakeNewIntercept(sourceInterceptAudioFile, out intercept);
                Transcripts transcrips = new Transcripts();
                transcrips.TranscriptId = Guid.NewGuid();
                intercept.Transcripts = transcrips;

                MP3HeaderReaderWriter.InitializeWrite();
                MP3HeaderReaderWriter.TranscripID = transcrips.TranscriptId.ToString();
                // The descriptive tags are blanked to match the new empty transcript, so text left
                // from an earlier transcript does not stay in the file.
                MP3HeaderReaderWriter.Priority = string.Empty;
                MP3HeaderReaderWriter.SerialNumber = 0;
                MP3HeaderReaderWriter.Classification = string.Empty;
                MP3HeaderReaderWriter.Gist = string.Empty;
                MP3HeaderReaderWriter.KeyWords = string.Empty;
                MP3HeaderReaderWriter.Language = string.Empty;
                MP3HeaderReaderWriter.Speakers = string.Empty;
                MP3HeaderReaderWriter.Subject = string.Empty;
                MP3HeaderReaderWriter.TargetOffice = string.Empty;
                WriteMP3FileWithHeader(sourceInterceptAudioFile);
                DbAccess.AddTranscript(transcrips);
            }
            else
            {
                intercept.DTGDownTime = MP3HeaderReaderWriter.DTGDown;
                intercept.DTGUpTime = MP3HeaderReaderWriter.DTG;
                intercept.Frequency = MP3HeaderReaderWriter.Frequency;
                DbAccess.Save();
            }
            return intercept;
        }

        /// <summary>
        /// Builds an intercept from the current header state without touching the database. Any
        /// exception while building it, including a header without a location, gives false and a
        /// null intercept.
        /// </summary>
        private static bool MakeNewIntercept(string sourceIntercepAudioFile, out Intercept intercept)
        {
            try
            {
                intercept = Intercept.Load(MP3HeaderReaderWriter.DTG,
                sourceIntercepAudioFile,
                MP3HeaderReaderWriter.PlaybackFileName,
                MP3HeaderReaderWriter.NetworkName,
                MP3HeaderReaderWriter.DTGDown,
                MP3HeaderReaderWriter.Frequency,
                MP3HeaderReaderWriter.SignalSource,
                MP3HeaderReaderWriter.Location.latitude.Value,
                MP3HeaderReaderWriter.Location.longitude.Value,
                MP3HeaderReaderWriter.DTMF);
                // A site location that contains this fixed text is stored as empty.
                if (intercept.SiteLocation.Contains("95,185")) intercept.SiteLocation = string.Empty;
                return true;
            }
            catch (Exception)
            {
                intercept = null;
                return false;
            }
        }

        /// <summary>
        /// Moves an imported recording and its optional sidecar into storage\&lt;site&gt; and
        /// points the intercept at the new paths. The copied header gets the new sidecar path and
        /// the intercept's transcript id. Both files take the header's stop time as their
        /// last-write time. Any exception returns false, and files already moved stay where they
        /// were moved.
        /// </summary>
        private static bool ImportRecord(Intercept intercept, string tempAudioFile, string tempDataFile)
        {
            try
            {
                string audioFile = string.Empty;
                string dataFile = string.Empty;

                string v = string.Empty;
                // DF intercepts go to the intercepts storage and every other source to the
                // scanReceiver storage, matching where the rebuild looks for them.
                if (intercept.SignalSource == "DF Receiver")
                {
                    v = Helpers.AppStorageHelper.GetStorageLocationPath(Helpers.StorageLocation.Intercepts);
                }
                else
                {
                    v = Helpers.AppStorageHelper.GetStorageLocationPath(Helpers.StorageLocation.ScanReceiver);
                }
                // A trailing separator is appended before the prefix test, so a storage folder
                // C:\store is not matched by a sibling such as C:\store2.
                string storage = Path.GetFullPath(v).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                v = Path.Combine(v, intercept.SiteName);
                // The site's folder stays inside the storage folder, whatever site name an archive brings.
                if (!(Path.GetFullPath(v).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar).StartsWith(storage, StringComparison.Ordinal))
                {
                    return false;
                }
                Helpers.FileSystemHelper.EnsurePath(v);

                if (!String.IsNullOrEmpty(tempDataFile))
                {
                    dataFile = Path.Combine(v, Path.GetFileName(tempDataFile));
                }
                audioFile = Path.Combine(v, Path.GetFileName(tempAudioFile));
                if (!String.IsNullOrEmpty(tempDataFile))
                {
                    // The sidecar is moved first; the audio file's header is then updated with the
                    // sidecar's new path.
                    File.Move(tempDataFile, dataFile);
                }
                File.Move(tempAudioFile, audioFile);
                // The tags are read from the moved copy, so InitializeWrite starts from this
                // file's header and not from a previous one.
                if (MP3HeaderReaderWriter.GetTagsFromMP3(audioFile))
                {
                    MP3HeaderReaderWriter.InitializeWrite();
                    MP3HeaderReaderWriter.PlaybackFileName = dataFile;
                    MP3HeaderReaderWriter.TranscripID = intercept.TranscriptId.ToString();
                    WriteMP3FileWithHeader(audioFile);
                }

                intercept.InterceptDataFile = dataFile;
                intercept.InterceptAudioFile = audioFile;
                if (!String.IsNullOrEmpty(dataFile)) File.SetLastWriteTime(dataFile, MP3HeaderReaderWriter.DTGDown);
                File.SetLastWriteTime(audioFile, MP3HeaderReaderWriter.DTGDown);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Copies the descriptive header tags into a new transcript that already contains the
        /// intercept; the header's gist becomes the summary.
        /// </summary>
        private static Transcripts MakeNewTranscript(Intercept intercept)
        {
            return new Transcripts()
            {
                SerialNumber = MP3HeaderReaderWriter.SerialNumber,
                Classification = MP3HeaderReaderWriter.Classification,
                TargetOffice = MP3HeaderReaderWriter.TargetOffice,
                Priority = MP3HeaderReaderWriter.Priority,
                Language = MP3HeaderReaderWriter.Language,
                Keywords = MP3HeaderReaderWriter.KeyWords,
                Subject = MP3HeaderReaderWriter.Subject,
                Summary = MP3HeaderReaderWriter.Gist,
                Intercepts = { intercept }
            };
        }

        /// <summary>
        /// Deletes an intercept's audio and data files, skipping empty paths and files that do not
        /// exist.
        /// </summary>
        private static void AddInterceptFailed(string interceptAudioPath, string interceptDataPath)
        {
            if (!string.IsNullOrEmpty(interceptAudioPath))
                if (File.Exists(interceptAudioPath)) File.Delete(interceptAudioPath);
            if (!string.IsNullOrEmpty(interceptDataPath))
                if (File.Exists(interceptDataPath)) File.Delete(interceptDataPath);
        }

        /// <summary>
        /// Removes every intercept in the query, with the same database and file clean-up as a
        /// single deletion.
        /// </summary>
        public static void DeleteIntercepts(IQueryable<Intercept> intercepts)
        {
            foreach (Intercept a in intercepts)
            {
                DeleteIntercept(a);
            }
        }

        /// <summary>
        /// Deletes every intercept of a network, then both network folders, so files without a
        /// record in that folder are also removed. Folder deletion errors are ignored.
        /// </summary>
        public static void DeleteInterceptsInNetwork(string networkName)
        {
            IQueryable<Intercept> intercepts = DbAccess.FindInterceptsInNetwork(networkName);
            foreach (Intercept in1 in intercepts)
            {
                DeleteIntercept(in1);
            }
            string interceptsFolder = Helpers.AppStorageHelper.GetStorageLocationPath(Helpers.StorageLocation.Intercepts);
            interceptsFolder = System.IO.Path.Combine(interceptsFolder, networkName);
            if (System.IO.Directory.Exists(interceptsFolder))
            {
                try{System.IO.Directory.Delete(interceptsFolder, true);}catch{}
            }
            string scanFolder = Helpers.AppStorageHelper.GetStorageLocationPath(Helpers.StorageLocation.ScanReceiver);
            scanFolder = System.IO.Path.Combine(scanFolder, networkName);
            if (System.IO.Directory.Exists(scanFolder))
            {
                try { System.IO.Directory.Delete(scanFolder, true); }catch{}
            }
        }

        /// <summary>
        /// Removes an intercept from the open editor, its transcript and the database. When this
        /// leaves the transcript with no intercepts, the transcript is removed too, and an editor
        /// showing it is closed. The audio file, the data file and the folder are then deleted,
        /// each ignoring errors, so a locked file does not stop the database removal, which has
        /// already happened.
        /// </summary>
        private static void DeleteIntercept(Intercept intercept)
        {
            Transcripts transcript = intercept.Transcripts;
            if (mp3Editor != null)
            {
                // The editor is told first so it no longer shows an intercept that is about to
                // disappear.
                mp3Editor.RemoveDeletedIntercept(intercept);
            }
            transcript.Intercepts.Remove(intercept);
            DbAccess.RemoveIntercept(intercept);
            if (transcript.Intercepts.Count == 0)
            {
                if ((mp3Editor != null) && (mp3Editor.Transcript.TranscriptId == transcript.TranscriptId))
                {
                    // Closing the editor raises FormClosed, whose handler disposes it and sets
                    // mp3Editor to null.
                    mp3Editor.Close();
                }
                DbAccess.RemoveTranscript(transcript);
            }
            try
            {
                if (File.Exists(intercept.InterceptAudioFile)) File.Delete(intercept.InterceptAudioFile);
            }
            catch (Exception)
            {
            }
            try
            {
                if (File.Exists(intercept.InterceptDataFile)) File.Delete(intercept.InterceptDataFile);
            }
            catch (Exception)
            {
            }
            try
            {
                string dir = Path.GetDirectoryName(intercept.InterceptAudioFile);
                // The folder is removed only when it holds no files; subfolders do not count, and
                // the recursive delete removes them too.
                if (Directory.GetFiles(dir).Length == 0) Directory.Delete(dir, true);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Looks the intercept up by audio file name within the site and deletes it as
        /// DeleteIntercept does.
        /// </summary>
        public static void DeleteRecord(string siteName, string audioFileName)
        {
            Intercept intercept = DbAccess.FindInterceptByAudioFileName(audioFileName, siteName);
            DeleteIntercept(intercept);
        }

        public static bool HasRecord(DateTime dtgTime, string siteName)
        {
            return DbAccess.HasIntercept(dtgTime, siteName);
        }

        /// <summary>
        /// Writes a zip with an XML manifest plus every intercept's audio and data file. The
        /// manifest has one entry per transcript, with its speakers once and all its intercepts in
        /// the query. For example, three intercepts where two share transcript T1 give two entries,
        /// T1 with two intercepts. An empty query writes no zip and raises no event.
        /// </summary>
        public static void ExportForArchive(IQueryable<Intercept> intercepts, string outputPath)
        {
            Dictionary<Guid, TranscriptXMLExtension> transcriptList = new Dictionary<Guid, TranscriptXMLExtension>();
            foreach (Intercept intercept in intercepts)
            {
                // Speakers are added only when a transcript is first seen, so a transcript with
                // several intercepts does not repeat its speakers.
                if (!transcriptList.ContainsKey(intercept.TranscriptId))
                {
                    Transcripts transcript = intercept.Transcripts;
                    TranscriptXMLExtension transcriptExtension = TranscriptXMLExtension.MakeNewTranscriptXMLExtension( transcript);
                    foreach (Speakers speaker in transcript.Speakers)
                    {
                        transcriptExtension.xmlSpeakerExtensionList.Add(SpeakerXMLExtension.MakeNewSpeakerXMLExtension(speaker));
                    }
                    transcriptExtension.xmlInterceptExtensionList.Add(InterceptXMLExtension.MakeNewInterceptXMLExtension(intercept));
                    transcriptList.Add(transcript.TranscriptId, transcriptExtension);
                }
                else
                {
                    transcriptList[intercept.TranscriptId].xmlInterceptExtensionList.Add(InterceptXMLExtension.MakeNewInterceptXMLExtension(intercept));
                }
            }
            if (transcriptList.Count > 0)
            {
                // The manifest is written to the temp storage under the fixed name "manifest",
                // which the import methods look for after extraction.
                string manifest = SerializationHelper<TranscriptXMLExtension[]>.Serialize(transcriptList.Values.ToArray());
                string manifestPath = Helpers.AppStorageHelper.GetStorageFilePath(Helpers.StorageLocation.Temp, "manifest",Helpers.StorageFileTypes.Manifest);
                Helpers.FileSystemHelper.WriteText(manifestPath, manifest);
                List<string> zipFileList = new List<string>();
                zipFileList.Add(manifestPath);
                // The query is enumerated a second time to collect the file paths that go into the
                // zip beside the manifest.
                foreach (Intercept in1 in intercepts)
                {
                    zipFileList.Add(in1.InterceptAudioFile);
                    if (!String.IsNullOrEmpty(in1.InterceptDataFile))
                    {
                        zipFileList.Add(in1.InterceptDataFile);
                    }
                }
                Helpers.Zip.GenerateZipFile(outputPath, new System.Collections.ArrayList(zipFileList));
                if (DataExportSuccess != null) DataExportSuccess(null, null);
            }
        }

        /// <summary>
        /// Imports several exported zips as one new site. The first zip supplies the records and
        /// recordings that are kept. The other zips only add their bearing data to matching
        /// sidecars of the first. Returns false when nothing new is left to import, when the new
        /// site already has data in the imported time range, or on any exception, which is logged
        /// and shown. The whole temp storage is deleted at the end in every case.
        /// </summary>
        public static bool MergeDataFromMultipleSystems(string[] inputPaths, string newSiteName)
        {
            bool result = false;
            try
            {
                string[] expandedZips = new string[inputPaths.Length];
                string[] manifestFiles = new string[inputPaths.Length];
                int index = 0;

                for (index = 0; index < inputPaths.Length; index++)
                {
                    // Each zip is expanded into temp\<zip name without extension>, so two inputs
                    // with the same name share one folder.
                    string filenamenoext = Path.GetFileNameWithoutExtension(inputPaths[index]);
                    expandedZips[index] = Helpers.AppStorageHelper.GetFullStoragePath(Helpers.StorageLocation.Temp, filenamenoext);
                    manifestFiles[index] = Helpers.AppStorageHelper.GetFullStoragePath(Helpers.StorageLocation.Temp, Path.Combine(filenamenoext, "manifest"), Helpers.StorageFileTypes.Manifest);
                }
                string expandedSiteName = Helpers.AppStorageHelper.GetFullStoragePath(Helpers.StorageLocation.Temp, newSiteName);
                System.IO.Directory.CreateDirectory(expandedSiteName);

                List<TranscriptXMLExtension>[] mergedTranscripts = new List<TranscriptXMLExtension>[inputPaths.Length];
                List<List<Transcripts>> allTranscriptLists = new List<List<Transcripts>>();
                for (index = 0; index < inputPaths.Length; index++)
                {
                    mergedTranscripts[index] = new List<TranscriptXMLExtension>();
                    allTranscriptLists.Add(new List<Transcripts>());
                }
                //import manifest and merge them
                index = 0;
                // Manifests are read in input order, keeping index 0 as the first system and the
                // base for the merge.
                foreach (string fileName in inputPaths)
                {
                    Helpers.Zip.ExtractZipFile(fileName, expandedZips[index]);
                    TranscriptXMLExtension[] transcriptExtensions = SerializationHelper<TranscriptXMLExtension[]>.Deserialize(Helpers.FileSystemHelper.ReadText(manifestFiles[index]));
                    mergedTranscripts[index].AddRange(transcriptExtensions);
                    index++;
                }

                index = 0;
                foreach (List<TranscriptXMLExtension> tl in mergedTranscripts)
                {
                    foreach (var t in tl)
                    {
                        // Each transcript keeps only the first intercept from its manifest entry,
                        // and entries without intercepts are skipped.
                        if (t.xmlInterceptExtensionList.Count > 0)
                        {
                            Transcripts transcript = TranscriptXMLExtension.MakeNewTranscript(t);
                            foreach (var s in t.xmlSpeakerExtensionList)
                            {
                                transcript.Speakers.Add(SpeakerXMLExtension.MakeNewSpeaker(s));
                            }
                            Intercept intercept = InterceptXMLExtension.MakeNewIntercept(t.xmlInterceptExtensionList.First());
                            transcript.Intercepts.Add(intercept);
                            allTranscriptLists[index].Add(transcript);
                        }
                    }
                    index++;
                }

                // Transcripts whose id is already in the database are dropped from every list, so
                // the merge never re-imports a known transcript.
                List<Transcripts> existingTranscripts = new List<Transcripts>();
                foreach (List<Transcripts> transcriptList in allTranscriptLists)
                {
                    foreach (Transcripts t in transcriptList)
                    {
                        if (DbAccess.FindTranscriptByID(t.TranscriptId) != null)
                        {
                            existingTranscripts.Add(t);
                        }
                    }
                    foreach (Transcripts t in existingTranscripts)
                    {
                        transcriptList.Remove(t);
                    }
                }
                // The first input becomes the base, and the rest stay in allTranscriptLists in
                // input order to be merged into it.
                List<Transcripts> baseTranscripts = allTranscriptLists.First();
                allTranscriptLists.Remove(allTranscriptLists.First());
                foreach (Transcripts transcript in baseTranscripts)
                {
                    Intercept intercept = transcript.Intercepts[0];
                    // The base files are moved from their extracted folder into temp\<new site>,
                    // where the sidecar merge below reads and writes them.
                    string oldAudioFileName = Path.Combine(expandedZips[0], Path.GetFileName(intercept.InterceptAudioFile));
                    string newAudioFileName = Path.Combine(expandedSiteName, Path.GetFileName(intercept.InterceptAudioFile));
                    File.Move(oldAudioFileName, newAudioFileName);
                    if (!String.IsNullOrEmpty(intercept.InterceptDataFile))
                    {
                        string oldDataFileName = Path.Combine(expandedZips[0], Path.GetFileName(intercept.InterceptDataFile));
                        string newDataFileName = Path.Combine(expandedSiteName, Path.GetFileName(intercept.InterceptDataFile));
                        File.Move(oldDataFileName, newDataFileName);
                        intercept.InterceptDataFile = newDataFileName;
                    }
                    intercept.SiteName = newSiteName;
                    intercept.InterceptAudioFile = newAudioFileName;
                    // Waits until the moved audio file, and the data file if there is one, can be
                    // seen on disk before going on.
                    while(!(File.Exists(newAudioFileName) && (String.IsNullOrEmpty(intercept.InterceptDataFile) || File.Exists(intercept.InterceptDataFile))))
                    {
                        System.Threading.Thread.Sleep(1);
                    }
                }
                // Index 1 is the second input, so expandedZips[index] stays aligned with
                // allTranscriptLists.First() as each list is used and removed.
                index = 1;
                while (allTranscriptLists.Count > 0)
                {
                    foreach (var baseT in baseTranscripts)
                    {
                        foreach (Intercept baseIntercept in baseT.Intercepts)
                        {
                            foreach (var othertranscript in allTranscriptLists.First())
                            {
                                Intercept otherIntercept = othertranscript.Intercepts[0];
                                // Two intercepts are taken as the same signal when both have
                                // sidecars and equal frequencies, and the other starts between one
                                // second before the base start and the base stop. The stop is
                                // excluded. For example, with base 10:00:00 to 10:00:30, other
                                // starts at 09:59:59.5 and 10:00:29 match, and 10:00:30 does not.
                                if (!String.IsNullOrEmpty(baseIntercept.InterceptDataFile) && !String.IsNullOrEmpty(otherIntercept.InterceptDataFile) &&
                                    baseIntercept.Frequency == otherIntercept.Frequency && otherIntercept.DTGUpTime >= (baseIntercept.DTGUpTime - TimeSpan.FromSeconds(1)) && otherIntercept.DTGUpTime < baseIntercept.DTGDownTime)
                                {
                                    string baseSidecarFileName = System.IO.Path.Combine(expandedSiteName, Path.GetFileName(baseIntercept.InterceptDataFile));
                                    // A sidecar holds two consecutive serialized objects, a
                                    // bearing list and a list of geo sources, and they must be
                                    // read in that order. The binder throws for any type outside
                                    // its list, which aborts the merge into the outer catch.
                                    IFormatter formatter = new BinaryFormatter { Binder = new SidecarBinder() };
                                    BindingList<DisplayBearing> displayBearings;
                                    List<GeoSource> geoSources;
                                    // The base sidecar is read again for every match, so bearings
                                    // from several matching intercepts build up in the same file.
                                    using (Stream stream = new FileStream(baseSidecarFileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                                    {
                                        displayBearings = (BindingList<DisplayBearing>)formatter.Deserialize(stream);
                                        geoSources = (List<GeoSource>)formatter.Deserialize(stream);
                                    }
                                    string otherSidecarFileName = System.IO.Path.Combine(expandedZips[index], Path.GetFileName(otherIntercept.InterceptDataFile));

                                    BindingList<DisplayBearing> otherDisplayBearings;
                                    List<GeoSource> otherGeosources;
                                    using (Stream otherstream = new FileStream(otherSidecarFileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                                    {
                                        otherDisplayBearings = (BindingList<DisplayBearing>)formatter.Deserialize(otherstream);
                                        otherGeosources = (List<GeoSource>)formatter.Deserialize(otherstream);
                                    }
                                    // Every bearing from the other system is appended, even if it
                                    // repeats one already in the base sidecar.
                                    foreach (DisplayBearing d in otherDisplayBearings)
                                    {
                                        displayBearings.Add(d);
                                    }
                                    foreach (var geoSource in otherGeosources)
                                    {
                                        // Geo sources are kept unique by Guid, and sources from
                                        // the other system with no bearings are left out.
                                        if (!geoSources.Any(x => x.Guid == geoSource.Guid))
                                        {
                                            if(geoSource.BearingList.Count>0) geoSources.Add(geoSource);
                                        }
                                    }
                                    // Bearings are sorted by time so the merged list reads as one
                                    // timeline.
                                    displayBearings = new BindingList<DisplayBearing>(displayBearings.OrderBy(x=>x.DTG).ToList());
                                    if (displayBearings.Count > 0)
                                    {
                                        formatter = new BinaryFormatter();
                                        // The file is rewritten in the same order it was read,
                                        // bearings first, then geo sources.
                                        using (FileStream stream = new FileStream(baseSidecarFileName, FileMode.Create, FileAccess.Write, FileShare.None))
                                        {
                                            formatter.Serialize(stream, displayBearings);
                                            formatter.Serialize(stream, geoSources);
                                        }

                                    }
                                }
                            }
                        }
                    }
                    allTranscriptLists.Remove(allTranscriptLists.First());
                    index++;                    
                }
                if (baseTranscripts.Count > 0)
                {
                    // The overlap check covers the span from the earliest base start to the latest
                    // base stop.
                    DateTime earliestUpTime = DateTime.MaxValue, latestDownTime=DateTime.MinValue;
                    foreach(Transcripts t in baseTranscripts)
                    {
                        if(t.Intercepts[0].DTGUpTime < earliestUpTime)
                        {
                            earliestUpTime = t.Intercepts[0].DTGUpTime;
                        }
                        if (t.Intercepts[0].DTGDownTime > latestDownTime)
                        {
                            latestDownTime = t.Intercepts[0].DTGDownTime;
                        }
                    }
                    SearchBucket bucket = new SearchBucket() { SiteName = newSiteName };
                    bucket.DtgRangeStart = earliestUpTime;
                    bucket.DtgRangeEnd = latestDownTime;
                    // Any intercept already stored under the new site name in that span blocks the
                    // whole import, and nothing is added to the database.
                    TranscriptSearchResults remainingIntercepts = new TranscriptSearchResults() { Results = DbAccess.Search(bucket).ToExtendedInterceptList(), TotalCount = DbAccess.TotalNumberOfIntercepts };
                    if (remainingIntercepts.Results.Count > 0)
                    {
                        MessageBox.Show("There is overlapping data in the date time range of the imported data.\rRemove the overlapping data from the database or change the import system name", "Data Import Error");
                        result = false;
                    }
                    else
                    {
                        foreach (Transcripts t in baseTranscripts)
                        {
                            // Transcripts are added without saving each one. ImportRecord then
                            // moves the files and updates the intercept paths before the single
                            // Save, so the stored paths are the final ones.
                            DbAccess.AddTranscript(t, false);
                            Intercept intercept =t.Intercepts[0];
                            ImportRecord(intercept, intercept.InterceptAudioFile, intercept.InterceptDataFile);
                        }
                        DbAccess.Save();
                        result = true;
                    }
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception exc)
            {
                ExceptionLogger.LogException(exc);
                MessageBox.Show(exc.Message, "Exception");
                result = false;
            }
            try
            {
                // The entire temp storage is removed, including any other files in it, and errors
                // here do not change the result.
                System.IO.Directory.Delete(Helpers.AppStorageHelper.GetFullStoragePath(Helpers.StorageLocation.Temp, string.Empty), true);
            }
            catch (Exception exc2)
            {
            }
            return result;
        }

        /// <summary>
        /// Imports one exported zip. A transcript is reused when its id already exists, and
        /// otherwise created with its speakers. An intercept is skipped when one with the same site
        /// name and start time is already stored. Only new intercepts have their files moved into
        /// storage. The database is saved once at the end, and a failing step throws to the caller.
        /// </summary>
        public static void ImportForArchive(string inputPath)
        {
            string expendedZip = Helpers.AppStorageHelper.GetFullStoragePath(Helpers.StorageLocation.Temp, string.Empty);
            string manifestFile = Helpers.AppStorageHelper.GetFullStoragePath(Helpers.StorageLocation.Temp,
                "manifest",Helpers.StorageFileTypes.Manifest);
            Helpers.Zip.ExtractZipFile(inputPath, expendedZip);
            TranscriptXMLExtension[] transcriptExtensions =
                SerializationHelper<TranscriptXMLExtension[]>.Deserialize(Helpers.FileSystemHelper.ReadText(manifestFile));

            // The manifest is deleted after reading so it is not left in the temp folder next to
            // the recordings.
            Helpers.FileSystemHelper.DeleteFile(manifestFile);
            foreach (TranscriptXMLExtension transcriptExtension in transcriptExtensions)
            {
                Transcripts transcript = DbAccess.FindTranscriptByID(transcriptExtension.TranscriptId);
                if (transcript == null)
                {
                    transcript = TranscriptXMLExtension.MakeNewTranscript(transcriptExtension);
                    foreach (var s in transcriptExtension.xmlSpeakerExtensionList)
                    {
                        transcript.Speakers.Add(SpeakerXMLExtension.MakeNewSpeaker(s));
                    }
                    // A new transcript is added only when it brings intercepts, so an empty
                    // manifest entry leaves no orphan transcript.
                    if (transcriptExtension.xmlInterceptExtensionList.Count > 0)
                    {
                        DbAccess.AddTranscript(transcript, false);
                    }
                }

                foreach (InterceptXMLExtension interceptExtension in transcriptExtension.xmlInterceptExtensionList)
                {
                    Intercept intercept = DbAccess.FindInterceptsBySiteNameAndDate(interceptExtension.DtgUpTime, interceptExtension.SiteName);
                    if (intercept == null)
                    {
                        intercept = InterceptXMLExtension.MakeNewIntercept(interceptExtension);
                        transcript.Intercepts.Add(intercept);
                        string audioFileName = Path.GetFileName(intercept.InterceptAudioFile);
                        audioFileName = Path.Combine(expendedZip, audioFileName);
                        // GetFileName returns null or empty for an intercept without a data file,
                        // and that empty name tells ImportRecord there is no sidecar to move.
                        string dataFileName = Path.GetFileName(intercept.InterceptDataFile);
                        if (!String.IsNullOrEmpty(dataFileName))
                        {
                            dataFileName = Path.Combine(expendedZip, dataFileName);
                        }
                        ImportRecord(intercept, audioFileName, dataFileName);
                    }
                }
            }
            DbAccess.Save();
            if (DataImportSuccess != null) DataImportSuccess(null, null);
        }

        /// <summary>
        /// Keeps a single editor window: the first call creates it and hooks FormClosed, and later
        /// calls switch the open editor to the given transcript.
        /// </summary>
        static public void ShowMP3HeaderEditor(Transcripts transcript)
        {
            if (mp3Editor == null)
            {
                mp3Editor = new MP3HeaderEditor(transcript);
                mp3Editor.FormClosed += new FormClosedEventHandler(mp3Editor_FormClosed);
            }
            else
            {
                mp3Editor.Transcript = transcript;
            }
            mp3Editor.Show();
            mp3Editor.BringToFront();
        }

        /// <summary>
        /// Finds the intercept by site and start time, opens its transcript in the editor and
        /// highlights it; FindInterceptsBySiteNameAndDate must find a match.
        /// </summary>
        static public void EditTransript(string siteName, DateTime dt)
        {
            Intercept intercept = DbAccess.FindInterceptsBySiteNameAndDate(dt, siteName);
            ShowMP3HeaderEditor(intercept.Transcripts);
            mp3Editor.HighlightIntercept(intercept);
        }

        /// <summary>
        /// Disposes the closed editor and sets the field to null, which makes IsEditingMP3 false
        /// and lets ShowMP3HeaderEditor create a new one.
        /// </summary>
        static void mp3Editor_FormClosed(object sender, FormClosedEventArgs e)
        {
            mp3Editor.Dispose();
            mp3Editor = null;
        }

        static public bool IsEditingMP3
        {
            get
            {
                return (mp3Editor != null);
            }
        }

        /// <summary>
        /// Sends the intercept as sender and its audio path as the file name; a null intercept does
        /// nothing.
        /// </summary>
        static public void Playback(Intercept intercept)
        {
            if (intercept == null) return;
            if (PlaybackSelected != null)
            {
                PlaybackSelected(intercept, intercept.InterceptAudioFile);
            }
        }

        /// <summary>
        /// Adds the intercept to the open editor only when both the intercept and the editor exist.
        /// </summary>
        static public void AddInterceptToDisplayedTranscript(string networkName, string audioFileName)
        {
            Intercept intercept = DbAccess.FindInterceptByNetworkAndFileName(networkName, audioFileName);
            if ((intercept != null) & (mp3Editor != null))
                mp3Editor.AddInterceptToDisplayedTranscript(intercept);
        }

        /// <summary>
        /// Writes intercepts to XML using a dictionary that maps property names to element names.
        /// The keys "Intercepts" and "Intercept" name the root and item elements, "Transcript"
        /// nests the intercept's transcript with its own dictionary, and "Speakers" nests each
        /// speaker. Every other key is read by reflection, and keys that match no property are
        /// skipped, so the dictionary decides both the fields and their order.
        /// </summary>
        static public void ExportInterceptsXML(IQueryable<Intercept> intercepts, DataDictionary lookupDict, string fileName)
        {
            XElement root;
            var output = new XDocument(new XDeclaration("1.0", "utf-16", "yes"),
                root = new XElement(lookupDict.InterceptDictionary["Intercepts"]));

            foreach (Intercept intercept in intercepts)
            {
                XElement interceptElement;
                root.Add(interceptElement = new XElement(lookupDict.InterceptDictionary["Intercept"]));
                foreach (KeyValuePair<string, string> a in lookupDict.InterceptDictionary)
                {
                    if (a.Key == "Intercept" || a.Key == "Intercepts")
                    {
                        continue;
                    }
                    if (a.Key == "Transcript")
                    {
                        Transcripts transcript = intercept.Transcripts;
                        XElement transcriptElement;
                        interceptElement.Add(transcriptElement = new XElement(a.Value));
                        foreach (var key in lookupDict.TranscriptDictionary)
                        {
                            if (key.Key == "Speakers")
                            {
                                XElement speakers;
                                transcriptElement.Add(speakers = new XElement(key.Value));
                                foreach (var s in transcript.Speakers)
                                {
                                    BuildSpeakerNodes(lookupDict, speakers, s);
                                }
                            }
                            else
                            {
                                // Transcript fields are also read by reflection, so a key naming
                                // no transcript property adds nothing.
                                PropertyInfo pi = transcript.GetType().GetProperty(key.Key);
                                if (pi != null)
                                    transcriptElement.Add(new XElement(key.Value, pi.GetValue(transcript, null)));
                            }
                        }
                    }
                    else
                    {
                        PropertyInfo pi = intercept.GetType().GetProperty(a.Key);
                        if (pi != null)
                        {
                            XElement element;
                            object value = pi.GetValue(intercept, null);
                            if (a.Key == "SiteLocation")
                            {
                                // The stored site location is a "lat,lon" string, for example
                                // "12.5,-3.25", and is rewritten in GeographicalLocation's own
                                // text form; a value without two numbers throws.
                                string[] location = ((string)value).Split(new char[] {','});
                                GeographicalLocation gl = new GeographicalLocation(double.Parse(location[0]),double.Parse(location[1])) ;
                                element = new XElement(a.Value, gl.ToString());
                            }
                            else
                            {
                                element = new XElement(a.Value, value);
                            }
                            interceptElement.Add(element);
                        }
                    }
                }
            }
            output.Save(fileName);
        }

        /// <summary>
        /// Adds one speaker element with the child fields listed in the speaker dictionary.
        /// "Speaker" names the element itself, and "SpeakerLocation" is built from latitude and
        /// longitude. A speaker missing either coordinate is written as location (0, 0).
        /// </summary>
        private static void BuildSpeakerNodes(DataDictionary lookupDict, XElement speakersElement, Speakers speaker)
        {
            XElement speakerElement;
            speakersElement.Add(speakerElement = new XElement(lookupDict.SpeakerDictionary["Speaker"]));
            foreach (var s in lookupDict.SpeakerDictionary)
            {
                if (s.Key == "Speaker")
                {
                    continue;
                }
                if (s.Key == "SpeakerLocation")
                {
                    GeographicalLocation gl = new GeographicalLocation(0, 0);
                    if (speaker.Latitude.HasValue && speaker.Longitude.HasValue)
                        gl = new GeographicalLocation(speaker.Latitude.Value, speaker.Longitude.Value);
                    speakerElement.Add(new XElement(s.Value, gl.ToString()));
                }
                else
                {
                    PropertyInfo pi = speaker.GetType().GetProperty(s.Key);
                    if (pi != null)
                        speakerElement.Add(new XElement(s.Value, pi.GetValue(speaker, null)));
                }
            }
        }

        /// <summary>
        /// Copies each intercept whose audio file exists and whose tags can be read into
        /// intercepts\&lt;package&gt; for DF recordings or scanReceiver\&lt;package&gt; for others,
        /// under the base path. The copies are laid out like live recordings, so a rebuild can read
        /// them. The ready event fires whenever the query is not empty, even if no file was copied.
        /// </summary>
        static public void BuildTrainingPackage(IQueryable<Intercept> intercepts, string packageDirectoryName)
        {
            int nIntercepts = 0;
            string interceptFolder = Helpers.AppStorageHelper.BasePath + "\\intercepts\\" + packageDirectoryName;
            string scanFolder = Helpers.AppStorageHelper.BasePath + "\\scanReceiver\\" + packageDirectoryName;
            foreach (Intercept intercept in intercepts)
            {
                string sourceInterceptAudioFile = intercept.InterceptAudioFile;
                if (File.Exists(sourceInterceptAudioFile) && MP3HeaderReaderWriter.GetTagsFromMP3(sourceInterceptAudioFile))
                {
                    string audioFileName = Path.GetFileName(intercept.InterceptAudioFile);
                    if (intercept.SignalSource == "DF Receiver")
                    {
                        // DF intercepts take their sidecar along to the same package folder; scan
                        // intercepts pass an empty data file name so no sidecar is copied.
                        string dataFileName = Path.GetFileName(intercept.InterceptDataFile);
                        audioFileName = Path.Combine(interceptFolder, audioFileName);
                        dataFileName = Path.Combine(interceptFolder, dataFileName);
                        FillInFieldsAndSaveIntercept(packageDirectoryName, intercept, audioFileName, dataFileName);
                        nIntercepts++;
                    }
                    else
                    {
                        string dataFileName = string.Empty;
                        audioFileName = Path.Combine(scanFolder, audioFileName);
                        FillInFieldsAndSaveIntercept(packageDirectoryName, intercept, audioFileName, dataFileName);
                        nIntercepts++;
                    }
                }
            }
            if (intercepts.Count() > 0)
            {
                if (TrainingPackageReady != null) TrainingPackageReady(null, packageDirectoryName);
            }
        }

        /// <summary>
        /// Copies the audio file, and the sidecar if named, overwriting older copies. The copy's
        /// header is then rewritten so its network is the package name and its playback file is the
        /// copied sidecar, or empty. The original files are not changed.
        /// </summary>
        private static void FillInFieldsAndSaveIntercept(string packageDirectoryName, Intercept intercept, string audiofileName, string datafileName)
        {
            Helpers.FileSystemHelper.EnsurePath(Path.GetDirectoryName(audiofileName));
            File.Copy(intercept.InterceptAudioFile, audiofileName, true);
            if (!string.IsNullOrEmpty(datafileName)) File.Copy(intercept.InterceptDataFile, datafileName, true);
            // The tags are read from the copy itself so the header write changes only the package
            // file.
            MP3HeaderReaderWriter.GetTagsFromMP3(audiofileName);
            MP3HeaderReaderWriter.InitializeWrite();
            MP3HeaderReaderWriter.NetworkName = packageDirectoryName;
            MP3HeaderReaderWriter.PlaybackFileName = datafileName;
            WriteMP3FileWithHeader(audiofileName);
        }

        /// <summary>
        /// Writes the current static header state into the file and opens the file to all users, so
        /// later rebuilds from any account can rewrite it.
        /// </summary>
        public static void WriteMP3FileWithHeader(string fileName)
        {
            MP3HeaderReaderWriter.WriteMP3FileWithHeader(fileName);
            Helpers.FileSystemHelper.SetFileAccessForAllUsers(fileName);
        }

        /// <summary>
        /// Lets a .dpf from another system make only the types that a .dpf holds.
        /// </summary>
        private sealed class SidecarBinder : SerializationBinder
        {
            /// <summary>
            /// Every type that may appear in a sidecar's bearing and geo source lists; a name that
            /// resolves to any other type, or to no type, is rejected.
            /// </summary>
            private static readonly Type[] sidecarTypes =
            {
                typeof(BindingList<DisplayBearing>), typeof(List<DisplayBearing>), typeof(DisplayBearing), typeof(Bearing), typeof(Guid),
                typeof(GeographicalLocation), typeof(Latitude), typeof(Latitude.LatDir), typeof(Longitude), typeof(Longitude.LongDir),
                typeof(List<GeoSource>), typeof(GeoSource), typeof(GeoSource.GeoSourceType), typeof(GeoSource.GeoSourceLocality),
                typeof(SignalTrack.Communications.ConnectionStatus), typeof(GeoSourceData), typeof(ComParameters), typeof(List<Bearing>)
            };

            /// <summary>
            /// Resolves the serialized name with Type.GetType. An unresolved name gives null, which
            /// is not in the list, so it is also rejected with the exception.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (!sidecarTypes.Contains(type))
                    throw new SerializationException(typeName + " is not a type of a .dpf file.");
                return type;
            }
        }
    }
}
