using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Brimeto.Csi.IO;
using Brimeto.Ssi;
using Brimeto.Ssi.Interfaces.TotalStation;
using Melvovex.Calc;
using Melvovex.TotalStation.Calc;
using ProjectSally;
using ProjectSally.DatabaseExtensions;
using ProjectSally.Model;
using ProjectSally.Ssi;
using ProjectSally.ViewModel;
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
            // The program's sounds stay silent (Dispose empties the players): this machine has no sound device, and
            // Mono's SoundPlayer then never ends a sound, holding a pool thread at full load.
            SoundManager.Initialize();
            SoundManager.Dispose();
            SensorManager.Initialize();
            return DriverManager.LoadAssembly(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Drivers", "Brimeto.Ssi.Driver.XNPSharp.SXSeries.Windows.dll"));
        });

        private static readonly InstrumentNetwork _network = new InstrumentNetwork();

        /// <summary>The instrument's network as the computer sees it.</summary>
        public static InstrumentNetwork Network => _network;

        /// <summary>The program's calculation settings as the process starts.</summary>
        private static readonly Tuple<PropertyInfo, object>[] _settings = new[] { typeof(CorrectionCalc), typeof(RoundUtility), typeof(AngUtil) }
            .SelectMany(t => t.GetProperties(BindingFlags.Public | BindingFlags.Static)).Where(p => p.CanWrite)
            .Select(p => Tuple.Create(p, p.GetValue(null))).ToArray();

        /// <summary>The data folder of the last Start.</summary>
        public static string Root { get; private set; }

        /// <summary>The instrument status panel of the main screen, from Start to Stop.</summary>
        public static InstrumentStatusViewModel Status { get; private set; }

        /// <summary>
        /// Starts the instrument managers and loads the driver, once a process (as the start does: a second
        /// SensorManager.Initialize would drop what the view models subscribed).
        /// </summary>
        public static void LoadDriver()
        {
            Assert.True(_driver.Value);
        }

        /// <summary>
        /// Loads the driver once and opens a new data folder with its default site and the instrument status panel,
        /// which the main screen always shows (on connecting it sets the target and starts the angles the screens
        /// read). What an earlier test left (a site, a connection) is stopped first.
        /// </summary>
        public static void Start()
        {
            Stop();
            LoadResources();
            LoadDriver();
            Root = Path.Combine(Path.GetTempPath(), "guider_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(Root);
            App.RootDir = Root;
            ProjectManager.Initialize(Root);
            Assert.True(ProjectManager.InitProject().Wait(Timeout));
            Status = new InstrumentStatusViewModel();
        }

        /// <summary>
        /// Connects to the stand-in instrument and waits until the managers and the status panel have taken it. Without
        /// a prism, the panel sets the direct reflex target, whose distances count within 5 mm (the non-prism setting).
        /// </summary>
        public static void Connect(bool prism = true)
        {
            if (!prism)
            {
                var reg = ProjectManager.GetContainer<RegInst>();
                reg.IsPrism = false;
                reg.NonPrismStdDev = 5;
                ProjectManager.SetContainer(reg, false);
                Status.IsPrism = false;
            }
            var connect = ConnectionManager.Connect(new[] { _network }, Ssid);
            Assert.True(connect.Wait(Timeout) && connect.Result);
            Assert.True(WaitUntil(() => ConnectionManager.IsConnected && SensorManager.IsQueueEmpty
                && (Status == null || Status.SensorBattery > 0 && TargetsManager.IsPrism == Status.IsPrism)));
        }

        /// <summary>
        /// Leaves the stand-in instrument as it starts (it is one for the whole run: measuring without a prism, reading
        /// its angles from its zero, pointing there) and disconnects, closes the site, lets the status panel go and puts
        /// back the calculation settings that opening a site or a settings popup sets process-wide.
        /// </summary>
        public static void Stop()
        {
            try
            {
                if (ConnectionManager.IsConnected)
                {
                    var home = new ManualResetEventSlim();
                    TargetsManager.SetDirectReflexTarget(false);
                    SensorManager.GetInterface<ISsiHorizontalAngleAdjustment>().SetHorizontalAngleOffset(0);
                    if (ServoManager.TurnToAngles(0, Math.PI / 2, home.Set))
                        home.Wait(Timeout);
                    WaitUntil(() => SensorManager.IsQueueEmpty && TargetsManager.IsDirectReflex);
                    ConnectionManager.Disconnect().Wait(Timeout);
                    WaitUntil(() => SensorManager.ConnectionState == Brimeto.Ssi.Connection.ConnectionState.Disconnected && _network.Released);
                }
            }
            finally
            {
                Status?.Dispose();
                Status = null;
                // The view models the test made go, as at the program's end: BaseViewModel keeps one of each type
                // process-wide, the first made, until it unsubscribes (several never do). Only after a Start: read
                // first, the maps would subscribe BaseViewModel before the managers start.
                if (Root != null)
                    foreach (var map in new[] { "_requestViewModelMap", "_eventViewModelMap", "_subscribeList" })
                        ((IDictionary)typeof(BaseViewModel).GetField(map, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
                if (ProjectManager.CurrentProject != null)
                    ProjectManager.CloseProject();
                global::Melvovex.Database.Database.Dispose();
                foreach (var setting in _settings)
                    setting.Item1.SetValue(null, setting.Item2);
                if (Root != null)
                    try { Directory.Delete(Root, true); } catch (IOException) { }
            }
        }

        /// <summary>A point of the site, added through the coordinate model as the input screens add it (1e-37: none).</summary>
        public static DbCoordinateExt Point(int no, double x = 1e-37, double y = 1e-37, double z = 1e-37, string name = null)
        {
            Assert.True(CoordDataModel.Instance().AddCoord(new DbCoordinateExt(no, name ?? "P" + no, x, y, z)));
            return CoordDataModel.GetPoint(no);
        }

        /// <summary>Turns the instrument through ServoManager and waits for the turn to end.</summary>
        public static void TurnTo(double ha, double va)
        {
            var done = new ManualResetEventSlim();
            Assert.True(ServoManager.TurnToAngles(ha, va, done.Set));
            Assert.True(done.Wait(Timeout));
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
        /// Presses the status panel's record key and waits for the distance it measures. Under Mono the panel stops
        /// short of telling the program's pages that the shot is in (its sound choice asks ProgramMasterModel, which
        /// makes every view), so this tells them as the panel does.
        /// </summary>
        public static void Record()
        {
            MeasureDataModel.Instance().Clear();
            Status.RecordCommand.Execute(null);
            Assert.True(WaitUntil(() => !double.IsNaN(MeasureDataModel.Instance().SD)));
            MeasureDataModel.Instance().NotifyMeasure();
        }

        /// <summary>
        /// The numbers of App.xaml's resources, which the view models read by key, and a style for each of its
        /// styles (Mono loads no markup).
        /// </summary>
        private static void LoadResources()
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "GUIDER_3D", "src", "App.xaml")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            var xaml = File.ReadAllText(Path.Combine(dir, "GUIDER_3D", "src", "App.xaml"));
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
