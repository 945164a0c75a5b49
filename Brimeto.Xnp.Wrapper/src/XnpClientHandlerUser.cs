/*
 * Manages a user-level instrument client that keeps two lists: the devices it wants
 * (_requestedDevices) and the handlers it holds for them (_deviceHandlers). On connect or
 * reconnect it sends one Prepare request through the supervisor with the requested devices and
 * subscription flags, then waits for a PrepareComplete event. From that event it reuses or creates
 * device handlers and sets up a connection to each. While connected, AddDevice, RemoveDevice and
 * the subscription methods talk to the supervisor at once; while disconnected they only change the
 * local state that the next Prepare sends. DeviceMatch treats a serial number of 0 as matching any
 * serial.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.Core;
using Brimeto.Core.InstrumentConnect;
using Brimeto.Core.Supervisor;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Xnp.Wrapper.Reflection;
using InstrumentError = Brimeto.Core.XnpProtocol.RequestStatus;

namespace Brimeto.Xnp.Wrapper
{
    public class XnpClientHandlerUser : XnpClientHandlerBase, IXnpClientUser
    {
        /// <summary>
        /// Devices to send in the Prepare request; it is cleared on disconnect, so devices must be
        /// added again before a later connect will request them.
        /// </summary>
        private readonly TArray<DeviceInstance> _requestedDevices  = new TArray<DeviceInstance>();
        /// <summary>
        /// Handlers kept across reconnects and matched again by type and serial, so a reconnect
        /// reuses the same handler object.
        /// </summary>
        private readonly List<GenericDeviceHandler> _deviceHandlers = new List<GenericDeviceHandler>();

        private bool _disposed = false;
        /// <summary>
        /// Kept locally so that each Prepare request carries the full current set, while the
        /// subscribe methods send only the change.
        /// </summary>
        private SubscriptionFlag _subscriptions;
        private readonly TU32 _sessionTimeout;

        /// <summary>
        /// Uses a fixed default flag value for the initial subscriptions.
        /// </summary>
        public XnpClientHandlerUser(string clientName, uint sessionTimeout)
            : this(clientName, sessionTimeout, (SubscriptionFlag)49)
        {
        }

        public XnpClientHandlerUser(string clientName, uint sessionTimeout, SubscriptionFlag initialSubscriptions) : base(clientName)
        {
            _sessionTimeout = sessionTimeout;
            _subscriptions = initialSubscriptions;
            AccessLevel = InstrumentAccessLevel.UserAccess;
        }

        /// <summary>
        /// The finalizer passes false so that base disposal knows it is not running from an
        /// explicit Dispose call.
        /// </summary>
        ~XnpClientHandlerUser()
        {
            Dispose(false);
        }

        /// <summary>
        /// Returns the status of the last step reached: the Prepare request, the event checks, or
        /// the last SetupConnectionToDevice call.
        /// </summary>
        private IRequestInfo PrepareInstrument()
        {
            Prepare_Request request = new Prepare_Request(Name, (uint)_subscriptions, StateId.Run, _sessionTimeout, _requestedDevices);
            Prepare_Response response;
            // The same transaction id is used for the request and for the wait, so the completion
            // event is paired with this Prepare.
            byte transactionId = SupervisorHandler.GetNextHandleId();
            IRequestInfo info = SupervisorHandler.SendRequest(transactionId, request, out response);
            if (info.IsOk)
            {
                IEventData eventData;
                // The wait is the duration the supervisor reports plus 5000; for example, a
                // MaxPrepareDuration of 3000 gives a wait of 8000.
                SupervisorHandler.WaitForEvent(transactionId, (int) response.MaxPrepareDuration+5000, out eventData);
                // Any other event type, including a null eventData, becomes null here and returns
                // the "Event type is incorrect" error.
                PrepareComplete_Event prepareComplete = eventData as PrepareComplete_Event;
                if (prepareComplete == null)
                {
                    return new RequestInfo(InstrumentError.InstrumentErrorCode, new GenericError(0, "Event type is incorrect."));
                }

                if (prepareComplete.CurrentState != StateId.Run)
                {
                    return new RequestInfo(InstrumentError.InstrumentErrorCode, new GenericError(0, string.Format("Current state {0} does not equal desired state {1}", prepareComplete.CurrentState, StateId.Run)));
                }

                if (prepareComplete.ClientId != Name)
                {
                    return new RequestInfo(InstrumentError.InstrumentErrorCode, new GenericError(0, string.Format("Client ID in prepare response '{0}' does not equal client ID in request '{1}'", prepareComplete.ClientId, Name)));
                }

                lock (_deviceHandlers)
                {
                    foreach (DeviceHandlerInfo deviceHandlerInfo in prepareComplete.Devices)
                    {
                        // A device with state 0 or a non-positive address stops the loop, so
                        // devices after it in the list get no handler in this pass.
                        if (deviceHandlerInfo.CurrentState == 0 || deviceHandlerInfo.DeviceHandlerAddress.Value <= 0)
                        {
                            Console.WriteLine(@"Device handler address was invalid in response from prepare");
                            break;
                        }
                        DeviceMatch matcher = new DeviceMatch(deviceHandlerInfo.DeviceHandlerInstance.Type, deviceHandlerInfo.DeviceHandlerInstance.Serial);
                        int index = _deviceHandlers.FindIndex(matcher.IsMatchingDevice);
                        if (index >= 0)
                        {
                            GenericDeviceHandler handler = _deviceHandlers[index];
                            // The handler is initialized again only when the supervisor assigned a
                            // new address; it keeps its existing name.
                            if (handler.Address != deviceHandlerInfo.DeviceHandlerAddress.Value)
                            {
                                handler.Initialize(this, (byte)deviceHandlerInfo.DeviceHandlerInstance.Type, (ushort)deviceHandlerInfo.DeviceHandlerAddress.Value, (uint)deviceHandlerInfo.DeviceHandlerInstance.Serial, handler.Name);
                            }
                            info = SetupConnectionToDevice(_deviceHandlers[index].Address);
                        }
                        else
                        {
                            GenericDeviceHandler handler = new GenericDeviceHandler();
                            // New handlers are named from their device type, and "Unknown" is used
                            // when no name is found.
                            string deviceName = DeviceSetupHelper.GetDeviceName((byte)deviceHandlerInfo.DeviceHandlerInstance.Type);
                            if (string.IsNullOrEmpty(deviceName))
                            {
                                deviceName = "Unknown";
                            }
                            handler.Initialize(this, (byte)deviceHandlerInfo.DeviceHandlerInstance.Type, (ushort)deviceHandlerInfo.DeviceHandlerAddress.Value, (uint)deviceHandlerInfo.DeviceHandlerInstance.Serial, deviceName);
                            info = SetupConnectionToDevice(handler.Address);
                            _deviceHandlers.Add(handler);
                        }
                        // A failed connection setup ends the loop, and that failure becomes the
                        // return value.
                        if (!info.IsOk)
                        {
                            break;
                        }
                    }
                }
            }
            // This runs on the success path and on the failure path, so a cancellation takes
            // priority over the returned status.
            ThrowIfCanceled();
            return info;
        }
        
        protected override IRequestInfo OnConnect()
        {
            return PrepareInstrument();
        }

        protected override IRequestInfo OnReconnect()
        {
            return PrepareInstrument();
        }

        /// <summary>
        /// Requested devices are cleared before the base class handles the change.
        /// </summary>
        protected override void OnConnectionStateChanged()
        {
            if (ConnectionState == XnpConnectionState.Disconnected)
            {
                _requestedDevices.Clear();
            }

            base.OnConnectionStateChanged();
        }

        public virtual IXnpDeviceHandler GetDeviceHandler(byte deviceType, uint serialNumber)
        {
            // The supervisor is not kept in _deviceHandlers, so it is handled here; serial 0 or
            // its own serial returns it, and any other serial returns null.
            if (deviceType == (byte)DeviceType.Supervisor)
            {
                if (serialNumber != 0 && SupervisorHandler.SerialNumber != serialNumber)
                {
                    return null;
                }
                return SupervisorHandler;
            }
            DeviceMatch matcher = new DeviceMatch(deviceType, serialNumber);
            // With serial 0 this returns the first handler of that type; otherwise both type and
            // serial must match. It returns null if nothing matches.
            return _deviceHandlers.FirstOrDefault(matcher.IsMatchingDevice);
        }

        public virtual IRequestInfo AddDevice(byte deviceType)
        {
            IXnpDeviceHandler handler;
            return AddDevice(deviceType, out handler);
        }

        public virtual IRequestInfo AddDevice(byte deviceType, out IXnpDeviceHandler deviceHandler)
        {
            return AddDevice(deviceType, 0, out deviceHandler);
        }

        public virtual IRequestInfo AddDevice(byte deviceType, uint serialNumber)
        {
            IXnpDeviceHandler handler;
            return AddDevice(deviceType, serialNumber, out handler);
        }

        /// <summary>
        /// When disconnected the device is only recorded, deviceHandler stays null, and the result
        /// is Ok; registration then happens through the next Prepare.
        /// </summary>
        public virtual IRequestInfo AddDevice(byte deviceType, uint serialNumber, out IXnpDeviceHandler deviceHandler)
        {
            deviceHandler = null;
            if (deviceType == 0 || deviceType == (byte)DeviceType.Supervisor)
            {
                return new RequestInfo(InstrumentError.InstrumentErrorCode, new GenericError(0, "DeviceType of 0 or 255 is not valid"));
            }
            IRequestInfo info;
            DeviceMatch matcher = new DeviceMatch(deviceType, serialNumber);
            // The lock order, _requestedDevices and then _deviceHandlers, is the same as in
            // RemoveDevice.
            lock (_requestedDevices)
            {
                // Because serial 0 is a wildcard, adding (5, 0) after (5, 7) is rejected as a
                // duplicate, but adding (5, 7) after (5, 0) is accepted, since 7 does not match
                // the stored serial 0.
                if (!_requestedDevices.Exists(matcher.IsMatchingDevice))
                {
                    _requestedDevices.Add(new DeviceInstance(deviceType, serialNumber));
                    if (IsConnected)
                    {
                        GenericDeviceHandler handler;
                        info = SupervisorHandler.RegisterClientToDevice(deviceType, 0, serialNumber, out handler);
                        deviceHandler = handler;
                        lock (_deviceHandlers)
                        {
                            _deviceHandlers.Add(handler);
                        }
                    }
                    else
                    {
                        info = new RequestInfo(InstrumentError.Ok);
                    }
                }
                else
                {
                    info = new RequestInfo(InstrumentError.InstrumentErrorCode, new GenericError(0, "Device is already in list"));
                }
            }
            return info;
        }

        public virtual IRequestInfo RemoveDevice(byte deviceType)
        {
            return RemoveDevice(deviceType, 0);
        }

        /// <summary>
        /// Removes only the first matching request; with serial 0 that is the first entry of the
        /// type, whatever its serial.
        /// </summary>
        public virtual IRequestInfo RemoveDevice(byte deviceType, uint serialNumber)
        {
            IRequestInfo returnInfo = new RequestInfo(InstrumentError.Ok);
            DeviceMatch matcher = new DeviceMatch(deviceType, serialNumber);
            lock (_requestedDevices)
            {
                int index = _requestedDevices.FindIndex(matcher.IsMatchingDevice);
                if (index >= 0)
                {
                    _requestedDevices.RemoveAt(index);
                    lock (_deviceHandlers)
                    {
                        // When disconnected, only the request list changes; any handler stays in
                        // _deviceHandlers.
                        if (IsConnected)
                        {
                            GenericDeviceHandler handler = _deviceHandlers.FirstOrDefault(matcher.IsMatchingDevice);
                            // A connected client with no matching handler still returns Ok,
                            // because the request entry was removed.
                            if (handler != null)
                            {
                                returnInfo = SupervisorHandler.UnregisterClientFromDevice(handler);
                                _deviceHandlers.Remove(handler);
                            }
                        }
                    }
                }
                else
                {
                    returnInfo = new RequestInfo(InstrumentError.InstrumentErrorCode, new GenericError(0, "Could not find a matching device."));
                }
            }
            return returnInfo;
        }

        public virtual IRequestInfo AddSubscriptions(SubscriptionFlag subscriptions)
        {
            // The combined flags are narrowed to a byte, the width sent in Subscribe_Request; only
            // the newly added flags are sent to the supervisor.
            _subscriptions = (SubscriptionFlag)(byte)(_subscriptions | subscriptions);
            if (IsConnected)
            {
                return SendSubscriptionRequest(subscriptions);
            }
            return new RequestInfo(InstrumentError.Ok);
        }

        public virtual IRequestInfo RemoveSubscriptions(SubscriptionFlag subscriptions)
        {
            // Clears only the given bits; for example, a current value of 0b0011 minus 0b0001
            // leaves 0b0010, and only 0b0001 is sent for unsubscription.
            _subscriptions = (SubscriptionFlag)(byte)(_subscriptions & ~subscriptions);
            if (IsConnected)
            {
                return SendUnsubscriptionRequest(subscriptions);
            }
            return new RequestInfo(InstrumentError.Ok);
        }

        private IRequestInfo SendSubscriptionRequest(SubscriptionFlag subscriptions)
        {
            Subscribe_Response response;
            // The three trailing zeros are the remaining Subscribe_Request arguments, which both
            // subscribe paths pass unchanged.
            Subscribe_Request request = new Subscribe_Request(SubscriptionCommand.Subscribe, (byte)subscriptions, 0, 0, 0);
            return SupervisorHandler.SendRequest(request, out response);
        }

        private IRequestInfo SendUnsubscriptionRequest(SubscriptionFlag subscriptions)
        {
            Subscribe_Response response;
            Subscribe_Request request = new Subscribe_Request(SubscriptionCommand.Unsubscribe, (byte)subscriptions, 0, 0, 0);
            return SupervisorHandler.SendRequest(request, out response);
        }

        protected override void Dispose(bool disposing)
        {
            // The flag makes base disposal run once, even if Dispose is called again or the
            // finalizer runs later.
            if (!_disposed)
            {
                _disposed = true;
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Matches by device type, and also by serial unless the serial is 0, in which case any
        /// serial matches; it is used for both DeviceInstance entries and handlers.
        /// </summary>
        private class DeviceMatch
        {
            private readonly TU8 _deviceType;
            private readonly TU32 _serialNumber;

            public DeviceMatch(TU8 deviceType, TU32 serialNumber)
            {
                _deviceType = deviceType;
                _serialNumber = serialNumber;
            }

            public bool IsMatchingDevice(DeviceInstance device)
            {
                if (_serialNumber == 0)
                {
                    return _deviceType == device.Type;
                }
                return _deviceType == device.Type && _serialNumber == device.Serial;
            }

            /// <summary>
            /// Same rule as for DeviceInstance, but applied to a handler's ActorType and
            /// SerialNumber.
            /// </summary>
            public bool IsMatchingDevice(IXnpDeviceHandler deviceHandler)
            {
                if (_serialNumber == 0)
                {
                    return _deviceType == deviceHandler.ActorType;
                }
                return _deviceType == deviceHandler.ActorType && _serialNumber == deviceHandler.SerialNumber;
            }
        }
    }

    /// <summary>
    /// Carries a trace event together with its mask and channel, for event handlers outside this
    /// class.
    /// </summary>
    public class ClientTraceEventArgs : EventArgs
    {
        public uint TraceMask { get; set; }
        public ushort TraceChannel { get; set; }
        public Trace_Event TraceEvent { get; set; }

        public ClientTraceEventArgs(uint traceMask, ushort channel, Trace_Event traceEvent)
        {
            TraceMask = traceMask;
            TraceChannel = channel;
            TraceEvent = traceEvent;
        }
    }

}
