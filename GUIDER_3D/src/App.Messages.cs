using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using ProjectSally.View;

namespace ProjectSally
{
    /// <summary>
    /// The members of the application class that the models, settings and file handlers call:
    /// the data folder, the communication flags and the messages to the user, shown in the
    /// program's dialog (DialogView) over the main window.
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

        /// <summary>
        /// Number of dialogs open; popups wait while one is.
        /// </summary>
        private static int _dialogCount;

        /// <summary>
        /// A dialog is open.
        /// </summary>
        public static bool IsDialogShow => _dialogCount > 0;

        public static void CreateDirectory(string path)
        {
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
        }

        public static Task<bool> Error(string title, string message, IconType icon = IconType.Error, bool playSound = true, string checkBoxMessage = "")
            => ShowDialog(async owner => { await DialogView.Error(owner, title, message, icon, playSound); return true; });

        public static Task<bool> Information(string title, string message, IconType icon = IconType.Information, bool playSound = true)
            => ShowDialog(async owner => { await DialogView.Information(owner, title, message, icon, playSound); return true; });

        /// <summary>
        /// OK (true) or Cancel (false).
        /// </summary>
        public static Task<bool> Warning(string title, string message, IconType icon = IconType.Warning, bool playSound = true)
            => ShowDialog(owner => DialogView.Warning(owner, title, message, icon, playSound));

        /// <summary>
        /// OK (true) or Cancel (false).
        /// </summary>
        public static Task<bool> Confirm(string title, string message, IconType icon = IconType.Confirm, bool playSound = true)
            => ShowDialog(owner => DialogView.Confirm(owner, title, message, icon, playSound));

        /// <summary>
        /// Yes or No, with the check box when a message for it is given.
        /// </summary>
        public static Task<DialogViewResult> YesNo(string title, string message, IconType icon = IconType.Confirm, bool playSound = true, string checkBoxMessage = "")
            => ShowDialog(owner => DialogView.YesNoWithCheckBox(owner, title, message, icon, playSound, checkBoxMessage));

        /// <summary>
        /// Yes (true), No (false) or Cancel (null).
        /// </summary>
        public static Task<bool?> YesNoCancelAlert(string title, string message, IconType icon = IconType.Warning, bool playSound = true)
            => ShowDialog(owner => DialogView.YesNoCancel(owner, title, message, icon, playSound));

        /// <summary>
        /// Shows a dialog on the application's thread, over the main window once it is shown, and
        /// counts it as open until it closes.
        /// </summary>
        private static async Task<T> ShowDialog<T>(Func<Window, Task<T>> show)
        {
            Interlocked.Increment(ref _dialogCount);
            try
            {
                return await await Current.Dispatcher.InvokeAsync(() =>
                {
                    var owner = Current.MainWindow != null && Current.MainWindow.IsVisible ? Current.MainWindow : null;
                    return show(owner);
                });
            }
            finally
            {
                Interlocked.Decrement(ref _dialogCount);
            }
        }
    }
}
