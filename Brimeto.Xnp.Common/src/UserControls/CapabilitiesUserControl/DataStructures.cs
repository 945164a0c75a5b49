/*
 * Wraps capability tree nodes so a capabilities control can show and order them. Each wrapper
 * reads its capability and its actual and first-error flags from the node on every access, and
 * renders them as one tagged text line. Three comparers order wrappers by unsigned id, by name, or
 * by status. A named list holds wrappers, sorts them in place with one of these comparers, and
 * enumerates them in their current order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Brimeto.Core.CommonTypes;
using Brimeto.Types;
using Brimeto.Xnp.Common.HelpClasses;

namespace Brimeto.Xnp.Common.UserControls.CapabilitiesUserControl
{
    public class CapabilityWrapper
    {
        private readonly CapabilityTreeNode _capabilityTreeNode;

        public CapabilityV2 Capability
        {
            get { return _capabilityTreeNode.Capability; }
        }

        [Browsable(true)]
        public bool IsActual
        {
            get { return _capabilityTreeNode.IsActual; }
        }

        public bool IsFirstError
        {
            get { return _capabilityTreeNode.IsFirstError; }
        }

        public string ProtocolName
        {
            get
            {
                // Looks up the descriptor by the capability id as an unsigned 16-bit value, on
                // each read.
                return Wrapper.Reflection.DeviceSetupHelper.GetCapabilityDescriptor((ushort) Capability.Id).Name;
            }
        }

        public CapabilityWrapper(CapabilityTreeNode capabilityTreeNode)
        {
            _capabilityTreeNode = capabilityTreeNode;
        }

        public override string ToString()
        {
             // Detected capabilities show only the not-reported tag, whatever their status or
             // actual flag; for example, id 42 named X renders as "00042 X <NOT REPORTED>".
             if (Capability.Type == CapabilityType.Detected)
             {
                 return string.Format("{0} {1} {2}", ((ushort)_capabilityTreeNode.Capability.Id).ToString("D5"), Capability.Name, "<NOT REPORTED>");
             }

            // The id is zero-padded to five digits. A status equal to Enabled gets FIRSTERR or ERR
            // depending on the node's first-error flag, and any other status gets OK; a final tag
            // then tells actual from detected.
            return
                string.Format("{0} {1} {2} {3}", ((ushort) _capabilityTreeNode.Capability.Id).ToString("D5"), Capability.Name,
                    (Capability.Valid == CapabilityStatus.Enabled)? IsFirstError? "<FIRSTERR>": "<ERR>" : "<OK>",
                    IsActual ? "<ACTUAL>" : "<DETECTED>");
        }

        /// <summary>
        /// Two wrappers match when their ids and serials match, even if they wrap different nodes.
        /// This is an overload, not an override, so collections that use default equality still
        /// compare references.
        /// </summary>
        public bool Equals(CapabilityWrapper other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return other.Capability.Id == Capability.Id && other.Capability.Serial.Equals(Capability.Serial);
        }
    }

    public class CapabilityWrapperSortById : IComparer<CapabilityWrapper>
    {
        public int Compare(CapabilityWrapper x, CapabilityWrapper y)
        {
            // Compares ids as unsigned values, so an id whose unsigned value is 65535 sorts after
            // 1.
            if ((ushort)x.Capability.Id > (ushort)y.Capability.Id)
            {
                return 1;
            }
            else if ((ushort)x.Capability.Id < (ushort)y.Capability.Id)
            {
                return -1;
            }
            else
                return 0;
        }
    }

    public class CapabilityWrapperSortByName : IComparer<CapabilityWrapper>
    {
        public int Compare(CapabilityWrapper x, CapabilityWrapper y)
        {
            // Uses the current culture's comparison; a null name sorts before any non-null name.
            return string.Compare(x.Capability.Name, y.Capability.Name);
        }
    }

    public class CapabilityWrapperSortByStatus : IComparer<CapabilityWrapper>
    {
        /// <summary>
        /// Puts Enabled capabilities first and, within equal status, actual ones before the others.
        /// Any other pair compares equal, and since List.Sort is not stable, such ties may change
        /// order between sorts.
        /// </summary>
        public int Compare(CapabilityWrapper x, CapabilityWrapper y)
        {
            if (x.Capability.Valid != CapabilityStatus.Enabled && y.Capability.Valid == CapabilityStatus.Enabled)
            {
                return 1;
            }

            if (x.Capability.Valid == CapabilityStatus.Enabled && y.Capability.Valid != CapabilityStatus.Enabled)
            {
                return -1;
            }


            if (x.IsActual == false && y.IsActual == true)
            {
                return 1;
            }

            if (x.IsActual == true && y.IsActual == false)
            {
                return -1;
            }

            return 0;
        }
    }

    public class CapabilityWrapperList : IEnumerable<CapabilityWrapper>
    {
        #region Members

        public string Name { get; set; }

        /// <summary>
        /// Publicly settable, so the list a caller enumerates can be replaced; each sort reorders
        /// this list in place.
        /// </summary>
        public List<CapabilityWrapper> Capabilities { get; set; }

        #endregion

        public CapabilityWrapperList(string name)
        {
            Name = name;
            // Starts empty, so enumerating before any add yields nothing.
            Capabilities = new List<CapabilityWrapper>();
        }

        public void Add(CapabilityWrapper item)
        {
            Capabilities.Add(item);
        }

        public void AddRange(IEnumerable<CapabilityWrapper> collection)
        {
            Capabilities.AddRange(collection);
        }

        public void SortById()
        {
            Capabilities.Sort(new CapabilityWrapperSortById());
        }

        public void SortByName()
        {
            Capabilities.Sort(new CapabilityWrapperSortByName());
        }

        public void SortByStatus()
        {
            Capabilities.Sort(new CapabilityWrapperSortByStatus());
        }


        #region Implementation of IEnumerable<Capability>

        public IEnumerator<CapabilityWrapper> GetEnumerator()
        {
            return Capabilities.GetEnumerator();
        }

        /// <summary>
        /// Returns the name so the list shows its own title when bound to a display.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
}
