using System.Diagnostics;
using System.Threading;
using Brimeto.Core.Supervisor;
using Brimeto.Core.XnpProtocol;
using StateId = Brimeto.Core.Supervisor.StateId;

namespace Brimeto.Xnp.Wrapper
{
    public partial class SupervisorHandler
    {
        /// <summary>
        /// Pause between two GetState requests while the supervisor answers busy.
        /// </summary>
        private const int GetStateRetryIntervalMs = 100;

        /// <summary>
        /// Reads the state of the instrument. While the supervisor answers Busy or Timeout (it is
        /// still switching state) the request is repeated until millisecondsTimeout has passed; a
        /// timeout of 0 or less sends the request once. On failure stateId is the default state.
        /// </summary>
        public virtual IRequestInfo GetState(out StateId stateId, int millisecondsTimeout)
        {
            stateId = default(StateId);
            Stopwatch timer = Stopwatch.StartNew();

            IRequestInfo requestInfo;
            while (true)
            {
                var request = new GetState_Request();
                requestInfo = SendRequest(GetNextHandleId(), request, out GetState_Response response);
                if (requestInfo.IsOk)
                {
                    if (response != null)
                    {
                        stateId = (StateId)(byte)response.StateId;
                    }
                    break;
                }

                bool stillSwitching = requestInfo.Status == RequestStatus.Busy || requestInfo.Status == RequestStatus.Timeout;
                if (!stillSwitching || millisecondsTimeout <= 0 || timer.ElapsedMilliseconds + GetStateRetryIntervalMs >= millisecondsTimeout)
                {
                    break;
                }

                Thread.Sleep(GetStateRetryIntervalMs);
            }

            return requestInfo;
        }
    }
}
