/*
 * Reports the outcome of a wrapper request: a success flag, the status, error details and the
 * command handle used.
 */
using Brimeto.Core.XnpProtocol;
using Brimeto.Xnp.XnpClient.Interop;

namespace Brimeto.Xnp.Wrapper
{
    public interface IRequestInfo
    {
        bool                IsOk { get; }
        RequestStatus       Status { get; }
        GenericError        ErrorInfo { get; }

        byte                CommandHandle { get; }

    }
}
