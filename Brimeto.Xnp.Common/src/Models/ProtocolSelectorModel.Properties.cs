/*
 * Holds the protocol selection state: the protocols that can be chosen, the ones currently loaded,
 * the version tags picked for a protocol assembly, a default protocol and an auto-load flag. The
 * constructor creates the three BindingLists once and never replaces them. Each list forwards its
 * ListChanged notifications, such as adds, removes and resets, to a plain EventHandler event, so
 * listeners learn that something changed without getting the list details. The two scalar
 * properties raise their own change events from their setters. LoadedMainProtocol is not stored;
 * it is recomputed from LoadedProtocols on every read.
 */
using System;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Xnp.Common.HelpClasses;

namespace Brimeto.Xnp.Common.Models
{
    public class ProtocolSelectorModel : IProtocolSelectorModel
    {
        private ProtocolDescriptor _defaultProtocol;
        private bool _autoLoadProtocolOnConnect;

        /// <summary>
        /// Readonly so the ListChanged subscription made in the constructor stays attached; callers
        /// change the list in place instead of replacing it.
        /// </summary>
        private readonly BindingList<ProtocolDescriptor> _availableProtocols;
        public BindingList<ProtocolDescriptor> AvailableProtocols
        {
            get { return _availableProtocols; }
        }

        private readonly BindingList<ProtocolDescriptor> _loadedProtocols;
        public BindingList<ProtocolDescriptor> LoadedProtocols
        {
            get { return _loadedProtocols; }
        }

        /// <summary>
        /// Gets the main protocol (i.e. protocol which has references to other protocols) that is currently loaded.
        /// In case one is not present, and there is only 1 load protocol loaded, it just returns that.
        /// This property is useful for multi-frequency protocols as it returns the correct reference to the collection of tags.
        /// </summary>
        /// <value>
        /// The loaded main protocol.
        /// </value>
        public ProtocolDescriptor LoadedMainProtocol
        {
            // Example: loaded {A} returns A whatever its tags, and loaded {A with no reference
            // tags, B with two} returns B. An empty list, or several entries none of which has
            // reference tags, returns null, so callers must handle null.
            get 
            { 
                if(LoadedProtocols.Count == 1) 
                    return LoadedProtocols[0]; 
                
                // With several protocols that carry reference tags, the first in list order wins.
                foreach(var protocol in LoadedProtocols)
                    if (protocol.ReferenceVersionTags.Count > 0)
                        return protocol;

                return null;
            }
        }

        public ProtocolDescriptor DefaultProtocol
        {
            get { return _defaultProtocol; }
            // There is no equality check here, unlike AutoLoadProtocolOnConnect, so assigning the
            // same descriptor still raises DefaultProtocolChanged.
            set
            {
                _defaultProtocol = value;
                OnDefaultProtocolChanged();    
            }
        }

        public bool AutoLoadProtocolOnConnect
        {
            get { return _autoLoadProtocolOnConnect; }
            set
            {
                // Skipping unchanged values means AutoLoadProtocolOnConnectChanged fires only on a
                // real change.
                if (_autoLoadProtocolOnConnect == value) return;
                
                _autoLoadProtocolOnConnect = value;
                OnAutoLoadProtocolOnConnectChanged();
            }
        }

        private readonly BindingList<VersionTagAttribute> _selectedProtocolAssemblyVersions;
        public BindingList<VersionTagAttribute> SelectedProtocolAssemblyVersions
        {
            get { return _selectedProtocolAssemblyVersions; }
        }

        public event EventHandler AutoLoadProtocolOnConnectChanged;
        public event EventHandler AvailableProtocolsChanged;
        public event EventHandler LoadedProtocolsChanged;
        public event EventHandler DefaultProtocolChanged;
        public event EventHandler SelectedProtocolAssemblyVersionsChanged;
        
        public ProtocolSelectorModel()
        {
            _availableProtocols = new BindingList<ProtocolDescriptor>();
            _availableProtocols.ListChanged += AvailableProtocolsListChanged;

            _loadedProtocols = new BindingList<ProtocolDescriptor>();
            _loadedProtocols.ListChanged += LoadedProtocolsListChanged;

            _selectedProtocolAssemblyVersions = new BindingList<VersionTagAttribute>();
            _selectedProtocolAssemblyVersions.ListChanged += SelectedProtocolAssemblyVersionsListChanged;

            // Starts with no default protocol and auto-load off until a caller sets them.
            _defaultProtocol = null;
            _autoLoadProtocolOnConnect = false;
        }

        private void LoadedProtocolsListChanged(object sender, ListChangedEventArgs e)
        {
            OnLoadedProtocolsChanged();
        }

        private void AvailableProtocolsListChanged(object sender, ListChangedEventArgs e)
        {
            OnAvailableProtocolsChanged();
        }

        private void OnAvailableProtocolsChanged()
        {
            // The null check avoids invoking an event that has no subscribers. Every raiser below
            // follows the same pattern and passes this as sender with an empty EventArgs.
            if (AvailableProtocolsChanged != null)
                AvailableProtocolsChanged(this, new System.EventArgs());
        }

        private void OnLoadedProtocolsChanged()
        {
            if (LoadedProtocolsChanged != null)
                LoadedProtocolsChanged(this, new System.EventArgs());
        }

        private void OnDefaultProtocolChanged()
        {
            if (DefaultProtocolChanged != null)
                DefaultProtocolChanged(this, new System.EventArgs());
        }

        private void SelectedProtocolAssemblyVersionsListChanged(object sender, ListChangedEventArgs e)
        {
            OnSelectedProtocolAssemblyVersionsChanged();
        }

        private void OnSelectedProtocolAssemblyVersionsChanged()
        {
            if (SelectedProtocolAssemblyVersionsChanged != null)
                SelectedProtocolAssemblyVersionsChanged(this, new System.EventArgs());
        }

        private void OnAutoLoadProtocolOnConnectChanged()
        {
            if (AutoLoadProtocolOnConnectChanged != null)
                AutoLoadProtocolOnConnectChanged(this, new System.EventArgs());
        }
    }
}
