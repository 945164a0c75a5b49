using System;
using System.Runtime.InteropServices;

[assembly: ComVisible(false)]
[assembly: Guid("2a386a24-d95d-4d1a-b233-4c8196aa7e32")]

namespace System.Reflection
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    internal class AssemblyFileVersionAttribute : Attribute
    {
        public AssemblyFileVersionAttribute(string version)
        {
            if (version == null)
            {
                throw new ArgumentNullException("version");
            }

            this.Version = version;
        }

        public string Version { get; private set; }
    }
}

internal static class CommonAssemblyInfo
{
    internal const string Company = "Brimeto Inc.";
    internal const string Product = "Brimeto Precision SDK";
    internal const string Copyright = "Copyright (c) 2020, Brimeto Inc.";
    internal const string Version = "2020.2.70.21248";
    internal const string FileVersion = "2020.2.70.21248";
}
