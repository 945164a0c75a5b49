using System;
using System.Net;

using Brimeto.Core.CommonTypes;
using Brimeto.Core.Supervisor;
using Brimeto.Core.SupervisorManagement;
using Brimeto.Types.Devices;

namespace Brimeto.Xnp.Wrapper
{
    /// <summary>
    /// PIN and PUK access level callback
    /// </summary>
    /// <param name="pinPukStatus">PIN/PUK status</param>
    /// <param name="triesRemaining">PIN tries remaining</param>
    /// <returns>The PIN/PUK code</returns>
    public delegate string PinPukCallback(PinPukStatus pinPukStatus, byte triesRemaining);

    /// <summary>
    /// AccessLevel callback, provides the unlock code depeneding on the requested access level and the supplied seed. 
    /// </summary>
    /// <param name="accessLevel">Requested access level</param>
    /// <param name="seed">Seed</param>
    /// <returns>The key for this access level based on the seed</returns>
    public delegate uint AccessLevelCallback(InstrumentAccessLevel accessLevel, uint seed);

    /// <summary>
    /// Callback for receiving the event, the provided boolean continueWaiting indicates if wrapper should wait for more events or not. 
    /// </summary>
    /// <param name="eventCount">The current event count of what is received so far</param>
    /// <param name="eventData">The event data</param>
    /// <param name="continueWaiting">Will return true if the call should wait for more events (event count) or false to exit and return to caller immediately.</param>
    public delegate void EventReceivedCallback(int eventCount, IEventData eventData, out bool continueWaiting);

    /// <summary>
    /// Client that connects, unlocks and manages sessions; obsolete overloads take a fixed key, the
    /// others compute keys through callbacks.
    /// </summary>
    public interface IXnpClient : IXnpClientBase
    {
        uint SessionId { get; }

        [Obsolete("Create a XnpTcpLinkInfo object and pass to Connect(XnpLinkInfo linkInfo)")]
        IRequestInfo Connect(IPEndPoint localEndpoint, IPEndPoint remoteEndpoint);

        [Obsolete("Method is deprecated, please use connect methods with PinPukCallback instead.")]
        IRequestInfo Connect(XnpLinkInfo linkInfo, InstrumentAccessLevel accessLevel, uint key);

        [Obsolete("Method is deprecated, please use connect methods with AccessLevelCallback instead.")]
        IRequestInfo Connect(XnpLinkInfo linkInfo, InstrumentAccessLevel accessLevel, uint key, PinPukCallback pinPukCallback);

        /// <summary>
        /// The access level callback receives the seed and returns the key, so no fixed key is
        /// needed.
        /// </summary>
        IRequestInfo Connect(XnpLinkInfo linkInfo, InstrumentAccessLevel accessLevel, AccessLevelCallback accessLevelCallback, PinPukCallback pinPukCallback);

        [Obsolete("Method is deprecated, please use connect methods with PinPukCallback instead.")]
        IRequestInfo Connect(XnpLinkInfo linkInfo, InstrumentAccessLevel accessLevel, uint key, StateId wantedState);

        [Obsolete("Method is deprecated, please use connect methods with AccessLevelCallback instead.")]
        IRequestInfo Connect(XnpLinkInfo linkInfo, InstrumentAccessLevel accessLevel, uint key, StateId wantedState, PinPukCallback pinPukCallback);

        /// <summary>
        /// As above, and the instrument is also asked to reach wantedState.
        /// </summary>
        IRequestInfo Connect(XnpLinkInfo linkInfo, InstrumentAccessLevel accessLevel, AccessLevelCallback accessLevelCallback, StateId wantedState, PinPukCallback pinPukCallback); 

        IRequestInfo CreateSession(String sessionDescription);

        IRequestInfo CreateSession(String sessionDescription, UInt32 sessionTimeout);

        IRequestInfo ResumeSession();

        IRequestInfo JoinSession(UInt32 sessionId);

        IRequestInfo JoinSession(UInt32 sessionId, UInt32 sessionTimeout);

        IRequestInfo AbandonSession(UInt32 sessionId);
    }
}
