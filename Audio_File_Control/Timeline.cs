using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Alvas.Audio;
using Galtebex.GaltebexData;

namespace Audio_File_Control
{
    /// <summary>
    /// The recordings of one directory on a time axis: each MP3 from the start time in its header
    /// (or, without one, in its "Left/Right yyyyMMdd-HHmmss" name) for its decoded length, plus
    /// the recording still being written. The index is saved per directory under the user's
    /// application data, so a rebuild reads only the files that are new or changed.
    /// </summary>
    public class Timeline
    {
        private readonly string directory;
        private readonly List<AudioFileInfo> files = new List<AudioFileInfo>();
        private readonly Dictionary<string, AudioFileInfo> saved = new Dictionary<string, AudioFileInfo>();

        public event EventHandler FileDeleted;

        /// <summary>
        /// The recording in progress: a temp WAV, named by its full path, whose duration grows.
        /// </summary>
        public AudioFileInfo TempAudioFile { get; set; }

        public Timeline(string directory)
        {
            this.directory = directory;
            if (File.Exists(SavedFile))
            {
                foreach (string[] f in File.ReadAllLines(SavedFile).Select(l => l.Split('\t')))
                {
                    DateTime start = new DateTime(long.Parse(f[2]));
                    int duration = int.Parse(f[3]);
                    saved[f[0] + "\t" + f[1]] = new AudioFileInfo(f[0], start, duration, start.AddMilliseconds(duration), double.Parse(f[4], CultureInfo.InvariantCulture));
                }
            }
            RebuildTimeLine();
        }

        private string SavedFile
        {
            get
            {
                string name = string.Join("_", Path.GetFullPath(directory).Split(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar, Path.VolumeSeparatorChar));
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Corvane Labs\\TargetTrack", name + ".timeline");
            }
        }

        /// <summary>
        /// A snapshot of the finished recordings, in time order.
        /// </summary>
        public IEnumerable<AudioFileInfo> AudioFileInfoList
        {
            get
            {
                lock (files)
                {
                    return files.ToArray();
                }
            }
        }

        /// <summary>
        /// The file under the time and the offset into it, or an empty position.
        /// </summary>
        public AudioFilePosition GetAudio(DateTime time)
        {
            AudioFileInfo temp = TempAudioFile;
            foreach (AudioFileInfo afi in new[] { temp }.Concat(AudioFileInfoList))
            {
                if (afi != null && time >= afi.StartTime && time < afi.StartTime.AddMilliseconds(afi.DurationInMS))
                {
                    return new AudioFilePosition(afi.FileName, (int)(time - afi.StartTime).TotalMilliseconds);
                }
            }
            return new AudioFilePosition("", 0);
        }

        public void AddRecorded(string fullPath)
        {
            AudioFileInfo afi = Read(fullPath);
            if (afi != null)
            {
                lock (files)
                {
                    files.RemoveAll(f => f.FileName == afi.FileName);
                    files.Add(afi);
                    files.Sort((a, b) => a.StartTime.CompareTo(b.StartTime));
                }
            }
        }

        /// <summary>
        /// Indexes the directory again; raises FileDeleted when a file listed before is gone.
        /// </summary>
        public void RebuildTimeLine()
        {
            List<AudioFileInfo> found = new List<AudioFileInfo>();
            if (Directory.Exists(directory))
            {
                foreach (string path in Directory.GetFiles(directory, "*.mp3").OrderBy(p => p))
                {
                    AudioFileInfo afi;
                    if (!saved.TryGetValue(SavedKey(path), out afi))
                    {
                        afi = Read(path);
                    }
                    if (afi != null)
                    {
                        found.Add(afi);
                    }
                }
            }
            bool deleted;
            lock (files)
            {
                deleted = files.Any(f => !found.Any(n => n.FileName == f.FileName));
                files.Clear();
                files.AddRange(found.OrderBy(f => f.StartTime));
            }
            if (deleted && FileDeleted != null)
            {
                FileDeleted(this, EventArgs.Empty);
            }
        }

        public void SaveTimeLine()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SavedFile));
            File.WriteAllLines(SavedFile, AudioFileInfoList.Where(f => File.Exists(Path.Combine(directory, f.FileName))).Select(f =>
                SavedKey(Path.Combine(directory, f.FileName)) + "\t" + f.StartTime.Ticks + "\t" + f.DurationInMS + "\t" + f.Frequency.ToString(CultureInfo.InvariantCulture)));
        }

        private static string SavedKey(string path)
        {
            return Path.GetFileName(path) + "\t" + File.GetLastWriteTimeUtc(path).Ticks;
        }

        /// <summary>
        /// The entry of one MP3, or null when it cannot be read.
        /// </summary>
        private static AudioFileInfo Read(string path)
        {
            try
            {
                MP3HeaderReaderWriter.GetTagsFromMP3(path);
                DateTime start = MP3HeaderReaderWriter.DTG;
                double frequency = MP3HeaderReaderWriter.Frequency;
                string name = Path.GetFileNameWithoutExtension(path);
                if (start == DateTime.MinValue)
                {
                    start = DateTime.ParseExact(name.Substring(name.Length - 15), "yyyyMMdd-HHmmss", CultureInfo.InvariantCulture);
                }
                Mp3Reader reader = new Mp3Reader(File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
                int duration = reader.GetDurationInMS();
                reader.Close();
                return new AudioFileInfo(Path.GetFileName(path), start, duration, start.AddMilliseconds(duration), frequency);
            }
            catch (Exception e)
            {
                Console.WriteLine("Timeline: " + path + " skipped. " + e.Message);
                return null;
            }
        }
    }
}
