/*
 * Connects a protocol selector view and model to the XNP client: model changes are pushed to the
 * view, and view requests go back to the model. It discovers protocol descriptors in assemblies
 * and loads protocols into the client through LoadProtocol, which refreshes the model's list of
 * loaded protocols from the handler's loaded assemblies after every load. A protocol is loaded
 * automatically when the default protocol is set while disconnected, or when a connected
 * instrument reports a protocol incompatible with the loaded main protocol and auto-load is on.
 * Both automatic cases go through TryLoadCompatibleProtocol, which searches this assembly's
 * directory for DLLs if no protocols are available yet.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Brimeto.Xnp.Common.Models;
using Brimeto.Xnp.Common.Views;
using Brimeto.Xnp.Wrapper;
using System.IO;
using Brimeto.Xnp.Common.HelpClasses;

namespace Brimeto.Xnp.Common.Controllers
{
    public class ProtocolSelectorController : IProtocolSelectorController
    {
        /// <summary>
        /// Pattern used by TryLoadCompatibleProtocol when it has to search for protocols itself.
        /// </summary>
        private const string _assemblySearchPattern = @"*.dll";

        private readonly IXnpClientModel _xnpClientModel;
        private readonly ILogModel _logModel;
        private readonly IXnpClientProtocolHandler _xnpClientProtocolHandler;
        private readonly IProtocolSelectorModel _protocolSelectorModel;
        private readonly IProtocolSelectorView _protocolSelectorView;

        // Where should we look for protocol assemblies by default.
        // Currently the directory where this controller is located.
        private List<string> _assemblyPaths = new List<string>() { Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) };
        
        public ProtocolSelectorController(IXnpClientModel xnpClientModel, ILogModel logModel, IProtocolSelectorModel protocolSelectorModel,
            IProtocolSelectorView protocolSelectorView, ProtocolDescriptor defaultProtocol, bool autoLoadProtocolOnConnect)
        {
            _xnpClientModel = xnpClientModel;
            _logModel = logModel;

            // The 'as' cast yields null when the client does not implement
            // IXnpClientProtocolHandler.
            _xnpClientProtocolHandler = _xnpClientModel.XnpClient as IXnpClientProtocolHandler;
           
            _xnpClientModel.InstrumentProtocolChanged += XnpClientModelInstrumentProtocolChanged;

            _protocolSelectorModel = protocolSelectorModel;
            _protocolSelectorModel.DefaultProtocolChanged += ProtocolSelectorModelDefaultProtocolChanged;
            _protocolSelectorModel.AvailableProtocolsChanged += ProtocolSelectorModelAvailableProtocolsChanged;
            _protocolSelectorModel.LoadedProtocolsChanged += ProtocolsSelectorModelLoadedProtocolsChanged;
            _protocolSelectorModel.AutoLoadProtocolOnConnectChanged += ProtocolSelectorModelAutoLoadProtocolOnConnectChanged;

            _protocolSelectorView = protocolSelectorView;
            _protocolSelectorView.LoadSelectedProtocolRequested += ProtocolSelectorViewLoadSelectedProtocolRequested;
            _protocolSelectorView.AutoLoadProtocolOnConnectChanged += ProtocolSelectorViewAutoLoadProtocolOnConnectChanged;

            // The loaded list is filled before DefaultProtocol is set. The DefaultProtocolChanged
            // handler is already subscribed, so this assignment can trigger a load right away if
            // the client is disconnected.
            UpdateLoadedProtocols();
            _protocolSelectorModel.DefaultProtocol = defaultProtocol;
            _protocolSelectorModel.AutoLoadProtocolOnConnect = autoLoadProtocolOnConnect;
        }

        void ProtocolSelectorModelAutoLoadProtocolOnConnectChanged(object sender, EventArgs e)
        {
            _protocolSelectorView.AutoLoadProtocolOnConnect = _protocolSelectorModel.AutoLoadProtocolOnConnect;
        }

        void ProtocolSelectorViewAutoLoadProtocolOnConnectChanged(object sender, EventArgs e)
        {
            _protocolSelectorModel.AutoLoadProtocolOnConnect = _protocolSelectorView.AutoLoadProtocolOnConnect;
        }

        /// <summary>
        /// Replaces the model's available list entirely with the descriptors from assemblies found
        /// under the given paths that match the pattern.
        /// </summary>
        public void SearchForAvailableProtocols(List<string> paths, string searchPattern)
        {
            List<Assembly> m_protocolAssemblies = _xnpClientProtocolHandler.FindProtocolAssemblies(paths, searchPattern);
            _protocolSelectorModel.AvailableProtocols.Clear();
            foreach (ProtocolDescriptor protocolDescriptor in ProtocolHelper.GetProtocolAssemblies(m_protocolAssemblies))
            {
                _protocolSelectorModel.AvailableProtocols.Add(protocolDescriptor);
            }
        }

        /// <summary>
        /// Compares the tag case-insensitively and the number exactly. Returns null when no
        /// available protocol matches.
        /// </summary>
        public ProtocolDescriptor GetAvailableProtocol(string protocolVersionTag, int protocolVersionNumber)
        {
            foreach (ProtocolDescriptor protocol in _protocolSelectorModel.AvailableProtocols)
            {
                if (protocol.VersionTag.Tag.ToUpper().Equals(protocolVersionTag.ToUpper()) && protocol.VersionTag.Number == protocolVersionNumber)
                {
                    return protocol;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the client's load result, and refreshes the loaded list whether or not the load
        /// succeeded.
        /// </summary>
        public bool LoadProtocol(ProtocolDescriptor protocol)
        {
            var ret = _xnpClientModel.XnpClient.LoadProtocol(protocol.VersionTag.Tag, protocol.VersionTag.Number);
            UpdateLoadedProtocols();
            return ret;
        }

        private void XnpClientModelInstrumentProtocolChanged(object sender, EventArgs e)
        {
            _protocolSelectorView.InstrumentProtocol = _xnpClientModel.InstrumentProtocol;
            // Auto-loads only while connected, when the instrument reports a protocol, when that
            // protocol is not compatible with the loaded main one, and when auto-load is enabled.
            if (_xnpClientModel.XnpClient.IsConnected && _xnpClientModel.InstrumentProtocol != null && !_xnpClientModel.InstrumentProtocol.IsCompatibleWith(_protocolSelectorModel.LoadedMainProtocol) && _protocolSelectorModel.AutoLoadProtocolOnConnect)
            {
                if (_xnpClientModel.InstrumentProtocol.VersionTag.Tag.Equals("A"))
                {
                    Log("Skipping auto load, for instrument reporting version tag A (Core protocol)");
                    return;
                }

                var success = TryLoadCompatibleProtocol(_xnpClientModel.InstrumentProtocol);
                if (!success)
                {
                    Log(String.Format("Failed to load the instrument protocol <{0}>", _xnpClientModel.InstrumentProtocol));
                }
            }
        }

        private void ProtocolSelectorModelAvailableProtocolsChanged(object sender, EventArgs e)
        {
            _protocolSelectorView.AvailableProtocols = _protocolSelectorModel.AvailableProtocols;
        }

        /// <summary>
        /// Applying a default protocol is limited to the disconnected state, so it does not
        /// override a protocol chosen for a connected instrument.
        /// </summary>
        private void ProtocolSelectorModelDefaultProtocolChanged(object sender, EventArgs e)
        {
            if (!_xnpClientModel.XnpClient.IsConnected && _protocolSelectorModel.DefaultProtocol != null)
            {
                TryLoadCompatibleProtocol(_protocolSelectorModel.DefaultProtocol);
            }
        }

        private void ProtocolsSelectorModelLoadedProtocolsChanged(object sender, EventArgs e)
        {
            _protocolSelectorView.LoadedProtocols = _protocolSelectorModel.LoadedProtocols;
        }

        private void ProtocolSelectorViewLoadSelectedProtocolRequested(object sender, EventArgs e)
        {
            LoadProtocol(_protocolSelectorView.SelectedProtocol);
        }
        
        private void UpdateLoadedProtocols()
        {
            _protocolSelectorModel.LoadedProtocols.Clear();
            foreach (ProtocolDescriptor protocolDescriptor in ProtocolHelper.GetProtocolAssemblies(_xnpClientProtocolHandler.LoadedAssemblies))
            {
                _protocolSelectorModel.LoadedProtocols.Add(protocolDescriptor);
            }
        }

        /// <summary>
        /// Picks the first compatible entry in list order, selects it in the view and loads it. The
        /// result tells whether a compatible entry was found; LoadProtocol's own return value is
        /// not passed on.
        /// </summary>
        private bool TryLoadCompatibleProtocol(ProtocolDescriptor wantedProtocol)
        {
            if (wantedProtocol == null)
            {
                return false;
            }
            // Available protocols are searched for lazily, only when the list is empty.
            if (_protocolSelectorModel.AvailableProtocols.Count <= 0)
            {
                SearchForAvailableProtocols(_assemblyPaths, _assemblySearchPattern);
            }
            foreach (ProtocolDescriptor availableProtocol in _protocolSelectorModel.AvailableProtocols)
            {
                if (availableProtocol != null && availableProtocol.IsCompatibleWith(wantedProtocol))
                {
                    _protocolSelectorView.SelectedProtocol = availableProtocol;
                    LoadProtocol(_protocolSelectorView.SelectedProtocol);
                    return true;
                }
            }
            return false;
        }

        private void Log(string message)
        {
            Log(message, LogFormat.None);
        }


        /// <summary>
        /// Every message is sent to the log model by assigning a new LogMessage to its LogString
        /// property; the one-argument overload uses LogFormat.None.
        /// </summary>
        private void Log(string message, LogFormat logFormat)
        {
            _logModel.LogString = new LogMessage(message, logFormat);
        }
    }
}
