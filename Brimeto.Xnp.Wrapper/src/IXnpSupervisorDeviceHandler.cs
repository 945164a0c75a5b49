using Brimeto.Types.Devices;

using Brimeto.Core.Supervisor;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.SupervisorManagement;
using System;

namespace Brimeto.Xnp.Wrapper
{
    /// <summary>
    /// Supervisor device network event handler 
    /// </summary>
    /// <param name="sender">Sender type</param>
    /// <param name="networkEvent">Nnetwork event</param>
    public delegate void XnpNetworkEventHandler(object sender, Network_Event networkEvent);

    /// <summary>
    /// Supervisor device server event handler
    /// </summary>
    /// <param name="sender">Sender type</param>
    /// <param name="serverEvent">Server event</param>
    public delegate void XnpServerEventHandler(object sender, Server_Event serverEvent);
    
    /// <summary>
    /// Supervisor device state change event handler
    /// </summary>
    /// <param name="sender">Sender type</param>
    /// <param name="stateChangeEvent">State change event</param>
    public delegate void XnpStateChangeEventHandler(object sender, StateChange_Event stateChangeEvent);
    
    /// <summary>
    /// Supervisor device session event handler
    /// </summary>
    /// <param name="sender">Sender type</param>
    /// <param name="sessionEvent">Session event</param>
    public delegate void XnpSessionEventHandler(object sender, Session_Event sessionEvent);
    
    /// <summary>
    /// Supervisor device device state change event handler
    /// </summary>
    /// <param name="sender">Sender type</param>
    /// <param name="deviceStateChangeEvent">Device state change event</param>
    public delegate void XnpDeviceStateChangeEventHandler(object sender, DeviceStateChange_Event deviceStateChangeEvent);

    /// <summary>
    /// Handler for the supervisor device that controls instrument state, access unlocking, sessions
    /// and client registration.
    /// </summary>
    public interface IXnpSupervisorDeviceHandler : IXnpDeviceHandler
    {
        IRequestInfo GetDeviceInfo(out GetDeviceInfo_Response responseData);

        IRequestInfo GetClientInfo(out GetClientInfo_Response responseData);

        /// <summary>
        /// TDeviceHandler needs a parameterless constructor so the handler can be created inside
        /// the call.
        /// </summary>
        IRequestInfo RegisterClientToDevice<TDeviceHandler>(byte deviceActorType, UInt16 deviceAddress, UInt32 deviceSerialNumber, out TDeviceHandler deviceHandler) where TDeviceHandler : class, IXnpDeviceHandler, new();

        IRequestInfo RegisterClientToDevice(byte deviceActorType, UInt16 deviceAddress, UInt32 deviceSerialNumber, out IXnpDeviceHandler deviceHandler);

        IRequestInfo UnregisterClientFromDevice(IXnpDeviceHandler deviceHandler);

        /// <summary>
        /// Sets the instrument state for state 0:sleep, 1:idle, or 2:operate
        /// </summary>
        /// <param name="stateId">Instrument state</param>
        IRequestInfo SetState(StateId stateId);

        /// <summary>
        /// Sets the instrument state for state 0:sleep, 1:idle, or 2:operate with timeout when switching from sleep to idle
        /// </summary>
        /// <param name="stateId">Instrument state</param>
        /// <param name="millisecondsTimeout">Timeout in milliseconds to wait for idle state to connect and unlock</param>
        IRequestInfo SetState(StateId stateId, int millisecondsTimeout);

        /// <summary>
        /// Gets the instrument state for Sleep, Idle and Operate
        /// </summary>
        /// <param name="stateId">Instrument state</param>
        IRequestInfo GetState(out StateId stateId);

        /// <summary>
        /// Gets the instrument state for Sleep, Idle and Operate
        /// </summary>
        /// <param name="stateId">Instrument state</param>
        /// <param name="millisecondsTimeout">Timeout in milliseconds to wait for idle state to connect and unlock</param>
        IRequestInfo GetState(out StateId stateId, int millisecondsTimeout);

        /// <summary>
        /// Gets the current unlock code for the specified user access level
        /// </summary>
        /// <param name="accessLevel">Requested access level</param>
        /// <param name="code">Unlock code</param>
        IRequestInfo GetUnlockAccessCode(InstrumentAccessLevel accessLevel, out uint code);

        /// <summary>
        /// Attempts to unlock the instrument based on the provided unlockCode. 
        /// The unlockCode is a level dependent reflection of the seed returned earlier by {GetUnlockAccessCode}
        /// </summary>
        /// <param name="accessLevel">Requested access level</param>
        /// <param name="key">Unlock code</param>
        IRequestInfo UnlockAccessLevel(InstrumentAccessLevel accessLevel, uint key);

        /// <summary>
        /// Named Try because the terminate request can fail, and the failure is reported through
        /// the returned result.
        /// </summary>
        IRequestInfo TryTerminateSession(UInt32 sessionId);

        IRequestInfo GetSessionInfo(out SessionInfo sessionInfo);

        /// <summary>
        /// Codes come from the callback, which is given the PIN/PUK status and the tries remaining.
        /// </summary>
        IRequestInfo UnlockPinPuk(PinPukCallback pinPukCallback);

        /// <summary>
        /// Returns false with a message instead of throwing.
        /// </summary>
        bool CheckMainOperationalSummary(out string errorMessage);

        event XnpNetworkEventHandler NetworkEvent;

        event XnpServerEventHandler ServerEvent;

        event XnpStateChangeEventHandler StateChangeEvent;

        event XnpSessionEventHandler SessionEvent;

        event XnpDeviceStateChangeEventHandler DeviceStateChangeEvent;
    }
}
