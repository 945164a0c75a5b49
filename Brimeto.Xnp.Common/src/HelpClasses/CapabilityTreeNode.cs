/*
 * A node in the capability dependency graph, wrapping a CapabilityV2 with links both ways:
 * Dependencies are the capabilities it needs, and Dependents are those that need it.
 * CapabilityHelper.BuildCapabilityTree fills the lists; IsRootNode and IsFirstError read them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.Supervisor;

namespace Brimeto.Xnp.Common.HelpClasses
{
    public class CapabilityTreeNode
    {
        private readonly List<CapabilityTreeNode> _dependents;
        private readonly List<CapabilityTreeNode> _dependencies;

        private ulong _nodeId;

        public CapabilityV2 Capability { get; private set; }
        public List<CapabilityTreeNode> Dependents { get { return _dependents; } }
        public List<CapabilityTreeNode> Dependencies { get { return _dependencies; } }

        public bool IsActual { get; set; }

        /// <summary>
        /// A root is a node that nothing depends on.
        /// </summary>
        public bool IsRootNode
        {
            get
            {
                return !_dependents.Any();
            }
        }

        public bool IsFirstError
        {
            get
            {
                return NodeIsFirstError(this);
            }
        }

        /// <summary>
        /// True when this capability's Valid is not OK and no dependency subtree contains a non-OK
        /// node, meaning no failing dependency explains the failure. Example: A needs B and both
        /// fail, so B is the first error and A is not.
        /// </summary>
        private bool NodeIsFirstError(CapabilityTreeNode node)
        {
            bool stop = true;
            if (Capability.Valid == CapabilityStatus.Capability_OK)
            {
                stop = false;
            }
            else
            {
                foreach (var dependency in node.Dependencies)
                {
                    if (DependencyTreeHasError(dependency))
                    {
                        stop = false;
                        break;
                    }
                }
            }
            return stop;
        }

        /// <summary>
        /// Depth-first search that returns true at the first node whose Valid is not OK, stopping
        /// further descent.
        /// </summary>
        private bool DependencyTreeHasError(CapabilityTreeNode node)
        {
            bool hasError = false;
            if (node.Capability.Valid != CapabilityStatus.Capability_OK)
            {
                hasError = true;
            }
            else
            {
                if (node.Dependencies.Any())
                {
                    foreach (var dependency in node.Dependencies)
                    {
                        if (DependencyTreeHasError(dependency))
                        {
                            hasError = true;
                            break;
                        }
                    }
                }
            }
            return hasError;
        }

        /// <summary>
        /// Packs serial into bits 24 and up, type into bits 16-23 and id into bits 0-15. Serial 3,
        /// type 5, id 7 gives 0x03050007.
        /// </summary>
        public static ulong CapabilityNodeId(CapabilityV2 capability)
        {
            return (ulong)(uint)capability.Reporter.Serial << 24 | (ulong)(byte)capability.Reporter.Type << 16 | ((ushort)capability.Id);
        }

        public ulong NodeId { get { return _nodeId; } }

        public CapabilityTreeNode(CapabilityV2 capability)
        {
            Capability = capability;
            _nodeId = CapabilityNodeId(capability);

            _dependents = new List<CapabilityTreeNode>();
            _dependencies = new List<CapabilityTreeNode>();
        }

        public override string ToString()
        {
            return String.Format("{0} [{1}:{2}]", Capability.Name, Capability.Reporter.Type, Capability.Reporter.Serial);
        }
    }
}
