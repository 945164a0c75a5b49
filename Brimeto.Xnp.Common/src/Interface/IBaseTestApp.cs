using Brimeto.Xnp.Common.Controllers;
using Brimeto.Xnp.Common.Models;
using Brimeto.Xnp.Common.Views;

namespace Brimeto.Xnp.Common.Interface
{
    /// <summary>
    /// Interface for a XNP client test application
    /// </summary>
    public interface IBaseTestApp
    {
        /// <summary>
        /// Setter-only members, so the host injects the models and controller and the app cannot
        /// read them back through this interface.
        /// </summary>
        IXnpClientModel xnpClientModel { set; }
        ILogModel logModel { set; }
        XnpClientController xnpClientController { set; }
    }
}
