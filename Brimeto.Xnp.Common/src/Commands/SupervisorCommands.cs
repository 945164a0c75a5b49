/*
 * Static helpers that send supervisor requests through the XNP client held by an IXnpClientModel,
 * write each outcome to an ILogModel and return the request status to the caller. Connect picks a
 * connect overload based on the client's runtime type, reads session info, and on success
 * refreshes the model's SupervisorState through GetState. If the session is already in use, it
 * asks the host through a callback whether to join that session, then joins or disconnects.
 * SetState sends the model's WantedSupervisorState and then re-reads it through GetState. Most
 * other methods build one protocol request, send it with SupervisorHandler.SendRequest and log the
 * result through LogRequest or a message of their own; every log write replaces LogString.
 */
using System;
using Brimeto.Core.Battery;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.OneWireManagement;
using Brimeto.Core.Supervisor;
using Brimeto.Core.SupervisorDiagnostic;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Common.Models;
using Brimeto.Xnp.Wrapper;
using Brimeto.Xnp.Wrapper.Helpers;
using NetworkEvent = Brimeto.Core.Supervisor.SubscriptionType;

namespace Brimeto.Xnp.Common.Commands
{
    /// <summary>
    /// Holds no state of its own: the connection, supervisor state and log output all live in the
    /// two models passed to each call, so calls from different places act on whatever those shared
    /// models currently hold.
    /// </summary>
    public static class SupervisorCommands
    {
        /// <summary>
        /// The return value starts as the connect status and is replaced only by a successful join,
        /// so callers can check IsOk to tell whether a session is usable.
        /// joinExistingSessionOnConnect receives the existing session's description and owner name,
        /// and returns true to join.
        /// </summary>
        public static IRequestInfo Connect(IXnpClientModel xnpClientModel, ILogModel logModel, Func<string, string, bool> joinExistingSessionOnConnect,
            PinPukCallback pinPukCallback)
        {
            IRequestInfo connectError;

            // Only the IXnpClient interface has the overloads that take access level and callback,
            // so any other client type connects with just the link info and PIN/PUK callback.
            if (xnpClientModel.XnpClient is IXnpClient)
            {
                // When SetStateOnConnect is true, WantedSupervisorState goes along with the
                // connect call, so no separate SetState round trip is needed afterwards.
                if (xnpClientModel.SetStateOnConnect)
                {
                    connectError = ((IXnpClient)xnpClientModel.XnpClient).Connect(xnpClientModel.CurrentLinkInfo, xnpClientModel.AccessLevel,
                        xnpClientModel.AccessLevelCallback, xnpClientModel.WantedSupervisorState, pinPukCallback);
                }
                else
                {
                    connectError = ((IXnpClient)xnpClientModel.XnpClient).Connect(xnpClientModel.CurrentLinkInfo, xnpClientModel.AccessLevel,
                        xnpClientModel.AccessLevelCallback, pinPukCallback);
                }
            }
            else
            {
                connectError = xnpClientModel.XnpClient.Connect(xnpClientModel.CurrentLinkInfo, pinPukCallback);
            }

            SessionInfo sessionInfo;

            // Session info is read whatever the connect outcome. On success it names the session
            // just created. On an in-use failure it is the only way to learn the existing
            // session's id, description and owner.
            var sessionInfoError = xnpClientModel.XnpClient.SupervisorHandler.GetSessionInfo(out sessionInfo);

            if (connectError.IsOk)
            {
                logModel.LogString = new LogMessage(
                    string.Format("Connected to supervisor on {0}", xnpClientModel.CurrentLinkInfo.Description),
                    LogFormat.OK);
                logModel.LogString = new LogMessage(string.Format("Access level is {0}", xnpClientModel.AccessLevel), LogFormat.OK);

                if (sessionInfoError.IsOk)
                {
                    logModel.LogString = new LogMessage(
                        string.Format("Created session \"{0}\" with session id {1}", sessionInfo.Description, sessionInfo.SessionId),
                        LogFormat.OK);
                }

                // The GetState result is discarded, so a failed state read is logged but does not
                // turn a successful connect into a failure.
                GetState(xnpClientModel, logModel);
            }
            else
            {
                logModel.LogString = new LogMessage(connectError.Dump(), LogFormat.Failed);

                // Check if connect error is caused by active session, if so ask host
                // Adding this as exception due to only info we can get from xnp adaper here is textual about SSC error code and errorInfo
                // Since we can not trust that this text is not changed in future errorInfo we check errorCode as well
                if (connectError.Status == RequestStatus.CommunicationError && connectError.ErrorInfo.ErrorCode == XnpError.SSCErrorInUse)
                {
                    // If session info could not be read, the host is not asked and the client is
                    // not disconnected. The in-use error is returned unchanged.
                    if (sessionInfoError.IsOk)
                    {
                        // Find owner
                        var owner = "Unknown owner";
                        // The first client of type Owner supplies the name. For example, clients
                        // [Observer "A", Owner "B", Owner "C"] give "B", and a list with no Owner
                        // leaves "Unknown owner".
                        foreach (var sessionClient in sessionInfo.SessionClients)
                        {
                            if (sessionClient.Type == SessionClientType.Owner)
                            {
                                owner = sessionClient.Client.Name;
                                break;
                            }
                        }

                        // Ask if host want to join existing session (only if can get session client info)
                        IRequestInfo joinSessionError;

                        // The callback sits on the left of &&, so the host is asked even when the
                        // client is not an IXnpClient. In that case a yes still falls through to
                        // the disconnect branch.
                        if (joinExistingSessionOnConnect(sessionInfo.Description, owner) && xnpClientModel.XnpClient is IXnpClient)
                        {
                            // Host select to join existing session
                            joinSessionError = ((IXnpClient)xnpClientModel.XnpClient).JoinSession(sessionInfo.SessionId);

                            // When the join fails, connectError keeps the original in-use error,
                            // so Connect reports failure. The client is not disconnected on this
                            // path.
                            if (!joinSessionError.IsOk)
                            {
                                logModel.LogString = new LogMessage("Failed to join session, " + joinSessionError.Dump(), LogFormat.Failed);
                            }
                            else
                            {
                                logModel.LogString =
                                    new LogMessage(
                                        string.Format("Joined session \"{0}\" with session id {1} owned by {2}", sessionInfo.Description,
                                            sessionInfo.SessionId, owner), LogFormat.OK);
                                // Swapping in the successful join result makes Connect return OK
                                // for a joined session, just as for a newly created one.
                                connectError = joinSessionError;
                                GetState(xnpClientModel, logModel);
                            }
                        }
                        else
                        {
                            // disconnect
                            Disconnect(xnpClientModel, logModel);
                        }
                    }
                    else
                    {
                        logModel.LogString = new LogMessage("Failed to get session info, " + sessionInfoError.Dump(), LogFormat.Failed);
                    }
                }
            }

            return connectError;
        }


