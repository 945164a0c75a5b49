/*
 * Wraps the supervisor endpoint of an XNP client. Each public operation builds a typed request,
 * sends it through the base class's SendRequest, and returns the request status, with any response
 * data in out parameters. Registering with a device creates and initializes a handler for it and
 * sets up a client connection; unregistering removes that connection. SetState ties requests to
 * events: it subscribes HandleStateChangeEvent, sends the state request, then blocks on the shared
 * _stateChanged event until OnHandleDeviceEvent routes an internal state-change event to it, and
 * finally reads the state back. Incoming supervisor events are raised as typed .NET events, and
 * anything not consumed here goes to the base handler.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Brimeto.Core.SupervisorManagement;
using Brimeto.Types.Devices;
using Brimeto.Xnp.Wrapper.Reflection;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.Supervisor;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types;
using Brimeto.Xnp.Wrapper.Helpers;
using StateId = Brimeto.Core.Supervisor.StateId;
using Brimeto.Core.Core;
using Brimeto.Core.CoreCommon;
using DeviceActorType = Brimeto.Core.Core.DeviceType;

namespace Brimeto.Xnp.Wrapper
{
    public partial class SupervisorHandler : DeviceHandlerBase, IXnpSupervisorDeviceHandler
    {
        /// <summary>
        /// Default limit of 150000 ms (two and a half minutes), used by the SetState and GetState
        /// overloads that take no timeout. For SetState it covers the whole call, not each step.
        /// </summary>
        public const int WaitForStateChangeTimeoutMs = 150000;

        /// <summary>
        /// Address this handler is registered under. OnHandleDeviceEvent only intercepts supervisor
        /// events whose device address equals it.
        /// </summary>
        private const ushort SupervisorAddress = 0xFFFF;
        private const string SupervisorName = "Supervisor";
        /// <summary>
        /// Signalled by HandleStateChangeEvent and waited on by SetState. Being manual-reset, it
        /// stays signalled until SetState resets it before sending the next request, so a signal
        /// left from an earlier change cannot end a later wait early.
        /// </summary>
        private readonly ManualResetEvent _stateChanged = new ManualResetEvent(false);

        #region Construction and initialization

        /// <summary>
        /// Fixes the supervisor identity passed to the base: supervisor actor type, address 0xFFFF,
        /// serial number 0 and the name "Supervisor". The serial number can be replaced later
        /// through SetSerialNumber.
        /// </summary>
        internal SupervisorHandler(IXnpClientInternal xnpClient)
            : base(xnpClient, (byte)DeviceActorType.Supervisor, SupervisorAddress, 0, SupervisorName)
        {
        }

        #endregion

        #region Functionality

        #region IXnpSupervisorDeviceHandler Members

        /// <summary>
        /// Sends a device-info request and returns SendRequest's status, with the response passed
        /// through unchanged. SetState uses it to print the registered devices after a state
        /// change.
        /// </summary>
        public virtual IRequestInfo GetDeviceInfo(out GetDeviceInfo_Response responseData)
        {
            var request = new GetDeviceInfo_Request(0, 0, 0);

            IRequestInfo requestInfo = SendRequest(request, out responseData);

            return requestInfo;
        }

        public virtual IRequestInfo GetClientInfo(out GetClientInfo_Response responseData)
        {
            var request = new GetClientInfo_Request(0);

            IRequestInfo requestInfo = SendRequest(request, out responseData);

            return requestInfo;
        }

        /// <summary>
        /// Asks the supervisor to register this client with a device and, on success, builds a
        /// handler of type TDeviceHandler for it. The handler is initialized from the response's
        /// address, serial and name rather than from the arguments. The final status is that of
        /// setting up the client connection to the returned address.
        /// </summary>
        public virtual IRequestInfo RegisterClientToDevice<TDeviceHandler>(byte deviceActorType, ushort deviceAddress, uint deviceSerialNumber, out TDeviceHandler deviceHandler) where TDeviceHandler : class, IXnpDeviceHandler, new()
        {
            // Stays null if the registration request fails.
            deviceHandler = null;

            var request = new RegisterClientToDevice_Request(deviceActorType, deviceAddress, deviceSerialNumber);

            IRequestInfo requestInfo = SendRequest(request, out RegisterClientToDevice_Response response);
            if (requestInfo.IsOk)
            {
                // The handler is created before the checks below, so on their error returns
                // deviceHandler still refers to this uninitialized instance; the returned status
                // is what tells success apart.
                deviceHandler = new TDeviceHandler();

                // Initialize is a DeviceHandlerBase member, so a TDeviceHandler that only
                // implements IXnpDeviceHandler cannot be set up and is rejected with an
                // XnpClientError.
                var deviceHandlerBase = deviceHandler as DeviceHandlerBase;
                if (deviceHandlerBase == null)
                    return new RequestInfo(RequestStatus.XnpClientError, new GenericError(0, "Invalid device handler"));

                // Each missing part of the response gives its own XnpClientError with code 0, and
                // no connection is set up.
                if (response == null)
                    return new RequestInfo(RequestStatus.XnpClientError, new GenericError(0, "SupervisorHandler.RegisterClientToDevice: received RegisterClientToDevice_Response is null"));

                if (response.TargetDeviceAddress == null)
                    return new RequestInfo(RequestStatus.XnpClientError, new GenericError(0, "SupervisorHandler.RegisterClientToDevice: received RegisterClientToDevice_Response.TargetDeviceAddress is null"));

                if (response.TargetDeviceSerial == null)
                    return new RequestInfo(RequestStatus.XnpClientError, new GenericError(0, "SupervisorHandler.RegisterClientToDevice: received RegisterClientToDevice_Response.TargetDeviceSerial is null"));

                if (response.TargetDeviceName == null)
                    return new RequestInfo(RequestStatus.XnpClientError, new GenericError(0, "SupervisorHandler.RegisterClientToDevice: received RegisterClientToDevice_Response.TargetDeviceName is null"));

                // Initialization comes before SetupConnectionToDevice, and requestInfo is replaced
                // by that setup's status, so a successful registration can still be reported as a
                // failure.
                deviceHandlerBase.Initialize(_xnpClient, deviceActorType, response.TargetDeviceAddress, response.TargetDeviceSerial, response.TargetDeviceName);
                requestInfo = _xnpClient.SetupConnectionToDevice(response.TargetDeviceAddress);
            }

            return requestInfo;
        }

        /// <summary>
        /// Non-generic form for callers that do not know the handler type. It registers through the
        /// generic overload with GenericDeviceHandler and returns the result as the interface.
        /// </summary>
        public virtual IRequestInfo RegisterClientToDevice(byte deviceActorType, ushort deviceAddress, uint deviceSerialNumber, out IXnpDeviceHandler deviceHandler)
        {
            IRequestInfo requestInfo = RegisterClientToDevice(deviceActorType, deviceAddress, deviceSerialNumber, out GenericDeviceHandler deviceHandlerTyped);
            deviceHandler = deviceHandlerTyped;

            return requestInfo;
        }

        /// <summary>
        /// Sends the unregister request built from the handler's actor type and address. It then
        /// removes the client connection to that address whatever the request status was, and
        /// returns the request's status.
        /// </summary>
        public virtual IRequestInfo UnregisterClientFromDevice(IXnpDeviceHandler deviceHandler)
        {
            try
            {
                var request = new UnregisterClientFromDevice_Request(deviceHandler.ActorType, deviceHandler.Address);

                IRequestInfo requestInfo = SendRequest(request, out UnregisterClientFromDevice_Response _);
                _xnpClient.RemoveConnectionToDevice(deviceHandler.Address);

                return requestInfo;
            }
            catch (Exception e)
            {
                // Any exception, such as one from a null deviceHandler or from removing the
                // connection, is turned into an InternalError with code 1 and the exception
                // message instead of being thrown.
                return new RequestInfo(RequestStatus.InternalError, new GenericError(1, e.Message));
            }
        }

        /// <summary>
        /// Uses WaitForStateChangeTimeoutMs as the budget for the whole state change.
        /// </summary>
        public virtual IRequestInfo SetState(StateId targetState)
        {
            return SetState(targetState, WaitForStateChangeTimeoutMs);
        }

        /// <summary>
        /// Moves the supervisor to wantedState and, for most states, waits for confirmation. It
        /// reads the current state and stops if the supervisor is already there. Otherwise it sends
        /// SetState, waits for an internal state-change event, prints diagnostics and reads the
        /// state back to check it. millisecondsTimeout is one budget for all steps, measured by
        /// allTimer; zero means the event wait has no limit.
        /// </summary>
        public virtual IRequestInfo SetState(StateId wantedState, int millisecondsTimeout)
        {
            Stopwatch allTimer = new Stopwatch();
            Stopwatch totalTimer = new Stopwatch();
            Stopwatch cmdTimer = new Stopwatch();
            allTimer.Start();
            totalTimer.Start();

            int timeoutThisCommand = millisecondsTimeout - (int) allTimer.ElapsedMilliseconds;
            // A zero timeout skips this and the later budget checks, since each condition requires
            // millisecondsTimeout > 0.
            if (timeoutThisCommand <= 0 && millisecondsTimeout > 0)
            {
                return new RequestInfo(RequestStatus.XnpClientError, new GenericError(0, $"Failed to set state (wanted state = {wantedState}), command timed out after {millisecondsTimeout} ms"));
            }
            IRequestInfo requestInfo = GetState(out StateId oldState, timeoutThisCommand);
            if (!requestInfo.IsOk)
            {
                return requestInfo;
            }

            // Only a differing state triggers a request. When the supervisor is already in
            // wantedState, the successful GetState status is returned without sending anything.
            if (wantedState != oldState)
            {
                // Removing before adding keeps a single subscription even when an earlier call
                // returned while still subscribed, so the handler does not run twice per event.
                StateChangeEvent -= HandleStateChangeEvent;
                StateChangeEvent += HandleStateChangeEvent;
                // Reset comes before the request is sent, so the event for this change cannot
                // arrive before the reset and be lost.
                _stateChanged.Reset();

                var request = new SetState_Request(wantedState, default(StateId));

                // cmdTimer times only the request and its response, for the diagnostic line
                // printed after the event arrives.
                totalTimer.Stop();
                cmdTimer.Start();
                requestInfo = SendRequest(GetNextHandleId(), request, out SetState_Response _);
                cmdTimer.Stop();

                // Boot, Update and Off return as soon as the request is acknowledged, with no
                // event wait or read-back. The handler then stays subscribed until a later call
                // removes it.
                if (!requestInfo.IsOk || wantedState == StateId.Boot || wantedState == StateId.Update || wantedState == StateId.Off)
                {
                    return requestInfo;
                }

                // eventTimer measures the wait for the state-change event, which is reported
                // separately from the request time.
                Stopwatch eventTimer = new Stopwatch();
                eventTimer.Start();

                if (millisecondsTimeout != 0)
                {
                    // Example: with a 150000 ms budget and 1200 ms already spent on GetState and
                    // the request, the event wait gets 148800 ms.
                    timeoutThisCommand = millisecondsTimeout - (int)allTimer.ElapsedMilliseconds;
                    if (timeoutThisCommand <= 0 && millisecondsTimeout > 0)
                    {
                        return new RequestInfo(RequestStatus.XnpClientError, new GenericError(0, $"Failed to set state (wanted state = {wantedState}, current state = {oldState}), command timed out after {millisecondsTimeout} ms"));
                    }

                    // On timeout the handler stays subscribed. It is removed only after a
                    // successful wait, or by the removal at the start of the next SetState call.
                    if (!_stateChanged.WaitOne(timeoutThisCommand, false))
                    {
                        return new RequestInfo(RequestStatus.XnpClientError, new GenericError(0, $"Failed to set state (wanted state = {wantedState}, current state = {oldState}), state change event not received"));
                    }
                }
                else if (!_stateChanged.WaitOne())
                {
                    return new RequestInfo(RequestStatus.XnpClientError, new GenericError(0, $"Failed to set state (wanted state = {wantedState}, current state = {oldState}), state change event not received"));
                }

                StateChangeEvent -= HandleStateChangeEvent;

                eventTimer.Stop();
                // The printed total is the request time plus the event wait; the initial GetState
                // is not included.
                Console.WriteLine($"SupervisorHandler.SetSupervisorState(): Waited {cmdTimer.ElapsedMilliseconds} ms for request+response and another {eventTimer.ElapsedMilliseconds} ms untils state change event received ({cmdTimer.ElapsedMilliseconds + eventTimer.ElapsedMilliseconds} ms totally). ({oldState} -> {wantedState})");

                // Device info is only printed. If it fails nothing is reported, and requestInfo is
                // overwritten by the later steps.
                requestInfo = GetDeviceInfo(out var deviceInfo);
                if (requestInfo.IsOk)
                {
                    Console.WriteLine($"   Current {deviceInfo.Devices.Length} devices are registered: ");
                    foreach (var device in deviceInfo.Devices)
                    {
                        Console.WriteLine($"   {device.Name} [{(Byte)device.DeviceType}:{device.SerialNumber}] @ {device.Address}");
                    }
                }

                timeoutThisCommand = millisecondsTimeout - (int)allTimer.ElapsedMilliseconds;
                if (timeoutThisCommand <= 0 && millisecondsTimeout > 0)
                {
                    return new RequestInfo(RequestStatus.XnpClientError, new GenericError(0, $"Failed to set state (wanted state = {wantedState}, current state = {oldState}), command timed out after {millisecondsTimeout} ms"));
                }
                // Reads the state back with what is left of the budget; this read decides the
                // returned status.
                requestInfo = GetState(out StateId state, timeoutThisCommand);
                if (requestInfo.IsOk && state == StateId.Run)
                {
                    // The operational summary check runs only when Run was reached. Its result and
                    // message are discarded, so a failed check shows only as the console lines it
                    // writes on failed attempts.
                    CheckMainOperationalSummary(out string _);
                }

                if (!requestInfo.IsOk)
                {
                    return requestInfo;
                }

                if (wantedState == StateId.Boot && state != StateId.Configure)
                {
                    return new RequestInfo(RequestStatus.XnpClientError, new GenericError(0, $"Failed to set state Boot where the current state shuld be Configure, wanted state = {wantedState}, current state = {state}"));
                }

                // A read-back state different from wantedState is reported as a failure even
                // though the event arrived; Boot is excluded from this comparison.
                if (wantedState != state && wantedState != StateId.Boot)
                {
                    return new RequestInfo(RequestStatus.XnpClientError, new GenericError(0, $"Failed to set state, wanted state = {wantedState}, current state = {state}"));
                }
            }

            return requestInfo;
        }


        /// <summary>
        /// Delegates with WaitForStateChangeTimeoutMs as the timeout.
        /// </summary>
        public virtual IRequestInfo GetState(out StateId stateId)
        {
            return GetState(out stateId, WaitForStateChangeTimeoutMs);
        }

        /// <summary>
        /// Retrieves an unlock access code for the given access level.
        /// </summary>
        /// <param name="accessLevel">Requested instrument access level</param>
        /// <param name="code">Unlock access code</param>
        public IRequestInfo GetUnlockAccessCode(InstrumentAccessLevel accessLevel, out uint code)
        {
            // code stays 0 when the request fails.
            code = 0;
            GetUnlockAccessCode_Request request = new GetUnlockAccessCode_Request(accessLevel);

            IRequestInfo requestInfo = SendRequest(GetNextHandleId(), request, out GetUnlockAccessCode_Response response);
            if (requestInfo.IsOk)
                code = response.Code;

            return requestInfo;
        }

        /// <summary>
        /// Unlock a supervisory access level
        /// </summary>
        /// <param name="accessLevel">Level to unlock </param>
        /// <param name="key">Unlock key</param>
        public virtual IRequestInfo UnlockAccessLevel(InstrumentAccessLevel accessLevel, uint key)
        {
            var request = new UnlockAccessLevel_Request(accessLevel, key);

            IRequestInfo requestInfo = SendRequest(GetNextHandleId(), request, out UnlockAccessLevel_Response _);

            return requestInfo;
        }

        /// <summary>
        /// Asks the supervisor to end the given session. Only the status is returned; the response
        /// is discarded.
        /// </summary>
        public virtual IRequestInfo TryTerminateSession(uint sessionId)
        {
            TryTerminateSession_Request request = new TryTerminateSession_Request(sessionId);

            IRequestInfo requestInfo = SendRequest(request, out TryTerminateSession_Response _);

            return requestInfo;
        }

        public virtual IRequestInfo GetSessionInfo(out SessionInfo sessionInfo)
        {
            GetSessionInfo_Request request = new GetSessionInfo_Request();

            IRequestInfo requestInfo = SendRequest(request, out GetSessionInfo_Response response);

            // sessionInfo is null whenever the request fails.
            sessionInfo = requestInfo.IsOk ? response.Session : null;

            return requestInfo;
        }

        /// <summary>
        /// Drives PIN or PUK entry until the device no longer needs it or the caller gives up. Each
        /// pass reads the PIN/PUK status, asks pinPukCallback for a code with the remaining tries,
        /// and sends that code. A wrong PIN or a failed PUK request starts another pass, and the
        /// status is re-read so the callback sees the updated tries count.
        /// </summary>
        public IRequestInfo UnlockPinPuk(PinPukCallback pinPukCallback)
        {
            IRequestInfo requestInfo;

            bool loop;
            do
            {
                // Only a wrong PIN or a failed PUK request sets this again. Every other outcome,
                // including a failed status request, ends the loop with the current requestInfo.
                loop = false;

                GetPinPukStatus_Request request = new GetPinPukStatus_Request();
                requestInfo = SendRequest(request, out GetPinPukStatus_Response response);
                if (requestInfo.IsOk)
                {
                    PinPukStatus status = response.Status;
                    byte remainingAttempts = response.TriesRemaining;

                    switch (status)
                    {
                        case PinPukStatus.PinUnlockRequired:
                            {
                                if (pinPukCallback != null)
                                {
                                    string pin = pinPukCallback(status, remainingAttempts);
                                    // A null or empty return is how the callback declines. The
                                    // result is an InternalError with SmTryUnlockWithPinFailed,
                                    // and the loop ends.
                                    if (string.IsNullOrEmpty(pin))
                                    {
                                        requestInfo = new RequestInfo(RequestStatus.InternalError, new GenericError(XnpErrorCodes.SmTryUnlockWithPinFailed, "No PIN code returned from callback, skipping unlock"));
                                    }
                                    else
                                    {
                                        TryUnlockWithPin_Request tryUnlockWithPinRequest = new TryUnlockWithPin_Request(pin);
                                        requestInfo = SendRequest(tryUnlockWithPinRequest, out TryUnlockWithPin_Response tryUnlockWithPinResponse);
                                        if (requestInfo.IsOk && !tryUnlockWithPinResponse.UnlockSuccessful)
                                        {
                                            loop = true;
                                        }
                                    }
                                }
                                else
                                {
                                    requestInfo = new RequestInfo(RequestStatus.InternalError, new GenericError(XnpErrorCodes.SmTryUnlockWithPinFailed, "Could not get PIN code, callback is null"));
                                }

                                break;
                            }
                        case PinPukStatus.PukUnlockRequired:
                            {
                                if (pinPukCallback != null)
                                {
                                    string puk = pinPukCallback(status, remainingAttempts);
                                    if (string.IsNullOrEmpty(puk))
                                    {
                                        // The PUK paths reuse the SmTryUnlockWithPinFailed code.
                                        requestInfo = new RequestInfo(RequestStatus.InternalError, new GenericError(XnpErrorCodes.SmTryUnlockWithPinFailed, "No PUK code returned from callback, skipping unlock"));
                                    }
                                    else
                                    {
                                        UnlockWithPuk_Request unlockWithPukRequest = new UnlockWithPuk_Request(puk);
                                        requestInfo = SendRequest(unlockWithPukRequest, out UnlockWithPuk_Response unlockWithPukResponse);
                                        // For PUK, the retry depends on the request status alone;
                                        // the response contents are not checked.
                                        if (!requestInfo.IsOk)
                                        {
                                            loop = true;
                                        }
                                    }
                                }
                                else
                                {
                                    requestInfo = new RequestInfo(RequestStatus.InternalError, new GenericError(XnpErrorCodes.SmTryUnlockWithPinFailed, "Could not get PUK code, callback is null"));
                                }

                                break;
                            }
                        // Any other status needs no code. The callback is still told the status
                        // and tries count, its return value is ignored, and the successful status
                        // request is returned.
                        default:
                            {
                                if (pinPukCallback != null)
                                {
                                    pinPukCallback(status, remainingAttempts);
                                }

                                break;
                            }
                    }
                }
            } while (loop);

            return requestInfo;
        }
        #endregion

        /// <summary>
        /// Check the MainOperationalSummary capability.
        /// </summary>
        public virtual bool CheckMainOperationalSummary(out string errorMessage)
        {
            // Returns true only when exactly one MainOperationalSummary capability comes back and
            // its Valid is Ok. Otherwise errorMessage explains why. When the capability is present
            // but not Ok, the message also lists the other detected capabilities that are not ok
            // or not among the actual ones.
            errorMessage = string.Empty;

            GetCapabilitiesEx_Response getCapabilitiesExResponse = null;
            // Asks for the single MainOperationalSummary id of the FuncOperSummary type, with
            // Actual set to false.
            GetCapabilitiesEx_Request request = new GetCapabilitiesEx_Request()
            {
                Actual = false,
                Type = CapabilityType.FuncOperSummary,
                CapIds = new TArray<TU16>(new[] { (TU16)(ushort)CapabilityId.MainOperationalSummary })
            };

            // With the post-decrement test, counts 2, 1 and 0 pass, so at most three requests are
            // sent. For example, two bad replies followed by a good one end on the third pass.
            int retryCount = 2;
            bool foundValidCapabilities = false;
            while (!foundValidCapabilities && retryCount-- >= 0) // We may get "rubbish/outdated" capabilities from the first request. In that case we send a second request and it usually return the correct capabilities.
            {
                IRequestInfo requestInfo = SendRequest(request, out getCapabilitiesExResponse);

                // Each failed pass overwrites errorMessage, so only the last reason is returned
                // when all passes fail.
                if (requestInfo.Status != RequestStatus.Ok)
                {
                    errorMessage = $"GetCapabilitiesEx failed, {requestInfo.Dump()}";
                }
                else if (getCapabilitiesExResponse.Caps.Length < 1)
                {
                    errorMessage = "The response did not contain a MainOperationalSummary capability.";
                }
                else if (getCapabilitiesExResponse.Caps.Length > 1)
                {
                    errorMessage = $"The response contains {getCapabilitiesExResponse.Caps.Length} MainOperationalSummary capabilities.";
                }
                else foundValidCapabilities = true;

                if (!foundValidCapabilities)
                {
                    Console.WriteLine("CheckMainOperationalSummary() failed: " + errorMessage);
                    // The 100 ms pause also follows the last failed pass, so three failures cost
                    // about 300 ms beyond the requests themselves.
                    Thread.Sleep(100);
                }
            }

            if (!foundValidCapabilities)
            {
                return false;
            }

            string invalidCapabilities = "   Invalid Capabilities: ";
            string notActualCapabilities = "   Not Actual Capabilities: ";
            // Only a not-ok summary triggers the fuller GetCapabilitiesV2 query. If that query
            // fails, the two lists keep just their headings.
            if (getCapabilitiesExResponse.Caps[0].Valid != CapabilityStatus.Ok)
            {
                GetCapabilitiesV2_Request getCapabilitiesRequest = new GetCapabilitiesV2_Request();
                IRequestInfo requestInfo = SendRequest(getCapabilitiesRequest, out GetCapabilitiesV2_Response getCapabilitiesResponse);
                if (requestInfo.Status == RequestStatus.Ok)
                {
                    // Collect the detected capabilities that are not ok or not actual
                    foreach (var list in getCapabilitiesResponse.DetectedCapabilities)
                    {
                        foreach (var cap in list.Capabilities)
                        {
                            // The summary itself is skipped, since its status is already known.
                            if (cap.Id != (TU16)(ushort)CapabilityId.MainOperationalSummary) // Skip the main operational summary
                            {
                                // A NotOk capability goes only to the invalid list. Any other
                                // capability goes to the not-actual list when its id matches no
                                // entry of ActualCapabilities.
                                if (cap.Valid == CapabilityStatus.NotOk)
                                {
                                    // Device name and description fall back to "Unknown" and "No
                                    // description" when the lookups return null or empty.
                                    invalidCapabilities += $"\n      {cap.Name}:{cap.Id} reported by {(string.IsNullOrEmpty(DeviceSetupHelper.GetDeviceName(cap.Reporter.Type)) ? "Unknown" : DeviceSetupHelper.GetDeviceName(cap.Reporter.Type))} [{cap.Reporter.Type}:{cap.Reporter.Serial}] [NOT OK] Description: <{(string.IsNullOrEmpty(DeviceSetupHelper.GetCapabilityDescriptor(cap.Id).Description) ? "No description" : DeviceSetupHelper.GetCapabilityDescriptor(cap.Id).Description)}>";
                                }
                                else if (getCapabilitiesResponse.ActualCapabilities.All(actualCapability => cap.Id != actualCapability.Id))
                                {
                                    notActualCapabilities += $"\n      {cap.Name}:{cap.Id} reported by {(string.IsNullOrEmpty(DeviceSetupHelper.GetDeviceName(cap.Reporter.Type)) ? "Unknown" : DeviceSetupHelper.GetDeviceName(cap.Reporter.Type))} [{cap.Reporter.Type}:{cap.Reporter.Serial}] [NOT ACTUAL] Description: <{(string.IsNullOrEmpty(DeviceSetupHelper.GetCapabilityDescriptor(cap.Id).Description) ? "No description" : DeviceSetupHelper.GetCapabilityDescriptor(cap.Id).Description)}>";
                                }
                            }
                        }
                    }
                }
            }

            // When not ok, the message holds the heading line, then the invalid list, then the
            // not-actual list, with each list entry on its own indented line.
            if (getCapabilitiesExResponse.Caps[0].Valid != CapabilityStatus.Ok)
            {
                errorMessage = "FuncOperationalSummary is not ok!";
                errorMessage += "\n" + invalidCapabilities;
                errorMessage += "\n" + notActualCapabilities;
                errorMessage += "\n";
                return false;
            }
            else
            {
                errorMessage = "FuncOperationalSummary is ok.";
                return true;
            }
        }
        #endregion

        #region Device event handling

        public event XnpNetworkEventHandler NetworkEvent;
        public event XnpServerEventHandler ServerEvent;
        public event XnpStateChangeEventHandler StateChangeEvent;
        public event XnpSessionEventHandler SessionEvent;
        public event XnpDeviceStateChangeEventHandler DeviceStateChangeEvent;

        /// <summary>
        /// Intercepts supervisor-interface events addressed to this handler's address and raises
        /// the matching typed event. eventProcessed stays true when the event was not handled here
        /// and then goes to the base handler. That covers an unknown event id, a payload of the
        /// wrong type, a Network or Session event without a Device, and events for other interfaces
        /// or addresses.
        /// </summary>
        protected override void OnHandleDeviceEvent(uint deviceAddress, FiHeader headFi, DeviceFuncBase funcData)
        {
            bool eventProcessed = true;

            if (headFi.InterfaceId == (byte)InterfaceId.Supervisor && Address == deviceAddress)
            {
                switch ((EventId)(byte)headFi.MessageId)
                {
                    case EventId.Network:
                        if (funcData is Network_Event networkEvent && networkEvent.Device != null)
                        {
                            OnNetworkEvent(networkEvent);
                            eventProcessed = false;
                        }
                        break;
                    case EventId.Server:
                        if (funcData is Server_Event serverEvent)
                        {
                            OnServerEvent(serverEvent);
                            eventProcessed = false;
                        }
                        break;
                    case EventId.StateChange:
                        if (funcData is StateChange_Event stateChangeEvent)
                        {
                            OnStateChangeEvent(stateChangeEvent);
                            eventProcessed = false;
                        }
                        break;
                    case EventId.Session:
                        if (funcData is Session_Event sessionEvent && sessionEvent.Device != null)
                        {
                            OnSessionEvent(sessionEvent);
                            eventProcessed = false;
                        }
                        break;
                    case EventId.DeviceStateChange:
                        if (funcData is DeviceStateChange_Event deviceStateChangeEvent)
                        {
                            OnDeviceStateChangeEvent(deviceStateChangeEvent);
                            eventProcessed = false;
                        }
                        break;
                }
            }

            if (eventProcessed)
            {
                base.OnHandleDeviceEvent(deviceAddress, headFi, funcData);
            }
        }

        protected virtual void OnNetworkEvent(Network_Event networkEvent)
        {
            // The null-conditional call makes raising an event with no subscribers a no-op.
            NetworkEvent?.Invoke(this, networkEvent);
        }

        protected virtual void OnServerEvent(Server_Event serverEvent)
        {
            ServerEvent?.Invoke(this, serverEvent);
        }

        /// <summary>
        /// SetState depends on this: HandleStateChangeEvent is reached only through
        /// StateChangeEvent. An override that does not raise it leaves SetState waiting until its
        /// timeout, or forever with a zero timeout.
        /// </summary>
        protected virtual void OnStateChangeEvent(StateChange_Event stateChangeEvent)
        {
            StateChangeEvent?.Invoke(this, stateChangeEvent);
        }

        protected virtual void OnSessionEvent(Session_Event sessionEvent)
        {
            SessionEvent?.Invoke(this, sessionEvent);
        }

        protected virtual void OnDeviceStateChangeEvent(DeviceStateChange_Event deviceStateChangeEvent)
        {
            DeviceStateChangeEvent?.Invoke(this, deviceStateChangeEvent);
        }
        #endregion

        #region Private

        /// <summary>
        /// Only internal state changes release SetState's wait; other reasons are ignored, leaving
        /// _stateChanged unsignalled.
        /// </summary>
        protected virtual void HandleStateChangeEvent(object sender, StateChange_Event stateChangeEvent)
        {
            if (stateChangeEvent.Reason == StateChangeEventReason.Internal)
            {
                _stateChanged.Set();
            }
        }

        /// <summary>
        /// Replaces the serial number 0 given to the base at construction.
        /// </summary>
        internal void SetSerialNumber(uint serialNumber)
        {
            SerialNumber = serialNumber;
        }

        #endregion

    }
}
