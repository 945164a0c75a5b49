/*
 * Declares a protocol selector view that raises events for the auto-load flag, a changed selection
 * and a load request. It receives protocol lists, the instrument protocol and assembly version
 * tags from its caller.
 */
using System;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Xnp.Common.HelpClasses;

namespace Brimeto.Xnp.Common.Views
{
    public interface IProtocolSelectorView
    {
        #region Events

        event EventHandler AutoLoadProtocolOnConnectChanged;
        event EventHandler SelectedProtocolChanged;
        event EventHandler LoadSelectedProtocolRequested;

        #endregion

        #region Properties

        bool AutoLoadProtocolOnConnect { get; set; }

        ProtocolDescriptor SelectedProtocol { get; set; }

        /// <summary>
        /// The lists and InstrumentProtocol are set-only; only AutoLoadProtocolOnConnect and
        /// SelectedProtocol can be read back from the view.
        /// </summary>
        BindingList<ProtocolDescriptor> LoadedProtocols { set; }

        ProtocolDescriptor InstrumentProtocol { set; }

        BindingList<ProtocolDescriptor> AvailableProtocols { set; }

        BindingList<VersionTagAttribute> SelectedProtocolAssemblyVersions { set; }

        #endregion
    }
}
