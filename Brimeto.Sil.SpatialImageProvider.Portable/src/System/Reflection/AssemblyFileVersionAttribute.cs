using System;
using System.Reflection;
using System.Runtime.CompilerServices;

// General Information about an assembly is controlled through the following
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyTitle("Brimeto.Sil.SpatialImageProvider.Portable")]
[assembly: AssemblyDescription("Brimeto.Sil.SpatialImageProvider.Portable")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany(CommonAssemblyInfo.Company)]
[assembly: AssemblyProduct(CommonAssemblyInfo.Product)]
[assembly: AssemblyCopyright(CommonAssemblyInfo.Copyright)]
[assembly: AssemblyFileVersion(CommonAssemblyInfo.FileVersion)]

namespace System.Reflection
{
#if PORTABLE
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    internal class AssemblyFileVersionAttribute : Attribute
    {
        public string Version { get; private set; }

        public AssemblyFileVersionAttribute(string version)
        {
            if (version == null)
                throw new ArgumentNullException("version");
            Version = version;
        }
    }
#endif
}
