// Stand-in for the X-Series laser scanner (a device): its FTP server, read-only, passive mode, user media/media.
// The folder of the ScannerDevice is served as /Scandata.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ScannerStandIn
{
    public class FtpServer : IDisposable
    {
        private const string User = "media";
        private const string Password = "media";
        private const string Root = "/Scandata";
        private readonly ScannerDevice _device;
        private readonly TcpListener _listener;
        private readonly IPAddress _address;

        public FtpServer(ScannerDevice device, IPAddress address, int port)
        {
            _device = device;
            _address = address;
            _listener = new TcpListener(address, port);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            new Thread(Serve) { IsBackground = true, Name = "ScannerStandIn FTP" }.Start();
        }

        public int Port { get; }

        public Action<string> Log { get; set; }

        private void Serve()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                new Thread(() => Session(client)) { IsBackground = true }.Start();
            }
        }

        private void Session(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            using (var reader = new StreamReader(stream, Encoding.UTF8))
            using (var writer = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true })
            {
                string user = null;
                var loggedIn = false;
                var cwd = "/";
                TcpListener passive = null;
                try
                {
                    writer.WriteLine("220 X-Series scanner FTP");
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        var idx = line.IndexOf(' ');
                        var command = (idx < 0 ? line : line.Substring(0, idx)).ToUpperInvariant();
                        var argument = idx < 0 ? "" : line.Substring(idx + 1);
                        Log?.Invoke("FTP " + (command == "PASS" ? "PASS ***" : line));
                        if (command == "USER")
                        {
                            user = argument;
                            writer.WriteLine("331 Password required");
                            continue;
                        }
                        if (command == "PASS")
                        {
                            loggedIn = user == User && argument == Password;
                            writer.WriteLine(loggedIn ? "230 Logged in" : "530 Login incorrect");
                            continue;
                        }
                        if (command == "QUIT")
                        {
                            writer.WriteLine("221 Bye");
                            return;
                        }
                        if (!loggedIn)
                        {
                            writer.WriteLine("530 Not logged in");
                            continue;
                        }
                        switch (command)
                        {
                            case "SYST":
                                writer.WriteLine("215 UNIX Type: L8");
                                break;
                            case "PWD":
                                writer.WriteLine($"257 \"{cwd}\"");
                                break;
                            case "CWD":
                                var dir = Combine(cwd, argument);
                                if (Directory.Exists(Local(dir)) || dir == "/")
                                {
                                    cwd = dir;
                                    writer.WriteLine("250 Directory changed");
                                }
                                else
                                {
                                    writer.WriteLine("550 No such directory");
                                }
                                break;
                            case "CDUP":
                                cwd = Combine(cwd, "..");
                                writer.WriteLine("250 Directory changed");
                                break;
                            case "TYPE":
                            case "MODE":
                            case "STRU":
                            case "OPTS":
                            case "NOOP":
                                writer.WriteLine("200 OK");
                                break;
                            case "PASV":
                                passive?.Stop();
                                passive = new TcpListener(_address, 0);
                                passive.Start();
                                var port = ((IPEndPoint)passive.LocalEndpoint).Port;
                                var bytes = _address.GetAddressBytes();
                                writer.WriteLine($"227 Entering Passive Mode ({bytes[0]},{bytes[1]},{bytes[2]},{bytes[3]},{port / 256},{port % 256})");
                                break;
                            case "EPSV":
                                passive?.Stop();
                                passive = new TcpListener(_address, 0);
                                passive.Start();
                                writer.WriteLine($"229 Entering Extended Passive Mode (|||{((IPEndPoint)passive.LocalEndpoint).Port}|)");
                                break;
                            case "SIZE":
                                var sizeFile = Local(Combine(cwd, argument));
                                writer.WriteLine(File.Exists(sizeFile) ? "213 " + new FileInfo(sizeFile).Length : "550 No such file");
                                break;
                            case "MDTM":
                                var timeFile = Local(Combine(cwd, argument));
                                writer.WriteLine(File.Exists(timeFile) ? "213 " + File.GetLastWriteTimeUtc(timeFile).ToString("yyyyMMddHHmmss") : "550 No such file");
                                break;
                            case "RETR":
                                var file = Local(Combine(cwd, argument));
                                if (!File.Exists(file) || passive == null)
                                {
                                    writer.WriteLine(passive == null ? "425 Use PASV first" : "550 No such file");
                                    break;
                                }
                                writer.WriteLine($"150 Opening BINARY mode data connection for {Path.GetFileName(file)} ({new FileInfo(file).Length} bytes).");
                                using (var data = passive.AcceptTcpClient())
                                using (var dataStream = data.GetStream())
                                using (var source = File.OpenRead(file))
                                {
                                    source.CopyTo(dataStream);
                                }
                                passive.Stop();
                                passive = null;
                                writer.WriteLine("226 Transfer complete");
                                break;
                            case "NLST":
                            case "LIST":
                                if (passive == null)
                                {
                                    writer.WriteLine("425 Use PASV first");
                                    break;
                                }
                                var listed = Local(Combine(cwd, argument.StartsWith("-") ? "" : argument));
                                writer.WriteLine("150 Here comes the listing");
                                using (var data = passive.AcceptTcpClient())
                                using (var dataWriter = new StreamWriter(data.GetStream(), Encoding.UTF8) { NewLine = "\r\n" })
                                {
                                    if (Directory.Exists(listed))
                                    {
                                        foreach (var entry in Directory.GetFileSystemEntries(listed).OrderBy(e => e, StringComparer.Ordinal))
                                            dataWriter.WriteLine(command == "NLST" ? Path.GetFileName(entry) : ListLine(entry));
                                    }
                                }
                                passive.Stop();
                                passive = null;
                                writer.WriteLine("226 Transfer complete");
                                break;
                            default:
                                writer.WriteLine("502 Command not implemented");
                                break;
                        }
                    }
                }
                catch (IOException)
                {
                }
                finally
                {
                    passive?.Stop();
                }
            }
        }

        private static string ListLine(string entry)
        {
            var isDir = Directory.Exists(entry);
            var length = isDir ? 0 : new FileInfo(entry).Length;
            var time = File.GetLastWriteTime(entry).ToString("MMM dd HH:mm", System.Globalization.CultureInfo.InvariantCulture);
            return $"{(isDir ? "d" : "-")}r--r--r-- 1 media media {length} {time} {Path.GetFileName(entry)}";
        }

        /// <summary>Joins an FTP path to the working directory and resolves "." and "..".</summary>
        private static string Combine(string cwd, string path)
        {
            var full = path.StartsWith("/") ? path : cwd.TrimEnd('/') + "/" + path;
            var parts = new System.Collections.Generic.List<string>();
            foreach (var part in full.Split('/'))
            {
                if (part == "" || part == ".")
                    continue;
                if (part == "..")
                {
                    if (parts.Count > 0)
                        parts.RemoveAt(parts.Count - 1);
                    continue;
                }
                parts.Add(part);
            }
            return "/" + string.Join("/", parts);
        }

        /// <summary>The local path of an FTP path under /Scandata, or a path that does not exist.</summary>
        private string Local(string ftpPath)
        {
            if (ftpPath == Root)
                return _device.Folder;
            if (!ftpPath.StartsWith(Root + "/", StringComparison.Ordinal))
                return Path.Combine(_device.Folder, "\0missing");
            var relative = ftpPath.Substring(Root.Length + 1);
            return Path.Combine(_device.Folder, relative.Replace('/', Path.DirectorySeparatorChar));
        }

        public void Dispose()
        {
            try { _listener.Stop(); } catch { }
        }
    }
}
