// Example host of the XNP controls (015): XnpControls.exe [HOST[:PORT]] [PORT], by default the
// instrument at 127.0.0.1:5555.
using System;
using System.Globalization;
using System.Net;
using System.Windows.Forms;

namespace XnpControls
{
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            var address = IPAddress.Loopback;
            int port = Brimeto.Xnp.Wrapper.XnpTcpLinkInfo.DefaultRemotePortNumber;
            try
            {
                if (args.Length > 0)
                {
                    var parts = args[0].Split(':');
                    address = IPAddress.Parse(parts[0]);
                    if (parts.Length > 1) port = int.Parse(parts[1], CultureInfo.InvariantCulture);
                }
                if (args.Length > 1) port = int.Parse(args[1], CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                Console.Error.WriteLine("Usage: XnpControls.exe [HOST[:PORT]] [PORT]   (default 127.0.0.1:5555)");
                return 2;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // An error in a control's handler is shown in the log window (MainForm) instead of ending the program.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.Run(new MainForm(address, port));
            return 0;
        }
    }
}
