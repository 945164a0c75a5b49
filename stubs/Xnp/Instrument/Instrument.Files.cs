// Stand-in for the instrument: the FileTransfer interface over the served folder. FileArea.None
// is the device's folder itself; every other area is the subfolder of that name (Trace, Service,
// Firmware, ...). Names may use '\' or '/'; nothing outside the folder is reachable.
using System;
using System.IO;
using System.Linq;
using Brimeto.Core.Error;
using Brimeto.Core.FileTransfer;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types;

namespace Brimeto.Xnp.Instrument
{
    public partial class Instrument
    {
        private void RegisterFileTransfer()
        {
            On<ListFiles_Request>((call, r) => new ListFiles_Response(List(call, r.FileArea, r.FolderName, d => d.GetFiles())));
            On<ListFolders_Request>((call, r) => new ListFolders_Response(List(call, r.FileArea, r.FolderName, d => d.GetDirectories())));
            On<ReadFile_Request>((call, r) =>
            {
                var path = ExistingFile(call, r.FileArea, r.FileName);
                using (var stream = File.OpenRead(path))
                {
                    if ((uint)r.Offset > stream.Length)
                        throw new InstrumentException(ProtocolErrorCode.ParameterOutOfRange, "Offset past the end of the file.");
                    stream.Position = (uint)r.Offset;
                    // A response must fit in one XNP package.
                    var buffer = new byte[Math.Min((uint)r.Count, 65000u)];
                    int count = stream.Read(buffer, 0, buffer.Length);
                    Array.Resize(ref buffer, count);
                    return new ReadFile_Response((uint)count, new TBlob(buffer));
                }
            });
            On<WriteFile_Request>((call, r) =>
            {
                var path = AreaPath(call, r.FileArea, r.FileName);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                byte[] data = r.Buffer;
                int count = Math.Min((int)(uint)r.Count, data.Length);
                using (var stream = new FileStream(path, (uint)r.Offset == 0 ? FileMode.Create : FileMode.OpenOrCreate, FileAccess.Write))
                {
                    stream.Position = (uint)r.Offset;
                    stream.Write(data, 0, count);
                }
                return new WriteFile_Response((uint)count);
            });
            On<DeleteFile_Request>((call, r) =>
            {
                File.Delete(ExistingFile(call, r.FileArea, r.FileName));
                ServiceLog(Brimeto.Core.CommonTypes.Severity.Info, "Deleted " + (string)r.FileName);
                return new DeleteFile_Response();
            });
            On<DeleteFolder_Request>((call, r) =>
            {
                var folder = ExistingFolder(call, r.FileArea, r.FolderName);
                if (folder.FullName.TrimEnd(Path.DirectorySeparatorChar) == AreaPath(call, r.FileArea, "").TrimEnd(Path.DirectorySeparatorChar))
                    throw new InstrumentException(ProtocolErrorCode.ParameterNotSupported, "A file area itself cannot be deleted.");
                folder.Delete(true);
                return new DeleteFolder_Response();
            });
            On<FileSize_Request>((call, r) =>
            {
                var size = BitConverter.GetBytes(new FileInfo(ExistingFile(call, r.FileArea, r.FileName)).Length);
                return new FileSize_Response(size[0], size[1], size[2], size[3], size[4], size[5], size[6], size[7]);
            });
        }

        /// <summary>Names in a folder; an area the folder has no subfolder for is empty.</summary>
        private static TArray<TStringA> List(Call call, FileArea area, string name, Func<DirectoryInfo, FileSystemInfo[]> entries)
        {
            if (string.IsNullOrEmpty(name) && !Directory.Exists(AreaPath(call, area, name)))
                return new TArray<TStringA>();
            return new TArray<TStringA>(entries(ExistingFolder(call, area, name)).Select(f => f.Name).OrderBy(n => n, StringComparer.Ordinal)
                .Select(n => (TStringA)n).ToArray());
        }

        /// <summary>Full path of name in the device's file area; names leaving the area are refused.</summary>
        private static string AreaPath(Call call, FileArea area, string name)
        {
            var root = Path.GetFullPath(area == FileArea.None ? call.Device.Folder : Path.Combine(call.Device.Folder, area.ToString()));
            var relative = (name ?? "").Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar)
                .TrimStart(Path.DirectorySeparatorChar);
            var path = Path.GetFullPath(Path.Combine(root, relative));
            if (path != root && !path.StartsWith(root.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar))
                throw new InstrumentException(ProtocolErrorCode.ParameterOutOfRange, "The name leaves the file area.");
            return path;
        }

        private static DirectoryInfo ExistingFolder(Call call, FileArea area, string name)
        {
            var path = AreaPath(call, area, name);
            if (!Directory.Exists(path))
                throw new InstrumentException(RequestStatus.RuntimeError, (byte)RuntimeErrorCode.ParameterOutOfRange, "No folder " + name);
            return new DirectoryInfo(path);
        }

        private static string ExistingFile(Call call, FileArea area, string name)
        {
            var path = AreaPath(call, area, name);
            if (!File.Exists(path))
                throw new InstrumentException(RequestStatus.RuntimeError, (byte)RuntimeErrorCode.ParameterOutOfRange, "No file " + name);
            return path;
        }
    }
}
