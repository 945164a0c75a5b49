/*
 * Turns a GetCapabilitiesV2 response into a map of CapabilityTreeNode keyed by node id (reporter
 * serial, reporter type and capability id). It then flags the actual capabilities and links the
 * nodes through their declared dependencies. Detected capabilities are added first, actual ones
 * flagged second, and dependency edges built last, so every lookup sees the complete map. Optional
 * console tracing reports each addition and each inconsistency.
 */
using System;
using System.Collections.Generic;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.Supervisor;
using Brimeto.Types;
using Brimeto.Xnp.Wrapper.Reflection;

namespace Brimeto.Xnp.Common.HelpClasses
{
    public static class CapabilityHelper
    {
        /// <summary>
        /// Convenience overload with tracing on.
        /// </summary>
        public static Dictionary<ulong, CapabilityTreeNode> BuildCapabilityTree(GetCapabilitiesV2_Response capabilitiesV2Response)
        {
            return BuildCapabilityTree(capabilitiesV2Response, true);
        }

        public static Dictionary<ulong, CapabilityTreeNode> BuildCapabilityTree(GetCapabilitiesV2_Response capabilitiesV2Response, bool debugOutput)
        {
            var capabilityNodeMap = new Dictionary<ulong, CapabilityTreeNode>();
            foreach (var capabilityListV2 in capabilitiesV2Response.DetectedCapabilities)
            {
                foreach (var cap in capabilityListV2.Capabilities)
                {
                    var capability = new CapabilityTreeNode(cap);
                    // Same reporter and same id means a duplicate: the first node is kept and
                    // later ones are only traced.
                    if (capabilityNodeMap.ContainsKey(capability.NodeId))
                    {
                        var conflict = capabilityNodeMap[capability.NodeId];
                        if (debugOutput)
                        {
                            Console.WriteLine(string.Format("Capability reported twice, capapability id = {0}, name = {1}, reporter = [{2}:{3}] node id = {4}",
                                capability.Capability.Id, capability.Capability.Name, capability.Capability.Reporter.Type, capability.Capability.Reporter.Serial, capability.NodeId));
                            Console.WriteLine(string.Format("         Conflicting node, capapability id = {0}, name = {1}, reporter = [{2}:{3}] node id = {4}",
                                conflict.Capability.Id, conflict.Capability.Name, conflict.Capability.Reporter.Type, conflict.Capability.Reporter.Serial, conflict.NodeId));
                        }
                    }
                    else
                    {
                        capabilityNodeMap.Add(capability.NodeId, capability);
                        if (debugOutput)
                        {
                            Console.WriteLine(string.Format("### Added Capability, id = {0}, name = {1}, reporter = [{2}:{3}]",
                                capability.Capability.Id, capability.Capability.Name, capability.Capability.Reporter.Type, capability.Capability.Reporter.Serial));
                        }
                    }
                }
            }

            // An actual capability that was never detected is traced but not added to the map.
            foreach (var cap in capabilitiesV2Response.ActualCapabilities)
            {
                var nodeId = CapabilityTreeNode.CapabilityNodeId(cap);
                if (capabilityNodeMap.ContainsKey(nodeId))
                {
                    capabilityNodeMap[nodeId].IsActual = true;
                    if (debugOutput)
                    {
                        Console.WriteLine(String.Format("### Capability is set to active, id = {0}, name = {1}, reporter = [{2}:{3}]",
                            capabilityNodeMap[nodeId].Capability.Id, capabilityNodeMap[nodeId].Capability.Name, capabilityNodeMap[nodeId].Capability.Reporter.Type,
                            capabilityNodeMap[nodeId].Capability.Reporter.Serial));
                    }
                }
                else
                {
                    if (debugOutput)
                    {
                        Console.WriteLine(String.Format("Capability reported as actual but not detected, id = {0}, name = {1}, reporter = [{2}:{3}]", 
                            cap.Id, cap.Name, cap.Reporter.Type, cap.Reporter.Serial));
                    }
                }
            }

            // Dependencies are matched by capability id alone, so one reported by any device
            // satisfies them. The first match in dictionary enumeration order is linked in both
            // directions.
            foreach (CapabilityTreeNode node in capabilityNodeMap.Values)
            {
                foreach (var capReq in node.Capability.Dependencies)
                {
                    var capabilityId = (ushort) capReq;
                    bool found = false;
                    foreach (var dependentNode in capabilityNodeMap.Values)
                    {
                        if (dependentNode.Capability.Id == (TU16)capabilityId)
                        {
                            dependentNode.Dependents.Add(node);
                            node.Dependencies.Add(dependentNode);
                            found = true;
                            break;
                        }
                    }

                    // A missing dependency becomes a placeholder node with every status OK and a
                    // reporter of (0, 0). It is linked only from this node and is not added to the
                    // map, so error checks see it as healthy.
                    if (!found)
                    {
                        string name = DeviceSetupHelper.GetCapabilityDescriptor(capabilityId).Name;
                        var reporter = new DeviceInstance(0, 0);
                        var capab = new CapabilityV2(CapabilityType.Detected, capabilityId, CapabilityStatus.Capability_OK, 
                            CapabilityStatus.Capability_OK, CapabilityStatus.Capability_OK, name, "0", "0", new TArray<TU16>(0), reporter);
                        var dependentNode = new CapabilityTreeNode(capab);
                        
                        node.Dependencies.Add(dependentNode);
                    }
                }
            }

            return capabilityNodeMap;
        }
    }
}
