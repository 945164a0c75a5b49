/*
 * Presents the instrument's storage card as a file system. Permissions come from card presence and
 * writability, and a one-level folder cursor drives listing. Downloads can be cancelled per file,
 * and projects or scans are deleted by id. Uploads and copies are refused outright. Every guarded
 * operation re-reads the permissions from the instrument before acting. Erasing the whole card
 * blocks the caller until a run flag, fed through UpdateRunState, has been seen on and then off.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using JetBrains.Annotations;
using Brimeto.Ssi.DriverCommon;
using Brimeto.Ssi.DriverCommon.Interfaces.Files;
using Brimeto.Ssi.Interfaces.Files;
using Brimeto.Ssi.Interfaces.Scanner;

namespace Brimeto.Ssi.Driver.CSharpDrivers.XSeries.Implementation
{
    internal class SsiInstrumentFiles : SsiInstrumentFilesBase
    {
        [NotNull] private readonly XSeriesSensorImpl _sensor;
        /// <summary>
        /// Replaced on each DeleteAllFiles call; CancelDeleteAllFiles cancels whichever source is
        /// current.
        /// </summary>
        [CanBeNull] private CancellationTokenSource _cancellationTokenSourceDelete;
        /// <summary>
        /// Pairs each running download with its cancellation source, so CancelDownload can find it
        /// by the same IFileInfo reference.
        /// </summary>
        private readonly List<Tuple<IFileInfo,CancellationTokenSource>> _cancellationTokenSourceDownloadList = new List<Tuple<IFileInfo, CancellationTokenSource>>();
        /// <summary>
        /// Null stands for the top level. StepInto and StepBack move this cursor, and ReadFileList
        /// lists it.
        /// </summary>
        private IFolderInfo _currentFolder;
        /// <summary>
        /// Volatile because the waiting loop in StartAndWaitForCommand blocks its own thread, so
        /// only writes made through UpdateRunState from another thread can end it.
        /// </summary>
        private volatile bool _running;
        private volatile bool _runStarted;

        public SsiInstrumentFiles([NotNull] XSeriesSensorImpl sensor)
        {
            _sensor = sensor;
        }

        /// <summary>
        /// Queries the instrument four times per read. Absent storage leaves Permission at its
        /// default, present storage gives Read, and present and writable storage gives Read and
        /// Write. For example, present true with writable false yields Read only.
        /// </summary>
        public override FileSystemInformation FileSystemInformation
        {
            get
            {
                var fsi = new FileSystemInformation
                {
                    AvailableFreeSpace = _sensor.Instrument.SdCardFreeSpace(),
                    TotalSize = _sensor.Instrument.TotalSize()
                };

                var storagePresent = _sensor.Instrument.StorageIsPresent();
                var storageWritable = _sensor.Instrument.StorageIsWritable();

                if (storagePresent)
                {
                    fsi.Permission = FileSystemPermission.Read;
                }

                if (storagePresent & storageWritable)
                {
                    fsi.Permission = FileSystemPermission.Read | FileSystemPermission.Write;
                }

                return fsi;
            }
        }

        /// <summary>
        /// Project entries go through the sensor's project download with the destination folder.
        /// Any other entry is written to the folder joined with its name, so folder out and name
        /// a.txt give out/a.txt. The entry stays registered for cancellation during the transfer
        /// and is removed in finally whatever the outcome; that removal does nothing if
        /// CancelDownload already took it out.
        /// </summary>
        public override void DownloadFile(IFileInfo srcFileInfo, [NotNull] string destFolderPath)
        {
            if (srcFileInfo == null)
                throw new ArgumentNullException(nameof(srcFileInfo));
            if (string.IsNullOrEmpty(destFolderPath))
                throw new ArgumentException(nameof(destFolderPath));

            _sensor.CheckConnection();

            if (!FileSystemInformation.Permission.HasFlag(FileSystemPermission.Read))
                _sensor.LogAndThrowException(Logger.GetMethodName(), new UnauthorizedAccessException());

            var cancellationSource = new CancellationTokenSource();
            var tuple = Tuple.Create(srcFileInfo, cancellationSource);
            try
            {
                _cancellationTokenSourceDownloadList.Add(tuple);
                if (srcFileInfo.Type == FileType.Project)
                {
                    _sensor.DownloadProject(destFolderPath, srcFileInfo, cancellationSource.Token,
                        OnFileDownloadProgress);
                }
                else
                {
                    _sensor.Instrument.DownloadFile(destFolderPath + "/" + srcFileInfo.Name, srcFileInfo.Path,
                        srcFileInfo.Name, cancellationSource.Token, progress => OnFileDownloadProgress(progress, srcFileInfo));
                }
            }
            catch (Exception ex)
            {
                _sensor.LogAndThrowException(Logger.GetMethodName(), ex);
            }
            finally
            {
                _cancellationTokenSourceDownloadList.Remove(tuple);
            }
        }

        /// <summary>
        /// Matches by reference on the interface and cancels only the first match; no match does
        /// nothing. Cancel(false) runs every registered callback even if one throws.
        /// </summary>
        public override void CancelDownload(IFileInfo srcFileInfo)
        {
            Tuple<IFileInfo, CancellationTokenSource> tuple = null;
            foreach (var download in _cancellationTokenSourceDownloadList)
            {
                if (download.Item1 == srcFileInfo)
                {
                    tuple = download;
                    break;
                }
            }
            if (tuple != null)
            {
                tuple.Item2.Cancel(false);
                _cancellationTokenSourceDownloadList.Remove(tuple);
            }
        }

        /// <summary>
        /// Requires a connection, a storage card and read permission. It lists the current folder
        /// and reports progress through OnReadFileListProgress.
        /// </summary>
        public override IEnumerable<IFileInfo> ReadFileList()
        {
            _sensor.CheckConnection();
            _sensor.CheckSDCard(true);

            if (!FileSystemInformation.Permission.HasFlag(FileSystemPermission.Read))
                _sensor.LogAndThrowException(Logger.GetMethodName(), new UnauthorizedAccessException());

            try
            {
                return _sensor.ReadFileListInternal(_currentFolder, OnReadFileListProgress);
            }
            catch (Exception ex)
            {
                _sensor.LogAndThrowException(Logger.GetMethodName(), ex, "Failed to read file list.");
            }

            // Reached only if LogAndThrowException returns instead of throwing.
            return null;
        }

        /// <summary>
        /// Needs write permission. The erase is started and awaited by StartAndWaitForCommand, and
        /// any failure is logged and raised with a delete message.
        /// </summary>
        public override void DeleteAllFiles()
        {
            if (!FileSystemInformation.Permission.HasFlag(FileSystemPermission.Write))
                _sensor.LogAndThrowException(Logger.GetMethodName(), new UnauthorizedAccessException());
            try
            {
                _cancellationTokenSourceDelete = new CancellationTokenSource();
                StartAndWaitForCommand(()=>_sensor.Instrument.EraseSdCardStorage());
            }
            catch (Exception ex)
            {
                _sensor.LogAndThrowException(Logger.GetMethodName(), ex, "Failed to delete files.");
            }
        }

        /// <summary>
        /// Clears the start latch before invoking the command, so an earlier run cannot satisfy the
        /// wait. It then polls every 500 ms until UpdateRunState has reported a start, and every
        /// second while the run stays active. Because the latch stays set, a run that starts and
        /// stops between two polls still ends the first loop. Any stored instrument error is then
        /// fetched, cleared and raised, and the busy flag is released on every exit.
        /// </summary>
        private void StartAndWaitForCommand([CanBeNull] Action command)
        {
            try
            {
                _sensor.CheckSensorBusy(true);
                _runStarted = false;
                command?.Invoke();

                while (!_runStarted)
                    // Wait for start
                    Task.Delay(500).Wait();
                while (_running)
                    Task.Delay(1000).Wait();
                var ex = _sensor.Instrument.GetLastErrorExceptionAndDelete();
                if (ex != null)
                    _sensor.LogAndThrowException(Logger.GetMethodName(), ex, "", "");
            }
            catch (Exception ex)
            {
                _sensor.LogAndThrowException(Logger.GetMethodName(), ex, "", "");
            }
            finally
            {
                _sensor.ReleaseInstrumentBusy();
            }
        }

        public override void CancelDeleteAllFiles()
        {
            _cancellationTokenSourceDelete?.Cancel(false);
        }

        /// <summary>
        /// Write permission is checked first, so a read-only card is reported through the logging
        /// helper. Uploading is refused with UnauthorizedAccessException in every case.
        /// </summary>
        public override void UploadFile(string srcFile, IFileInfo destFileInfo)
        {
            if (!FileSystemInformation.Permission.HasFlag(FileSystemPermission.Write))
                _sensor.LogAndThrowException(Logger.GetMethodName(), new UnauthorizedAccessException());
            throw new UnauthorizedAccessException();
        }

        /// <summary>
        /// Always throws, since UploadFile never starts a transfer.
        /// </summary>
        public override void CancelUpload()
        {
            throw new UnauthorizedAccessException();
        }

        /// <summary>
        /// Like UploadFile, this always ends in UnauthorizedAccessException after the permission
        /// check.
        /// </summary>
        public override void CopyFile(IFileInfo srcFileInfo, IFileInfo destFileInfo)
        {
            if (!FileSystemInformation.Permission.HasFlag(FileSystemPermission.Write))
                _sensor.LogAndThrowException(Logger.GetMethodName(), new UnauthorizedAccessException());
            throw new UnauthorizedAccessException();
        }

        public override void CancelCopy()
        {
            throw new UnauthorizedAccessException();
        }

        /// <summary>
        /// Needs write permission and firmware rename support. Only project entries that are
        /// XSeriesProjectInfo are renamed, by project UUID. Anything else throws
        /// OperationNotSupportedException inside the try, which is logged and raised with the
        /// rename failure message.
        /// </summary>
        public override void Rename(IFileInfo srcFileInfo, [NotNull] string newName)
        {
            if (!FileSystemInformation.Permission.HasFlag(FileSystemPermission.Write))
                _sensor.LogAndThrowException(Logger.GetMethodName(), new UnauthorizedAccessException());
            if (!_sensor.Instrument.Capabilities.IsRenameSupported)
                _sensor.LogAndThrowException(Logger.GetMethodName(), new OperationNotSupportedException("Rename is not supported by this Firmware."));
            try
            {
                if (srcFileInfo.Type == FileType.Project && srcFileInfo is XSeriesProjectInfo projectInfo)
                    _sensor.Instrument.RenameProject(newName, projectInfo.ProjectUuid);
                else
                    throw new OperationNotSupportedException("Renaming files is not supported.");
            }
            catch (Exception ex)
            {
                _sensor.LogAndThrowException(Logger.GetMethodName(), ex, "Failed to rename file.");
            }
        }

        /// <summary>
        /// Holds a single level: stepping into a folder replaces the cursor, and StepBack returns
        /// to the top level however many steps were taken.
        /// </summary>
        public override void StepInto(IFolderInfo folderInfo)
        {
            _currentFolder = folderInfo;
        }

        public override void StepBack()
        {
            _currentFolder = null;
        }

        public override IFolderInfo CurrentFolder()
        {
            return _currentFolder;
        }

        /// <summary>
        /// Needs write permission and firmware delete support. Projects are deleted by project UUID
        /// and scanner files by scan UUID. If the type matches but the entry lacks the expected
        /// interface, the switch breaks without deleting or throwing. Panorama and every other type
        /// throw OperationNotSupportedException, which is logged with the delete failure message.
        /// </summary>
        public override void DeleteFile(IFileInfo srcFileInfo)
        {
            if (!FileSystemInformation.Permission.HasFlag(FileSystemPermission.Write))
                _sensor.LogAndThrowException(Logger.GetMethodName(), new UnauthorizedAccessException());
            if (!_sensor.Instrument.Capabilities.IsDeleteSupported)
                _sensor.LogAndThrowException(Logger.GetMethodName(),
                    new OperationNotSupportedException("Delete is not supported by this Firmware."));
            try
            {
                switch (srcFileInfo.Type)
                {
                    case FileType.Project:
                        if (srcFileInfo is IFolderInfo projectInfo)
                            _sensor.Instrument.DeleteProject(projectInfo.ProjectUuid);
                        break;
                    case FileType.ScannerFile:
                        if(srcFileInfo is IScanFileInfo scanFileInfo)
                            _sensor.Instrument.DeleteScanFile(scanFileInfo.ScanUuid);
                        break;
                    case FileType.Panorama:
                        throw new OperationNotSupportedException("Deleting panorama files is not supported, try to delete the scan file instead.");
                    default:
                        throw new OperationNotSupportedException("Deleting files is not supported, try to delete the scan file instead.");
                }
            }
            catch (Exception ex)
            {
                _sensor.LogAndThrowException(Logger.GetMethodName(), ex, "Failed to delete file.");
            }
        }

        /// <summary>
        /// The start latch is set only here and cleared only by StartAndWaitForCommand, so it still
        /// records that a run began after _running falls back to false.
        /// </summary>
        public void UpdateRunState(bool running)
        {
            _running = running;
            if (running)
                _runStarted = true;
        }
    }
}
