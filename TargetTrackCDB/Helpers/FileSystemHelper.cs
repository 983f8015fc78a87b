/*
 * Thin wrappers over System.IO. The write, copy and move helpers, all except AppendText, first
 * create the destination's parent folder through EnsurePath. Folders that EnsurePath creates get
 * an inheritable modify grant for built-in Users, so files later placed in them are usable by
 * every local account.
 */
namespace TargetTrackCDB.Helpers
{
    using System.IO;
    using System.Security.AccessControl;
    using System.Security.Principal;

    public class FileSystemHelper
    {
        public static string GetFullPath(string partialPath)
        {
            return Path.GetFullPath(partialPath);

        }

        protected static void MoveFile(string sourceFileName, string destFileName)
        {
            var destDirName = new FileInfo(destFileName).DirectoryName;
            EnsurePath(destDirName);
            // File.Move does not overwrite, so an existing destination file makes this throw.
            File.Move(sourceFileName, destFileName);
        }

        protected static void CopyFile(string sourceFileName, string destFileName)
        {
            var destDirName = new FileInfo(destFileName).DirectoryName;
            EnsurePath(destDirName);
            // There is no overwrite here: copying onto an existing file throws IOException.
            File.Copy(sourceFileName, destFileName);
        }

        protected static void WriteFile(string text, string path)
        {
            var destDirName = new FileInfo(path).DirectoryName;
            EnsurePath(destDirName);
            File.WriteAllText(path, text);
        }

        protected static void AppendFile(string text, string path)
        {
            var destDirName = new FileInfo(path).DirectoryName;
            EnsurePath(destDirName);
            File.AppendAllText(path, text);
        }

        protected static string[] ListFiles(string path)
        {
            // Returns top-level files only; subfolders are not searched.
            return Directory.GetFiles(path);
        }

        public static void DeleteFile(string path)
        {
            // File.Delete does nothing when the file is absent, but it throws if the folder is
            // missing.
            File.Delete(path);
        }

        public static void AppendText(string path, string text)
        {
            // Unlike AppendFile, this does not create the parent folder, so a missing folder
            // throws DirectoryNotFoundException.
            File.AppendAllText(path, text);
        }

        public static string ReadText(string path)
        {
            return File.ReadAllText(path);
        }

        public static void WriteText(string path, string contents)
        {
            var destDirName = new FileInfo(path).DirectoryName;
            EnsurePath(destDirName);
            File.WriteAllText(path, contents);
        }

        public static bool FileExists(string path)
        {
            return File.Exists(path);
        }

        public static string EnsurePath(string path)
        {
            // Returns the created folder's full path, but an existing path is returned exactly as
            // passed, possibly relative. The access grant is applied only on creation, so folders
            // that already exist keep their rights.
            if (!Directory.Exists(path))
            {
                var di = Directory.CreateDirectory(path);
                SetDirectoryAccessForAllUsers(di);
                return di.FullName;
            }
            return path;
        }

        public static void SetDirectoryAccessForAllUsers(DirectoryInfo directoryInfo)
        {
            // NTFS access rules exist only on Windows; elsewhere the folder keeps its file system rights.
            if (System.Environment.OSVersion.Platform != System.PlatformID.Win32NT) return;
            // For local CommonApplicationData file access in TT3.0 and later.
            SecurityIdentifier user = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
            bool modified;
            DirectorySecurity security = directoryInfo.GetAccessControl();
            // InheritOnly with both inherit flags means the modify right flows to files and
            // subfolders created inside, not to this folder itself.
            AccessRule uar = new FileSystemAccessRule(user, FileSystemRights.Modify,
                    InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit,
                    PropagationFlags.InheritOnly, AccessControlType.Allow);
            // Add merges with any matching rule rather than replacing rules; the modified flag is
            // not used.
            security.ModifyAccessRule(AccessControlModification.Add, uar, out modified);
            directoryInfo.SetAccessControl(security);
        }
        
        
        public static void SetFileAccessForAllUsers(string fileName)
        {
            FileInfo file = new FileInfo(fileName);
            // Does nothing for a missing file or on a non-Windows platform; otherwise it grants
            // built-in Users full control on this one file.
            if (file.Exists && System.Environment.OSVersion.Platform == System.PlatformID.Win32NT)
            {
                bool modified;
                SecurityIdentifier userSID = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
                FileSecurity security = file.GetAccessControl();
                AccessRule rule = new FileSystemAccessRule(userSID, FileSystemRights.FullControl, AccessControlType.Allow);
                security.ModifyAccessRule(AccessControlModification.Add, rule, out modified);
                file.SetAccessControl(security);
            }
        }

 
    }
}
