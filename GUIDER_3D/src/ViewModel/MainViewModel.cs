/*
 * Backs the main window: it builds the system menu and its commands, tracks the sensor connection,
 * and runs the shutdown, help, demo-motion, inspection, calibration, minimize and vision actions.
 * The constructor subscribes to ConnectionState sensor events, which arrive through
 * FacadeConnectionState and drive the bindable IsConnected flag; Dispose removes that subscription
 * before disposing App. Shutdown shows a progress message that stays up, starts a ten-second kill
 * timer, disconnects the sensor and then releases interfaces, closes the project and closes the
 * application. The demo action runs servo steps on a background task until a shared static flag is
 * cleared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

using System.Windows.Threading;
using Melvovex;
using ProjectSally.Model;
using ProjectSally.Ssi;

using Brimeto.Ssi.Connection;

namespace ProjectSally.ViewModel
{
    public class MainViewModel : BaseViewModel
    {
        private bool _isShutdown = false;
        private bool _isConnected;
        public bool IsConnected { get { return _isConnected; } set { Set(ref _isConnected, value); } }

        public SyncCommand ShutdownCommand { get; }
        public SyncCommand HelpCommand { get; }
        public SyncCommand BrimetoMenuCommand { get; }
        public SyncCommand KenteiCommand { get; }
        public SyncCommand CalibrationCommand { get; set; }
        public SyncCommand MinimizeCommand { get; }

        public SyncCommand ShowVisionCommand { get; }
        public List<MenuItem> MenuItems { get; }

        /// <summary>
        /// Resolved against the folder of the executing assembly, so the PDF is found next to the
        /// program whatever the current working directory is.
        /// </summary>
        private readonly string _helpPath = System.IO.Path.Combine(System.IO.Directory.GetParent(System.Reflection.Assembly.GetExecutingAssembly().Location).FullName, "GUIDER 3D_リファレンスマニュアル.pdf");


        public MainViewModel()
        {
            ShutdownCommand = new SyncCommand(ApplicationShutdown);
            HelpCommand = new SyncCommand(OpenHelp);
            BrimetoMenuCommand = new SyncCommand(BrimetoMenu);
            KenteiCommand = new SyncCommand(Kentei);
            CalibrationCommand = new SyncCommand(Calibration);
            MinimizeCommand = new SyncCommand(Minimize);
            ShowVisionCommand = new SyncCommand(ShowVision);

            // Every entry uses SystemMenuItemStyle from the application resources, so those
            // resources must be loaded before construction, otherwise the `as Style` cast yields
            // null; the first two entries go through PopupCommand with a PopupType parameter.
            MenuItems = new List<MenuItem>()
            {
                new MenuItem { Header = Properties.Resources.ConnectionManage, Command = PopupCommand, CommandParameter = PopupType.Connection, Style = Application.Current.Resources["SystemMenuItemStyle"] as Style },
                new MenuItem { Header = Properties.Resources.ShowVersion, Command = PopupCommand, CommandParameter = PopupType.VersionInfo, Style = Application.Current.Resources["SystemMenuItemStyle"] as Style},
                new MenuItem { Header = Properties.Resources.Kentei, Command = KenteiCommand, Style = Application.Current.Resources["SystemMenuItemStyle"] as Style},
                new MenuItem { Header = Properties.Resources.Calibration, Command = CalibrationCommand, Style = Application.Current.Resources["SystemMenuItemStyle"] as Style},
                new MenuItem { Header = Properties.Resources.Help, Command = HelpCommand, Style = Application.Current.Resources["SystemMenuItemStyle"] as Style},
                new MenuItem { Header = Properties.Resources.Minimize, Command = MinimizeCommand, Style = Application.Current.Resources["SystemMenuItemStyle"] as Style},
                new MenuItem { Header = Properties.Resources.SystemShutdown, Command = ShutdownCommand, Style = Application.Current.Resources["SystemMenuItemStyle"] as Style},
            };

            // Without this subscription FacadeConnectionState is never called and IsConnected
            // stays false.
            SubscribeSensorEvent(Ssi.SensorEventType.ConnectionState);
        }

        public override void Dispose()
        {
            // Unsubscribing first stops connection callbacks from arriving while App is being
            // disposed.
            UnsubscribeSensorEvent();
            App.Dispose();
        }

        protected override void FacadeConnectionState(ConnectionState e)
        {
            // Any state other than Connected, including intermediate ones, reads as not connected.
            IsConnected = e == ConnectionState.Connected;
            if (e == ConnectionState.Disconnected)
            {
                _isShutdown = false;
            }
        }

        private async void ApplicationShutdown()
        {
            Model.ProgressMasterModel.Instance().ShowEver(ProjectSally.Properties.Resources.SystemClosing);

            App.StartShutdown = true;
            // Acts as a watchdog: if the steps below have not ended the application within 10
            // seconds, the tick calls App.Kill.
            DispatcherTimer killTimer = new DispatcherTimer(DispatcherPriority.Background) { Interval = TimeSpan.FromSeconds(10) };
            killTimer.Tick += (s, e) => { App.Kill(); };
            killTimer.Start();

            if (await ProjectSally.Ssi.ConnectionManager.Disconnect(Brimeto.Ssi.DisconnectMode.ReleaseInterfaces, null))
            {
                this._isShutdown = false;
                while (this._isShutdown) { await Task.Delay(1); }
            }

            // A failure in any release or close step is logged and then falls back to App.Kill, so
            // the process does not stay half closed.
            try
            {
                await RelaseSsiInterface(true);
                ProjectManager.CloseProject();
                App.Close();
            }
            catch (Exception exp)
            {
                Logger.Error(exp);
                App.Kill();
            }

        }

        private void OpenHelp()
        {
            Utility.OpenPdf(this._helpPath);
        }

        /// <summary>
        /// Static flag shared by the demo loop and the progress cancel callback; clearing it is the
        /// only way the loop ends.
        /// </summary>
        public static bool IsDemoMode { get; private set; }
        private async void BrimetoMenu()
        {
            var sts = await Popup.ShowAsync<bool?>(PopupType.BrimetoMenu);
            // Only an explicit true starts the demo; false or a dismissed popup (null) does
            // nothing.
            if (sts == true)
            {
                IsDemoMode = true;
                // The cancel action clears IsDemoMode, which stops the loop below, and cancels the
                // servo demo.
                Progress.Show(Properties.Resources.AutoMoving, () => { IsDemoMode = false; ServoManager.CancelDemoServo(); }, false, false);
                // StartNew with an async lambda returns a nested task, so the awaited outer task
                // completes at the lambda's first await while the loop keeps running on the pool.
                await Task.Factory.StartNew(async () =>
                {
                    VisionManager.StopVideo();
                    // The compensator's state is remembered so it is switched back on afterwards
                    // only if it was on before.
                    var compe = TiltManager.IsEnabledCompensator;
                    if (compe) TiltManager.DisableCompensator();
                    ServoManager.TurnToAngles(0, Math.PI / 2);
                    while (IsDemoMode)
                    {
                        while (!SensorManager.IsQueueEmpty) await Task.Delay(1);
                        if (IsDemoMode == false) break;
                        ServoManager.DemoServo();
                    }
                    // Restores the compensator, restarts video with the camera and zoom in use
                    // before the demo, and hides the progress message.
                    if (compe) TiltManager.EnableCompensator();
                    VisionManager.StartVideo(VisionManager.CurrentCameraInformation, VisionManager.CurrentZoomLevel);
                    Progress.Hide();
                });
            }
        }

        private void Kentei()
        {
            Popup.Show(PopupType.KenteiMenu);
        }

        private void Calibration()
        {
            // Only sets a visibility flag; showing the calibration view depends on whatever
            // observes it.
            Visibility.CalibrationVisible = true;
        }

        private void Minimize()
        {
            App.Minimize();
        }

        private void ShowVision()
        {
            Request<VisionViewModel>(RequestType.ShowVision, null);
        }
    }
}