        /// <summary>
        /// Reads the supervisor state into the model. On success it returns a fresh OK RequestInfo
        /// rather than the handler's own result object.
        /// </summary>
        public static IRequestInfo GetState(IXnpClientModel xnpClientModel, ILogModel logModel)
        {
            if (xnpClientModel.XnpClient == null)
            {
                logModel.LogString = new LogMessage("XnpClient is null", LogFormat.Failed);
                // Returns GeneralError without any request, so a call made before a client exists
                // leaves SupervisorState untouched.
                return new RequestInfo(RequestStatus.GeneralError);
            }

            StateId state;

            var error = xnpClientModel.XnpClient.SupervisorHandler.GetState(out state);

            if (!error.IsOk)
            {
                logModel.LogString = new LogMessage(string.Format("GetState request failed, {0}", error.Dump()), LogFormat.Failed);
                return error;
            }

            // The model is written only after a successful read, so a failed read keeps the
            // previous SupervisorState value.
            xnpClientModel.SupervisorState = state;

            logModel.LogString = new LogMessage(string.Format("Instrument state is {0}", xnpClientModel.SupervisorState), LogFormat.OK);

            return new RequestInfo(RequestStatus.Ok);
        }

        /// <summary>
        /// Returns the GetState result after a successful set, so a set that succeeds followed by a
        /// failed read-back is reported as a failure. The model's SupervisorState always ends up as
        /// the value read back, never as the value requested.
        /// </summary>
        public static IRequestInfo SetState(IXnpClientModel xnpClientModel, ILogModel logModel)
        {
            if (xnpClientModel.XnpClient == null)
            {
                logModel.LogString = new LogMessage("XnpClient is null", LogFormat.Failed);
                return new RequestInfo(RequestStatus.GeneralError);
            }

            var setStateError = xnpClientModel.XnpClient.SupervisorHandler.SetState(xnpClientModel.WantedSupervisorState);

            if (!setStateError.IsOk)
            {
                logModel.LogString = new LogMessage(string.Format("SetState failed, {0}", setStateError.Dump()), LogFormat.Failed);
                return setStateError;
            }

            return GetState(xnpClientModel, logModel);
        }

