using System.IO;
using System.Threading.Tasks;
using System.Windows;
using ProjectSally.View;

namespace ProjectSally
{
    /// <summary>
    /// The members of the application class that the models, settings and file handlers call:
    /// the data folder, the communication flags and the messages to the user. The start of the
    /// program (App.xaml) and its dialog screen come later; until then the messages are shown in
    /// a standard message box.
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Folder holding the sites (one sub-folder per site), ending with a separator.
        /// </summary>
        public static string RootDir { get; set; } = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "Bellerio-Brimeto", "GUIDER 3D") + Path.DirectorySeparatorChar;

        /// <summary>
        /// Running as the server of another program (the tools palette), which plays the sounds.
        /// </summary>
        public static bool Comm { get; set; }

        /// <summary>
        /// Running with a zero-configuration connection to the tools palette.
        /// </summary>
        public static bool IsZeroComm { get; set; }

        public static void CreateDirectory(string path)
        {
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
        }

        public static Task<bool> Error(string title, string message, IconType icon, bool playSound = true, string checkBoxMessage = "")
            => Show(title, message, icon, playSound, MessageBoxButton.OK);

        public static Task<bool> Information(string title, string message, IconType icon, bool playSound = true)
            => Show(title, message, icon, playSound, MessageBoxButton.OK);

        public static Task<bool> Warning(string title, string message, IconType icon, bool playSound = true)
            => Show(title, message, icon, playSound, MessageBoxButton.OKCancel);

        public static Task<bool> Confirm(string title, string message, IconType icon, bool playSound = true)
            => Show(title, message, icon, playSound, MessageBoxButton.OKCancel);

        /// <summary>
        /// Yes or No; the check box message, when given, is asked as a second Yes/No question.
        /// </summary>
        public static async Task<DialogViewResult> YesNo(string title, string message, IconType icon, bool playSound = true, string checkBoxMessage = "")
        {
            var result = new DialogViewResult();
            result.Ret = await Show(title, message, icon, playSound, MessageBoxButton.YesNo);
            if (result.Ret && !string.IsNullOrEmpty(checkBoxMessage))
                result.IsChecked = await Show(title, checkBoxMessage, IconType.Confirm, false, MessageBoxButton.YesNo);
            return result;
        }

        private static async Task<bool> Show(string title, string message, IconType icon, bool playSound, MessageBoxButton button)
        {
            if (playSound)
                SoundManager.Play(ToSound(icon));
            var image = icon == IconType.Error ? MessageBoxImage.Error
                : icon == IconType.Warning ? MessageBoxImage.Warning
                : icon == IconType.Confirm ? MessageBoxImage.Question
                : MessageBoxImage.Information;
            var dispatcher = Current != null ? Current.Dispatcher : System.Windows.Threading.Dispatcher.CurrentDispatcher;
            var ret = await dispatcher.InvokeAsync(() => MessageBox.Show(message, title, button, image));
            return ret == MessageBoxResult.OK || ret == MessageBoxResult.Yes;
        }

        private static SoundType ToSound(IconType icon)
        {
            switch (icon)
            {
                case IconType.Error: return SoundType.Error;
                case IconType.Warning: return SoundType.Warning;
                case IconType.Confirm: return SoundType.Confirm;
                default: return SoundType.Information;
            }
        }
    }
}
