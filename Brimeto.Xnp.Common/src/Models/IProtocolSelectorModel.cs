/*
 * Declares the model behind protocol selection: available and loaded protocol lists, the main
 * loaded protocol, a default protocol, an auto-load-on-connect flag and the version attributes of
 * the selected protocol's assembly. Every property except LoadedMainProtocol has a matching change
 * event.
 */
using System;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Xnp.Common.HelpClasses;

namespace Brimeto.Xnp.Common.Models
{
    public interface IProtocolSelectorModel
    {
        #region Public event methods

        event EventHandler AutoLoadProtocolOnConnectChanged;

        event EventHandler AvailableProtocolsChanged;

        event EventHandler LoadedProtocolsChanged;

        event EventHandler DefaultProtocolChanged;

        event EventHandler SelectedProtocolAssemblyVersionsChanged;

        #endregion

        #region Public properties

        /// <summary>
        /// The lists are get-only, so consumers edit their contents instead of replacing them, and
        /// BindingList reports those edits through its ListChanged event.
        /// </summary>
        BindingList<ProtocolDescriptor> AvailableProtocols { get; }

        BindingList<ProtocolDescriptor> LoadedProtocols { get; }

        ProtocolDescriptor LoadedMainProtocol { get; }

        bool AutoLoadProtocolOnConnect { get; set; }

        ProtocolDescriptor DefaultProtocol { get; set; }

        BindingList<VersionTagAttribute> SelectedProtocolAssemblyVersions { get; }

        #endregion
    }
}
