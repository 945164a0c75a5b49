/*
 * Opens a TCP connection to an instrument and registers a client to a device on it. Each outcome
 * is wrapped in a ConnectionHelperResponse holding the client, a message, a connected flag and a
 * device handler. ConnectToInstrument loads the protocol and connects at maximum access level. If
 * the session is locked by someone else, it terminates that session and creates a new one, then
 * sets the wanted state. connectAndRegisterToDevice registers only after ConnectToInstrument
 * reports connected, while registerToDevice registers on a client the caller already holds.
 * Failures return early with connected false and a message, mostly built from the failing
 * request's dump.
 */
using System.Net;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.Supervisor;
using Brimeto.Core.XnpProtocol;
using Brimeto.Xnp.Wrapper;
using Brimeto.Xnp.Wrapper.Helpers;
using Brimeto.Xnp.Wrapper.Reflection;
using SupervisorInstrumentError = Brimeto.Core.Error.ProtocolErrorCode;

namespace Brimeto.Xnp.Common.HelpClasses
{
    public static class InstrumentConnectionHelper
    {
        /// <summary>
        /// Connects with maximum access level and sets the wanted state. If the session is locked
        /// by someone else, it terminates that session and creates a new one first. The returned
        /// handler is always null.
        /// </summary>
        public static ConnectionHelperResponse ConnectToInstrument(StateId wantedState, 
            IPAddress address, int port, string name, string protocolTag, int protocolVersion, PinPukCallback pinPukCallback, AccessLevelCallback accessLevelCallback)
        {
            // A new client is made on every call, and each return path hands it back inside the
            // response, whether the call succeeded or not.
            var xnpClient = new XnpClientHandler(name);
            string message;
            if (!xnpClient.LoadProtocol(protocolTag, protocolVersion))
            {
                message = "Loading protocol <" + protocolTag + "> version:" + protocolVersion + " faild.";
                return new ConnectionHelperResponse(xnpClient, message, false, null);
            }

            // Only the remote end comes from the caller's address and port; the local end is
            // XnpTcpLinkInfo's default endpoint.
            var linkInfo = new XnpTcpLinkInfo(XnpTcpLinkInfo.DefaultLocalIPEndpoint, new IPEndPoint(address, port));

            IRequestInfo requestInfo = xnpClient.Connect(linkInfo, InstrumentAccessLevel.Instrument_Maximum, accessLevelCallback, pinPukCallback);
            // Only this specific locked-session error leads to a takeover; any other failure is
            // reported as a connect failure.
            if (requestInfo.Status == RequestStatus.InstrumentError 
                && requestInfo.ErrorInfo.ErrorCode == (byte)SupervisorInstrumentError.SessionLockedBySomeoneElse)
            {
                SessionInfo sessionInfo;
                // The session id needed by the terminate request below is read from this session
                // info.
                IRequestInfo sessionInfoReq = xnpClient.SupervisorHandler.GetSessionInfo(out sessionInfo);
                if (!RequestStatus.Ok.Equals(sessionInfoReq.Status))
                {
                    message = "Get session failed " + sessionInfoReq.Dump();
                    return new ConnectionHelperResponse(xnpClient, message, false, null);
                }

                TryTerminateSession_Response terminateResponse;
                // The takeover needs the get, terminate and create requests to report Ok, in that
                // order; the first one that does not ends the call with its own dump in the
                // message.
                IRequestInfo terminateReqInfo = xnpClient.SupervisorHandler.SendRequest(new TryTerminateSession_Request(sessionInfo.SessionId), out terminateResponse);
                if (!RequestStatus.Ok.Equals(terminateReqInfo.Status))
                {
                    message = "Terminate session failed " + terminateReqInfo.Dump();
                    return new ConnectionHelperResponse(xnpClient, message, false, null);
                }

                CreateSession_Response response;
                IRequestInfo createSessionRequest = xnpClient.SupervisorHandler.SendRequest(new CreateSession_Request("new session", 30), out response);
                if (!RequestStatus.Ok.Equals(createSessionRequest.Status))
                {
                    message = "Create session failed " + createSessionRequest.Dump();
                    return new ConnectionHelperResponse(xnpClient, message, false, null);
                }
                message = "Terminated old session with id=<" + sessionInfo.SessionId + "> and created new session with id=<" + response.SessionId + ">";
            }
            else
            {
                // Every connect result except the locked-session error comes here, including a
                // successful connect.
                if (!requestInfo.IsOk)
                {
                    message = "Instrument connect failed for link: " + linkInfo.Description + requestInfo.Dump();
                    return new ConnectionHelperResponse(xnpClient, message, false, null);
                }
            }

            // The wanted state is set after either a normal connect or a successful takeover, so
            // both paths must pass this check to report connected.
            IRequestInfo setStateRequestInfo = xnpClient.SupervisorHandler.SetState(wantedState);
            if (!setStateRequestInfo.IsOk)
            {
                message = "Set state for " + wantedState + " faild.";
                return new ConnectionHelperResponse(xnpClient, message, false, null);
            }

            // The message is the original connect result, so the takeover message built above is
            // overwritten.
            message = requestInfo.Dump();
            return new ConnectionHelperResponse(xnpClient, message, true, null);
        }