        /// <summary>
        /// On success the model state goes back to None and the status line shows
        /// disconnected. On failure the model is left as it was.
        /// </summary>
        public static IRequestInfo Disconnect(IXnpClientModel xnpClientModel, ILogModel logModel)
        {
            // Expects a non-null XnpClient; unlike GetState and SetState there is no guard here,
            // so a null client throws.
            var error = xnpClientModel.XnpClient.Disconnect();

            if (error.IsOk)
            {
                logModel.LogString =
                    new LogMessage(string.Format("Disconnected from supervisor on {0}", xnpClientModel.CurrentLinkInfo.Description), LogFormat.OK);
                logModel.StatusString = new LogMessage("<Disconnected>", LogFormat.Disconnected);
                xnpClientModel.SupervisorState = StateId.None;
            }
            else
            {
                logModel.LogString = new LogMessage(error.Dump(), LogFormat.Failed);
            }

            return error;
        }

        /// <summary>
        /// The response is discarded and only the status is returned.
        /// UnSubscribeFromNetworkEventAllActors sends the same subscription and filter values and
        /// differs only in Command.
        /// </summary>
        public static IRequestInfo SubscribeForNetworkEventAllActors(IXnpClientModel xnpClientModel, ILogModel logModel)
        {
            var request = new Subscribe_Request
            {
                Command = SubscriptionCommand.Subscribe,
                Subscription = (byte)NetworkEvent.AllActors,
                FilterDeviceType = 0,
                FilterDeviceAddress = 0,
                FilterDeviceSerial = 0
            };

            Subscribe_Response response;

            // Expects a non-null XnpClient; the failure message is built from the Dump text
            // appended to the fixed prefix.
            var error = xnpClientModel.XnpClient.SupervisorHandler.SendRequest(request, out response);

            if (error.IsOk)
            {
                logModel.LogString = new LogMessage("Subscribed for network event from all actors", LogFormat.OK);
            }
            else
            {
                logModel.LogString = new LogMessage("Failed to subscribe to network event from all actors" + error.Dump(), LogFormat.Failed);
            }

            return error;
        }


