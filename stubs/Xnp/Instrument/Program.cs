// Stand-in for the instrument: starts it from the command line.
//   XnpInstrument.exe FOLDER [PORT]   serves FOLDER on 127.0.0.1:PORT (default 5555) until Enter
using System;
using System.Globalization;
using System.Threading;

namespace Brimeto.Xnp.Instrument
{
    public static class Program
    {
        public const int DefaultPort = 5555;

        public static int Main(string[] args)
        {
            if (args.Length < 1 || args.Length > 2)
            {
                Console.Error.WriteLine("Usage: XnpInstrument.exe FOLDER [PORT]");
                return 2;
            }

            int port = args.Length > 1 ? int.Parse(args[1], CultureInfo.InvariantCulture) : DefaultPort;
            using (var server = XnpInstrumentServer.Start(args[0], port))
            {
                Console.WriteLine("Instrument serving {0} on 127.0.0.1:{1}", server.Instrument.Folder, server.Port);
                // Without a console (started in the background) it runs until it is killed.
                if (Console.In.ReadLine() == null)
                {
                    Thread.Sleep(Timeout.Infinite);
                }
            }
            return 0;
        }
    }
}
