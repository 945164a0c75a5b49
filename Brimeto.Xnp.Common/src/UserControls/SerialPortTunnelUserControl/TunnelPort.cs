/*
 * Holds a tunnel port's number, its running sequence number (starting at 0) and its open flag.
 * IsOpenChanged is raised on every assignment to IsOpen, even when the value is unchanged. The
 * constructor sets the field directly, so construction raises nothing.
 */
using System;
using Brimeto.Types;

namespace Brimeto.Xnp.Common.UserControls.SerialPortTunnelUserControl
{
    public class TunnelPort
    {
        private bool _isOpen;
        public event EventHandler IsOpenChanged;

        public TU8 PortNumber { get; set; }
        public TU16 SequenceNumber { get; set; }
        public bool IsOpen 
        { 
            get { return _isOpen; }
            set 
            { 
               _isOpen = value;
               OnIsOpenChanged();
            }
        }

        public TunnelPort(TU8 portNumber)
        {
            PortNumber = portNumber;
            SequenceNumber = new TU16(0);
            _isOpen = false;
        }

        private void OnIsOpenChanged()
        {
            if (IsOpenChanged != null)
            {
                IsOpenChanged(this, new EventArgs());
            }
        }
    }
}
