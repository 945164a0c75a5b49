/*
 * Wraps one native Xnp link (XnpClientApi) so a client can connect to an instrument through its
 * supervisor, send typed requests and events, and receive device events. Connect creates and
 * activates the link, registers with the supervisor (version 2 request first), unlocks the access
 * level and PIN/PUK, then calls the subclass's OnConnect. All of these steps run under the static
 * transmit lock, and Disconnect undoes them in reverse. The native connect callback drives state:
 * a lost link clears the link, registration and connected flags, while a restored link queues
 * Reconnect, which repeats the setup and calls OnReconnect. SendRequest and SendEvent write a
 * FiHeader followed by the function data, send it under the same lock, and parse replies with
 * types from the loaded protocol assemblies. State changes reach subscribers through
 * ConnectionEvent and parsed incoming packets through DeviceEvent.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Diagnostics;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.Supervisor;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Xnp.Wrapper.Helpers;
using Brimeto.Xnp.Wrapper.Reflection;
using Brimeto.Xnp.XnpClient.Interop;

namespace Brimeto.Xnp.Wrapper
{
	/// <summary>
	/// Implements a base xnp client class
	/// </summary>
	public abstract class XnpClientHandlerBase : IXnpClientBase, IDisposable, IXnpClientInternal, IXnpClientDebug, IXnpClientProtocolHandler, IXnpClientTest
	{
		/// <summary>
		/// Thrown by ThrowIfCanceled once CancelConnect has set the flag; Connect and Reconnect
		/// catch it and turn it into a result with status Canceled instead of letting it escape.
		/// </summary>
		protected class ConnectionCanceledException : Exception
		{
			public ConnectionCanceledException() { }
		}

		/// <remarks>
		/// A Supervisor instance will resolve a request asap, so the theoretical time out is 2 seconds.
		/// 
		/// NOTE: If getting time out when sending STOP_MOT, consider adding additional time out.
		/// Need to take into account, that this can be called over RTK which has a higher latency.
		/// </remarks>
		private const UInt16 DefaultRequestTimeoutSec = 2;
		/// <summary>
		/// Seconds written into outgoing event headers when infinite timeouts are off and the event
		/// has no DefaultTimeOut of its own; TimeoutOffset is added afterwards, saturating at
		/// 0xFFFF.
		/// </summary>
		private const UInt16 DefaultEventTimeoutSec = 5;

		/// <summary>
		/// Address assigned by XnpActivateLink in ConnectLink; DisconnectLink sets it back to zero.
		/// </summary>
		private UInt16 _clientAddress;
		private readonly string _clientName = String.Empty;
		private readonly XnpClientTraceHandler _clientTraceHandler;
		/// <summary>
		/// Working handle passed by ref to CreateLink and XnpActivateLink inside ConnectLink; it is
		/// zeroed once LinkHandle holds the activated value.
		/// </summary>
		private UInt32 _connectionLinkHandle;
		/// <summary>
		/// Static, so one lock object is shared by every client instance in the process: connects,
		/// reconnects and sends of all clients are serialized, not just those of this one.
		/// </summary>
		private static readonly object _transmitGuard = new object();
		private bool _disposed;
		/// <summary>
		/// Level used by the next unlock. The UnlockInstrument overloads and ConnectTestConnection
		/// set it, and SetupInstrumentConnection reuses it on every connect and reconnect.
		/// </summary>
		protected InstrumentAccessLevel AccessLevel;
		/// <summary>
		/// Set by CancelConnect, cleared only at the start of Connect, and checked by
		/// ThrowIfCanceled between connection steps.
		/// </summary>
		private bool _cancelationRequested;
		/// <summary>
		/// True from a Connect call until Disconnect, even while the link is down; together with
		/// _isFullyConnected it decides which ConnectionState UpdateConnectionStatus reports.
		/// </summary>
		private bool _isConnectCalled;
		/// <summary>
		/// Marks the body of Connect. While it is set, a link-up callback does not queue Reconnect,
		/// and Disconnect requests cancelation of the running connect.
		/// </summary>
		private bool _isInConnectFunction;
		/// <summary>
		/// Set by ConnectLink and by a link-up callback, cleared by DisconnectLink and by a
		/// link-down callback; SendRequest and SendEvent refuse to send while it is false.
		/// </summary>
		private bool _isLinkConnected;
		/// <summary>
		/// Gates every request except the two registration requests; cleared on Disconnect and on
		/// link loss, so after a drop only registration may be sent until setup runs again.
		/// </summary>
		private bool _isRegisteredToSupervisor;
		/// <summary>
		/// Set only after setup and OnConnect or OnReconnect all succeed; IsConnected reports it.
		/// </summary>
		private bool _isFullyConnected;
		/// <summary>
		/// Backing value for ConnectionState; only the private setter writes it, which raises
		/// ConnectionEvent on change.
		/// </summary>
		private XnpConnectionState _connectionState;

		/// <summary>
		/// XnpConnectionEvent
		/// </summary>
		private XnpConnectionEventHandler _connectionEvent;

		/// <summary>
		/// XnpDeviceEvent
		/// </summary>
		private XnpDeviceEventHandler _deviceEvent;

		/// <summary>
		/// XnpEvent
		/// </summary>
		private readonly XnpClientApi.XnpEventCallback _xnpEventCallback;

		/// <summary>
		/// XnpConnect
		/// </summary>
		private readonly XnpClientApi.XnpConnectCallback _xnpConnectCallback;
		/// <summary>
		/// Kept in fields so these delegates stay reachable for as long as this client object does.
		/// </summary>
		private XnpClientApi.XnpRawReceiveCallback _xnpRawReceiveCallback;
		private XnpClientApi.XnpRawSendCallback _xnpRawSendCallback;

		/// <summary>
		/// All supervisor traffic (registration, unlock codes, PIN/PUK, unregistration) goes
		/// through this handler, which is built around this client.
		/// </summary>
		private readonly SupervisorHandler _supervisorHandler;
		/// <summary>
		/// Read by SendRequest and SendEvent; when true, each header timeout starts at 0xFFFF
		/// before TimeoutOffset is considered.
		/// </summary>
		private bool _useInfiniteTimeoutOnRequest;

		/// <summary>
		/// Called by Connect while the transmit lock is still held and only after link,
		/// registration and unlock succeeded; a failed result makes Connect disconnect. Requests
		/// sent from here re-enter the lock on the same thread, which C# lock allows.
		/// </summary>
		protected abstract IRequestInfo OnConnect();
		/// <summary>
		/// Called by Reconnect after a successful setup with reconnect set to true; a TimeOut
		/// status returned from here makes Reconnect run the whole setup again.
		/// </summary>
		protected abstract IRequestInfo OnReconnect();

		/// <summary>
		/// The two native callbacks are bound once here, so every ConnectLink passes the same
		/// delegate instances to CreateLink.
		/// </summary>
		protected XnpClientHandlerBase(string clientName)
		{
			_useInfiniteTimeoutOnRequest = false;
			_clientName = clientName;
			_supervisorHandler = new SupervisorHandler(this);
			_xnpEventCallback = XnpEventHandler;
			_xnpConnectCallback = XnpConnectHandler;
			_clientTraceHandler = new XnpClientTraceHandler(this);
		}

		/// <summary>
		/// The finalizer path only closes the link through Dispose(false); it sends no
		/// unregistration and raises no state change.
		/// </summary>
		~XnpClientHandlerBase()
		{
			Dispose(false);
		}

		public virtual string Name { get { return _clientName; } }

		public virtual UInt16 Address { get { return _clientAddress; } }

		/// <summary>
		/// True only while _isFullyConnected is set, not merely while the link is up.
		/// </summary>
		public virtual bool IsConnected { get { return _isFullyConnected; } }

		/// <summary>
		/// The setter compares before assigning, so repeated UpdateConnectionStatus calls with an
		/// unchanged state raise no ConnectionEvent.
		/// </summary>
		public virtual XnpConnectionState ConnectionState
		{
			get { return _connectionState; }

			private set
			{
				if (_connectionState != value)
				{
					_connectionState = value;
					OnConnectionStateChanged();
				}
			}
		}

		/// <summary>
		/// Taken from the link info in ConnectLink and added to every request and event timeout;
		/// for example a 2 s request default with an offset of 10 gives 12.
		/// </summary>
		public virtual UInt16 TimeoutOffset { get; private set; }
		public virtual IXnpSupervisorDeviceHandler SupervisorHandler { get { return _supervisorHandler; } }

		/// <summary>
		/// Sends the registration with flags 0.
		/// </summary>
		public virtual IRequestInfo RegisterClientToSupervisor(out RegisterClientToSupervisor2_Response resRegister2)
		{
			return RegisterClientToSupervisor(0u, out resRegister2);
		}

		/// <summary>
		/// Tries RegisterClientToSupervisor2 first and falls back to the original request only if
		/// that fails. On success it marks the client registered and stores the supervisor serial
		/// from whichever response is available. Cancelation is checked after each exchange, so
		/// even a successful registration ends in ConnectionCanceledException once a cancel has
		/// been requested.
		/// </summary>
		public virtual IRequestInfo RegisterClientToSupervisor(UInt32 flags, out RegisterClientToSupervisor2_Response resRegister2)
		{

			RegisterClientToSupervisor_Response resRegister = null;

			var reqRegister2 = new RegisterClientToSupervisor2_Request(flags, 0, Name);
			IRequestInfo requestInfo = SupervisorHandler.SendRequest(reqRegister2, out resRegister2);

			// Checked between the two attempts so a cancel issued during the first exchange stops
			// before the fallback is sent.
			ThrowIfCanceled();

			if (!requestInfo.IsOk)
			{
				var reqRegister = new RegisterClientToSupervisor_Request(Name);

				requestInfo = SupervisorHandler.SendRequest(reqRegister, out resRegister);
			}

			if (requestInfo.IsOk)
			{
				_isRegisteredToSupervisor = true;
				// resRegister can only be non-null if the fallback ran, so its serial takes
				// priority over anything left in resRegister2 by the first attempt.
				if (resRegister != null)
				{
					_supervisorHandler.SetSerialNumber(resRegister.SupervisorSerial);
				}
				else if (resRegister2 != null)
				{
					_supervisorHandler.SetSerialNumber(resRegister2.SupervisorInstance.Serial);
				}
			}

			ThrowIfCanceled();

			return requestInfo;
		}

		/// <summary>
		/// Unlock the instrument using supplied accesslevelcode, without answering the challenge
		/// </summary>
		/// <param name="accessLevel"></param>
		/// <returns></returns>
		public virtual IRequestInfo UnlockInstrument(InstrumentAccessLevel accessLevel)
		{
			// The lambda ignores level and seed, so UnlockAccessLevel always receives access code
			// 0.
			AccessLevelCallback callback = (level, seed) => 0;

			return UnlockInstrument(accessLevel, callback);
		}

		public virtual IRequestInfo UnlockInstrument(InstrumentAccessLevel accessLevel, AccessLevelCallback accessLevelCallback)
		{
			// Stored in the field so later connects and reconnects unlock to the same level.
			AccessLevel = accessLevel;
			return UnlockInstrument(accessLevelCallback);
		}

        /// <summary>
        /// Two steps: fetch the lock code (seed) for AccessLevel, let the callback turn it into an
        /// access code, then send UnlockAccessLevel with that code. For the Locked level no request
        /// is sent and a Fail result is returned.
        /// </summary>
        private IRequestInfo UnlockInstrument(AccessLevelCallback accessLevelCallback)
        {
            IRequestInfo result;
            if (AccessLevel != InstrumentAccessLevel.Locked)
            {
                UInt32 lockCode;
                result = SupervisorHandler.GetUnlockAccessCode(AccessLevel, out lockCode);
                
                UInt32 accessCode;
                if (result.IsOk)
                {
                    accessCode = accessLevelCallback(AccessLevel, lockCode);
                }
                else
                {
                    // When fetching the lock code fails, the unlock is still sent with code 0, and
                    // only the unlock's result is returned.
                    accessCode = 0;
                }

                result = SupervisorHandler.UnlockAccessLevel(AccessLevel, accessCode);
            }
            else
            {
                result =
                    new RequestInfo(
                        RequestStatus.Fail,
                        new GenericError(0,
                            "Attempting to unlock instrument with access level = Locked."));
            }

            return result;
        }

		/// <summary>
		/// Base implementation maps every lock code to 0; subclasses may override it.
		/// </summary>
		protected virtual UInt32 LockCodeToUnlockCode(UInt32 lockCode)
		{
		    return 0;
		}

	    /// <summary>
	    /// Used by Reconnect: the access callback answers 0 and no PIN/PUK callback is supplied.
	    /// </summary>
	    private IRequestInfo SetupInstrumentConnection(bool reconnect)
	    {
	        AccessLevelCallback callback = (level, seed) => 0;
	        PinPukCallback pin = null;
	        return SetupInstrumentConnection(reconnect, callback, pin);
	    }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="reconnect"></param>
        /// <returns></returns>
        /// <exception cref="ConnectionCanceledException"></exception>
        private IRequestInfo SetupInstrumentConnection(bool reconnect, AccessLevelCallback accessLevelCallback, PinPukCallback pinPukCallback)
        {
            // Sets up the Xnp connection to the supervisor address, registers, unlocks the access
            // level unless CurrentCCSPlusAuthPending is reported, then handles PIN/PUK when
            // PinPukPending is reported. Exceptions from SetupXnpConnection and cancelation
            // propagate to Connect or Reconnect. This starts at Success so the PIN/PUK test below
            // sees no pending flag when no version 2 result was read.
            ClientRegisterErrorFlags rcsRegistrationResult = ClientRegisterErrorFlags.RegisterClientToSupervisor_Response_Result_rc_Success;

            SetupXnpConnection(SupervisorHandler.Address);

            ThrowIfCanceled();
            RegisterClientToSupervisor2_Response res;

            IRequestInfo requestInfo = RegisterClientToSupervisor(out res);

            ThrowIfCanceled();

            //register to supervisor can not be called on supervisor port during some other states
            if (requestInfo.IsOk)
            {
                //A reconnect has been called, but the instrument is restarted or a different comport is used
                if (reconnect == true && res != null && ((int)res.Result & 7) != 7)
                {
                    // Reached on reconnect when the three lowest bits of res.Result are not all
                    // set; for example a Result of 3 or 5 ends here, while 7 continues to the
                    // unlock.
                    return new RequestInfo(RequestStatus.Fail, new GenericError(0, "Attempting to reconnect, but instrument is restarted or different"));
                }
            }

            if (res != null && requestInfo.IsOk)
            {
                rcsRegistrationResult = res.Result;

                // The unlock runs only when masking Result with CurrentCCSPlusAuthPending leaves
                // the Success value; if that flag is reported, the unlock is skipped and the
                // registration result stands.
                if ((res.Result & ClientRegisterErrorFlags.RegisterClientToSupervisor_Response_Result_rc_CurrentCCSPlusAuthPending) == ClientRegisterErrorFlags.RegisterClientToSupervisor_Response_Result_rc_Success)
                {
                    requestInfo = UnlockInstrument(accessLevelCallback);
                }
            }
            else if (requestInfo.IsOk)
            {
                // Without a version 2 response (registration through the fallback), the
                // access-level unlock always runs.
                requestInfo = UnlockInstrument(accessLevelCallback);
            }

            ThrowIfCanceled();
            // PIN/PUK is unlocked only with a version 2 response, a successful result so far and
            // the PinPukPending flag set in the registration result.
            if (res != null && requestInfo.IsOk && (rcsRegistrationResult & ClientRegisterErrorFlags.RegisterClientToSupervisor_Response_Result_rc_PinPukPending) != ClientRegisterErrorFlags.RegisterClientToSupervisor_Response_Result_rc_Success)
            {
                requestInfo = SupervisorHandler.UnlockPinPuk(pinPukCallback);
                if (!requestInfo.IsOk)
                {
                    return requestInfo;
                }
            }
            
            return requestInfo;
        }

		/// <summary>
		/// Connects with no PIN/PUK callback and an access callback that answers 0.
		/// </summary>
		[Obsolete("Method is deprecated, please use connect methods with PinPukCallback instead.")]
		public virtual IRequestInfo Connect(XnpLinkInfo linkInfo)
		{
		    PinPukCallback pin = null;
            return Connect(linkInfo, pin);
        }

        /// <summary>
        /// Uses an access callback that always answers 0, so only levels that accept code 0 unlock.
        /// </summary>
        public virtual IRequestInfo Connect(XnpLinkInfo linkInfo, PinPukCallback pinPukCallback)
        {
            AccessLevelCallback callback = (level, seed) => 0;
            return Connect(linkInfo, callback, pinPukCallback);
        }

        /// <summary>
        /// Single-use until Disconnect: a second call fails with code 1 without touching any state.
        /// The link, supervisor setup and OnConnect run under the static lock. Exceptions are
        /// mapped to Canceled or Error results, and on any failure Disconnect tears down whatever
        /// was set up. Plain Connect unlocks to whatever AccessLevel was last set.
        /// </summary>
        public IRequestInfo Connect(XnpLinkInfo linkInfo, AccessLevelCallback accessLevelCallback, PinPukCallback pinPukCallback)
		{
			if (_isConnectCalled)
			{
				return new RequestInfo(RequestStatus.Fail, new GenericError(1, "Connect already called."));
			}

			_isConnectCalled = true;
			_cancelationRequested = false;

			IRequestInfo res;
			try
			{
				// Set before ConnectLink, so the link-up callback fired while activating does not
				// queue a Reconnect alongside this setup.
				_isInConnectFunction = true;

				// Holds off sends of every client and any queued Reconnect until the whole setup
				// sequence is done.
				lock (_transmitGuard)
				{
                    ConnectLink(linkInfo);
                    ThrowIfCanceled();

                    res = SetupInstrumentConnection(false, accessLevelCallback, pinPukCallback);


					if (res.IsOk)
					{
						res = OnConnect();
					}
				}

				if (res.IsOk)
				{
					// Set outside the lock but before UpdateConnectionStatus, so the state
					// reported below is Connected.
					_isFullyConnected = true;
				}
			}
			catch (ConnectionCanceledException)
			{
				res = new RequestInfo(RequestStatus.Canceled);
			}
			catch (Exception e)
			{
				res = new RequestInfo(RequestStatus.Error,
					new GenericError(1, e.ToString()));
			}
			finally
			{
				_isInConnectFunction = false;
			}

			if (res.IsOk)
			{
				UpdateConnectionStatus();
			}
			else
			{
				// _isConnectCalled is still true here, so Disconnect unregisters if registered,
				// deletes the connection, closes the link and reports Disconnected, after which
				// Connect can be called again.
				Disconnect();
			}

			return res;
		}

		/// <summary>
		/// Only sets the flag; the connecting thread notices it at its next ThrowIfCanceled. A
		/// second call before the next Connect returns Fail, and Reconnect checks the same flag.
		/// </summary>
		public virtual IRequestInfo CancelConnect()
		{
			if (!_cancelationRequested)
			{
				_cancelationRequested = true;
				return new RequestInfo(RequestStatus.Success);
			}

			return new RequestInfo(RequestStatus.Fail);
		}

		/// <summary>
		/// Called between connection steps; the exception unwinds to the catch in Connect or
		/// Reconnect.
		/// </summary>
		protected void ThrowIfCanceled()
		{
			if (_cancelationRequested)
			{
				throw new ConnectionCanceledException();
			}
		}

		/// <summary>
		/// Does nothing but return Success unless Connect was called. Order: clear flags, cancel a
		/// running connect, unregister, delete the supervisor connection, close the link, then
		/// report the new state. Always returns Success; the unregister result is ignored and a
		/// failed delete is only written to the console.
		/// </summary>
		public virtual IRequestInfo Disconnect()
		{
			if (_isConnectCalled)
			{
				_isConnectCalled = false;
				_isFullyConnected = false;

				if (_isInConnectFunction)
				{
					// Makes a Connect still running on another thread stop at its next cancelation
					// check.
					CancelConnect();
				}

				if (_isLinkConnected)
				{
					if (_isRegisteredToSupervisor)
					{
						var req = new UnregisterClientFromSupervisor_Request();
						UnregisterClientFromSupervisor_Response res;
						SupervisorHandler.SendRequest(req, out res);

						_isRegisteredToSupervisor = false;
					}

					try
					{
						DeleteXnpConnection(SupervisorHandler.Address);
					}
					catch (Exception e)
					{
						Console.WriteLine("XnpClientApi.XnpDeleteConnection failed! " + e.Message);
					}
				}

				// Cleared again for the case where the link was already down and the block above
				// was skipped.
				_isRegisteredToSupervisor = false;

				DisconnectLink();

				// _isConnectCalled is now false, so this reports Disconnected.
				UpdateConnectionStatus();
			}

			return new RequestInfo(RequestStatus.Success);
		}

		/// <summary>
		/// Add and remove rebuild the handler chain from a snapshot and publish it with
		/// CompareExchange, retrying if another thread changed the field in between, so concurrent
		/// subscriptions are not lost.
		/// </summary>
		public event XnpConnectionEventHandler ConnectionEvent
		{
			add
			{
				XnpConnectionEventHandler connectionEvent;
				XnpConnectionEventHandler current;

				do
				{
					current = _connectionEvent;
					var updated = (XnpConnectionEventHandler)Delegate.Combine(current, value);
					connectionEvent = Interlocked.CompareExchange(ref _connectionEvent, updated, current);
				} while (connectionEvent != current);
			}

			remove
			{
				XnpConnectionEventHandler connectionEvent;
				XnpConnectionEventHandler current;

				do
				{
					current = _connectionEvent;
					var updated = (XnpConnectionEventHandler)Delegate.Remove(current, value);
					connectionEvent = Interlocked.CompareExchange(ref _connectionEvent, updated, current);
				} while (connectionEvent != current);
			}
		}

		/// <summary>
		/// Same compare-and-retry pattern as ConnectionEvent, for the handler chain that
		/// OnDeviceEvent invokes.
		/// </summary>
		public event XnpDeviceEventHandler DeviceEvent
		{
			add
			{
				XnpDeviceEventHandler deviceEvent;
				XnpDeviceEventHandler current;

				do
				{
					current = _deviceEvent;
					var updated = (XnpDeviceEventHandler)Delegate.Combine(current, value);
					deviceEvent = Interlocked.CompareExchange(ref _deviceEvent, updated, current);
				} while (deviceEvent != current);
			}

			remove
			{
				XnpDeviceEventHandler deviceEvent;
				XnpDeviceEventHandler current;

				do
				{
					current = _deviceEvent;
					var updated = (XnpDeviceEventHandler)Delegate.Remove(current, value);
					deviceEvent = Interlocked.CompareExchange(ref _deviceEvent, updated, current);
				} while (deviceEvent != current);
			}
		}

		/// <summary>
		/// Checks that the link is up and the client registered (except for registration itself),
		/// picks a timeout, writes header plus function data, sends under the static lock into a
		/// 65535-byte reply buffer, then parses the reply header. A success header with an Ok
		/// native result yields typed response data; anything else yields a RequestInfo built from
		/// the error body or the native result code.
		/// </summary>
		public virtual IRequestInfo SendRequest(IRequestData requestData, Int32 handle, UInt32 deviceAddress, out IResponseData responseData)
		{
		    responseData = null;
            RequestInfo rc;
			var addHeaderStream = true; //Should not be true for RegisterClientToSupervisor, for some reason

			if (!_isLinkConnected)
			{
				var errMsg = String.Format("Can not send {0}, link is not connected.", requestData);
				return new RequestInfo(RequestStatus.Error, new GenericError(1, errMsg));
			}

			// The two registration requests may go out before registration and are sent with the
			// header flag cleared.
			if (requestData is RegisterClientToSupervisor_Request || requestData is RegisterClientToSupervisor2_Request)
			{
				addHeaderStream = false;
			}
			else if (!_isRegisteredToSupervisor)
			{
				var errMsg = String.Format("Can not send {0}, client is not registered to the supervisor!", requestData);
				return new RequestInfo(RequestStatus.Error, new GenericError(1, errMsg));
			}

			var deviceFunc = requestData as DeviceFuncBase;
			if (deviceFunc == null)
			{
				// A request that is not a DeviceFuncBase throws instead of returning an error
				// result.
				throw new Exception("SendRequest: Invalid request object.");
			}
			
			//Default time out is two seconds, as Supervisior will resolve almost all client request within this limit
			UInt16 tOut = DefaultRequestTimeoutSec;

			// For debugging reasons, set the XNP command TimeOut to infinite
			if (_useInfiniteTimeoutOnRequest)
			{
				tOut = 0xFFFF;
			}
			else if (requestData is DeviceMethodBase && ((DeviceMethodBase)requestData).DefaultTimeOut != 0)
			{
				tOut = ((DeviceMethodBase)requestData).DefaultTimeOut;
			}

            // Saturates instead of wrapping; the subtraction is done in int, so it cannot
            // underflow. Offset 100 with tOut 65500 exceeds 65435 and gives 0xFFFF, while tOut 2
            // gives 102.
            if (tOut > 0xFFFF - this.TimeoutOffset)
            {
                tOut = 0xFFFF;
            }
            else
            {
                tOut = (UInt16) (tOut + this.TimeoutOffset);
            }

             // The handle is cast to byte inside CreateRequestHeader, so only its low 8 bits reach
             // the header.
             var header = CreateRequestHeader(deviceFunc.Func_InterfaceId, deviceFunc.Func_Id, tOut, handle);
		
			//Create a empty header object that can be used to receive the error code.
			var headerRx = new FiHeader();

			//Send and receive the packages
            //Write message packet structure, write file header followed by function data
            var writeStreamData = new ICalrivoTypeSerialize[] { header, deviceFunc };

            using (var writeStream = new MemoryStream())
            {
                using (var writer = new BinaryWriter(writeStream))
                {
                    foreach (var x in writeStreamData)
                    {
                        if (x != null)
                        {
                            x.ToBinaryStream(writer);
                        }
                    }

                    var txBuffer = writeStream.ToArray();

                    //Reply will be held in rxBuffer which is allocated maximum length returned by Supervisor.
                    var rxBuffer = new byte[ushort.MaxValue];

                    Int32 lenOut;
                    XnpClientResult res;

                    // The trace entries and the send of one request stay together and are not
                    // interleaved with traffic of other clients; the lock is re-entrant, so a
                    // request from OnConnect or OnReconnect does not block on itself.
                    lock (_transmitGuard)
                    {
                        _clientTraceHandler.LogRequestSend(deviceAddress, header, deviceFunc);
                        
                        res = (XnpClientResult)XnpClientApi.XnpSendRequest(LinkHandle, deviceAddress, txBuffer.Length, txBuffer, out lenOut, rxBuffer, addHeaderStream ? 1 : 0);
                        _clientTraceHandler.LogResponseReceived(deviceAddress, lenOut, rxBuffer);
                    }

                    // lenOut is the number of reply bytes written into rxBuffer; zero means
                    // nothing came back, and the native result code becomes the error.
                    if (lenOut > 0)
                    {
                        using (var str = new MemoryStream(rxBuffer))
                        {
                            using (var reader = new BinaryReader(str))
                            {
                                //Parse the header
                                headerRx.ParseBinaryStream(reader);

                                // Both conditions are needed: a success header alone is not enough
                                // when the native call reported a problem.
                                if (headerRx.RequestStatus == RequestStatus.Success && res == XnpClientResult.Ok)
                                {
                                    // ParseData picks the type from the header ids; null means no
                                    // loaded assembly defines that message, so the error lists the
                                    // loaded assembly names.
                                    var funcData = ParseData(headerRx, reader);
                                    if (funcData == null)
                                    {
                                        string assemList = string.Empty;
                                        foreach (var assembly in LoadedAssemblies)
                                        {
                                            if (assemList.Length > 0)
                                            {
                                                assemList += ", ";
                                            }
                                            assemList += assembly.GetName().Name;
                                        }

                                        var errMsg = String.Format("Parse error while parsing response, could not find message [{0}:{1}] in the loaded protocol assemblies <{2}>"
                                            , headerRx.InterfaceId, headerRx.MessageId, assemList);

                                        rc = new RequestInfo(RequestStatus.Error, new GenericError(1, errMsg));

                                    }
                                    else if (reader.BaseStream.Position == lenOut)
                                    {
                                        // A parsed type that is not a response, for example an
                                        // event type sharing the ids, is rejected.
                                        if (funcData is IResponseData)
                                        {
                                            responseData = funcData as IResponseData;
                                            rc = new RequestInfo(headerRx);
                                        }
                                        else
                                        {
                                            var errMsg = String.Format("Parse error while parsing response, funcData is not a IResponseData, func data is a {0}, header is {1}"
                                                , funcData.Func_Name, headerRx.Dump());
                                            rc = new RequestInfo(RequestStatus.Error, new GenericError(1, errMsg));
                                        }
                                    }
                                    else
                                    {
                                        // Reached when parsing stopped short of lenOut or ran past
                                        // it; for example a 20-byte reply whose type consumes 18
                                        // bytes ends here.
                                        var errMsg = String.Format("Parse error while parsing response, stream position ({0}) differs from response length ({1}) after parse."
                                            , reader.BaseStream.Position, lenOut);
                                        rc = new RequestInfo(RequestStatus.Error, new GenericError(1, errMsg));
                                    }
                                }
                                else
                                {
                                    // Error replies carry a GenericError after the header,
                                    // optionally behind DataOffset padding.
                                    var errData = new GenericError();

                                    if (headerRx.DataOffset > 0)
                                    {
                                        reader.BaseStream.Position += (byte)headerRx.DataOffset;
                                    }

                                    // Parses an error body only when bytes remain after the header
                                    // and offset.
                                    if (lenOut > reader.BaseStream.Position)
                                    {
                                        errData.ParseBinaryStream(reader);

                                        if (reader.BaseStream.Position == lenOut)
                                        {
                                            rc = new RequestInfo(headerRx.RequestStatus, errData, (byte)headerRx.CommandHandle);
                                        }
                                        else
                                        {
                                            var errMsg = String.Format("Parse error while parsing error response, stream position ({0}) differs from response length ({1}) after parse."
                                                , reader.BaseStream.Position, lenOut);
                                            rc = new RequestInfo(headerRx.RequestStatus, new GenericError(0, errMsg), (byte)headerRx.CommandHandle);
                                        }
                                    }
                                    else
                                    {
                                        // No error body: with an Ok native result the status is
                                        // Fail; otherwise ProtocolError carries the native code,
                                        // cast to byte.
                                        if (res == XnpClientResult.Ok)
                                        {
                                            var errMsg = String.Format("Parse failed, error response is missing.");
                                            rc = new RequestInfo(RequestStatus.Fail, new GenericError(0, errMsg), (byte)headerRx.CommandHandle);
                                        }
                                        else
                                        {
                                            var errMsg = String.Format("Parse of response failed, error response is missing. Return code: {0} {1}", res, XnpClientApi.ParseXnpClientResult(res));
                                            rc = new RequestInfo(RequestStatus.ProtocolError, new GenericError((byte)res, errMsg), (byte)headerRx.CommandHandle);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // headerRx was never parsed here, so its CommandHandle is whatever a new
                        // FiHeader holds.
                        var errMsg = String.Format("XnpClientApi.XnpSendRequest call failed. Code: {0} {1}", res, XnpClientApi.ParseXnpClientResult(res));
                        rc = new RequestInfo(RequestStatus.ProtocolError, new GenericError((byte)res, errMsg), (byte)headerRx.CommandHandle);
                    }
                }
			}

			return rc;
		}

		/// <summary>
		/// Client events go out with a ClientEvent header; SendDeviceEvent uses the same path with
		/// a DeviceEvent header.
		/// </summary>
		public virtual IRequestInfo SendEvent(IEventData eventData, Int32 handle, UInt32 deviceAddress)
		{
            return SendEvent(eventData, handle, deviceAddress, FiMessageType.ClientEvent);

        }

        /// <summary>
        /// Sends without waiting for a reply and without the registration check that requests have.
        /// The result is built from the outgoing header unless the native send fails, in which case
        /// it carries ProtocolError and the native code.
        /// </summary>
        private IRequestInfo SendEvent(IEventData eventData, Int32 handle, UInt32 deviceAddress, FiMessageType messageType)
        {
            if (!_isLinkConnected)
            {
                var errMsg = String.Format("Can not send {0}, link is not connected.", eventData);
                return new RequestInfo(RequestStatus.Error, new GenericError(1, errMsg));
            }
            
            var deviceEvent = eventData as DeviceFuncBase;

            // Same timeout selection and saturation as SendRequest, but starting from 5 seconds.
            var timeOut = DefaultEventTimeoutSec;
            // For debugging reasons, set the XNP command TimeOut to infinity
            if (_useInfiniteTimeoutOnRequest)
            {
                timeOut = 0xFFFF;
            }
            else if (eventData is DeviceMethodBase && ((DeviceMethodBase)eventData).DefaultTimeOut != 0)
            {
                timeOut = ((DeviceMethodBase)eventData).DefaultTimeOut;
            }

            if (timeOut > 0xFFFF - this.TimeoutOffset)
            {
                timeOut = 0xFFFF;
            }
            else
            {
                timeOut = (UInt16)(timeOut + this.TimeoutOffset);
            }

            // The type check comes after the timeout is computed; an event that is not a
            // DeviceFuncBase throws instead of returning an error result.
            if (deviceEvent == null)
            {
                throw new Exception("XnpSendEvent: Invalid client event object.");
            }

            FiHeader header;
            RequestInfo rc;

            // Any message type other than the two event kinds throws.
            switch (messageType)
            {
                case FiMessageType.DeviceEvent:
                    header = CreateDeviceEventHeader(deviceEvent.Func_InterfaceId, deviceEvent.Func_Id, handle, timeOut);
                    break;
                case FiMessageType.ClientEvent:
                    header = CreateClientEventHeader(deviceEvent.Func_InterfaceId, deviceEvent.Func_Id, handle, timeOut);
                    break;
                default:
                    throw new Exception("XnpSendEvent: Unsupported message type.");
            }

            rc = new RequestInfo(header);

            //Write message packet structure, write file format header followed by function data
            var writeStreamData = new ICalrivoTypeSerialize[] { header, deviceEvent };

            using (var writeStream = new MemoryStream())
            {
                using (var writer = new BinaryWriter(writeStream))
                {
                    foreach (var x in writeStreamData)
                    {
                        if (x != null)
                        {
                            x.ToBinaryStream(writer);
                        }
                    }

                    var txBuffer = writeStream.ToArray();

                    XnpClientResult res;

                    // Same static lock as requests, so an event never goes out in the middle of
                    // another client's request exchange.
                    lock (_transmitGuard)
                    {
                        _clientTraceHandler.LogEventSend(deviceAddress, header, deviceEvent);

                        res = (XnpClientResult) XnpClientApi.XnpSendEvent(
                            LinkHandle,
                            deviceAddress,
                            txBuffer.Length,
                            txBuffer, 1);
                    }

                    if (res != XnpClientResult.Ok)
                    {
                        var errMsg = String.Format("XnpClientApi.XnpSendEvent call failed: {0} {1}", res,
                            XnpClientApi.ParseXnpClientResult(res));
                        rc = new RequestInfo(RequestStatus.ProtocolError, new GenericError((byte) res, errMsg));
                    }
                }
            }
            return rc;

        }

		/// <summary>
		/// Sets up a Xnp connection. Not needed when connecting through supervisor
		/// </summary>
		/// <param name="deviceAddress"></param>
		/// <returns></returns>
		public virtual IRequestInfo SetupConnectionToDevice(UInt32 deviceAddress)
		{
			// Wraps SetupXnpConnection and turns its exception into an Error result carrying the
			// message; success returns a default RequestInfo.
			try
			{
				SetupXnpConnection(deviceAddress);
			}
			catch (Exception e)
			{
				return new RequestInfo(RequestStatus.Error, new GenericError(1, e.Message));
			}

			return new RequestInfo();
		}

		/// <summary>
		/// Remove a Xnp connection. Not needed when connecting through supervisor
		/// </summary>
		/// <param name="deviceAddress"></param>
		/// <returns></returns>
		public virtual IRequestInfo RemoveConnectionToDevice(UInt32 deviceAddress)
		{
			// Wraps DeleteXnpConnection and turns its exception into an Error result carrying the
			// message.
			try
			{
				DeleteXnpConnection(deviceAddress);
			}
			catch (Exception e)
			{
				return new RequestInfo(RequestStatus.Error, new GenericError(1, e.Message));
			}

			return new RequestInfo();
		}

		/// <summary>
		/// Non-zero while a native link exists; DisconnectLink checks it to decide whether there is
		/// anything to close.
		/// </summary>
		public virtual UInt32 LinkHandle { get; private set; }


		/// <summary>
		/// Gets or sets UseInfiniteTimeoutOnRequest
		/// </summary>
		public virtual bool UseInfiniteTimeoutOnRequest
		{
			get { return _useInfiniteTimeoutOnRequest; }
			set { _useInfiniteTimeoutOnRequest = value; }
		}

		/// <summary>
		/// Sets up a callback to be called every time data is read from the underlying communication engine.
		/// Not needed when connecting through supervisor
		/// </summary>
		/// <param name="rawReceiveCallback"></param>
		/// <param name="rawSendCallback"></param>
		public virtual void SetRawCallbacks(XnpClientApi.XnpRawReceiveCallback rawReceiveCallback, XnpClientApi.XnpRawSendCallback rawSendCallback)
		{
			// Registered with the link that exists at the time of the call; ConnectLink does not
			// reapply them to a link it creates later.
			_xnpRawReceiveCallback = rawReceiveCallback;
			_xnpRawSendCallback = rawSendCallback;
			XnpClientApi.CallSetRawCallbacks(LinkHandle, _xnpRawReceiveCallback, _xnpRawSendCallback);
		}


		/// <summary>
		/// Parameter used specifically to enable tracing of client traffic, 
		/// defaults to comparameter 'XnpClientEnableClientTraffictracing',
		/// unless this is set
		/// </summary>
		public bool AppendClientTrafficTrace
		{
			get { return _clientTraceHandler.AppendClientTrafficTrace; }
			set { _clientTraceHandler.AppendClientTrafficTrace = value; }
		}

		/// <summary>
		/// Parameter used to set path to location of client tracefile
		/// </summary>
		public virtual string ClientTrafficTraceFile
		{
			get { return _clientTraceHandler.ClientTrafficTraceFile; }
			set { _clientTraceHandler.ClientTrafficTraceFile = value; }
		}

		/// <summary>
		/// Parameter used specifically to enable tracing in application and in
		/// c-bindings, defaults to comparameter 'XnpClientTraceOn', unless this
		/// is set.
		/// </summary>
		public bool AppendClientTrace
		{
			get { return _clientTraceHandler.AppendClientTrace; }
			set { _clientTraceHandler.AppendClientTrace = value; }
		}

		/// <summary>
		/// Parameter used to set path to location of client tracefile
		/// </summary>
		public string ClientTraceFile
		{
			get { return _clientTraceHandler.ClientTraceFile; }
			set { _clientTraceHandler.ClientTraceFile = value; }
		}

		/// <summary>
		/// Same path as SendEvent, with a DeviceEvent header instead of a ClientEvent header.
		/// </summary>
		public virtual IRequestInfo SendDeviceEvent(IEventData eventData, Int32 handle, UInt32 toAddress)
		{
            return this.SendEvent(eventData, handle, toAddress, FiMessageType.DeviceEvent);
		}

		/// <summary>
		/// Used only when UsePingOverride is true; otherwise ConnectLink and SwitchLinkTo use 9000.
		/// </summary>
		public virtual UInt32 PingTime { get; set; }

		public virtual bool UsePingOverride { get; set; }

		/// <summary>
		/// Closes the link and suppresses the finalizer; it does not unregister from the
		/// supervisor.
		/// </summary>
		public virtual void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Whether reached from Dispose or from the finalizer, DisconnectLink runs at most once.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				DisconnectLink();
			}

			_disposed = true;
		}

		/// <summary>
		/// Fully connected gives Connected; no active Connect gives Disconnected; Connect called
		/// but not fully connected gives LinkDown, for example after the link drops on a connected
		/// client.
		/// </summary>
		private void UpdateConnectionStatus()
		{
			if (IsConnected)
			{
				ConnectionState = XnpConnectionState.Connected;
			}
			else if (!_isConnectCalled)
			{
				ConnectionState = XnpConnectionState.Disconnected;
			}
			else
			{
				ConnectionState = XnpConnectionState.LinkDown;
			}
		}

		#region Event handlers

		//XnpEvent
		private void XnpEventHandler(uint deviceAddress, int length, byte[] buffer)
		{
			//Create memory stream holding the data in the buffer
			var str = new MemoryStream(buffer);
			// Called through _xnpEventCallback for each incoming packet. The buffer is wrapped as
			// a whole, and length is the end used in the checks below; each outcome, parsed data
			// or an ErrorEvent, is delivered through OnDeviceEvent.
			var reader = new BinaryReader(str);

            //Parse the header
            var header = new FiHeader();
            // A header that cannot be parsed is reported as an ErrorEvent with status Error and
            // the exception message.
            try
            { 
                header.ParseBinaryStream(reader);
            }
            catch(Exception e)
            {
                header.RequestStatus = RequestStatus.Error;
                OnDeviceEvent(deviceAddress, header, new ErrorEvent(header, new GenericError(0, e.Message)));
                return;
            }

            // The try also covers the subscribers' handlers, so an exception thrown by one of them
            // comes back to them as an ErrorEvent. If no assembly knows the ids, subscribers
            // receive null data.
            if (header.RequestStatus == RequestStatus.Success)
            {
                try
                {
                    OnDeviceEvent(deviceAddress, header, ParseData(header, reader));
                }
                catch (Exception e)
                {
                    header.RequestStatus = RequestStatus.Error;
                    OnDeviceEvent(deviceAddress, header, new ErrorEvent(header, new GenericError(0, e.Message)));
                }
            }
            else
            {
                var errData = new GenericError();

                // Error events are parsed like error replies in SendRequest: skip DataOffset, then
                // read a GenericError if bytes remain.
                if (header.DataOffset > 0)
                {
                    reader.BaseStream.Position += (byte)header.DataOffset;
                }

                ErrorEvent errorEvent;
                if (length > reader.BaseStream.Position)
                {
                    try
                    {
                        try
                        {
                            errData.ParseBinaryStream(reader);
                        }
                        catch (Exception e)
                        {
                            header.RequestStatus = RequestStatus.Error;
                            OnDeviceEvent(deviceAddress, header, new ErrorEvent(header, new GenericError(0, e.Message)));
                        }

                        // The error body must end exactly at length; otherwise the event carries a
                        // parse message instead of the received error.
                        if (reader.BaseStream.Position == length)
                        {
                            errorEvent = new ErrorEvent(header, errData);
                        }
                        else
                        {
                            var errMsg = String.Format("Parse error while parsing error event, stream position ({0}) differs from event length ({1}) after parse."
                                , reader.BaseStream.Position, length);
                            errorEvent = new ErrorEvent(header, new GenericError(0, errMsg));
                        }
                    }
                    catch (Exception e)
                    {
                        errorEvent = new ErrorEvent(header, new GenericError(0, e.Message));
                    }
                }
                else
                {
                    var errMsg = String.Format("Parse failed, error response is missing.");
                    errorEvent = new ErrorEvent(header, new GenericError(0, errMsg));
                }

                OnDeviceEvent(deviceAddress, header, errorEvent);
            }
        }
		
		/// <summary>
		/// Tracing and dispatch happen only when at least one handler is subscribed.
		/// </summary>
		private void OnDeviceEvent(UInt32 deviceAddress, FiHeader fiHeader, DeviceFuncBase funcData)
		{
			//If there are subscribers handling XnpEvents, then invoke
			if (_deviceEvent != null)
			{
				_clientTraceHandler.LogEventReceived(deviceAddress, fiHeader, funcData);
				_deviceEvent(deviceAddress, fiHeader, funcData);
			}
		}

		/// <summary>
		/// Native link status callback. Zero clears the link, registration and connected flags and
		/// reports LinkDown if Connect is active. Any other value outside Connect marks the link up
		/// and queues Reconnect; inside Connect it is ignored, because Connect performs the setup
		/// itself.
		/// </summary>
		private void XnpConnectHandler(uint connectionStatus)
		{
			//connectionStatus = 0 means that physical comlink is broken
			if (connectionStatus == 0)
			{
				_isLinkConnected = false;
				_isRegisteredToSupervisor = false;
				_isFullyConnected = false;

				if (_isConnectCalled)
				{
					UpdateConnectionStatus();
				}
			}
			else if (!_isInConnectFunction)
			{
				_isLinkConnected = true;
				// Queued so the native callback returns at once instead of waiting for
				// _transmitGuard and the request exchanges.
				ThreadPool.QueueUserWorkItem(o =>
				{
					Reconnect();
				});
			}
		}

		/// <summary>
		/// Runs on a thread-pool thread after the link comes back. Under the static lock it repeats
		/// the instrument setup with reconnect set to true and calls OnReconnect, retrying while
		/// the result is TimeOut and the link and connect are still active.
		/// </summary>
		private void Reconnect()
		{
			IRequestInfo res;

			try
			{
				//Wait for read and write to stop (to not mix any tx and rx events that might be going on)
				lock (_transmitGuard)
				{
					// Nothing to do if another reconnect already succeeded or Disconnect ran while
					// this work item waited for the lock.
					if (_isFullyConnected || !_isConnectCalled)
					{
						return;
					}

					do
					{
						res = SetupInstrumentConnection(true);

						ThrowIfCanceled();

						if (res.IsOk)
						{
							res = OnReconnect();
						}

						ThrowIfCanceled();

						//As long as the unlock of access levels doesn't succeed, and we are still connected phycically - try again (could be unlock time out)
					} while ((res.Status == RequestStatus.TimeOut) && _isLinkConnected && _isConnectCalled);
				}
			}
			catch (ConnectionCanceledException)
			{
				res = new RequestInfo(RequestStatus.Canceled);
			}
			catch (Exception e)
			{
				res = new RequestInfo(RequestStatus.Error,
					new GenericError(1, e.Message));
			}

			// Success reports Connected. If the link dropped again, LinkDown is reported and the
			// next link-up starts another attempt. Any other failure, for example a different
			// instrument, disconnects fully.
			if (_isConnectCalled)
			{
				if (res.IsOk || !_isLinkConnected)
				{
					if (res.IsOk)
					{
						_isFullyConnected = true;
					}

					UpdateConnectionStatus();
				}
				else
				{
					Disconnect();
				}
			}
		}

		/// <summary>
		/// Runs on whichever thread changed the state, which can be the native callback thread, a
		/// thread-pool thread or the caller of Connect or Disconnect.
		/// </summary>
		protected virtual void OnConnectionStateChanged()
		{
			//If subscribers have registerd for the ConnectionEvent, then invoke
			if (_connectionEvent != null)
			{
				_connectionEvent(this, new XnpConnectionInfo(_connectionState));
			}
		}
		#endregion

		/// <summary>
		/// Creates the message type named by the header's ids, skips DataOffset only if the new
		/// position still lies inside the stream, and parses only when bytes remain. With no bytes
		/// left the new instance is returned unparsed. The stream's Length here is the whole
		/// backing buffer (65535 in SendRequest), so the caller's check against lenOut catches
		/// length mismatches.
		/// </summary>
		private static DeviceFuncBase ParseData(FiHeader fiHeader, BinaryReader reader)
		{
			//Grab the lock to avoid writing and reading at the same time
			lock (reader)
			{
				// Create a typed function data parameter, depending on the interface and message id of the header
				var funcData = fiHeader.GetDeviceFuncBase();

				//check to see if we have an dataoffset in the response
				if (fiHeader.DataOffset > 0)
				{
					// Example: position 8 with DataOffset 4 moves to 12 if the stream is longer
					// than 12; otherwise the position is left unchanged.
					var newPos = reader.BaseStream.Position + fiHeader.DataOffset;
					if (newPos < reader.BaseStream.Length)
					{
						reader.BaseStream.Position = newPos;
					}
				}

				//Parse the function data
				if (funcData != null && reader.BaseStream.Position != reader.BaseStream.Length)
				{
					// Reads as many bytes as the type consumes; the callers compare the final
					// position with the received length.
					funcData.ParseBinaryStream(reader);
				}
				return funcData;
			}
		}

		#region PrivateXNP
		/// <summary>
		/// Request header with status Ok; only the low 8 bits of the handle are kept.
		/// </summary>
		private static FiHeader CreateRequestHeader(byte interfaceId, byte messageId, UInt16 timeout, Int32 handle)
		{
			var header = new FiHeader(
				interfaceId,
				FiMessageType.Request,
				messageId,
				timeout,
				(byte)handle, RequestStatus.Ok, 0);

			return header;
		}

		/// <summary>
		/// Same layout as a request header, typed as a client event.
		/// </summary>
		private static FiHeader CreateClientEventHeader(byte interfaceId, byte functionId, Int32 handle, ushort timeOut)
		{
			return new FiHeader(
				interfaceId,
				FiMessageType.ClientEvent,
				functionId,
				timeOut,
				(byte) handle, RequestStatus.Ok, 0);
            
		}

        /// <summary>
        /// Same layout as a request header, typed as a device event.
        /// </summary>
        private static FiHeader CreateDeviceEventHeader(byte interfaceId, byte functionId, Int32 handle, ushort timeOut)
        {
            return new FiHeader(
                interfaceId,
                FiMessageType.DeviceEvent,
                functionId,
                timeOut,
                (byte)handle, RequestStatus.Ok, 0);
            
        }

        /// <summary>
        /// Any existing link is closed first. A new one is created with the event and connect
        /// callbacks and a ping time, tracing is started, and it is activated to obtain a client
        /// address. Failures throw with the native result text. TimeoutOffset is copied and the
        /// link marked connected only after everything succeeded.
        /// </summary>
        public virtual void ConnectLink(XnpLinkInfo connectionInfo)
		{
			// The current handle seeds the working value passed by ref to CreateLink.
			_connectionLinkHandle = LinkHandle;

			// Passed by ref to XnpActivateLink, which overwrites it with the assigned address.
			var clientAddressAsUInt = (uint)_clientAddress;

			//Disconnect/clean up any previous link
			if (_isLinkConnected)
			{
				// Closes the previous native link and clears LinkHandle and the client address
				// before the new link is created.
				DisconnectLink();
			}

			// 9000 is passed to CreateLink unless UsePingOverride selects PingTime.
			const uint DefaultPingTime = 9000;
			var pingTime = DefaultPingTime;
			if (UsePingOverride)
			{
				pingTime = PingTime;
			}

			//if connect is forced, we want the modem to transmit even if there is a busy response	
			var result = connectionInfo.CreateLink(_xnpEventCallback, _xnpConnectCallback, ref _connectionLinkHandle, pingTime);
			if (result != (int)XnpClientResult.Ok)
			{
				throw new Exception(String.Format("XnpClientApi.XnpCreateLink call failed: {0}", XnpClientApi.ParseXnpClientResult(result)));
			}

			// LinkHandle is set before activation so the client trace starts with the new handle.
			LinkHandle = _connectionLinkHandle;
			_clientTraceHandler.InitClientTrafficTrace();
			_clientTraceHandler.InitClientTrace(LinkHandle);

			result = XnpClientApi.XnpActivateLink(_connectionLinkHandle, connectionInfo.ConnectionTimeoutMs, ref clientAddressAsUInt);
			if (result != (int)XnpClientResult.Ok)
			{
				throw new Exception(String.Format("XnpClientApi.XnpActivateLink call failed: {0}", XnpClientApi.ParseXnpClientResult(result)));
			}

			// An assigned address of zero counts as failure: LinkHandle is cleared and the
			// exception reaches Connect.
			if (clientAddressAsUInt == 0)
			{
				LinkHandle = 0;
				throw new Exception(String.Format("XnpClientApi.XnpActivateLink call returned client address: {0}", clientAddressAsUInt));
			}

			LinkHandle = _connectionLinkHandle;
			_connectionLinkHandle = 0;
			// The address is narrowed to 16 bits for Address.
			_clientAddress = (ushort)clientAddressAsUInt;

            TimeoutOffset = connectionInfo.TimeoutOffset;
			_isLinkConnected = true;
		}

        /// <summary>
        /// Moves the existing link to new connection info, then polls every 200 ms until
        /// ConnectionState becomes Connected or ConnectionTimeoutMs elapses; Connected depends on
        /// the link-up callback and the Reconnect it queues finishing in time. With a 5000 ms
        /// timeout that is about 25 polls.
        /// </summary>
        public virtual XnpClientResult SwitchLinkTo(XnpLinkInfo newConnectionInfo)
        {
            const uint DefaultPingTime = 9000;
            var pingTime = DefaultPingTime;
            if (UsePingOverride)
            {
                pingTime = PingTime;
            }

            // A native failure is returned at once, without waiting.
            var crcResult = (XnpClientResult)newConnectionInfo.SwitchTo(LinkHandle, newConnectionInfo.ConnectionTimeoutMs, pingTime);

            if (crcResult != XnpClientResult.Ok)
            {
                return crcResult;
            }

            //Wait until connected or timeout
            var sw = new Stopwatch();
            sw.Reset();
            sw.Start();
            while (this.ConnectionState != XnpConnectionState.Connected
                && sw.ElapsedMilliseconds < newConnectionInfo.ConnectionTimeoutMs)
            {
                Thread.Sleep(200);
            }

            if (ConnectionState != XnpConnectionState.Connected)
            {
                return XnpClientResult.NotConnected;
            }

            return XnpClientResult.Ok;
        }

		/// <summary>
		/// Closes the native link only when a handle exists; a failed close is only written to the
		/// console. The handle and address are cleared and the link flag is always reset, even when
		/// no handle existed.
		/// </summary>
		public virtual void DisconnectLink()
		{
			if (this.LinkHandle != 0)
			{
				//Stop client tracing if this was active for this client handle
				_clientTraceHandler.DisableClientTrace();
				_clientTraceHandler.DisableClientTrafficTrace();

				// Client traces for this handle are stopped before the link is closed.
				var res = XnpClientApi.XnpDisconnectLink(this.LinkHandle);

				if (res != (int)XnpClientResult.Ok)
				{
                    Console.WriteLine("XnpClientApi.XnpDisconnectLink failed! res = " + res.ToString(CultureInfo.InvariantCulture));
				}

				LinkHandle = 0;
                _clientAddress = 0;
			}

			_isLinkConnected = false;
		}

		/// <summary>
		/// Opens an Xnp connection from this link to a device address and throws on a native
		/// failure; setup uses it for the supervisor address, SetupConnectionToDevice for any other
		/// device.
		/// </summary>
		public virtual void SetupXnpConnection(UInt32 deviceAddress)
		{
			var res = XnpClientApi.CallXnpSetupConnection(this.LinkHandle, deviceAddress, null);
			if (res != (int)XnpClientResult.Ok)
			{
				throw new Exception(String.Format("XnpClientApi.CallXnpSetupConnection call failed: {0}", XnpClientApi.ParseXnpClientResult(res)));
			}
		}

	    /// <summary>
	    /// Sets AccessLevel before calling Connect, so the unlock during setup uses this level;
	    /// Connect's result is returned unchanged.
	    /// </summary>
	    public virtual IRequestInfo ConnectTestConnection(XnpLinkInfo linkInfo, InstrumentAccessLevel accessLevel,
	                                              AccessLevelCallback accessLevelCallback,
	                                              PinPukCallback pinPukCallback)
	    {
	        AccessLevel = accessLevel;
	        var res = Connect(linkInfo, accessLevelCallback, pinPukCallback);
	        if (!res.IsOk)
	        {
	            return res;
	        }

	        return res;

	    }

		/// <summary>
		/// Throws on a native failure; Disconnect catches and logs it, while
		/// RemoveConnectionToDevice turns it into an Error result.
		/// </summary>
		private void DeleteXnpConnection(uint deviceAddress)
		{
			var res = XnpClientApi.XnpDeleteConnection(this.LinkHandle, deviceAddress);
			if (res != (int)XnpClientResult.Ok)
			{
				throw new Exception(String.Format("XnpClientApi.XnpDeleteConnection call failed: {0}", XnpClientApi.ParseXnpClientResult(res)));
			}
		}

        /// <summary>
        /// Asks the link for the server's application name and protocol version; the native result
        /// code is not checked.
        /// </summary>
        public virtual ProtocolVersion GetLinkProtocol()
        {
            UInt16 appProtVersion;
            string appName;

            XnpClientApi.CallXnpGetServerProtocolInfo(LinkHandle, out appName, out appProtVersion);
            return new ProtocolVersion(appName, appProtVersion);

        }

        #endregion

		#region Protocol handling

		//Paths in which dlls for this executables protocol dlls might be found
		public virtual List<string> AdditionalAssemblyPaths
		{
			// DeviceSetupHelper is used through its type name, so this value is the same for every
			// client instance.
			get { return DeviceSetupHelper.AdditionalAssemblyPaths; }
		}

		//Dll search pattern to look for in AdditionalPaths
		public virtual List<string> AdditionalAssemblySearchPatterns
		{
			get { return DeviceSetupHelper.AdditionalAssemblySearchPatterns; }
		}

		/// <summary>
		/// ToList returns a new list, so callers get a snapshot; SendRequest lists these names when
		/// a reply type is not found.
		/// </summary>
		public virtual List<Assembly> LoadedAssemblies
		{
			get { return DeviceSetupHelper.LoadedAssemblies.ToList(); }
		}

		/// <summary>
		/// Reload the protocol assemblies
		/// </summary>
		public virtual void ReloadAssemblies()
		{

			// Reloads the shared helper, so the change applies to every client in the process.
			DeviceSetupHelper.Reload();

		}

		/// <summary>
		/// Wraps each path in a DirectoryInfo and searches with no version-tag filter; the
		/// assemblies found are returned, not loaded.
		/// </summary>
		public virtual List<Assembly> FindProtocolAssemblies(List<string> paths, string searchPattern)
		{
			List<Assembly> foundAssemblies = new List<Assembly>();

			// Get the protocol assemblies installed and save them for quick access
			// include the version tag search pattern so that the *.dll files are retrieved
			var loadpaths = paths.Select(path => new DirectoryInfo(path));
			DeviceSetupHelper.GetProtocolAssemblies(loadpaths.ToArray(), ref foundAssemblies, searchPattern, (List<VersionTagAttribute>)null);

			return foundAssemblies;
		}

		/// <summary>
		/// Loads into the shared helper, so every client sees the assembly.
		/// </summary>
		public void LoadAssembly(Assembly assembly)
		{
			DeviceSetupHelper.Load(assembly);
		}


		/// <summary>
		/// Load the protocol assemblies for this executable using the standard paths and search patterns
		/// </summary>
		/// <param name="versionTag"></param>
		/// <param name="versionNumber"></param>
		/// <returns></returns>
		public virtual bool LoadProtocol(string versionTag, int versionNumber)
		{
			// Delegates to the static loader, so the protocol loaded here is shared by all
			// clients.
			return LoadProtocolAssembly(versionTag, versionNumber);
		}
		/// <summary>
		/// Clears the extra search patterns, reloads the helper, then finds Brimeto*.dll assemblies
		/// that carry the requested version tag. For each one it collects the assemblies named by
		/// its ReferenceVersionTag attributes and loads the main assembly. The references are
		/// loaded only after all main assemblies. Returns true if at least one main assembly was
		/// found.
		/// </summary>
		public static bool LoadProtocolAssembly(string versionTag, int versionNumber)
		{
            DeviceSetupHelper.AdditionalAssemblySearchPatterns.Clear();

			DeviceSetupHelper.Reload();
			var asmVers = new VersionTagAttribute(versionTag, versionNumber);
			var loadPaths = DeviceSetupHelper.GetAvaliblePaths();
			var assemblies = new List<Assembly>();
			var referenceAssemblies = new List<Assembly>();

			// Get the protocol assemblies installed and save them for quick access
			// include the version tag search pattern so that the *.dll files are retrieved
			DeviceSetupHelper.GetProtocolAssemblies(loadPaths, ref assemblies, "Brimeto*.dll", new List<VersionTagAttribute>(new []{asmVers}));
			foreach (var assembly in assemblies)
			{
				// Get assembly reference to other protocol modules which also need loading
				var references = (ReferenceVersionTagAttribute[])assembly.GetCustomAttributes(typeof(ReferenceVersionTagAttribute), false);
				foreach (var attribute in references)
				{
					// Get reference to the additional module and load it
					DeviceSetupHelper.GetProtocolAssemblies(loadPaths, ref referenceAssemblies, "Brimeto*.dll", new List<VersionTagAttribute>(new[] { attribute.VersionTag }));
				}

				DeviceSetupHelper.LoadAssembly(assembly);
			}

			// Loaded after all main assemblies, in the order they were found.
			foreach (var referenceAssembly in referenceAssemblies)
			{
                DeviceSetupHelper.LoadAssembly(referenceAssembly);
			}

			// Reports only whether main assemblies were found; referenced assemblies that could
			// not be found do not change the result.
			return assemblies.Any();
		}
	    #endregion
	}
}