        /// <summary>
        /// Mirror of SubscribeForNetworkEventAllActors with Command set to Unsubscribe; the filter
        /// fields match so both calls name the same subscription.
        /// </summary>
        public static IRequestInfo UnSubscribeFromNetworkEventAllActors(IXnpClientModel xnpClientModel, ILogModel logModel)
        {
            var request = new Subscribe_Request
            {
                Command = SubscriptionCommand.Unsubscribe,
                Subscription = (byte)NetworkEvent.AllActors,
                FilterDeviceType = 0,
                FilterDeviceAddress = 0,
                FilterDeviceSerial = 0
            };

            Subscribe_Response response;

            var error = xnpClientModel.XnpClient.SupervisorHandler.SendRequest(request, out response);

            if (error.IsOk)
            {
                logModel.LogString = new LogMessage("Unsubscribed from network event from all actors", LogFormat.OK);
            }
            else
            {
                logModel.LogString = new LogMessage("Failed to unsubscribe from network event from all actors" + error.Dump(),
                    LogFormat.Failed);
            }

            return error;
        }

        /// <summary>
        /// The device is identified by type, serial and address, which are copied into the request.
        /// The caller gets the supervisor's reply through the out parameter. The log records only
        /// the identifying values, not the response contents.
        /// </summary>
        public static IRequestInfo GetDeviceInfo(IXnpClientModel xnpClientModel, ILogModel logModel, TU8 deviceType, TU32 deviceSerial,
            TU16 deviceAddress, out GetDeviceInfo_Response response)
        {
            var request = new GetDeviceInfo_Request
            {
                DeviceAddress = deviceAddress,
                DeviceSerial = deviceSerial,
                DeviceType = deviceType
            };

            var reqInfo = xnpClientModel.XnpClient.SupervisorHandler.SendRequest(request, out response);

            if (reqInfo.IsOk)
            {
                logModel.LogString = new LogMessage(string.Format("GetDeviceInfo OK, DeviceType: {0} DeviceSerial: {1} Address: {2} ", deviceType, deviceSerial, deviceAddress), LogFormat.OK);
            }
            else
            {
                logModel.LogString = new LogMessage(string.Format("GetDeviceInfo Failed, DeviceType: {0} DeviceSerial: {1} Address: {2} ", deviceType, deviceSerial, deviceAddress), LogFormat.Failed);
            }

            return reqInfo;
        }

        /// <summary>
        /// Queries one client by its 16-bit address and hands the reply back through the out
        /// parameter; only the status and address are logged.
        /// </summary>
        public static IRequestInfo GetClientInfo(IXnpClientModel xnpClientModel, ILogModel logModel, TU16 clientAddress, out GetClientInfo_Response response)
        {
            var request = new GetClientInfo_Request
            {
                ClientAddress = clientAddress
            };

            var reqInfo = xnpClientModel.XnpClient.SupervisorHandler.SendRequest(request, out response);

            if (reqInfo.IsOk)
            {
                logModel.LogString = new LogMessage(string.Format("GetClientInfo OK, DeviceType: {0} ", clientAddress), LogFormat.OK);
            }
            else
            {
                logModel.LogString = new LogMessage(string.Format("GetClientInfo Failed, Adress: {0} ", clientAddress), LogFormat.Failed);
            }

            return reqInfo;
        }

        /// <summary>
        /// CurrentXnpType must be a Device: the as cast yields null for anything else, and the next
        /// line then throws NullReferenceException. In the default unchecked context the casts
        /// truncate values that are too large, for example an Address of 0x10005 becomes 5.
        /// </summary>
        public static IRequestInfo RegisterClientToDevice(IXnpClientModel xnpClientModel, ILogModel logModel, out IXnpDeviceHandler deviceHandler)
        {
            IXnpDeviceHandler handler;

            var device = xnpClientModel.CurrentXnpType as Device;
            var reqInfo = xnpClientModel.XnpClient.SupervisorHandler.RegisterClientToDevice((byte)(device.DeviceType), (ushort)device.Address, (uint)device.SerialNumber, out handler);

            if (reqInfo.IsOk)
            {
                logModel.LogString = new LogMessage(string.Format("RegisterClientToDevice OK, DeviceType: {0} DeviceSerial {1} Address {2}", device.DeviceType, device.SerialNumber, device.Address), LogFormat.OK);
                // deviceHandler is set only on success and is null on failure. Callers should test
                // the status or the null handler before using it, and later pass it to
                // UnregisterClientFromDevice.
                deviceHandler = handler;
            }
            else
            {
                logModel.LogString = new LogMessage(string.Format("RegisterClientToDevice Failed, DeviceType: {0} DeviceSerial {1} Address {2}", device.DeviceType, device.SerialNumber, device.Address), LogFormat.Failed);
                deviceHandler = null;
            }

            return reqInfo;
        }

