/*
 * Runs an Xnp client connection through the base handler and adds supervisor subscriptions, access
 * level and session bookkeeping on top. Every Connect overload ends in the base Connect(linkInfo,
 * accessLevelCallback, pinPukCallback). The obsolete overloads wrap a fixed key in an
 * AccessLevelCallback, while the newer ones record AccessLevel, create a default session unless
 * the level is Operator, and may then set a supervisor state. OnConnect sends three Subscribe
 * requests in order, and OnReconnect repeats them and resumes the session when one is recorded.
 * SessionId and _hasSession are shared by the create, join, resume and abandon methods.
 */
namespace Brimeto.Xnp.Wrapper
{
    using System;
    using System.Net;
    using Brimeto.Core.CommonTypes;
    using Brimeto.Core.Supervisor;

    public class XnpClientHandler : XnpClientHandlerBase, IXnpClient, IXnpClientBase, IDisposable
    {
        public XnpClientHandler(string clientName)
            : base(clientName)
        {
        }

        /// <summary>
        /// The finalizer path calls Dispose(false). The _disposed guard in Dispose keeps base
        /// disposal to a single run.
        /// </summary>
        ~XnpClientHandler()
        {
            this.Dispose(false);
        }

        public virtual InstrumentAccessLevel InstrumentAccessLevel
        {
            get { return this.AccessLevel; }
        }

        /// <summary>
        /// Zero until CreateSession or JoinSession succeeds. AbandonSession leaves it unchanged.
        /// </summary>
        public virtual uint SessionId {get; private set; }

        [Obsolete("Create a XnpTcpLinkInfo object and pass to Connect(XnpLinkInfo linkInfo). Method is deprecated, please use connect methods with PinPukCallback instead.")]
        public virtual IRequestInfo Connect(IPEndPoint localEndpoint, IPEndPoint remoteEndpoint)
        {
            // Passes a null PinPukCallback to the two-argument Connect.
            return Connect(new XnpTcpLinkInfo(localEndpoint, remoteEndpoint), null);
        }

        protected override IRequestInfo OnConnect()
        {
            IRequestInfo result;

            // Always subscribe to supervisor events
            Subscribe_Response response;
            // Subscribes with 1, then 5, then 6. Each later request is sent only if the previous
            // one succeeded, and the method returns the first failing result, or the last result
            // if all succeed.
            var subscribeRequest = new Subscribe_Request(SubscriptionCommand.Subscribe, 1, 0, 0, 0);

            result = SupervisorHandler.SendRequest(subscribeRequest, out response);
            // ThrowIfCanceled runs after the first and second requests, so the sequence can be
            // stopped between requests but not after the third.
            ThrowIfCanceled();
            
            if (result.IsOk)
            {
                Subscribe_Response response2;
                var subscribeRequest2 = new Subscribe_Request(SubscriptionCommand.Subscribe, 5, 0, 0, 0);

                result = SupervisorHandler.SendRequest(subscribeRequest2, out response2);
            }

            ThrowIfCanceled();

            if (result.IsOk)
            {
                Subscribe_Response response3;
                var subscribeRequest3 = new Subscribe_Request(SubscriptionCommand.Subscribe, 6, 0, 0, 0);

                result = SupervisorHandler.SendRequest(subscribeRequest3, out response3);
            }
            
            return result;
        }

        [Obsolete("Method is deprecated, please use connect methods with PinPukCallback instead.")]
        public virtual IRequestInfo Connect(XnpLinkInfo linkInfo, InstrumentAccessLevel accessLevel, UInt32 key)
        {
            return Connect(linkInfo, accessLevel,  key, null);
        }

        [Obsolete("Method is deprecated, please use connect methods with AccessLevelCallback instead.")]
        public virtual IRequestInfo Connect(XnpLinkInfo linkInfo, InstrumentAccessLevel accessLevel, UInt32 key,
            PinPukCallback pinPukCallback)
        {
            // The lambda ignores level and seed and always returns the fixed key, adapting the key
            // overload to the callback form.
            AccessLevelCallback callback = (level, seed) =>
                                           {
                                               return key;
                                           };

            return Connect(linkInfo, accessLevel, callback, pinPukCallback);
        }

        public virtual IRequestInfo Connect(XnpLinkInfo linkInfo, 
            InstrumentAccessLevel accessLevel, AccessLevelCallback accessLevelCallback,
            PinPukCallback pinPukCallback)
        {
            // AccessLevel is set before connecting and reset to None on failure, so
            // InstrumentAccessLevel reads None after any failed connect.
            AccessLevel = accessLevel;

            IRequestInfo result = Connect(linkInfo, accessLevelCallback, pinPukCallback);
            if (!result.IsOk)
            {
                AccessLevel = InstrumentAccessLevel.None;
                return result;
            }

            // At Operator level no session is created here, so _hasSession keeps whatever value it
            // had before.
            if (AccessLevel != InstrumentAccessLevel.Operator)
            {
                result = CreateSession("XnpWrapper default session");
            }

            return result;
        }

