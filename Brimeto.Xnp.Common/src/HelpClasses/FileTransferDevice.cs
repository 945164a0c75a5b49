/*
 * Moves files and listings between the host and a device through one device handler. Each
 * operation is a typed request sent with SendRequest and answered by a matching response. Any
 * request whose info is not ok becomes an Exception carrying that info. Uploads and downloads run
 * in pieces of at most 60000 bytes, each addressed by the byte offset reached so far, and progress
 * goes to the log model or, without one, to the console.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Brimeto.Core.FileTransfer;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Xnp.Wrapper;

namespace Brimeto.Xnp.Common.HelpClasses
{
    public class FileTransferDevice
    {
        private readonly IXnpDeviceHandler _device;
        private readonly Models.ILogModel _logModel;

        /// <summary>
        /// Either argument may be null: a null log model sends messages to the console, while a
        /// null handler makes ListFiles, ListFolders and WriteFileToDevice throw before any
        /// request.
        /// </summary>
        public FileTransferDevice(IXnpDeviceHandler device, Models.ILogModel logModel)
        {
            _device = device;
            _logModel = logModel;
        }

        private void Log(string message)
        {
            if (_logModel != null)
                _logModel.LogString = new LogMessage(message, LogFormat.None);
            else
                Console.WriteLine(message);
        }

        /// <summary>
        /// Appends to the caller's list without clearing it, so repeated calls accumulate names.
        /// </summary>
        public void ListFiles(FileArea fileArea, string folder, List<string> fileList)
        {
            if (_device == null)
                throw new Exception("No valid/registered device handler present for selected device.");

            var listFilesRequest = new ListFiles_Request(fileArea, folder);

            var requestInfo = _device.SendRequest<ListFiles_Response>(listFilesRequest, out ListFiles_Response response);
            if (!requestInfo.IsOk)
                throw new Exception("ListFiles: FileOpen_Request failed " + requestInfo);

            foreach (TStringA file in response.Files)
            {
                fileList.Add((string)file);
            }
        }
        public void ListFolders(FileArea fileArea, List<string> folderList)
        {
            if (_device == null)
                throw new Exception("No valid/registered device handler present for selected device.");

            // The folder argument is always empty here, so the caller chooses only the file area.
            var listFilesRequest = new ListFolders_Request(fileArea, "");

            var requestInfo = _device.SendRequest<ListFolders_Response>(listFilesRequest, out ListFolders_Response response);
            if (!requestInfo.IsOk)
                throw new Exception("ListFolders: FileOpen_Request failed " + requestInfo);

            foreach (TStringA file in response.Folders)
            {
                folderList.Add((string)file);
            }
        }

        public void WriteFileToDevice(FileArea fileArea, string fileName, BinaryReader fileReader)
        {
            if (_device == null)
                throw new Exception("No valid/registered device handler present for selected device.");

            long bytesToProcess = fileReader.BaseStream.Length;
            TU32 totalBytesWritten = 0;

            Log("WriteFileToDevice: " + fileName + " size: " + bytesToProcess);
            // One buffer object is reused for every piece; each read replaces its Data, so the
            // last piece may be shorter than 60000 bytes.
            var theBuffer = new TBlob(new byte[60000]);

            while (bytesToProcess > 0)
            {
                // A 150000-byte file fully confirmed goes out as 60000, 60000 and 30000 bytes at
                // offsets 0, 60000 and 120000.
                long numberOfBytesToRead = ((bytesToProcess >= 60000) ? 60000 : bytesToProcess);
                theBuffer.Data = fileReader.ReadBytes((int)numberOfBytesToRead);

                TU32 bytesInBuffer = (TU32)(uint)numberOfBytesToRead;
                // This offset counts only bytes the device confirmed, not bytes read from the
                // stream.
                TU32 fileOffset = totalBytesWritten;

                var writeFileRequest = new WriteFile_Request(bytesInBuffer, theBuffer, fileArea, fileName, fileOffset);

                var requestInfo = _device.SendRequest<WriteFile_Response>(writeFileRequest, out WriteFile_Response response);

                if (requestInfo.IsOk)
                {
                    Log("WriteFileToDevice: - FileWrite_Response: " + requestInfo + "Nr bytes written: " + response.Count);
                    // The remaining count drops by the bytes the device confirmed; any unwritten
                    // rest of the chunk is read again in the next pass.
                    long bytesWritten = (uint)response.Count;
                    // Zero confirmed bytes would leave the remaining count unchanged and the loop
                    // repeating forever; throwing ends it.
                    if (bytesWritten == 0)
                        throw new Exception("WriteFileToDevice: FileWrite_Request wrote no bytes " + requestInfo);
                    bytesToProcess -= bytesWritten;
                    // Seeking back by the unconfirmed part keeps the stream in step with the
                    // offset: if 50000 of 60000 bytes are confirmed, the stream moves back 10000
                    // and the next piece starts at offset 50000.
                    fileReader.BaseStream.Seek(bytesWritten - numberOfBytesToRead, SeekOrigin.Current);
                    totalBytesWritten += response.Count;
                    Log("WriteFileToDevice: bytes left to process: " + bytesToProcess);
                }
                else
                {
                    throw new Exception("WriteFileToDevice: FileWrite_Request failed " + requestInfo);
                }
            }
            fileReader.Close();
            Log("WriteFileToDevice: total number of bytes written = " + totalBytesWritten + "\n");
        }

        /// <summary>
        /// Appends the file to the writer piece by piece, asking for up to 60000 bytes at the
        /// offset reached so far; the writer is left open for the caller.
        /// </summary>
        public void ReadFileFromDevice(FileArea fileArea, string fileName, BinaryWriter fileWriter)
        {
            TU32 maxBytesPerRead = 60000;
            TU32 totalNumberOfBytesRead = 0;
            TU32 bytesRead;

            do
            {
                var readFileRequest = new ReadFile_Request(maxBytesPerRead, fileArea, fileName, totalNumberOfBytesRead);
                var requestInfo = _device.SendRequest<ReadFile_Response>(readFileRequest, out ReadFile_Response response);
                if (requestInfo.IsOk)
                {
                    Log("ReadFileFromDevice: - FileRead_Response: " + requestInfo);
                    fileWriter.Write(response.Buffer.Data);
                    bytesRead = response.Count;
                    totalNumberOfBytesRead += bytesRead;
                }
                else
                {
                    throw new Exception("ReadFileFromDevice: FileRead_Request failed " + requestInfo);
                }
            } while (bytesRead == maxBytesPerRead);

            Log("ReadFileFromDevice: total number of bytes read = " + totalNumberOfBytesRead + "\n");
        }

        /// <summary>
        /// A failed delete throws before the final log line, so that line appears only after
        /// success.
        /// </summary>
        public void DeleteFileFromDevice(FileArea fileArea, string fileName)
        {
            var deleteFileRequest = new DeleteFile_Request(fileArea , fileName);
            var requestInfo = _device.SendRequest<DeleteFile_Response>(deleteFileRequest, out DeleteFile_Response response);
            if (requestInfo.IsOk)
            {
                Log("DeleteFileFromDevice: - FileRead_Response: " + requestInfo);
            }
            else
            {
                throw new Exception("DeleteFileFromDevice: FileRead_Request failed " + requestInfo);
            }

            Log("DeleteFileFromDevice: Deleted file " + fileArea + "\\" + fileName + "\n");
        }
    }
}
