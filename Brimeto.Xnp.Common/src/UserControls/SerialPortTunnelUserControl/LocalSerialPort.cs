/*
 * Wraps a System.IO.Ports serial port fixed at 115200 baud, 8 data bits, no parity, one stop bit,
 * no handshake and 500 ms timeouts, and pairs it with the TunnelPort given at construction. Open
 * replaces the port, closing the old one first if it is open. Open, Read and Write report failures
 * through the log delegate instead of throwing. Incoming-data events from the port are passed on
 * through DataReceived.
 */
namespace Brimeto.Xnp.Common.UserControls.SerialPortTunnelUserControl
{
    using System;
    using System.IO.Ports;

    public class LocalSerialPort
    {
        private const Int32 WriteTimeoutMs = 500;
        private const Int32 ReadTimeoutMs = 500;
        private readonly LogDelegate _log;
        private SerialPort _port;
        private readonly TunnelPort _tunnelPort;
        public TunnelPort TunnelPort
        {
            get
            {
                return _tunnelPort;
            }
        }

        public String PortName
        {
            get
            {
                if (_port != null)
                {
                    return _port.PortName;
                }
                return String.Empty;
            }
        }

        public Boolean IsOpen
        {
            get
            {
                return _port != null && _port.IsOpen;
            }
        }

        public event SerialDataReceivedEventHandler DataReceived;

        public Int32 BytesToRead
        {
            get
            {
                if (_port != null)
                {
                    return _port.BytesToRead;
                }
                // -1 is returned only while no port has been created yet, so callers can tell that
                // case from an empty input buffer, which gives 0.
                return -1;
            }
        }

        public LocalSerialPort(TunnelPort tunnelPort, LogDelegate log)
        {
            _tunnelPort = tunnelPort;
            _log = log;
        }

        public void Open(String portName)
        {
            if (_port != null && _port.IsOpen)
            {
                Close();
            }

            // A new SerialPort is built on every call, and the handler is attached before opening
            // so that its events reach DataReceived.
            _port = new SerialPort();
            _port.DataReceived += PortDataReceived;
            _port.PortName = portName;
            _port.BaudRate = 115200;
            _port.Parity = Parity.None;
            _port.DataBits = 8;
            _port.StopBits = StopBits.One;
            _port.Handshake = Handshake.None;
            _port.WriteTimeout = WriteTimeoutMs;
            _port.ReadTimeout = ReadTimeoutMs;
            // Errors such as a missing or busy port are logged, not thrown, so callers must check
            // IsOpen afterwards.
            try
            {
                _port.Open();
            }
            catch (Exception ex)
            {
                _log("Open failed, " + ex.Message);
            }

            if (_port.IsOpen)
            {
                _log("Opened " + _port.PortName);
            }
        }

        public void Close()
        {
            if (_port != null && _port.IsOpen)
            {
                _port.Close();
                _log("Closed " + _port.PortName);
            }
        }

        public Int32 Read(Byte[] dataIn)
        {
            // Stays -1 when nothing was read: no open port, an empty buffer, or an exception such
            // as a read timeout after 500 ms. Otherwise it holds the bytes read, up to
            // dataIn.Length.
            Int32 cnt = -1;
            if (_port != null && _port.IsOpen && dataIn.Length > 0)
            {
                try
                {
                    cnt = _port.Read(dataIn, 0, dataIn.Length);
                }
                catch (Exception ex)
                {
                    _log("Read from internal serial port failed, " + ex.Message);
                }
            }
            return cnt;
        }

        public Boolean Write(Byte[] dataOut)
        {
            // Becomes true only after the whole buffer has been written without an exception. A
            // write still blocked after 500 ms throws a TimeoutException, which is logged and
            // leaves this false.
            var ret = false;
            if (_port != null && _port.IsOpen && dataOut.Length > 0)
            {
                try
                {
                    _port.Write(dataOut, 0, dataOut.Length);
                    ret = true;
                }
                catch (Exception ex)
                {
                    _log("Write to internal serial port failed, " + ex.Message);
                }
            }
            return ret;
        }

        private void PortDataReceived(Object sender, SerialDataReceivedEventArgs e)
        {
            // The event is raised again with this wrapper as sender, so handlers can reach
            // TunnelPort.
            if (DataReceived != null)
            {
                DataReceived(this, e);
            }
        }
    }
}
