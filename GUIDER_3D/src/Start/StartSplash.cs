using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Melvovex;
using Melvovex.Communicate;
using MessageDefine;

namespace ProjectSally.Start
{
    /// <summary>
    /// The splash shown while the program starts: SplashControl.exe (006) beside the program,
    /// which listens as "Splash_G3D", shows the text of each event and closes on an event without
    /// data (or when GUIDER_3D is gone). Messages go out one after another on a worker thread,
    /// each waiting at most Timeout for the splash, so a missing splash never holds the start.
    /// </summary>
    public static class StartSplash
    {
        private const string Program = "SplashControl.exe";
        private const string Listener = "Splash_G3D";
        private const long Timeout = 3000;

        private static readonly object _lock = new object();
        private static Task _sending = Task.FromResult(true);

        /// <summary>
        /// Runs the splash program beside this one.
        /// </summary>
        public static void Start()
        {
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Program);
            try
            {
                Process.Start(path);
            }
            catch (Exception exp)
            {
                Logger.Error(exp, "Failed to start the splash. [" + path + "]");
            }
        }

        /// <summary>
        /// Replaces the text the splash shows.
        /// </summary>
        public static void Show(string text)
        {
            // The splash reads only the text.
            Send(new EventMessage(0, text));
        }

        /// <summary>
        /// Closes the splash.
        /// </summary>
        public static void Close()
        {
            Send(new EventMessage((long)MessageCode.EVE_STARTUP_COMPLETE));
        }

        private static void Send(EventMessage message)
        {
            lock (_lock)
            {
                _sending = _sending.ContinueWith(_ =>
                {
                    using (var splash = new ConnectorCore("", Listener))
                    {
                        splash.Push(message, Timeout);
                    }
                });
            }
        }
    }
}
