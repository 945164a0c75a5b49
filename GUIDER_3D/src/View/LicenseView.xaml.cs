/*
 * Shows whether the device driver DLL is licensed and lets the user license it. When the window
 * loads, the check runs on a worker thread. The result is posted back through the Dispatcher to
 * set the status text, its colour and whether the licensing button is enabled. Clicking the button
 * first shows an in-progress state. Then, on a worker thread, it adds a product license and
 * downloads the license online, logging and swallowing a failure in either step so that the next
 * step still runs. Finally it re-checks the license and updates the window the same way.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Threading.Tasks;

namespace ProjectSally.View
{
    /// <summary>
    /// LicenseView.xaml の相互作用ロジック
    /// </summary>
    public partial class LicenseView : Window
    {
        public LicenseView()
        {
            InitializeComponent();
        }

        private async void Window_Loaded(object sender, RoutedEventArgs e)
        {
            await Task.Run(() =>
            {
                bool isLicensed = Ssi.DriverManager.IsLicensed("Drivers\\Brimeto.Ssi.Driver.XNPSharp.SXSeries.Windows.dll");
                // UI elements may only be changed on the dispatcher thread, so the result is
                // posted back rather than set from the Task.Run thread.
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    LicenseInformation.Text = isLicensed ? "ライセンス認証済" : "ライセンス未認証";
                    LicenseInformation.Foreground = isLicensed ? Brushes.Lime : Brushes.Red;
                    LicensingButton.IsEnabled = !isLicensed;
                }));
            });
        }

        private async void Button_Click(object sender, RoutedEventArgs e)
        {
            LicenseInformation.Text = "ライセンス認証中...";
            LicenseInformation.Foreground = Brushes.Black;
            // Disabling the button before the background work stops a second click from starting
            // overlapping licensing attempts.
            LicensingButton.IsEnabled = false;
            await Task.Run(() =>
            {
                try
                {
                    AddProductLicense();
                }
                catch (Exception exception)
                {
                    Melvovex.Logger.Error(exception);
                }
                try
                {
                    LicenseOnline();
                }
                catch (Exception exception)
                {
                    Melvovex.Logger.Error(exception);
                }
                bool isLicensed = Ssi.DriverManager.IsLicensed("Drivers\\Brimeto.Ssi.Driver.XNPSharp.SXSeries.Windows.dll");
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    LicenseInformation.Text = isLicensed ? "ライセンス認証済" : "ライセンス未認証";
                    LicenseInformation.Foreground = isLicensed ? Brushes.LimeGreen : Brushes.Red;
                    LicensingButton.IsEnabled = !isLicensed;
                }));
            });
        }

        /// <summary>
        /// AddProductLicense
        /// </summary>
        public void AddProductLicense()
        {
            try
            {
                Brimeto.Licensing.V1.ILicensing license;

                license = Brimeto.Licensing.LicensingFactory.CreateV1Licensing();

                license.AddProductLicense(
                    "developer@vendor.example",
                    "<LICENSE_PASSWORD>",
                    "<PRODUCT_LICENSE_ID>",
                    license.SerialNumber.Serial);


            }
            catch (System.Exception ex)
            {
                // Don't report an exception if the userdefined exception
                // "Maximum number of allowed trials already used."
                if (!ex.Message.Contains("Maximum number of allowed trials already used."))
                {
                    // Any other failure is rethrown with its original stack, and Button_Click then
                    // logs it.
                    throw;
                }
            }
        }

        /// <summary>
        /// LicenseOnline
        /// </summary>
        public void LicenseOnline()
        {
            Brimeto.Licensing.V1.ILicensing license;

            license = Brimeto.Licensing.LicensingFactory.CreateV1Licensing();

            license.DownloadLicense();
        }
    }
}
