/*
 * Shows at most one modal progress overlay, sized to the main window. StartProgressRing creates
 * the overlay and queues ShowDialog on a dispatcher. EndProgressRing closes it and frees the
 * static slot and mutex for the next start.
 */
using System.Threading;
using System.Windows;
using System.Windows.Controls;

namespace ProjectSally.View
{
    public partial class ProgressRingView : Window
    {
        static ProgressRingView _window = null;

        static Mutex _mutex = new Mutex();

        ProgressRingView()
        {
            InitializeComponent();
            this.Width  = Application.Current.MainWindow.Width;
            this.Height = Application.Current.MainWindow.Height;
            
            this.Loaded += new RoutedEventHandler(View_Loaded);
        }

        private void View_Loaded(object sender, RoutedEventArgs e)
        {
            // The position is copied on Loaded, while the size is copied in the constructor.
            Top  = Application.Current.MainWindow.Top;
            Left = Application.Current.MainWindow.Left;
        }


        public static void StartProgressRing(Window owner)
        {
            // WaitOne(0) tries the mutex without waiting, so a start while an overlay is active
            // returns at once.
            if (_window != null || !_mutex.WaitOne(0)) return;

            var window = _window = new ProgressRingView();
            if (owner != null)
            {
                _window.Owner = owner;
                // ShowDialog is queued so Start returns. If End runs first, _window no longer
                // matches and nothing is shown.
                owner.Dispatcher.InvokeAsync(() => { if (_window == window) window.ShowDialog(); });
            }
            else
            {
                Application.Current.Dispatcher.InvokeAsync(() => { if (_window == window) window.ShowDialog(); });
            }
        }

        public static void EndProgressRing()
        {
            _window.Close();
            _window = null;
            // A Mutex is released by the thread that acquired it, so End belongs on Start's thread
            // and only after Start.
            _mutex.ReleaseMutex();
        }
    }
}
