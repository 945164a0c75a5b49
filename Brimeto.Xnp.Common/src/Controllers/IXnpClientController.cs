/*
 * Declares the contract for connecting to and disconnecting from an instrument, choosing a device
 * by type and serial number, and registering or unregistering the client with that chosen device,
 * each choice or registration step reporting success as a bool.
 */
using System.Windows.Forms;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.Supervisor;
using Brimeto.Core.SupervisorManagement;
using Brimeto.Types;
using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Common.Models;
using Brimeto.Xnp.Common.Views;
using Brimeto.Xnp.Wrapper;

namespace Brimeto.Xnp.Common.Controllers
{
    public interface IXnpClientController
    {
        #region Public methods

        void ConnectToInstrument();

        void DisconnectFromInstrument();

        bool SelectDevice(TU8 deviceType, TU32 deviceSerial);

        bool RegisterClientToSelectedDevice();

        bool UnregisterClientFromSelectedDevice();

        #endregion
    }
}