        /// <summary>
        /// Takes the handler returned by RegisterClientToDevice; the log lines carry no device
        /// details because only the handler is available here.
        /// </summary>
        public static IRequestInfo UnregisterClientFromDevice(IXnpClientModel xnpClientModel, ILogModel logModel, IXnpDeviceHandler deviceHandler)
        {
            var reqInfo = xnpClientModel.XnpClient.SupervisorHandler.UnregisterClientFromDevice(deviceHandler);

            if (reqInfo.IsOk)
            {
                logModel.LogString = new LogMessage(string.Format("UnregisterClientFromDevice OK"), LogFormat.OK);
            }
            else
            {
                logModel.LogString = new LogMessage(string.Format("UnregisterClientFromDevice Failed"), LogFormat.Failed);
            }

            return reqInfo;
        }

        /// <summary>
        /// Guard pattern shared by the parameterless queries below: a null model returns
        /// GeneralError with a GenericError of code 0, sets response to null and sends nothing.
        /// XnpClient itself is not checked.
        /// </summary>
        public static IRequestInfo GetCapabilities(IXnpClientModel xnpClientModel, ILogModel logModel, out GetCapabilitiesV2_Response response)
        {
            if (xnpClientModel == null || logModel == null)
            {
                response = null;
                return new RequestInfo(RequestStatus.GeneralError, new GenericError(0, "Log model or client model is null"));
            }

            var request = new GetCapabilitiesV2_Request();

            var reqInfo = xnpClientModel.XnpClient.SupervisorHandler.SendRequest(request, out response);

            LogRequest(logModel, reqInfo, request);

            return reqInfo;
        }

        /// <summary>
        /// Same guarded send-and-log pattern as GetCapabilities; the reply comes back through the
        /// out parameter and LogRequest logs the request name with the status dump.
        /// </summary>
        public static IRequestInfo GetDeviceFirmwareVersions(IXnpClientModel xnpClientModel, ILogModel logModel, out GetDeviceFirmwareVersions_Response response)
        {
            if (xnpClientModel == null || logModel == null)
            {
                response = null;
                return new RequestInfo(RequestStatus.GeneralError, new GenericError(0, "Log model or client model is null"));
            }

            var request = new GetDeviceFirmwareVersions_Request();

            var reqInfo = xnpClientModel.XnpClient.SupervisorHandler.SendRequest(request, out response);

            LogRequest(logModel, reqInfo, request);

            return reqInfo;
        }

        /// <summary>
        /// Same guarded pattern; only the request type differs, and the response object is handed
        /// to the caller without inspection.
        /// </summary>
        public static IRequestInfo GetInstrumentInfo(IXnpClientModel xnpClientModel, ILogModel logModel, out GetInstrumentInfo_Response response)
        {
            if (xnpClientModel == null || logModel == null)
            {
                response = null;
                return new RequestInfo(RequestStatus.GeneralError, new GenericError(0, "Log model or client model is null"));
            }

            var request = new GetInstrumentInfo_Request();

            var reqInfo = xnpClientModel.XnpClient.SupervisorHandler.SendRequest(request, out response);

            LogRequest(logModel, reqInfo, request);

            return reqInfo;
        }

