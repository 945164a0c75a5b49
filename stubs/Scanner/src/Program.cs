// Stand-in for the X-Series laser scanner (a device): runs one scanner until Enter is pressed.
// Usage: ScannerStandIn.exe [--folder DIR] [--port N] [--ftp-port N] [--dark] [--quiet]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ScannerStandIn
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            var folder = Path.Combine(Path.GetTempPath(), "ScannerStandIn");
            int port = 34567, ftpPort = 2121;
            var dark = false;
            var quiet = false;
            for (var i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--folder": folder = args[++i]; break;
                    case "--port": port = int.Parse(args[++i]); break;
                    case "--ftp-port": ftpPort = int.Parse(args[++i]); break;
                    case "--dark": dark = true; break;
                    case "--quiet": quiet = true; break;
                    default:
                        Console.Error.WriteLine("Usage: ScannerStandIn.exe [--folder DIR] [--port N] [--ftp-port N] [--dark] [--quiet]");
                        return 2;
                }
            }
            using (var scanner = new StandInScanner(folder, port, ftpPort, quiet ? (Action<string>)null : Console.WriteLine))
            {
                scanner.Device.Dark = dark;
                // A new card holds one scan with colour, so there is a file to list and download.
                scanner.Device.Locked(() =>
                {
                    if (!scanner.Device.ListScans().Any())
                        scanner.Device.TakeScan(new Dictionary<string, object>(scanner.Device.ScanConfiguration) { ["colorMode"] = "normalQuality" });
                });
                Console.WriteLine($"Scanner stand-in: REST http://{scanner.Host}:{scanner.HttpPort}/api/v1/ FTP ftp://{scanner.Host}:{scanner.FtpPort}/Scandata folder {scanner.Device.Folder}");
                Console.WriteLine("Press Enter to stop.");
                // Without a console (input closed) it runs until the process is ended.
                if (Console.ReadLine() == null)
                    System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
            return 0;
        }
    }
}
