using System.Threading.Tasks;
using ProjectSally.Model;
using ProjectSally.Ssi;
using ProjectSally.View;

namespace ProjectSally
{
    /// <summary>
    /// The members of the application class that need the screens: the main screen the start
    /// shows, and the photo window. Built together with the screens (GUIDER_3D.csproj), which
    /// MainView's markup, MainViewModel and PhotoView need.
    /// </summary>
    public partial class App
    {
        partial void ShowMainView()
        {
            // MainView's markup makes its MainViewModel.
            var view = new MainView();
            MainWindow = view;
            view.Show();

            // The popups are made here at the latest (MainView shows them); the first is the
            // licence screen, whose view model checks the stored code and then connects to the
            // instrument (and closes the splash), or asks for the code.
            if (PopupMasterModel.Instance().IsCurrent(PopupType.Auth))
            {
                // The licence screen waits for the user: the splash would stand over it.
                StartupComplete();
            }
        }

        /// <summary>
        /// Shows a captured image for saving as a photo of the site.
        /// </summary>
        public static async Task Photo(ImageContainer container)
        {
            await ShowDialog(async owner => { await PhotoView.StartPhoto(owner, container); return true; });
        }

        /// <summary>
        /// Shows a captured image for saving, with its mark at the given place (0..1 of the image).
        /// </summary>
        public static async Task Photo(ImageContainer container, System.Windows.Point center)
        {
            await ShowDialog(async owner => { await PhotoView.StartPhoto(owner, container, center); return true; });
        }

        /// <summary>
        /// Shows a captured image for saving under the given key.
        /// </summary>
        public static async Task Photo(ImageContainer container, string key)
        {
            await ShowDialog(async owner => { await PhotoView.StartPhoto(owner, container, key); return true; });
        }

        /// <summary>
        /// Shows a captured image of a point for saving; gives the file saved, or an empty string.
        /// </summary>
        public static Task<string> Photo(ImageContainer container, string key, int no, string name, double x, double y, double z)
        {
            return ShowDialog(owner => PhotoView.StartPhoto(owner, container, key, no, name, x, y, z));
        }
    }
}
