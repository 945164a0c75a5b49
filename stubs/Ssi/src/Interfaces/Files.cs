// Stand-in for the maker's SSI SDK (Brimeto.Ssi.Interfaces.Files): the file system of an instrument.
using System;
using System.Collections.Generic;
using System.IO;
using Brimeto.Ssi.Interfaces.Scanner;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Ssi.Interfaces.Files
{
    public enum FileType
    {
        File,
        Folder,
        /// <summary>A project of a scanner: a folder.</summary>
        Project = Folder,
        Scan,
        /// <summary>A scan file of a scanner.</summary>
        ScannerFile = Scan,
        Panorama,
    }

    [Flags]
    public enum FileSystemPermission
    {
        None = 0,
        Read = 1,
        Write = 2,
    }

    public class FileSystemInformation
    {
        public ulong AvailableFreeSpace { get; set; }

        public ulong TotalSize { get; set; }

        public FileSystemPermission Permission { get; set; }
    }

    public interface IFileInfo
    {
        FileType Type { get; }

        string Path { get; }

        string Name { get; }

        DateTime Created { get; }

        uint Size { get; }
    }

    public interface IFolderInfo : IFileInfo
    {
        Guid ProjectUuid { get; }

        int NextProjectScanID { get; }

        IEnumerable<string> FilesInside { get; }

        Stream ProjectImage();
    }

    public interface IScanFileInfo : IFileInfo
    {
        int ScanId { get; }

        Guid ScanUuid { get; }

        IScanParameter ScanParameter { get; }

        bool InstrumentLeveled { get; }

        Stream PreviewImage();

        Stream Thumbnail();
    }

    public interface IPanoramaFileInfo : IFileInfo
    {
        int PanoramaId { get; }

        int NumberOfCaptures { get; }

        IEnumerable<ICaptureParameter> PanoramaParameter { get; }

        Stream Thumbnail(int id);
    }

    public class FileProgressEventArgs : EventArgs
    {
        public FileProgressEventArgs(int progress, IFileInfo fileInfo)
        {
            Progress = progress;
            FileInfo = fileInfo;
        }

        public int Progress { get; }

        public IFileInfo FileInfo { get; }
    }

    public interface ISsiInstrumentFiles : ISsiInterface
    {
        FileSystemInformation FileSystemInformation { get; }

        event EventHandler<FileProgressEventArgs> FileDownloadProgress;

        event EventHandler<FileProgressEventArgs> ReadFileListProgress;

        IEnumerable<IFileInfo> ReadFileList();

        void DownloadFile(IFileInfo srcFileInfo, string destFolderPath);

        void CancelDownload(IFileInfo srcFileInfo);

        void DeleteAllFiles();

        void CancelDeleteAllFiles();

        void UploadFile(string srcFile, IFileInfo destFileInfo);

        void CancelUpload();

        void CopyFile(IFileInfo srcFileInfo, IFileInfo destFileInfo);

        void CancelCopy();

        void Rename(IFileInfo srcFileInfo, string newName);

        void DeleteFile(IFileInfo srcFileInfo);

        void StepInto(IFolderInfo folderInfo);

        void StepBack();

        IFolderInfo CurrentFolder();
    }
}
