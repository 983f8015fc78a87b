/*
 * Provides byte-array compression helpers plus zip archive creation and extraction on disk, built
 * on SharpZipLib. Compress and Decompress use a bare deflate stream rather than the zip format and
 * undo each other. GenerateZipFile puts the listed files into one archive keyed by file name.
 * ExtractZipFile writes every entry into one target folder after GetEntryDestinationPath checks
 * where it resolves.
 */
using System;
using System.Linq;
using System.Collections;
using System.IO;

using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

namespace TargetTrackCDB.Helpers
{
    public class Zip
    {
        public static byte[] Compress(byte[] bytes)
        {
            var ms = new MemoryStream();
            // Level 9 is the slowest and smallest setting; 131072 is the stream's internal buffer
            // size.
            Stream s = new DeflaterOutputStream(ms, new ICSharpCode.SharpZipLib.Zip.Compression.Deflater(9), 131072);
            s.Write(bytes, 0, bytes.Length);
            // Close flushes the final deflate block and closes ms. ToArray still works on a closed
            // MemoryStream, and without this close it would return incomplete data.
            s.Close();
            return ms.ToArray();
        }

        public static byte[] Decompress(byte[] bytes)
        {
            var s = new InflaterInputStream(new MemoryStream(bytes));

            var writeData = new MemoryStream();

            var data = new Byte[4097];
            var size = 0;

            // Reads in 4097-byte chunks until Read returns 0, so output of any length is
            // collected.
            while (true)
            {
                size = s.Read(data, 0, data.Length);
                if (size > 0)
                    writeData.Write(data, 0, size);
                else
                    break;
            }
            s.Close();
            return writeData.ToArray();
        }

        public static void GenerateZipFile(string zipFilePath, ArrayList files)
        {
            int FileRead;
            ZipOutputStream ZipStream = new ZipOutputStream(File.Create(zipFilePath));
            try
            {
                ZipStream.SetLevel(5);
                // Null items are skipped, and each other item is used as a path through ToString.
                // Only the file name becomes the entry name, so folder structure is dropped and
                // equal names from different folders map to the same entry name.
                foreach (object item in files)
                {
                    FileStream streamReader = null;
                    if (item != null)
                    {
                        string filePath = item.ToString();
                        try
                        {
                            ZipEntry ZipEntryObj = new ZipEntry(Path.GetFileName(filePath));
                            // The entry time is the moment of zipping, not the file's modification
                            // time.
                            ZipEntryObj.DateTime = DateTime.Now;
                            ZipStream.PutNextEntry(ZipEntryObj);
                            streamReader = File.OpenRead(filePath);
                            byte[] byteBuffer = new byte[2049];
                            FileRead = streamReader.Read(byteBuffer, 0, byteBuffer.Length);
                            while (FileRead > 0)
                            {
                                ZipStream.Write(byteBuffer, 0, FileRead);
                                FileRead = streamReader.Read(byteBuffer, 0, byteBuffer.Length);
                            }
                            streamReader.Close();
                        }
                        catch (Exception ex)
                        {
                            // Rethrown as a plain Exception that carries only the message, so
                            // callers cannot catch specific IO exception types.
                            throw new Exception(ex.Message);
                        }
                        finally
                        {
                            if (streamReader != null) streamReader.Close();
                        }
                    }
                }
            }
            finally
            {
                // Closing the zip stream writes the archive's central directory and closes the
                // file created above.
                ZipStream.Close();
            }
        }

        public static void ExtractZipFile(string zipFilePath, string targetPath)
        {
            ZipFile ZipFileObj = null;
            int FileRedSize = 0;
            try
            {
                ZipFileObj = new ZipFile(File.Open(zipFilePath, FileMode.Open));
                foreach (ZipEntry ZipEntryObj in ZipFileObj)
                {
                    String ZipFileName = ZipEntryObj.Name;
                    //Get the data stream
                    System.IO.Stream ZipInputStream = ZipFileObj.GetInputStream(ZipEntryObj);
                    //Creating target path
                    targetPath = FileSystemHelper.EnsurePath(targetPath);
                    string destFilePath = GetEntryDestinationPath(targetPath, ZipFileName);
                    // FileMode.Create replaces an existing file of the same name.
                    FileStream fs = new FileStream(destFilePath, FileMode.Create);
                    byte[] byteBuffer = new byte[2049];
                    FileRedSize = ZipInputStream.Read(byteBuffer, 0, byteBuffer.Length);
                    while (FileRedSize > 0)
                    {
                        fs.Write(byteBuffer, 0, FileRedSize);
                        FileRedSize = ZipInputStream.Read(byteBuffer, 0, byteBuffer.Length);
                    }
                    fs.Close();
                    ZipInputStream.Close();
                }
            }

            catch (ZipException ex)
            {
                // A ZipException is kept as the inner exception. Any other failure, including the
                // IOException from GetEntryDestinationPath, is rewrapped with its message only.
                throw new Exception(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                if (ZipFileObj != null) ZipFileObj.Close();
            }
        }

        private static string GetEntryDestinationPath(string targetPath, string entryName)
        {
            // The trailing separator is added so that a sibling such as C:\out2 does not pass the
            // prefix check for C:\out.
            string targetRoot = Path.GetFullPath(targetPath);
            if (!targetRoot.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                targetRoot += Path.DirectorySeparatorChar;
            }
            // Example: target C:\out with entry a.txt resolves to C:\out\a.txt and passes, while
            // entry ..\b.txt resolves to C:\b.txt and throws. The comparison ignores case.
            string destFilePath = Path.GetFullPath(targetPath + @"\" + entryName);
            if (!destFilePath.StartsWith(targetRoot, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException("Zip entry '" + entryName + "' is outside the target directory.");
            }
            return destFilePath;
        }
    }
}
