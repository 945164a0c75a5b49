namespace Brimeto.Xnp.Common.HelpClasses
{
    using System;
    using System.IO;
    using ICSharpCode.SharpZipLib.Core;
    using ICSharpCode.SharpZipLib.Zip;

    /// <summary>
    /// Help class to compress and extract zip-files using ICSharpCode.SharpZipLib
    /// See http://www.icsharpcode.net/OpenSource/SharpZipLib/default.aspx
    /// </summary>
    public static class ZipHelper
    {
        public static void CreateZipAndAddFolder(string zipFileName, string folderToAdd)
        {
            CreateZipAndAddFolder(zipFileName, folderToAdd, null);
        }

        public static void CreateZipAndAddFolder(string zipFileName, string folderToAdd, string password)
        {
            try
            {
                if (Directory.Exists(folderToAdd))
                {
                    ZipOutputStream zipStream = null;

                    try
                    {
                        zipStream = new ZipOutputStream(File.Create(zipFileName));
                        zipStream.SetLevel(9);

                        if (!string.IsNullOrEmpty(password))
                        {
                            zipStream.Password = password;
                        }

                        // The offset removes the root folder and its separator, so entry names are
                        // relative, e.g. "C:\\a" gives offset 5 and "C:\\a\\b.txt" becomes
                        // "b.txt".
                        int folderOffset = folderToAdd.Length + (folderToAdd.EndsWith("\\") ? 0 : 1);

                        CompressFolder(folderToAdd, zipStream, folderOffset);
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                    finally
                    {
                        if (zipStream != null)
                        {
                            zipStream.Close();
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Files come before subfolders, and every level uses the same offset, so nested entries
        /// keep their relative paths.
        /// </summary>
        public static void CompressFolder(string path, ZipOutputStream zipStream, int folderOffset)
        {
            string[] allFiles = Directory.GetFiles(path);

            foreach (string filename in allFiles)
            {
                FileInfo fileInfo = new FileInfo(filename);

                // Make the name in zip based on the folder
                string entryName = filename.Substring(folderOffset);

                // Remove drive from name and fix slash direction
                entryName = ZipEntry.CleanName(entryName);

                ZipEntry newEntry = new ZipEntry(entryName);
                newEntry.DateTime = fileInfo.LastWriteTime;

                // Note the zip format stores 2 second granularity

                // To permit the zip to be unpacked by built-in extractor in WinXP and Server2003, WinZip 8, Java, and other older code,
                // you need to do one of the following: Specify UseZip64.Off, or set the Size.
                // If the file may be bigger than 4GB, or you do not need WinXP built-in compatibility, you do not need either,
                // but the zip will be in Zip64 format which not all utilities can understand.
                newEntry.Size = fileInfo.Length;
                zipStream.PutNextEntry(newEntry);

                // Zip the file in buffered chunks
                // the "using" will close the stream even if an exception occurs
                byte[] buffer = new byte[4096];
                using (FileStream streamReader = File.OpenRead(filename))
                {
                    StreamUtils.Copy(streamReader, zipStream, buffer);
                }

                zipStream.CloseEntry();
            }

            string[] allFolders = Directory.GetDirectories(path);

            foreach (string folder in allFolders)
            {
                CompressFolder(folder, zipStream, folderOffset);
            }
        }

        public static void ExtractZipFile(string archiveFilenameIn, string password, string outFolder)
        {
            ZipFile zipFile = null;
            try
            {
                FileStream fileStream = File.OpenRead(archiveFilenameIn);
                zipFile = new ZipFile(fileStream);

                if (!string.IsNullOrEmpty(password))
                {
                    // AES encrypted entries are handled automatically
                    zipFile.Password = password;
                }

                foreach (ZipEntry entry in zipFile)
                {
                    // We only handle files
                    if (entry.IsFile)
                    {
                        string entryFileName = entry.Name;

                        // Manipulate the output filename here as desired.
                        string fullZipToPath = Path.Combine(outFolder, entryFileName);
                        // Entries whose resolved path falls outside outFolder, for example through
                        // "..", are skipped quietly instead of being written.
                        if (!IsInsideFolder(outFolder, fullZipToPath))
                        {
                            continue;
                        }

                        byte[] buffer = new byte[4096]; // Use 4K buffer
                        Stream zipStream = zipFile.GetInputStream(entry);

                        string directoryName = Path.GetDirectoryName(fullZipToPath);
                        // A non-empty directory part is created before the file is opened, so
                        // nested entries can be extracted.
                        if (directoryName.Length > 0)
                        {
                            Directory.CreateDirectory(directoryName);
                        }

                        // Unzip file in buffered chunks
                        using (FileStream streamWriter = File.Create(fullZipToPath))
                        {
                            StreamUtils.Copy(zipStream, streamWriter, buffer);
                        }
                    }
                }
            }
            finally
            {
                // NOTE this will close archiveFilenameIn stream too
                if (zipFile != null)
                {
                    // Making the ZipFile the stream owner means Close also closes the FileStream
                    // opened above.
                    zipFile.IsStreamOwner = true;
                    zipFile.Close();
                }
            }
        }

        private static bool IsInsideFolder(string folder, string path)
        {
            string baseFolder = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            // The trailing separator stops a sibling folder with a shared prefix, such as "out2"
            // against "out", from passing the prefix check.
            if (!baseFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseFolder += Path.DirectorySeparatorChar;
            }

            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase);
        }
    }
}
