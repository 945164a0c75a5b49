using System;
using System.Threading.Tasks;
using Melvovex;
using Melvovex.Communicate;
using MessageDefine;

namespace ProjectSally
{
    /// <summary>
    /// The members of the application class that the instrument managers call: events to the
    /// tools palette, the end of the start-up shown by the splash, and the details given to the
    /// driver manager. The palette program, and with it the switch to its server mode (Comm,
    /// IsZeroComm), is not part of this repository: the start opens the program's own channel,
    /// whose requests go to ToolsMessageDispatcher, but names no palette channel, so the events
    /// go nowhere.
    /// </summary>
    public partial class App
    {
        /// <summary>
        /// The program's own channel. Nothing in the repository names it: the splash listens as
        /// "Splash_G3D" and the other tools find this program by its process name, GUIDER_3D, so
        /// the channel takes that name.
        /// </summary>
        private const string ToolsListener = "GUIDER_3D";

        /// <summary>
        /// The palette's channel: no code names it, so events to the palette are not sent.
        /// </summary>
        private const string ToolsTarget = "";

        /// <summary>
        /// Opens the program's channel and hands the palette's requests to the dispatcher. A
        /// channel already held (a second GUIDER_3D) is logged and the start goes on without it.
        /// </summary>
        private static void StartTools()
        {
            try
            {
                ToolsConnector = new ConnectorCore(ToolsListener, ToolsTarget);
                ToolsConnector.PopRequestMessage += req => ToolsMessageDispatcher.Run(req).Result;
            }
            catch (Exception exp)
            {
                Logger.Error(exp, "Failed to open the tools channel. [" + ToolsListener + "]");
            }
        }

        /// <summary>
        /// Connection to the tools palette; null while the program does not serve one.
        /// </summary>
        public static ConnectorCore ToolsConnector { get; set; }

        /// <summary>
        /// A zero-configuration connection to the tools palette can be made (the instrument
        /// status offers it).
        /// </summary>
        public static bool CanZeroConnect { get; set; }

        /// <summary>
        /// Size in pixels of the camera image the views and the point picking work in.
        /// </summary>
        public static double CaptureImageWidth { get; set; } = 640;
        public static double CaptureImageHeight { get; set; } = 480;

        /// <summary>
        /// The palette has asked for the camera stream.
        /// </summary>
        public static bool CanStream { get; set; }

        /// <summary>
        /// Identification given to the driver manager and its licensing.
        /// </summary>
        public static ApplicationDetails AppDetails { get; } = new ApplicationDetails();

        /// <summary>
        /// Sends an instrument event to the tools palette, waiting for it when sync is set.
        /// </summary>
        public static void SendToolsEvent(MessageCode code, bool sync = false, object tiltData = null)
        {
            var connector = ToolsConnector;
            if (connector == null)
                return;
            var message = new EventMessage((long)code, tiltData);
            if (sync)
                connector.Push(message);
            else
                Task.Run(() => connector.Push(message));
        }

        /// <summary>
        /// Sends a frame of the camera stream to the tools palette.
        /// </summary>
        public static void SendToolsEventVision(MessageCode code, VisionStreamData stream)
        {
            SendToolsEvent(code, false, stream);
        }

        /// <summary>
        /// Tells the splash that the start-up is over (an event without data closes it).
        /// </summary>
        public static void StartupComplete()
        {
            ProjectSally.Start.StartSplash.Close();
        }
    }
}