        [Obsolete("Method is deprecated, please use connect methods with PinPukCallback instead.")]
        public virtual IRequestInfo Connect(XnpLinkInfo linkInfo, InstrumentAccessLevel accessLevel, UInt32 key, StateId wantedState)
        {
            return Connect(linkInfo, accessLevel, key, wantedState, null);
        }

        [Obsolete("Method is deprecated, please use connect methods with AccessLevelCallback instead.")]
        public virtual IRequestInfo Connect(XnpLinkInfo linkInfo, InstrumentAccessLevel accessLevel, UInt32 key, StateId wantedState,
            PinPukCallback pinPukCallback)
        {
            AccessLevelCallback callback = (level, seed) =>
            {
                return key;
            };

            return Connect(linkInfo, accessLevel, callback, wantedState, pinPukCallback);
        }

        public virtual IRequestInfo Connect(XnpLinkInfo linkInfo,
            InstrumentAccessLevel accessLevel, AccessLevelCallback accessLevelCallback,
            StateId wantedState,
            PinPukCallback pinPukCallback)
        {
            // SetState runs only after a successful connect (and session creation, if any). Its
            // result replaces the connect result.
            IRequestInfo result = Connect(linkInfo, accessLevel, accessLevelCallback, pinPukCallback);

            if (result.IsOk)
            {
                result = SupervisorHandler.SetState(wantedState);
            }

            return result;
        }

        public virtual IRequestInfo CreateSession(string sessionDescription)
        {
            return CreateSession(sessionDescription, XnpConnection.DefaultSessionTimeoutSec);
        }

        public virtual IRequestInfo CreateSession(string sessionDescription, uint sessionTimeout)
        {
            CreateSession_Response response;
            var createSessionRequest = new CreateSession_Request(sessionDescription, sessionTimeout);

            var result = SupervisorHandler.SendRequest(createSessionRequest, out response);

            if(result.IsOk)
            {
                // SessionId is taken from the response, and _hasSession is set only on success;
                // OnReconnect checks that flag.
                SessionId = response.SessionId;
                _hasSession = true;
            }

            return result;
        }

        public virtual IRequestInfo ResumeSession()
        {
            // Uses the stored SessionId, which is 0 if no session was ever created or joined.
            var resumeSessionRequest = new ResumeSession_Request(SessionId);
            ResumeSession_Response response;

            return SupervisorHandler.SendRequest(resumeSessionRequest, out response);
        }

        public virtual IRequestInfo JoinSession(uint sessionId)
        {
            return JoinSession(sessionId, XnpConnection.DefaultSessionTimeoutSec);
        }

        public virtual IRequestInfo JoinSession(uint sessionId, uint sessionTimeout)
        {
            JoinSession_Response response;
            var joinSessionRequest = new JoinSession_Request(sessionId, sessionTimeout);

            var result = SupervisorHandler.SendRequest(joinSessionRequest, out response);

            if(result.IsOk)
            {
                // The joined id comes from the argument, not from the response.
                SessionId = sessionId;
                _hasSession = true;
            }

            return result;
        }

        public virtual IRequestInfo AbandonSession(uint sessionId)
        {
            AbandonSession_Response response;
            var abandonSessionRequest = new AbandonSession_Request(sessionId);

            var result = SupervisorHandler.SendRequest(abandonSessionRequest, out response);

            // _hasSession is cleared whatever the result and whichever sessionId was passed, so a
            // later reconnect does not try to resume.
            _hasSession = false;

            return result;
        }

        #region IDisposable
        protected override void Dispose(bool disposing)
        {
            // The flag lets repeated Dispose calls reach base disposal only once.
            if(!_disposed)
            {
                _disposed = true;
                base.Dispose(disposing);
            }
        }
        #endregion

        #region Protected Methods

        protected override IRequestInfo OnReconnect()
        {
            // Re-subscribes first. ResumeSession is tried only when the subscriptions succeeded
            // and a session was created or joined and not abandoned since.
            IRequestInfo result = OnConnect();

            if(result.IsOk && _hasSession)
            {
                result = ResumeSession();
            }

            return result;
        }
        #endregion
        
        #region Variables
        private bool _disposed;
        private bool _hasSession;
        #endregion
    }
}
