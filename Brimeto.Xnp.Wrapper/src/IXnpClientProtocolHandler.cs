/*
 * Declares how protocol assemblies are managed: extra search paths and file patterns, the list of
 * assemblies already loaded, finding assemblies under given paths, loading a single assembly, and
 * reloading all of them.
 */
using System.Collections.Generic;
using System.Reflection;

namespace Brimeto.Xnp.Wrapper
{
    public interface IXnpClientProtocolHandler
    {
        List<string> AdditionalAssemblyPaths { get; }
        List<string> AdditionalAssemblySearchPatterns { get; }
        List<Assembly> LoadedAssemblies { get; }
        void ReloadAssemblies();
        List<Assembly> FindProtocolAssemblies(List<string> paths, string searchPattern);
        void LoadAssembly(Assembly assembly);
    }
}
