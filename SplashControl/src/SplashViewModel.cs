/*
 * Backs the splash view with a status message and a version label. The constructor opens a
 * ConnectorCore and subscribes to its messages: non-null data is read as a string and replaces the
 * message, while null data starts a timer whose tick disposes the connector and shuts the
 * application down.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Threading;
using Melvovex.Communicate;

namespace SplashControl
{
	public class SplashViewModel : INotifyPropertyChanged
	{
        private ConnectorCore _masterConnector;
        private string _splashMessage;
        public string SplashMessage
		{
			get => _splashMessage;
			set => Set(ref _splashMessage, value);
		}

        private string _version;
        public string Version
        {
            get => _version;
            set => Set(ref _version, value);
        }

        private DispatcherTimer _disposeTimer = new DispatcherTimer(DispatcherPriority.Background);

		public SplashViewModel()
		{
			// Any existing lock file of this name in the temp folder is removed before the
			// connector is created.
			var lockFile = Path.Combine(Path.GetTempPath(), "~Splash_G3D_listener.lock");
			if (File.Exists(lockFile))
			{
				File.Delete(lockFile);
			}
			_masterConnector = new ConnectorCore("Splash_G3D", "");
			_masterConnector.PopEventMessage += OnPopEventMessage;

			_disposeTimer.Interval = TimeSpan.FromMilliseconds(100);
			// Shutdown happens on the timer's next tick, not inside the message handler, and the
			// connector is disposed before it.
			_disposeTimer.Tick += (s, e) =>
            {
                _masterConnector.Dispose();
                Application.Current.Shutdown();
            };

            try
            {
                var uninstKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
                    @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall\GARTEBEX GUIDER 3D_is1");
                // If the uninstall key is missing, or reading it throws, Version stays null and
                // the constructor ends there.
                if (uninstKey == null) return;

                Version = "Ver." + (String)uninstKey.GetValue("DisplayVersion");
                uninstKey.Close();
            }
            catch
            {
            }
        }

		private void OnPopEventMessage(EventMessage eveMessage)
		{
			if (eveMessage.Data == null)
			{
				// 沒訊息時啟動 timer
				_disposeTimer.Start();
				return;
			}

			// 接受訊息即時更改 Splash 標籤
			SplashMessage = eveMessage.DataAs<string>();
		}

		#region "implemet INotifyProperty"
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void RaisePropertyChanged([CallerMemberName]string name = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
		}

		protected bool Set<T>(ref T property, T value, [CallerMemberName]string name = null)
		{
			// Equal values raise no notification; for example, assigning the same message twice
			// fires PropertyChanged once.
			if (object.Equals(property, value))
			{
				return false;
			}
			property = value;
			RaisePropertyChanged(name);
			return true;
		}
		#endregion
    }
}