        /// <summary>
        /// Same guarded pattern; the response is not read here, so any version comparison is left
        /// to the caller.
        /// </summary>
        public static IRequestInfo GetLowestAllowedFwVersion(IXnpClientModel xnpClientModel, ILogModel logModel, out GetLowestAllowedFwVersion_Response response)
        {
            if (xnpClientModel == null || logModel == null)
            {
                response = null;
                return new RequestInfo(RequestStatus.GeneralError, new GenericError(0, "Log model or client model is null"));
            }

            var request = new GetLowestAllowedFwVersion_Request();

            var reqInfo = xnpClientModel.XnpClient.SupervisorHandler.SendRequest(request, out response);

            LogRequest(logModel, reqInfo, request);

            return reqInfo;
        }

        /// <summary>
        /// A successful call logs twice: once through LogRequest and once with the hub chain and
        /// power setting. X5 pads to at least five hex digits, so hubChain 0x1234 is shown as
        /// "0x01234", while 0x123456 keeps all six digits.
        /// </summary>
        public static IRequestInfo SetUsbPortsPower(IXnpClientModel xnpClientModel, ILogModel logModel, uint hubChain, bool powerOn)
        {
            if (xnpClientModel == null || logModel == null)
            {
                return new RequestInfo(RequestStatus.GeneralError, new GenericError(0, "Log model or client model is null"));
            }

            var request = new SetUsbPortsPower_Request(hubChain, powerOn);

            SetUsbPortsPower_Response response;

            // The response is discarded; only the status and the extra message on success reach
            // the caller.
            var reqInfo = xnpClientModel.XnpClient.SupervisorHandler.SendRequest(request, out response);

            LogRequest(logModel, reqInfo, request);

            if (reqInfo.IsOk)
            {
                logModel.LogString = new LogMessage(string.Format("Hub Chain 0x{0} set to {1} ", hubChain.ToString("X5"), (powerOn ? "On" : "Off")), LogFormat.OK);
            }

            return reqInfo;
        }


        /// <summary>
        /// Sends a raw GetSessionInfo request and returns the protocol response. Connect instead
        /// uses the handler's GetSessionInfo overload, which yields a SessionInfo. The response is
        /// cleared first so the out parameter is assigned on the guard path.
        /// </summary>
        public static IRequestInfo GetSessionInfo(IXnpClientModel xnpClientModel, ILogModel logModel, out GetSessionInfo_Response response)
        {
            response = null;

            if (xnpClientModel == null || logModel == null)
            {
                return new RequestInfo(RequestStatus.GeneralError, new GenericError(0, "Log model or client model is null"));
            }

            var request = new GetSessionInfo_Request();

            var reqInfo = xnpClientModel.XnpClient.SupervisorHandler.SendRequest(request, out response);

            LogRequest(logModel, reqInfo, request);

            return reqInfo;
        }

        /// <summary>
        /// Same guarded pattern, with response cleared before the guard so every path assigns it.
        /// </summary>
        public static IRequestInfo ReadAllOwire(IXnpClientModel xnpClientModel, ILogModel logModel, out ReadAllOwire_Response response)
        {
            response = null;

            if (xnpClientModel == null || logModel == null)
            {
                return new RequestInfo(RequestStatus.GeneralError, new GenericError(0, "Log model or client model is null"));
            }

            var request = new ReadAllOwire_Request();

            var reqInfo = xnpClientModel.XnpClient.SupervisorHandler.SendRequest(request, out response);

            LogRequest(logModel, reqInfo, request);

            return reqInfo;
        }

        /// <summary>
        /// Same guarded pattern for the cache read. Clearing that cache is a separate call,
        /// ClearOneWireCache.
        /// </summary>
        public static IRequestInfo ReadOneWireCache(IXnpClientModel xnpClientModel, ILogModel logModel, out ReadOneWireCache_Response response)
        {
            response = null;
            if (xnpClientModel == null || logModel == null)
            {
                return new RequestInfo(RequestStatus.GeneralError, new GenericError(0, "Log model or client model is null"));
            }

            var request = new ReadOneWireCache_Request();

            var reqInfo = xnpClientModel.XnpClient.SupervisorHandler.SendRequest(request, out response);

            LogRequest(logModel, reqInfo, request);

            return reqInfo;
        }

