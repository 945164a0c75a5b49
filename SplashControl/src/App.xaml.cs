/*
 * Shows the splash window at startup and keeps a background timer that ends the application once
 * the watched process is gone.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Threading;
using Melvovex.Communicate;

namespace SplashControl
{
	/// <summary>
	/// App.xaml 的互動邏輯
	/// </summary>
    public partial class App : Application
    {
		private void Application_Startup(object sender, StartupEventArgs e)
		{


			DispatcherTimer timerForExit = new DispatcherTimer(DispatcherPriority.Background) { Interval = TimeSpan.FromMilliseconds(100) };
			timerForExit.Tick += (s, args) =>
			{
				// Runs every 100 ms; zero matching processes means the splash exits.
				if (Process.GetProcessesByName("GUIDER_3D").Length == 0)
					Current.Shutdown();
			};
			timerForExit.Start();

			var splash = new SplashView();
			splash.Show();
		}
    }
}
