/*
 * Carries out the tunnel's device operations through a device handler: opening a port, closing it,
 * and pushing a block of bytes as a DataIn event. Each operation checks for a handler and logs
 * what it sends ("-->") and, on success, the reply ("<--"). On failure it logs the request info
 * instead. The TunnelPort links the three. Open resets the sequence number to zero and marks the
 * port open. SendDataInEvent requires an open port and advances the sequence. Close marks the port
 * closed.
 */
using Brimeto.Core.Serial;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Xnp.Wrapper;

namespace Brimeto.Xnp.Common.UserControls.SerialPortTunnelUserControl
{
    public static class SerialXnpCommands
    {
        public static bool Open(IXnpDeviceHandler deviceHandler, LogDelegate log, Tunnel tunnel)
        {
            bool success = false;

            // A missing handler is reported through log and returns false without touching the
            // tunnel's port state.
            if (deviceHandler == null)
            {
                log.Invoke("No valid/registered device handler present for selected device.");
                return false;
            }

            //
            // Open request 
            //
            Open_Request openRequest = new Open_Request { 
                Port = tunnel.Port.PortNumber, 
                MaxDataSize = new TU16(Tunnel.MaxDataTransferSize) 
            };

            // MaxDataSize tells the device the 16384-byte limit from Tunnel.MaxDataTransferSize,
            // the same block size the consumer splits data into.
            log.Invoke(string.Format("--> {0}, Port=<{1}>, MaxDataSize=<{2}>", openRequest.Func_Name, openRequest.Port, openRequest.MaxDataSize));
            Open_Response openResponse;
            IRequestInfo openRequestInfo = deviceHandler.SendRequest<Open_Response>(openRequest, out openResponse);
            if (openRequestInfo.IsOk)
            {
                log.Invoke(string.Format("<-- {0}", openResponse.Func_Name));
                // The sequence is reset before IsOpen is set, because setting IsOpen raises
                // IsOpenChanged. Listeners therefore already see the port at sequence 0.
                tunnel.Port.SequenceNumber = new TU16(0);
                tunnel.Port.IsOpen = true;
                success = true;
            }
            else
            {
                // deal with errors
                log.Invoke(openRequestInfo.ToString());
            }

            return success;
        }

        public static bool Close(IXnpDeviceHandler deciceHandler, LogDelegate log, Tunnel tunnel)
        {
            bool success = false;

            if (deciceHandler == null)
            {
                log.Invoke("No valid/registered client present for selected device.");
                return false;
            }

            Close_Request closeRequest = new Close_Request { 
                Port = tunnel.Port.PortNumber
            };

            log.Invoke(string.Format("--> {0}, Port=<{1}>", closeRequest.Func_Name, closeRequest.Port));
            Close_Response closeResponse;
            IRequestInfo closeRequestInfo = deciceHandler.SendRequest<Close_Response>(closeRequest, out closeResponse);
            if (closeRequestInfo.IsOk == true)
            {
                log.Invoke(string.Format("<-- {0}", closeResponse.Func_Name));
                // Only a successful reply clears the flag; after a failed Close the port stays
                // marked open.
                tunnel.Port.IsOpen = false;
                success = true;
            }
            else
            {
                // deal with errors
                log.Invoke(closeRequestInfo.ToString());
            }

            return success;
        }

        // Send data in an event
        public static bool SendDataInEvent(IXnpDeviceHandler deciceHandler, LogDelegate log, TunnelPort tunnelPort, byte[] data)
        {
            bool success = false;

            if (deciceHandler == null)
            {
                log.Invoke("No valid/registered client present for selected device.");
                return false;
            }

            // Sending needs a prior successful Open; a null or closed port is logged and skipped.
            if (tunnelPort == null || !tunnelPort.IsOpen)
            {
                log.Invoke("Skipping send data, no tunnel port is open.");
                return false;
            }

            // The postfix increment puts the current sequence number in the event and stores the
            // next one on the port, so sends after an Open carry 0, 1, 2 and so on. The number is
            // used up even if the send then fails.
            DataIn_Event dataInEvent = new DataIn_Event()
            {
                Port = tunnelPort.PortNumber, 
                SequenceNumber = tunnelPort.SequenceNumber++, 
                Data = new TBlob(data)
            };

            IRequestInfo dataInEventRequestInfo = deciceHandler.SendEvent(0, dataInEvent);
            if (dataInEventRequestInfo.IsOk)
            {
                // Unlike Open and Close, this logs the outgoing message only after the send
                // succeeds.
                log.Invoke(string.Format("--> {0}, Port=<{1}>, SeqNum=<{2}>, Data.Lenght=<{3}>", 
                        dataInEvent.Func_Name, dataInEvent.Port, dataInEvent.SequenceNumber, dataInEvent.Data.Data.Length));
                success = true;
            }
            else
            {
                // deal with errors
                log.Invoke(dataInEventRequestInfo.ToString());
            }

            return success;
        }
    }
}
