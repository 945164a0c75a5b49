/*
 * Splits connecting into steps that can be called separately: opening and closing the raw link,
 * setting up an XNP connection to one address, and registering with the supervisor, with or
 * without flags. A full test connect is also provided, taking access-level and PIN/PUK callbacks.
 */
using Brimeto.Core.SupervisorManagement;

namespace Brimeto.Xnp.Wrapper
{
    public interface IXnpClientTest
    {
        void ConnectLink(XnpLinkInfo connectionInfo);

        void DisconnectLink();

        void SetupXnpConnection(uint deviceAddress);

        IRequestInfo RegisterClientToSupervisor(out Brimeto.Core.Supervisor.RegisterClientToSupervisor2_Response response);

        IRequestInfo RegisterClientToSupervisor(uint flags, out Brimeto.Core.Supervisor.RegisterClientToSupervisor2_Response response);

        IRequestInfo ConnectTestConnection(XnpLinkInfo linkInfo, Brimeto.Core.CommonTypes.InstrumentAccessLevel accessLevel,
                                           AccessLevelCallback accessLevelCallback, PinPukCallback pinPukCallback);
    }
}
