using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Brimeto.Csi.IO;
using Brimeto.Ssi;
using ProjectSally;
using ProjectSally.Ssi;
using Xunit;

namespace Tests.GuiderScreens
{
    /// <summary>
    /// GUIDER_3D as its start (App.OnStartup) sets it up, for driving the screens' view models under Mono: the
    /// values of the program's resources (App.xaml), a data folder of its own with the site the start opens, and
    /// the instrument driver from the Drivers folder. Connect joins the stand-in instrument the way the connection
    /// screen does, over its Wi-Fi network (the instrument answers on 127.0.0.1).
    /// </summary>
    public static class GuiderHost
    {
        public const string Ssid = "BRIMETO-SX10-00000001";
        public static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);

        private static readonly Lazy<bool> _driver = new Lazy<bool>(() =>
        {
            SensorManager.Initialize();
            return DriverManager.LoadAssembly(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Drivers", "Brimeto.Ssi.Driver.XNPSharp.SXSeries.Windows.dll"));
        });

        private static readonly InstrumentNetwork _network = new InstrumentNetwork();

        /// <summary>The instrument's network as the computer sees it.</summary>
        public static InstrumentNetwork Network => _network;

        /// <summary>The data folder of the last Start.</summary>
        public static string Root { get; private set; }

        /// <summary>
        /// Starts the instrument managers and loads the driver, once a process (as the start does: a second
        /// SensorManager.Initialize would drop what the view models subscribed).
        /// </summary>
        public static void LoadDriver()
        {
            Assert.True(_driver.Value);
        }

        /// <summary>Loads the driver once and opens a new data folder with its default site.</summary>
        public static void Start()
        {
            LoadResources();
            SoundManager.Initialize();
            LoadDriver();
            Root = Path.Combine(Path.GetTempPath(), "guider_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(Root);
            App.RootDir = Root;
            ProjectManager.Initialize(Root);
            Assert.True(ProjectManager.InitProject().Wait(Timeout));
        }

        /// <summary>Connects to the stand-in instrument and waits until the managers report it.</summary>
        public static void Connect()
        {
            var connect = ConnectionManager.Connect(new[] { _network }, Ssid);
            Assert.True(connect.Wait(Timeout) && connect.Result);
            Assert.True(WaitUntil(() => ConnectionManager.IsConnected));
        }

        /// <summary>Disconnects, if connected, and closes the site.</summary>
        public static void Stop()
        {
            if (ConnectionManager.IsConnected)
            {
                ConnectionManager.Disconnect().Wait(Timeout);
                WaitUntil(() => SensorManager.ConnectionState == Brimeto.Ssi.Connection.ConnectionState.Disconnected && _network.Released);
            }
            if (ProjectManager.CurrentProject != null)
            {
                ProjectManager.CloseProject();
            }
            global::Melvovex.Database.Database.Dispose();
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }

        public static bool WaitUntil(Func<bool> condition)
        {
            var end = DateTime.UtcNow + Timeout;
            while (!condition())
            {
                if (DateTime.UtcNow > end)
                    return false;
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>
        /// The numbers of App.xaml's resources, which the view models read by key, and a style for each of its
        /// styles (Mono loads no markup).
        /// </summary>
        private static void LoadResources()
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "014_ProjectSally", "src", "App.xaml")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            var xaml = File.ReadAllText(Path.Combine(dir, "014_ProjectSally", "src", "App.xaml"));
            var resources = Application.Current.Resources;
            foreach (Match m in Regex.Matches(xaml, "<sys:Double x:Key=\"(\\w+)\">([^<]+)</sys:Double>"))
                resources[m.Groups[1].Value] = double.Parse(m.Groups[2].Value, System.Globalization.CultureInfo.InvariantCulture);
            foreach (Match m in Regex.Matches(xaml, "<Style x:Key=\"(\\w+)\""))
                resources[m.Groups[1].Value] = new Style();
        }

        /// <summary>The instrument's Wi-Fi network as the computer sees it: joined, the instrument at 127.0.0.1.</summary>
        public sealed class InstrumentNetwork : IWifiDevice, IConnectionStatus
        {
            public string SSID => Ssid;

            public IConnectionStatus ConnectionStatus => this;

            public Brimeto.Csi.IO.ConnectionState ConnectionState => Released ? Brimeto.Csi.IO.ConnectionState.Disconnected : Brimeto.Csi.IO.ConnectionState.Connected;

            public IPAddress IPAddress => IPAddress.Loopback;

            public bool Released { get; private set; }

            /// <summary>The password the computer last joined with.</summary>
            public string Password { get; private set; }

            public Task ConnectAsync(Func<string> password)
            {
                Released = false;
                Password = password();
                return Task.CompletedTask;
            }

            public Task<bool> DisconnectAsync()
            {
                Released = true;
                return Task.FromResult(true);
            }
        }
    }
}
