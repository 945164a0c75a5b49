/*
 * Main application window. It sizes itself to the work area from App and applies that size again
 * whenever display settings change. It gives popups a shared dimming background and routes closing
 * through the view model: outside a system shutdown it runs MainViewModel's ShutdownCommand and
 * cancels the close, and during a system shutdown it disposes the view model. After load, a
 * message hook swallows Alt+F4, and WindowsActivate uses Win32 calls to bring the window to the
 * front.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using ProjectSally.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using Melvovex.NET;
using Melvovex.NET.TotalStation;
using ProjectSally.ViewModel;

namespace ProjectSally.View
{
    using System.ComponentModel;

    public partial class MainView : Window
    {
        /// <summary>
        /// Static so the static popup methods can reach it; it is set in the constructor, so
        /// OpenPopupBackground and HidePopupBackground throw NullReferenceException before any
        /// MainView exists, and a later MainView replaces the reference.
        /// </summary>
        private static Grid _popupBackground;
        /// <summary>
        /// WndProc compares incoming messages against WM_SYSKEYDOWN and VK_F4.
        /// </summary>
        private const int WM_SYSKEYDOWN = 0x0104; /* ALT同時押し */
        private const int VK_F4 = 0x73;			  /* F4キー */
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_CLOSE = 0xF060;

        public MainView()
        {
            // The anonymous handler cannot be unsubscribed; ResizeMode is switched to CanResize
            // around the size change and back to NoResize afterwards.
            SystemEvents.DisplaySettingsChanged +=
                delegate
                {
                    this.ResizeMode = System.Windows.ResizeMode.CanResize;
                    this.Height = App.WorkAreaHeight;
                    this.Width = App.WorkAreaWidth;
                    this.ResizeMode = System.Windows.ResizeMode.NoResize;
                };

            this.Height = App.WorkAreaHeight;
            this.Width = App.WorkAreaWidth;

            this.InitializeComponent();
            _popupBackground = this.popupBackground;
            this.Loaded += this.OnLoaded;
            this.Closing += this.OnClosing;
        }

        public static void OpenPopupBackground()
        {
            _popupBackground.Visibility = Visibility.Visible;
            // Each call adds another handler, so calls must pair with HidePopupBackground: two
            // opens and one hide leave one handler attached.
            _popupBackground.MouseDown += OnPopupBackgroundMouseDown;
        }

        public static void HidePopupBackground()
        {
            _popupBackground.Visibility = Visibility.Collapsed;
            _popupBackground.MouseDown -= OnPopupBackgroundMouseDown;
        }

        private static void OnPopupBackgroundMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (CoordInputControlEx.CurrentToggleButton != null)
            {
                CoordInputControlEx.CurrentToggleButton.IsChecked = false;
            }
        }

        /// <summary>
        /// ウィンドウ終了時のイベントハンドラ
        /// </summary>
        /// <param name="sender">ウィンドウ</param>
        /// <param name="e">クローズイベント</param>
        private void OnClosing(object sender, CancelEventArgs e)
        {
            // A null or non-BaseViewModel DataContext lets the close proceed; any other
            // BaseViewModel subclass makes the MainViewModel cast below throw.
            BaseViewModel viewModel = this.DataContext as BaseViewModel;

            if (viewModel != null)
            {
                // システムシャットダウンではない時
                if (!App.IsSystemShutdown)
                {
                    ((MainViewModel)viewModel).ShutdownCommand?.Execute(null);
                    // The close is cancelled even when ShutdownCommand is null, so outside a
                    // system shutdown the window stays open unless that command ends the
                    // application.
                    e.Cancel = true;
                    return;
                }
                else
                {
                    viewModel.Dispose();
                }
            }
        }

        /// <summary>
        /// ロードイベント
        /// </summary>
        protected void OnLoaded(object sender, System.Windows.RoutedEventArgs e)
        {
            //ウィンドウの取得
            System.Windows.Interop.HwndSource src =
                System.Windows.Interop.HwndSource.FromHwnd(new WindowInteropHelper(this).Handle);

            //ウィンドウの定義したWndProcを割込み、イベントを取得
            src.AddHook(WndProc);
        }

        private void OnTitlebarMouseDown(object sender, MouseButtonEventArgs e)
        {

        }

        /// <summary>
        /// SWP_NOSIZE and SWP_NOMOVE limit the call to a z-order change; clearing topmost also
        /// passes SWP_SHOWWINDOW.
        /// </summary>
        private static void SetTopMostWindow(IntPtr handle, bool isTopMost)
        {
            if (isTopMost)
            {
                NativeMethods.SetWindowPos(handle, NativeMethods.HWND_TOPMOST, 0, 0, 0, 0, NativeMethods.SWP_NOSIZE | NativeMethods.SWP_NOMOVE);
            }
            else
            {
                NativeMethods.SetWindowPos(handle, NativeMethods.HWND_NOTOPMOST, 0, 0, 0, 0, NativeMethods.SWP_NOSIZE | NativeMethods.SWP_NOMOVE | NativeMethods.SWP_SHOWWINDOW);
            }
        }

        /// <summary>
        /// A minimized window is restored asynchronously first; the input queues are attached only
        /// around SetForegroundWindow so this window can take the foreground, then detached.
        /// </summary>
        private static void ForceActive(IntPtr handle)
        {
            if (NativeMethods.IsIconic(handle))
                NativeMethods.ShowWindowAsync(handle, NativeMethods.SW_RESTORE);

            var foreThread = NativeMethods.GetWindowThreadProcessId(NativeMethods.GetForegroundWindow(), out _);
            var appThread = NativeMethods.GetWindowThreadProcessId(handle, out _);
            NativeMethods.AttachThreadInput(appThread, foreThread, true);
            NativeMethods.SetForegroundWindow(handle);
            NativeMethods.AttachThreadInput(appThread, foreThread, false);
        }

        /// <summary>
        /// Flipping topmost on and off raises the window in z-order without leaving it topmost; the
        /// flip runs once before ForceActive and twice after it.
        /// </summary>
        public void WindowsActivate()
        {
            this.Activate();
            WindowInteropHelper helper = new WindowInteropHelper(this);
            SetTopMostWindow(helper.Handle, true);
            SetTopMostWindow(helper.Handle, false);
            ForceActive(helper.Handle);
            for (int i = 0; i < 2; i++)
            {
                SetTopMostWindow(helper.Handle, true);
                SetTopMostWindow(helper.Handle, false);
            }
        }

       /// <summary>
        /// ウィンドウメッセージのフック
        /// </summary>
        private static IntPtr WndProc(
            IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // Marking Alt+F4 handled stops it from reaching default processing; every message
            // returns zero.
            if (msg == WM_SYSKEYDOWN && wParam.ToInt32() == VK_F4)
            {
                handled = true;
            }
            return IntPtr.Zero;
        }
    }
}
