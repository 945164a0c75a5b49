using System;
using Brimeto.Core.SupervisorManagement;

namespace Brimeto.Xnp.Wrapper
{
    /// <summary>
    /// Event used to communicated and XNP conenction change
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="info">Connection info</param>
    public delegate void XnpConnectionEventHandler(object sender, XnpConnectionInfo info);

    /// <summary>
    /// XNP connection type
    /// </summary>
    public enum XnpConnectionType
    {
        /// <summary>
        /// Physical link kinds a client connection can use.
        /// </summary>
        NotDefined,
        Loopback,
        Usb,
        WiFi,
        Cirronet 
    }

    /// <summary>
    /// Xnp connection state
    /// </summary>
    public enum XnpConnectionState
    {
        /// <summary>
        /// Not defined
        /// </summary>
        NotDefined,

        /// <summary>
        /// Not connected
        /// </summary>
        Disconnected,

        /// <summary>
        /// Connected to instrument
        /// </summary>
        Connected,

        /// <summary>
        /// Link with instrument lost
        /// </summary>
        LinkDown,

        /// <summary>
        /// Names the controls (015, 003) read these states under: connected and open are
        /// Connected, connecting (the link is being set up again) is LinkDown, closed is
        /// Disconnected.
        /// </summary>
        ConnectedToSupervisor = Connected,
        Open = Connected,
        Connecting = LinkDown,
        ConnectionInProgress = LinkDown,
        NotConnected = Disconnected,
        Closed = Disconnected,
        NonSpecifiedState = NotDefined,
        Closing = NotDefined
    }

    /// <summary>
    /// Xnp client interface
    /// </summary>
    public interface IXnpClientBase : IDisposable
    {
        /// <summary>
        /// Name is used in default trace file names, so it ends up in file paths.
        /// </summary>
        string Name { get; }
        /// <summary>
        /// Written into traffic records as the client address.
        /// </summary>
        ushort Address { get; }
        bool IsConnected { get; }

        XnpConnectionState ConnectionState { get; }

        IXnpSupervisorDeviceHandler SupervisorHandler { get; }

        #region Xnp client methods

        [Obsolete("Method is deprecated, please use connect methods with PinPukCallback instead.")]
        IRequestInfo Connect(XnpLinkInfo linkInfo);

        IRequestInfo Connect(XnpLinkInfo linkInfo, PinPukCallback pinPukCallback);

        IRequestInfo Connect(XnpLinkInfo linkInfo, AccessLevelCallback accessLevelCallback, PinPukCallback pinPukCallback);

        IRequestInfo CancelConnect();

        IRequestInfo Disconnect();

        /// <summary>
        /// Returns false instead of throwing when the protocol cannot be loaded.
        /// </summary>
        bool LoadProtocol(String versionTag, Int32 versionNumber);
        #endregion 

        /// <summary>
        /// Xnp connection event
        /// </summary>
        event XnpConnectionEventHandler ConnectionEvent;

    }
}