        /// <summary>
        /// Same guarded pattern; the bus status reply is returned untouched to the caller.
        /// </summary>
        public static IRequestInfo GetOneWireBusStatusAtScan(IXnpClientModel xnpClientModel, ILogModel logModel,
            out GetOwireBusStatusAtScan_Response response)
        {
            response = null;
            if (xnpClientModel == null || logModel == null)
            {
                return new RequestInfo(RequestStatus.GeneralError, new GenericError(0, "Log model or client model is null"));
            }

            var request = new GetOwireBusStatusAtScan_Request();

            var reqInfo = xnpClientModel.XnpClient.SupervisorHandler.SendRequest(request, out response);

            LogRequest(logModel, reqInfo, request);

            return reqInfo;
        }

        /// <summary>
        /// Same guarded pattern without an out parameter; the response is dropped and only the
        /// status is returned and logged.
        /// </summary>
        public static IRequestInfo ClearOneWireCache(IXnpClientModel xnpClientModel, ILogModel logModel)
        {
            if (xnpClientModel == null || logModel == null)
            {
                return new RequestInfo(RequestStatus.GeneralError, new GenericError(0, "Log model or client model is null"));
            }

            ClearOwireCache_Response response;
            var request = new ClearOwireCache_Request();

            var reqInfo = xnpClientModel.XnpClient.SupervisorHandler.SendRequest(request, out response);

            LogRequest(logModel, reqInfo, request);

            return reqInfo;
        }

        /// <summary>
        /// Same guarded pattern; the versions in the response are not checked here.
        /// </summary>
        public static IRequestInfo GetProtocolVersions(IXnpClientModel xnpClientModel, ILogModel logModel, out GetProtocolVersions_Response response)
        {
            response = null;
            if (xnpClientModel == null || logModel == null)
            {
                return new RequestInfo(RequestStatus.GeneralError, new GenericError(0, "Log model or client model is null"));
            }

            var request = new GetProtocolVersions_Request();

            var reqInfo = xnpClientModel.XnpClient.SupervisorHandler.SendRequest(request, out response);

            LogRequest(logModel, reqInfo, request);

            return reqInfo;
        }

        /// <summary>
        /// Same guarded pattern for the battery status request.
        /// </summary>
        public static IRequestInfo GetBatteryStatus(IXnpClientModel xnpClientModel, ILogModel logModel, out BatteryStatus_Response response)
        {
            response = null;
            if (xnpClientModel == null || logModel == null)
            {
                return new RequestInfo(RequestStatus.GeneralError, new GenericError(0, "Log model or client model is null"));
            }

            var request = new BatteryStatus_Request();

            var reqInfo = xnpClientModel.XnpClient.SupervisorHandler.SendRequest(request, out response);

            LogRequest(logModel, reqInfo, request);

            return reqInfo;
        }

        public static IRequestInfo SubscribeForPowerChangeEvents(IXnpClientModel xnpClientModel, ILogModel logModel)
        {
            // Unlike the all-actors subscription, the filter fields are not set here and keep
            // whatever defaults Subscribe_Request gives them.
            var request = new Subscribe_Request
            {
                Command = SubscriptionCommand.Subscribe,
                Subscription = (byte)NetworkEvent.Supervisor_PowerChange
            };

            Subscribe_Response response;

            var reqInfo = xnpClientModel.XnpClient.SupervisorHandler.SendRequest(request, out response);

            if (reqInfo.IsOk)
            {
                logModel.LogString = new LogMessage("Subscribed for power change event", LogFormat.OK);
            }
            else
            {
                logModel.LogString = new LogMessage("Failed to subscribe for power change event" + reqInfo.Dump(),
                    LogFormat.Failed);
            }

            return reqInfo;
        }

