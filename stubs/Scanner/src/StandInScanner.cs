// Stand-in for the X-Series laser scanner (a device): the REST service and the FTP server of one scanner,
// started together on the loopback interface.
using System;
using System.Net;
using System.Net.Sockets;

namespace ScannerStandIn
{
    public class StandInScanner : IDisposable
    {
        private readonly RestServer _rest;
        private readonly FtpServer _ftp;

        /// <summary>Port 0 takes a free port.</summary>
        public StandInScanner(string folder, int httpPort = 0, int ftpPort = 0, Action<string> log = null)
        {
            Device = new ScannerDevice(folder);
            _rest = new RestServer(Device, "127.0.0.1", httpPort == 0 ? FreePort() : httpPort) { Log = log };
            _ftp = new FtpServer(Device, IPAddress.Loopback, ftpPort) { Log = log };
        }

        public ScannerDevice Device { get; }

        public string Host => "127.0.0.1";

        public int HttpPort => _rest.Port;

        public int FtpPort => _ftp.Port;

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            _rest.Dispose();
            _ftp.Dispose();
        }
    }
}
