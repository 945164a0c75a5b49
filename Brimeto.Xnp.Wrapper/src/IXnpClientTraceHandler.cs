/*
 * Declares the bool check on sender, FI header and event that SendRequestAndWaitForFiEvent takes
 * as validateEvent.
 */
using Brimeto.Core.SupervisorManagement;
using Brimeto.Core.XnpProtocol;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Xnp.XnpClient.Interop;

namespace Brimeto.Xnp.Wrapper
{
    public delegate bool EventValidationDelegate(object sender, FiHeader headFi, IEventData eventData);

}
