/*
 * Abstracts file access: RootDir, Scan of a path, reading creation and write times, setting
 * creation time.
 */
using System;
using System.IO;

namespace Melvovex.Support {
    public interface IFileSystem {
        string RootDir { get; }
        void Scan(string path);
        DateTime GetCreationTime(FileInfo fi);
        DateTime GetLastWriteTime(FileInfo fi);
        void SetCreationTime(string path, DateTime creationTime);
    }
}