        /// <summary>
        /// Connects and then registers to the device of the given type; the zero serial number
        /// passed to the registration is also shown in the failure message. When the connection
        /// fails, the handler stays null.
        /// </summary>
        public static ConnectionHelperResponse connectAndRegisterToDevice(StateId wantedState,
            IPAddress address, int port, string name, byte deviceType, 
            string protocolTag, int protocolVersion, PinPukCallback pinPukCallback, AccessLevelCallback accessLevelCallback)
        {
            IXnpDeviceHandler deviceHandler = null;
            var connectionHelperResponse = ConnectToInstrument(wantedState, address, port, name, protocolTag, protocolVersion, pinPukCallback, accessLevelCallback);
            // A failed connect is passed through unchanged, with the same client and message and a
            // null handler, and no registration is tried.
            if (!connectionHelperResponse.isConnected())
            {
                return new ConnectionHelperResponse(connectionHelperResponse.getXnpClient(),
                    connectionHelperResponse.GetMessage(), connectionHelperResponse.isConnected(), deviceHandler);
            }

            uint serialNr = 0;
            // On success the device handler comes back through the out parameter; deviceType, the
            // literal 0 and serialNr are passed as they stand.
            IRequestInfo registerRequestInfo = connectionHelperResponse.getXnpClient().SupervisorHandler.RegisterClientToDevice(deviceType, 0, serialNr, out deviceHandler);
            // The failure message is built first and replaced only when registration reports Ok,
            // so anything but IsOk leaves connected false.
            string message = "Register client failed. [" + deviceType + ":" + serialNr + "] " + registerRequestInfo.Dump();
            bool connected = false;
            if (registerRequestInfo.IsOk)
            {
                connected = true;
                // The handler's properties are read only on this IsOk path.
                message = "Registered client to device <" + deviceHandler.ActorType + ":" + deviceHandler.SerialNumber + " [" + deviceHandler.Name + "]>.";
            }

            return new ConnectionHelperResponse(connectionHelperResponse.getXnpClient(), message, connected, deviceHandler);
        }

        /// <summary>
        /// Registers an existing connected client to the device of the given type, with the same
        /// zero serial number and messages as connectAndRegisterToDevice.
        /// </summary>
        public static ConnectionHelperResponse registerToDevice(IXnpClientBase xnpClient, byte deviceType)
        {
            IXnpDeviceHandler deviceHandler = null;
            uint serialNr = 0;
            // No connection check runs here; the caller's client is used as given, and any failure
            // shows up only through registerRequestInfo.
            IRequestInfo registerRequestInfo = xnpClient.SupervisorHandler.RegisterClientToDevice(deviceType, 0, serialNr, out deviceHandler);
            string message = "Register client failed. [" + deviceType + ":" + serialNr + "] " + registerRequestInfo.Dump();
            bool connected = false;
            if (registerRequestInfo.IsOk)
            {
                connected = true;
                message = "Registered client to device <" + deviceHandler.ActorType + ":" + deviceHandler.SerialNumber + " [" + deviceHandler.Name + "]>.";
            }

            // The response carries the caller's own client back rather than a new one, unlike the
            // connect paths above.
            return new ConnectionHelperResponse(xnpClient, message, connected, deviceHandler);
        }
    }
}