        /// <summary>
        /// Mirror of SubscribeForPowerChangeEvents with Command set to Unsubscribe; no model null
        /// guard, so both models must be non-null.
        /// </summary>
        public static IRequestInfo UnSubscribeFromPowerChangeEvents(IXnpClientModel xnpClientModel, ILogModel logModel)
        {
            var request = new Subscribe_Request
            {
                Command = SubscriptionCommand.Unsubscribe,
                Subscription = (byte)NetworkEvent.Supervisor_PowerChange
            };

            Subscribe_Response response;

            var reqInfo = xnpClientModel.XnpClient.SupervisorHandler.SendRequest(request, out response);

            if (reqInfo.IsOk)
            {
                logModel.LogString = new LogMessage("Unsubscribed from power change event", LogFormat.OK);
            }
            else
            {
                logModel.LogString = new LogMessage("Failed to unsubscribe from power change event" + reqInfo.Dump(),
                    LogFormat.Failed);
            }

            return reqInfo;
        }

        public static IRequestInfo SetInstrumentTime(IXnpClientModel xnpClientModel, ILogModel logModel, DateTime timeToSet)
        {
            // ToFileTimeUtc gives a 64-bit count of 100-nanosecond intervals and throws
            // ArgumentOutOfRangeException for times before the file-time range starts.
            var fileTime = timeToSet.ToFileTimeUtc();
            // Splits the 64-bit value into low and high 32-bit halves. For example, fileTime
            // 0x0000000100000002 gives Low 2 and High 1, and GetInstrumentTime rebuilds the same
            // value from these two halves.
            var time = new TSyncTime((uint)(fileTime & 0xFFFFFFFF), (uint)(fileTime >> 32));

            var request = new SetSystemTime_Request(time);

            SetSystemTime_Response notused;

            var reqInfo = xnpClientModel.XnpClient.SupervisorHandler.SendRequest(request, out notused);

            // Only failure is logged; a successful set writes nothing to the log.
            if (!reqInfo.IsOk)
            {
                logModel.LogString = new LogMessage("Failed to set instrument time, " + reqInfo.Dump(), LogFormat.Failed);
            }

            return reqInfo;
        }

        public static IRequestInfo GetInstrumentTime(IXnpClientModel xnpClientModel, ILogModel logModel, out DateTime instrumentTime)
        {
            var request = new GetSystemTime_Request();

            // This equals DateTime.MinValue and is what the caller gets on failure, so the
            // returned status must be checked before the time is used.
            instrumentTime = new DateTime(1, 1, 1);

            GetSystemTime_Response response;

            var reqInfo = xnpClientModel.XnpClient.SupervisorHandler.SendRequest(request, out response);

            if (!reqInfo.IsOk)
            {
                logModel.LogString = new LogMessage("Failed to get instrument time, " + reqInfo.Dump(), LogFormat.Failed);
            }
            else
            {
                // Each half is cast to uint first so it widens without sign extension before High
                // is shifted up 32 bits. For example, High 1 and Low 2 give 0x100000002.
                // FromFileTimeUtc returns a DateTime with Kind Utc.
                instrumentTime = DateTime.FromFileTimeUtc(((long)(uint)response.SystemTime.High << 32) | (uint)response.SystemTime.Low);
            }

            return reqInfo;
        }

        /// <summary>
        /// Shared logger for the request-based helpers. It writes the request's Func_Name and the
        /// status dump, formatted as OK or Failed based on reqInfo.IsOk, so the log shows which
        /// protocol function produced each result.
        /// </summary>
        private static void LogRequest(ILogModel logModel, IRequestInfo reqInfo, DeviceFuncBase request)
        {
            logModel.LogString = new LogMessage(string.Format("{0} {1} ", request.Func_Name, reqInfo.Dump()), reqInfo.IsOk ? LogFormat.OK : LogFormat.Failed);
        }
    }
}
