/*
 * Shows a modal WPF message box that closes itself after a timeout. The constructor starts a
 * one-shot timer and then blocks in MessageBox.Show until the box goes away. When the timer fires
 * on a thread-pool thread, it finds the box's window by caption and sends it a close message.
 */
using System;
using System.Threading;
using System.Windows;

namespace ProjectSally
{
    public class AutoClosingMessageBox
    {

        private const int MaxTextLength = 200;

        System.Threading.Timer _timeoutTimer;
        string _caption;

        AutoClosingMessageBox(string text, string caption, int timeout, MessageBoxButton button, MessageBoxImage icon)
        {
            // Text longer than 200 characters keeps only its first 200. Text must not be null.
            if (text.Length > MaxTextLength)
            {
                text = text.Substring(0, MaxTextLength);
            }
            _caption = caption;
            // The timer starts before Show because Show blocks. An Infinite period makes it fire
            // once, timeout milliseconds later.
            _timeoutTimer = new System.Threading.Timer(OnTimerElapsed, null, timeout, Timeout.Infinite);
            MessageBox.Show(text, caption, button, icon);
        }

        public static void Show(string text, string caption, int timeout, MessageBoxButton button, MessageBoxImage icon)
        {
            new AutoClosingMessageBox(text, caption, timeout, button, icon);
        }

        private void OnTimerElapsed(object state)
        {
            IntPtr mbWnd = NativeMethods.FindWindow(null, _caption);
            if (mbWnd != IntPtr.Zero)
            {
                NativeMethods.SendMessage(mbWnd, NativeMethods.WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
            }
            _timeoutTimer.Dispose();
        }

    }
}
