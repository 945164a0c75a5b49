/*
 * Declares the contract for finding protocol descriptors by file pattern across several
 * directories, looking one up by version tag and number, and loading a chosen descriptor with a
 * success flag.
 */
using System.Collections.Generic;
using Brimeto.Xnp.Common.HelpClasses;

namespace Brimeto.Xnp.Common.Controllers
{
    public interface IProtocolSelectorController
    {
        #region Public methods

        void SearchForAvailableProtocols(List<string> paths, string searchPattern);

        ProtocolDescriptor GetAvailableProtocol(string protocolVersionTag, int protocolVersionNumber);

        bool LoadProtocol(ProtocolDescriptor protocol);

        #endregion
    }
}
