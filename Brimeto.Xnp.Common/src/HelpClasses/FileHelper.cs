/*
 * File-system helpers: a timestamp formatter for file names and a recursive directory delete.
 */
using System;
using System.IO;

namespace Brimeto.Xnp.Common.HelpClasses
{
    public static class FileHelper
    {
        public static string TimeStampAsString(DateTime dateTime)
        {
            // Underscores replace the time colons, which Windows file names disallow; the
            // year-first pattern also sorts chronologically as plain text.
            return string.Format("{0:yyyy-MM-dd_HH_mm_ss}", dateTime);
        }

        /// <summary>
        /// Deletes depth first so each directory is empty by the time Directory.Delete runs; a path
        /// that does not exist is left alone.
        /// </summary>
        public static void DeleteDirectory(string path)
        {
            if (Directory.Exists(path))
            {
                string[] subDirectories = Directory.GetDirectories(path);

                foreach (string subDir in subDirectories)
                {
                    DeleteDirectory(subDir);
                }

                string[] files = Directory.GetFiles(path);

                foreach (string file in files)
                {
                    FileAttributes checkIfReadOnly = File.GetAttributes(file);
                    //clear read only flag
                    if ((checkIfReadOnly & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    {
                        // File.Delete refuses read-only files; XOR removes the flag here because
                        // it is known to be set.
                        File.SetAttributes(file, checkIfReadOnly ^ FileAttributes.ReadOnly);
                    }
                    File.Delete(file);
                }
                Directory.Delete(path);
            }
        }
    }
}
