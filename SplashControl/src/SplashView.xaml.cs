using System.Windows;

namespace SplashControl
{
	/// <summary>
	/// Splash window; its markup creates the SplashViewModel it shows.
	/// </summary>
	public partial class SplashView : Window
	{
		public SplashView()
		{
			InitializeComponent();
		}
	}
}
