/*
 * Decides whether a connected instrument speaks a protocol version that the client has loaded.
 * GetInstrumentProtocolVersion asks the instrument for its info and protocol versions and stores a
 * descriptor on the client model. The compatibility checks then compare it by tag and number with
 * descriptors built from the client's loaded assemblies that carry a version tag.
 */
using System;
using Brimeto.Core.Supervisor;
using Brimeto.Xnp.Common.Commands;
using System.Reflection;
using Brimeto.Core.SupervisorDiagnostic;
using Brimeto.Types;
using Brimeto.Xnp.Common.Models;
using Brimeto.Xnp.Wrapper;
using System.Collections.Generic;


namespace Brimeto.Xnp.Common.HelpClasses
{
  public static class ProtocolHelper
  {
    /// <summary>
    /// Uses the InstrumentProtocol already stored on the model. GetInstrumentProtocolVersion must
    /// run first, otherwise the stored value is null and the result is false.
    /// </summary>
    public static bool ConnectedInstrumentIsCompatible(IXnpClientModel xnpClientModel, ILogModel logModel)
    {
      return InstrumentProtocolIsCompatible(xnpClientModel.XnpClient, xnpClientModel.InstrumentProtocol);
    }

    public static bool InstrumentProtocolIsCompatible(IXnpClientBase xnpClient, ProtocolDescriptor protocolDescriptor)
    {
      // Both client and descriptor must be non-null. A client that does not handle protocols
      // yields a null list and therefore false.
      if (xnpClient != null & protocolDescriptor != null)
      {
        IEnumerable<ProtocolDescriptor> ownProtocolVersions = GetLoadedProtocols(xnpClient);
        if (ownProtocolVersions != null)
        {
          foreach (ProtocolDescriptor pd in ownProtocolVersions)
          {
            if (pd.IsCompatibleWith(protocolDescriptor))
              return true;
          }
        }
      }
      return false;
    }

    public static ProtocolDescriptor GetInstrumentProtocolVersion(IXnpClientModel xnpClientModel, ILogModel logModel)
    {
      // Cleared first, so any failed step leaves the model holding null and returns null.
      xnpClientModel.InstrumentProtocol = null;
      if (xnpClientModel.XnpClient != null)
      {
        if (xnpClientModel.XnpClient.IsConnected)
        {
          GetInstrumentInfo_Response instrumentInfo;
          string instrumentId = "Unknown";
          // A failed info request still allows detection and only leaves the name as "Unknown".
          if (SupervisorCommands.GetInstrumentInfo(xnpClientModel, logModel, out instrumentInfo).IsOk)
            instrumentId = string.Format("{0} {1}", instrumentInfo.InstrumentName, instrumentInfo.FirmwareVersion);

          GetProtocolVersions_Response protocolVersions;
          if (SupervisorCommands.GetProtocolVersions(xnpClientModel, logModel, out protocolVersions).IsOk)
          {
            if (protocolVersions.Versions.Length > 0)
            {
              // Only the first reported version is used. The file name "." marks an
              // instrument-side descriptor, which never equals one from a local assembly but can
              // still be compatible with it.
              xnpClientModel.InstrumentProtocol =
                new ProtocolDescriptor(instrumentId, ".", 
                  new VersionTagAttribute(protocolVersions.Versions[0].VersionTypeTag,
                                          protocolVersions.Versions[0].VersionNumberId));
            }
          }
        }
      }
      return xnpClientModel.InstrumentProtocol;
    }

    public static IEnumerable<ProtocolDescriptor> GetLoadedProtocols(IXnpClientBase xnpClient)
    {
      IXnpClientProtocolHandler xnpClientProtocol = xnpClient as IXnpClientProtocolHandler;
      // Returns null, not an empty list, when the client does not implement
      // IXnpClientProtocolHandler.
      return (xnpClientProtocol != null) ? GetProtocolAssemblies(xnpClientProtocol.LoadedAssemblies) : null;
    }

    public static IEnumerable<ProtocolDescriptor> GetProtocolAssemblies(IEnumerable<Assembly> assemblies)
    {
      List<ProtocolDescriptor> retVal = new List<ProtocolDescriptor>();
      foreach(Assembly a in assemblies)
      {
        string assemblyVersion = string.Format("{0} {1}", a.GetName().Name, a.GetName().Version);
        string fileName = a.Location;
        VersionTagAttribute[] versionTags = 
          (VersionTagAttribute[])(a.GetCustomAttributes(typeof(VersionTagAttribute), false));

        // Assemblies without a VersionTagAttribute, or with more than one, are skipped. The name
        // combines the assembly's simple name and version, and its reference tags are copied over.
        if(versionTags.Length == 1)
        {
          ProtocolDescriptor pd = new ProtocolDescriptor(assemblyVersion, fileName, versionTags[0]);
          foreach(ReferenceVersionTagAttribute refVerTag  in 
            (ReferenceVersionTagAttribute[])(a.GetCustomAttributes(typeof(ReferenceVersionTagAttribute), false)))
          {
            pd.ReferenceVersionTags.Add(refVerTag);
          }
          retVal.Add(pd);
        }
      }
      return retVal;
    }

  }
}
