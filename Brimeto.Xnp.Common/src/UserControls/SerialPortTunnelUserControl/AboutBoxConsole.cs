/*
 * Declares a delegate type that takes one string of log text and returns nothing.
 */
using System.Windows.Forms;

namespace Brimeto.Xnp.Common.UserControls.SerialPortTunnelUserControl
{
    public delegate void LogDelegate(string text);
}
