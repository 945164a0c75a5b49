/*
 * Recognises a Ctrl+Alt press, then at least one other key, then Ctrl+Alt again. A one-second
 * WinForms timer, started by the first Ctrl+Alt, marks the window. Its tick clears the pending
 * flag, so a late second press starts over.
 */
using System.Windows.Forms;
namespace LogCollector
{
    public class AdvancedModeDetection
    {
        private readonly Timer _t;
        private bool _comboPending;

        public AdvancedModeDetection()
        {
            _t = new Timer { Interval = 1000 };
            _t.Tick += OnTimeOut;
            _comboPending = false;
        }

        private void OnTimeOut(object sender, System.EventArgs e)
        {
            _t.Stop();
            _comboPending = false;
        }

        public bool IsAdvancedCombo(KeyEventArgs e)
        {
            // Advanced mode: Ctrl+Alt, another key, then Ctrl+Alt again within 1 second
            if (_t.Enabled)
            {
                if (!e.Alt || !e.Control)
                {
                    _comboPending = true;
                }
            }
            // Succeeds only while the window is open and a non-Ctrl+Alt key has been seen.
            // Stopping the timer and clearing the flag means the next combo needs a fresh opening
            // press.
            if ((_t.Enabled) && (e.Alt && e.Control) && (_comboPending))
            {
                _t.Stop();
                _comboPending = false;
                return true;
            }
            // A Ctrl+Alt press that doesn't complete a combo opens the window.
            if (e.Alt && e.Control)
            {
                _t.Start();
            }
            return false;
        }
    }
}
