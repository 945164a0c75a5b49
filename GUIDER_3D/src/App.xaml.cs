using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using Melvovex;
using ProjectSally.Ssi;
using ProjectSally.Start;

namespace ProjectSally
{
    /// <summary>
    /// The program's start: the splash, the settings and the site, the instrument driver, then the
    /// main screen (whose popups hold the licence check). The members the screens call are in the
    /// other App partials (App.Messages.cs, App.Tools.cs).
    /// </summary>
    public partial class App
    {
        /// <summary>
        /// The instrument driver, loaded from the Drivers folder beside the program.
        /// </summary>
        private const string DriverFile = "Brimeto.Ssi.Driver.XNPSharp.SXSeries.Windows.dll";

        /// <summary>
        /// Size of the screen less the task bar; the windows fill it.
        /// </summary>
        public static double WorkAreaWidth => SystemParameters.WorkArea.Width;
        public static double WorkAreaHeight => SystemParameters.WorkArea.Height;

        /// <summary>
        /// The shutdown command has started: the instrument is being released.
        /// </summary>
        public static bool StartShutdown { get; set; }

        /// <summary>
        /// Windows is ending the session: the main window closes without asking.
        /// </summary>
        public static bool IsSystemShutdown { get; private set; }

        /// <summary>
        /// The plummet camera adjustment is running.
        /// </summary>
        public static bool PlummetCalib { get; set; }

        private async void OnStartup(object sender, StartupEventArgs e)
        {
            try
            {
                StartSplash.Start();

                StartSplash.Show("Loading settings ...");
                CreateDirectory(RootDir);
                ProjectManager.Initialize();

                StartSplash.Show("Opening the site ...");
                await ProjectManager.InitProject();
                StartTools();

                StartSplash.Show("Loading the instrument driver ...");
                SensorManager.Initialize();
                DriverManager.LoadAssembly(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Drivers", DriverFile));

                StartSplash.Show("Starting ...");
                SoundManager.Initialize();
                ShowMainView();
            }
            catch (Exception exp)
            {
                Logger.Error(exp);
                StartSplash.Close();
                await Error(ProjectSally.Properties.Resources.Error, exp.Message);
            }

            // Without a main screen there is nothing to go on with.
            if (MainWindow == null)
            {
                StartSplash.Close();
                Shutdown();
            }
        }

        /// <summary>
        /// Creates the main screen and its view model and shows it (src/Start/App.Screens.cs,
        /// built together with the screens). The popups it shows begin with the licence check
        /// (AuthenticationViewModel), which goes on to the connection and closes the splash.
        /// </summary>
        partial void ShowMainView();

        private void OnSessionEnding(object sender, SessionEndingCancelEventArgs e)
        {
            IsSystemShutdown = true;
        }

        /// <summary>
        /// Ends the program: the windows close and the process exits.
        /// </summary>
        public static void Close()
        {
            Current.Dispatcher.Invoke(() => Current.Shutdown());
        }

        /// <summary>
        /// Ends the process at once (when an orderly end did not finish).
        /// </summary>
        public static void Kill()
        {
            Process.GetCurrentProcess().Kill();
        }

        public static void Minimize()
        {
            Current.MainWindow.WindowState = WindowState.Minimized;
        }

        /// <summary>
        /// Gives the screen to the program that serves the tools palette: this one steps back.
        /// </summary>
        public static void SwitchToGuider()
        {
            Minimize();
        }

        /// <summary>
        /// Releases what the start opened: the palette connection, the instrument and the site.
        /// </summary>
        public static void Dispose()
        {
            ToolsConnector?.Dispose();
            ToolsConnector = null;
            SensorManager.Dispose();
            DriverManager.Dispose();
            if (ProjectManager.CurrentProject != null)
            {
                ProjectManager.CloseProject();
            }
        }
    }
}
