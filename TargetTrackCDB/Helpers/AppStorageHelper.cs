/*
 * Builds storage paths under a machine-wide common application data folder and copies, writes,
 * moves, lists and deletes files there through the FileSystemHelper base methods. Paths are built
 * in layers. BasePath gives the root, StorageLocations adds a location subfolder, and callers
 * append a site and identifier folder plus a file name made from the identifier and a type
 * extension. Intercept files land below intercepts\site\identifier\, so listing the intercepts
 * folder returns its subfolders, which under this layout are per-site folders.
 */
namespace TargetTrackCDB.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    public class AppStorageHelper : FileSystemHelper
    {
        /// <summary>
        /// Manifest and TranscriptXml both map to .xml, so for one identifier in one folder these
        /// two types give the same file name. A type missing from this map makes GetFileExtension
        /// throw KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<StorageFileTypes, string> StorageFileExtensions = new Dictionary<StorageFileTypes, string>
        {
            {StorageFileTypes.Data, ".dpf" },
            {StorageFileTypes.Manifest, ".xml" },
            {StorageFileTypes.MP3, ".mp3" },
            {StorageFileTypes.TranscriptXml, ".xml" }
        };

        /// <summary>
        /// Built once when the type initializes, so BasePath is read and its root folder created at
        /// that point; later changes are not picked up. The location subfolders themselves are not
        /// created here.
        /// </summary>
        private static readonly Dictionary<StorageLocation, string> StorageLocations = new Dictionary<StorageLocation, string>
        {
            {StorageLocation.Intercepts, Path.Combine(BasePath, "intercepts")},
            {StorageLocation.Temp, Path.Combine(BasePath, "temp")},
            {StorageLocation.ScanReceiver, Path.Combine(BasePath, "scanReceiver")}
        };

        public static string GetStorageLocationPath(StorageLocation storageLocation)
        {
            return StorageLocations[storageLocation];
        }

        /// <summary>
        /// Example: (Temp, "A1", Data) gives &lt;BasePath&gt;\temp\A1.dpf. This is the same result
        /// as the internal three-argument GetFullStoragePath.
        /// </summary>
        public static string GetFullPath(StorageLocation storageLocation, string dtgIdentifier, StorageFileTypes storageFileType)
        {
            return GetFullStoragePath(storageLocation, dtgIdentifier + GetFileExtension(storageFileType));
        }

        public static string GetFullStoragePath(StorageLocation storageLocation, string path)
        {
            return Path.Combine(GetStorageLocationPath(storageLocation), path);
        }

        internal static string GetFullStoragePath(StorageLocation storageLocation, string dtgIdentifier, StorageFileTypes storageFileTypes)
        {
            return GetFullStoragePath(storageLocation, dtgIdentifier + GetFileExtension(storageFileTypes));
        }

        public static string CopyFileToStorage(string sourceFilePath, string siteName, string dtgIdentifier, StorageFileTypes storageFileTypes)
        {
            // The destination is <BasePath>\intercepts\<site>\<id>\<id><ext>; for example, site
            // North, id A1 and MP3 give ...\intercepts\North\A1\A1.mp3. CopyFile creates the
            // missing folders, and File.Copy throws if the file already exists.
            var destFileName = Path.Combine(siteName + @"\" + dtgIdentifier, (dtgIdentifier + GetFileExtension(storageFileTypes)));
            destFileName = GetFullStoragePath(StorageLocation.Intercepts, destFileName);
            CopyFile(sourceFilePath, destFileName);
            return destFileName;
        }

        public static string WriteTextToStorage(string text, string siteName, string dtgIdentifier, StorageFileTypes storageFileTypes)
        {
            // Uses the same layout as CopyFileToStorage. WriteFile creates the folders and
            // replaces the content of any existing file.
            var destFileName = Path.Combine(siteName + @"\" + dtgIdentifier, (dtgIdentifier + GetFileExtension(storageFileTypes)));
            destFileName = GetFullStoragePath(StorageLocation.Intercepts, destFileName);
            WriteFile(text, destFileName);
            return destFileName;
        }

        internal static string GetStorageFilePath(StorageLocation storageLocation, string siteName, string dtgIdentifier, StorageFileTypes storageFileTypes)
        {
            var path = GetStorageLocationPath(storageLocation);
            path = Path.Combine(path, siteName);
            // Only Intercepts files get the "Left" prefix; every other location gets "Right".
            // Example: (Intercepts, North, A1, MP3) gives ...\intercepts\North\LeftA1.mp3, while
            // Temp gives ...\temp\North\RightA1.mp3. No identifier folder is added here.
            if (storageLocation == StorageLocation.Intercepts)
            {
                path = Path.Combine(path, "Left" + dtgIdentifier + GetFileExtension(storageFileTypes));
            }
            else
            {
                path = Path.Combine(path, "Right" + dtgIdentifier + GetFileExtension(storageFileTypes));
            }
            return path;
        }

        internal static string GetStorageFilePath(StorageLocation storageLocation, string dtgIdentifier, StorageFileTypes storageFileTypes)
        {
            // The identifier serves as both folder and file stem: (Temp, A1, Data) gives
            // <BasePath>\temp\A1\A1.dpf.
            return Path.Combine(
                            Path.Combine(
                                        GetStorageLocationPath(storageLocation),
                                        dtgIdentifier
                                        ),
                             dtgIdentifier + GetFileExtension(storageFileTypes)
                             );
        }

        private static string GetFileExtension(StorageFileTypes storageFileTypes)
        {
            return StorageFileExtensions[storageFileTypes];
        }

        internal static void MoveStorageFiles(StorageLocation sourceLocation, StorageLocation destLocation, string identifier)
        {
            // An empty relative part yields the location folder itself. Only its top-level files
            // are moved into <dest location>\<identifier>, keeping their names. Subfolders stay
            // behind, and a missing source folder makes the listing throw.
            var sourcePath = GetFullStoragePath(sourceLocation, String.Empty);
            var destPath = Path.Combine(GetFullStoragePath(destLocation, identifier));

            var sourceFiles = ListFiles(sourcePath);
            foreach (var file in sourceFiles)
            {
                MoveFile(file, Path.Combine(destPath, new FileInfo(file).Name));
            }
        }

        internal static void DeleteFiles(StorageLocation storageLocation)
        {
            // Removes only the top-level files of the location folder; subfolders and their
            // contents remain.
            var storagePath = GetFullStoragePath(storageLocation, String.Empty);
            var files = ListFiles(storagePath);
            foreach (var file in files)
            {
                DeleteFile(file);
            }
        }

        #region public/external API

        /// <summary>
        /// Get path to the base directory (e.g. the folder where all other data is located).  This varies by project.
        /// </summary>
        public static string BasePath
        {
            get
            {
                // A fixed vendor data subfolder that is appended to the machine-wide application
                // data folder.
                var AlvasBasePath = "Contoso Instruments\\Data";
                var applicationDataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), AlvasBasePath);
                // Runs on every read; the first call that creates the folder also grants built-in
                // Users modify rights on its contents.
                FileSystemHelper.EnsurePath(applicationDataFolder);

                // Always use local CommonAppData systems (TT3.0 and later)
                return applicationDataFolder;
            }
        }


        // Needed to handle new directory model, where both DF and scan receiver files live in the common
        // app data folder.

        /// <summary>
        /// Gets the list of Direction Finder intercept directories.  For TT3.0, DF intercepts are in the CommonApplicationData location.
        /// </summary>
        public static string[] GetDFInterceptDirectories()
        {
            var baseAppPath = BasePath;
            FileSystemHelper.EnsurePath(baseAppPath);
            // This is the same folder as the Intercepts entry in StorageLocations. It is created
            // on demand, so a fresh install returns an empty array instead of throwing. Only
            // immediate subfolders are returned.
            var interceptDir = Path.Combine(baseAppPath, "intercepts");
            FileSystemHelper.EnsurePath(interceptDir);
            return Directory.GetDirectories(interceptDir);
        }

        /// <summary>
        /// Gets the list of scan receiver directories.  For TT 3.0, scan receiver data is in the CommonApplicationData location.
        /// </summary>
        public static string[] GetScanReceiverDirectories()
        {
            var baseAppPath = AppStorageHelper.BasePath;
            FileSystemHelper.EnsurePath(baseAppPath);
            // Mirrors GetDFInterceptDirectories for the scanReceiver folder; only immediate
            // subfolders are returned.
            var scanDir = Path.Combine(baseAppPath, "scanReceiver");
            FileSystemHelper.EnsurePath(scanDir);
            return Directory.GetDirectories(scanDir);
        }


        #endregion
    }
}
